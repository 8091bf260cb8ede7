/*
 * Each frame reads the input axes, swaps the sprite on W/A/S/D, and eases the child camera toward
 * the input direction. FixedUpdate then moves the body. ReproducirBien and ReproducirMal are
 * called by the key-dragging script.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    private Rigidbody2D rb2d;
    private Vector2 movimiento;
    private float velocidad;

    private bool agarrando;

    public Sprite atras;
    public Sprite adelante;
    public Sprite lateralIzquierda;
    public Sprite lateralDerecha;

    public AudioSource music;
    public AudioClip clipBien;
    public AudioClip clipMal;

    Vector3 vectorcito;
    Camera camara;
    private SpriteRenderer sp;
    // Start is called before the first frame update
    void Start()
    {
        camara = gameObject.GetComponentInChildren<Camera>();
        velocidad = 5f;
        sp = GetComponent<SpriteRenderer>();
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Movimiento();

        if(Input.GetKeyDown(KeyCode.W))
        {
            sp.sprite = atras;
            sp.flipX = false;
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            sp.sprite = adelante;
            sp.flipX = false;
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            sp.sprite = lateralIzquierda;
            sp.flipX = false;
        }
        if (Input.GetKeyDown(KeyCode.D))
        {

            sp.sprite = lateralDerecha;
            // Only the right-facing sprite is flipped horizontally.
            sp.flipX = true;
        }
    }

    private void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so with 0.02 s a full input
        // moves 0.1 units per step.
        rb2d.MovePosition(rb2d.position + movimiento * velocidad * Time.deltaTime);
    }

    void Movimiento()
    {
        movimiento = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));
        vectorcito.x = movimiento.x;
        vectorcito.y = movimiento.y;
        vectorcito.z = -10; 
        // The camera moves 20% of the way toward (x, y, -10) each frame: holding right from x=0
        // gives 0.2, then 0.36, approaching 1. z stays -10.
        camara.transform.localPosition = camara.transform.localPosition *0.8f + vectorcito *0.2f;
        Debug.Log(camara.transform.localPosition);
    }

    public void ReproducirBien()
    {
        music.PlayOneShot(clipBien);
    }
    public void ReproducirMal()
    {
        music.PlayOneShot(clipMal);
    }
}
