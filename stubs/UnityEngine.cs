// A stand-in for the Unity engine.
namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public class GameObject
{
    static readonly List<GameObject> escena = new();
    readonly List<Component> componentes = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();

    public GameObject(string name)
    {
        this.name = name;
        escena.Add(this);
    }

    public static GameObject Find(string name) => escena.FindLast(o => o.name == name);
    public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();
    public T GetComponentInChildren<T>() => componentes.Concat(escena.Where(o => o.transform.parent == transform).SelectMany(o => o.componentes)).OfType<T>().FirstOrDefault();
    public void SetActive(bool activo) => activeSelf = activo;

    public T AddComponent<T>() where T : Component, new()
    {
        var componente = new T { gameObject = this };
        componentes.Add(componente);
        return componente;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform
{
    public Transform parent;
    public Vector3 position, localPosition;
}

public class Camera : Component
{
    public static Camera main;
    /// <summary>
    /// Only scales pixels by 0.01 and ignores the camera's position and projection, unlike Unity.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 pixeles) => pixeles * 0.01f;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public Vector2 position => transform.position;
    /// <summary>
    /// Sets the transform at once, whereas Unity applies the move in the next physics step.
    /// </summary>
    public void MovePosition(Vector2 destino) => transform.position = destino;
}

public class Collider2D : Component { }

public class ParticleSystem : Component
{
    public bool enableEmission;
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
    public bool flipX;
}

public class AudioSource : Component
{
    public AudioClip ultimoClip;
    public void PlayOneShot(AudioClip clip) => ultimoClip = clip;
}

public record Sprite(string name);
public record AudioClip(string name);

public enum KeyCode { W, A, S, D }

public static class Input
{
    public static string tecla;
    public static Vector3 mousePosition;
    public static bool GetKeyDown(KeyCode k) => tecla == k.ToString().ToLower();
    public static float GetAxisRaw(string eje) => eje == "Horizontal" ? Eje(KeyCode.D, KeyCode.A) : Eje(KeyCode.W, KeyCode.S);
    static float Eje(KeyCode mas, KeyCode menos) => GetKeyDown(mas) ? 1 : GetKeyDown(menos) ? -1 : 0;
}

public static class Cursor
{
    public static bool visible = true;
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 here, while Unity's value varies from frame to frame.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Debug
{
    public static void Log(object mensaje) => Console.WriteLine(mensaje);
}
