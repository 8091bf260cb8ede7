using UnityEngine;
using Xunit;

public class TrabajosTests
{
    static readonly string[] hastaLaCerradura = { "raton 300 0", "pulsar", "", "", "", "", "", "", "", "" };

    static (bool, bool, string) Jugar(string tipo, params string[] lineas)
    {
        Escena.Crear(tipo);
        foreach (var linea in lineas) Escena.Frame(linea);
        return (Escena.cerradura.puerta.gameObject.activeSelf, Escena.cerradura.particulas.enableEmission, Escena.player.music.ultimoClip?.name);
    }

    [Fact]
    public void Camina()
    {
        Jugar("roja", "d");
        Assert.Equal(new Vector3(5 * Time.deltaTime, 0, 0), Escena.player.transform.position);
        Assert.Equal(new Vector3(0.2f, 0, -2), Camera.main.transform.localPosition);
    }

    [Fact]
    public void MiraHaciaLaTecla()
    {
        Jugar("roja", "d");
        var sp = Escena.player.GetComponent<SpriteRenderer>();
        Assert.True(sp.flipX && sp.sprite == Escena.player.lateralDerecha);
    }

    [Fact]
    public void ArrastraLaLlave()
    {
        Jugar("roja", "raton 100 0", "pulsar");
        var rb = Escena.llave.GetComponent<Rigidbody2D>();
        Assert.Equal((false, new Vector2(10, 0)), (Cursor.visible, rb.velocity));
        Escena.Frame("soltar");
        Assert.Equal((true, new Vector2(0, 0)), (Cursor.visible, rb.velocity));
    }

    [Fact]
    public void SuLlaveAbreYSacarlaCierra()
    {
        Assert.Equal((false, true, "clipBien"), Jugar("roja", hastaLaCerradura));
        Assert.Equal(Escena.cerradura.transform.position, Escena.llave.transform.position);
        Assert.Equal((true, false, "clipMal"), Jugar("roja", [.. hastaLaCerradura, "pulsar", "raton 0 0"]));
    }

    [Fact]
    public void OtraLlaveNoAbre() => Assert.Equal((true, false, null), Jugar("azul", hastaLaCerradura));
}
