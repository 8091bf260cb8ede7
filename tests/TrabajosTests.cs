/*
 * Drives the example scene through Escena: each test rebuilds it with Crear, feeds frame lines to
 * Frame, then checks the shared static player, key, lock and camera. Jugar returns whether the
 * door is active, whether the lock's particles emit, and the name of the player's last clip.
 */
using UnityEngine;
using Xunit;
using static Escena;

public class TrabajosTests
{
    /// <summary>
    /// Moves the mouse to pixel (700, 0), presses on the key, then runs one empty frame; the tests
    /// expect this to leave the key on the lock.
    /// </summary>
    static readonly string[] hastaLaCerradura = { "raton 700 0", "pulsar", "" };

    static (bool, bool, string) Jugar(string tipo, params string[] lineas)
    {
        Crear(tipo);
        foreach (var linea in lineas) Frame(linea);
        return (cerradura.puerta.gameObject.activeSelf, cerradura.particulas.enableEmission, player.music.ultimoClip?.name);
    }

    [Fact]
    public void Camina()
    {
        Jugar("roja", "d");
        // One "d" frame is expected to move the player 5 × 0.02 = 0.1 along x.
        Assert.Equal(new Vector3(5 * Time.deltaTime, 0, 0), player.transform.position);
        Assert.Equal(new Vector3(0.2f, 0, -2), Camera.main.transform.localPosition);
    }

    [Fact]
    public void MiraHaciaLaTecla()
    {
        Jugar("roja", "d");
        var sp = player.GetComponent<SpriteRenderer>();
        Assert.True(sp.flipX && sp.sprite == player.lateralDerecha);
    }

    [Fact]
    public void ArrastraLaLlave()
    {
        Jugar("roja", "raton 100 0", "pulsar");
        Llamar(llave, "OnTriggerEnter2D", player.gameObject.AddComponent<Collider2D>());
        var rb = llave.GetComponent<Rigidbody2D>();
        Assert.Equal((false, new Vector2(10, 0)), (Cursor.visible, rb.velocity));
        Frame("soltar");
        Assert.Equal((true, new Vector2(0, 0)), (Cursor.visible, rb.velocity));
    }

    [Fact]
    public void SuLlaveAbreYSacarlaCierra()
    {
        Assert.Equal((false, true, "clipBien"), Jugar("roja", hastaLaCerradura));
        Assert.Equal(cerradura.transform.position, llave.transform.position);
        // Dragging the key back to the origin after it opened the door must close it again and
        // play clipMal.
        Assert.Equal((true, false, "clipMal"), Jugar("roja", [.. hastaLaCerradura, "raton 0 0", "pulsar"]));
    }

    [Fact]
    public void OtraLlaveNoAbre() => Assert.Equal((true, false, null), Jugar("azul", hastaLaCerradura));
}
