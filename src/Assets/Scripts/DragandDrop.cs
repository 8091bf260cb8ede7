/*
 * Lets the mouse drag a key by setting its Rigidbody2D velocity toward the cursor. When it enters
 * a trigger tagged "cerradura" whose tipoDeCerradura equals tipoDeLlave, it snaps there, stops,
 * opens the linked door, plays the success sound and starts the lock's particles. Leaving any
 * "cerradura" trigger, matching or not, closes that door, plays the failure sound and stops the
 * particles.
 */
using UnityEngine;

public class DragandDrop : MonoBehaviour
{
    private Player player;
    bool agarrando = false;
    public string tipoDeLlave;
    private Rigidbody2D rb2d;

    /// <summary>
    /// Static, so one value is shared by every key; colocadoRef copies it only once, in Start.
    /// </summary>
    public static bool colocado;
    bool colocadoRef = false;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player").GetComponent<Player>();
        colocadoRef = colocado;
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (agarrando)
        {
            // The 3D difference converts to Vector2, dropping z. Speed scales with distance: 2
            // units away gives 20 units/s, slowing near the cursor.
            Vector2 vect = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
            rb2d.velocity = vect * 10f;
        }
    }

    public void OnMouseDown()
    {
        agarrando = true;
        Cursor.visible = false;
    }

    public void OnMouseUp()
    {
        agarrando = false;
        rb2d.velocity = new Vector2(0,0);
        Cursor.visible = true;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "cerradura" && other.gameObject.GetComponent<Cerradura>().tipoDeCerradura == tipoDeLlave)
        {
            transform.position = other.transform.position;
            agarrando = false;
            colocado = true;
            player.ReproducirBien();
            other.gameObject.GetComponent<Cerradura>().puerta.Abrir();
            other.gameObject.GetComponent<Cerradura>().particulas.enableEmission = true;
            rb2d.velocity = new Vector2(0, 0);
            Debug.Log(rb2d.velocity);
        }

    }
    void OnTriggerExit2D(Collider2D other)
    {
           if (other.gameObject.tag == "cerradura")
            {
               
                colocado = false;
                player.ReproducirMal();
                other.gameObject.GetComponent<Cerradura>().puerta.Cerrar();
            other.gameObject.GetComponent<Cerradura>().particulas.enableEmission = false;
        }
    }
}
