// Does the Unity editor's part.
using System.Reflection;
using UnityEngine;

public static class Escena
{
    public static Player player;
    public static DragandDrop llave;
    public static Cerradura cerradura;
    /// <summary>
    /// Whether the key was within reach of the lock after the last frame, so trigger messages fire
    /// only when that changes.
    /// </summary>
    static bool dentro;

    public static void Main(string[] args)
    {
        Crear(args.Length > 0 ? args[0] : "roja");
        while (Console.ReadLine() is { } linea)
        {
            Frame(linea);
            Console.WriteLine($"{player.transform.position} {player.GetComponent<SpriteRenderer>().sprite?.name} {llave.transform.position} puerta {(cerradura.puerta.gameObject.activeSelf ? "cerrada" : "abierta")} {player.music.ultimoClip?.name}");
        }
    }

    public static void Crear(string tipoDeCerradura)
    {
        var jugador = new GameObject("Player");
        jugador.AddComponent<Rigidbody2D>();
        jugador.AddComponent<SpriteRenderer>();
        player = jugador.AddComponent<Player>();
        player.music = jugador.AddComponent<AudioSource>();
        // Gives each public Sprite or AudioClip field of Player a new instance named after the
        // field, so a field clipBien holds a clip named "clipBien" that output and tests compare
        // by name.
        foreach (var campo in typeof(Player).GetFields())
            if (campo.FieldType == typeof(Sprite) || campo.FieldType == typeof(AudioClip))
                campo.SetValue(player, Activator.CreateInstance(campo.FieldType, campo.Name));

        Camera.main = new GameObject("Main Camera") { transform = { parent = jugador.transform } }.AddComponent<Camera>();

        var candado = new GameObject("Cerradura") { tag = "cerradura", transform = { position = new(3, 0, 0) } };
        candado.AddComponent<ParticleSystem>();
        candado.AddComponent<Collider2D>();
        cerradura = candado.AddComponent<Cerradura>();
        cerradura.tipoDeCerradura = tipoDeCerradura;
        cerradura.puerta = new GameObject("Puerta").AddComponent<Puerta>();

        var objetoLlave = new GameObject("Llave");
        objetoLlave.AddComponent<Rigidbody2D>();
        llave = objetoLlave.AddComponent<DragandDrop>();
        llave.tipoDeLlave = "roja";
        // The fields are static, so a later Crear in the same process must clear the flag an
        // earlier scene left.
        dentro = false;

        Llamar(player, "Start");
        Llamar(cerradura, "Start");
        Llamar(llave, "Start");
    }

    public static void Frame(string linea)
    {
        var partes = linea.Split(' ');
        // The whole line counts as the pressed key for this frame only, so "d" reads as D.
        Input.tecla = linea;
        if (partes[0] == "raton") Input.mousePosition = new(float.Parse(partes[1]), float.Parse(partes[2]), 0);
        if (linea == "pulsar") llave.OnMouseDown();
        if (linea == "soltar") llave.OnMouseUp();

        Llamar(player, "Update");
        Llamar(llave, "Update");
        Llamar(player, "FixedUpdate");

        // Nothing else moves the key's body, so it is moved here: velocity (10, 0) with deltaTime
        // 0.02 moves it 0.2 along x.
        var rb = llave.GetComponent<Rigidbody2D>();
        rb.MovePosition(rb.position + rb.velocity * Time.deltaTime);
        var d = llave.transform.position - cerradura.transform.position;
        // A squared distance under 0.25 means within 0.5 units in x and y, ignoring z; with the
        // lock at (3, 0), a key at (3.3, 0) gives 0.09 and counts as inside.
        if ((d.x * d.x + d.y * d.y < 0.25f) != dentro)
            Llamar(llave, (dentro = !dentro) ? "OnTriggerEnter2D" : "OnTriggerExit2D", cerradura.GetComponent<Collider2D>());
    }

    /// <summary>
    /// Only non-public instance methods are found; a name matching none gives null from GetMethod
    /// and the call throws.
    /// </summary>
    public static void Llamar(object script, string mensaje, params object[] argumentos) =>
        script.GetType().GetMethod(mensaje, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, argumentos);
}
