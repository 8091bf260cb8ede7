using UnityEngine;

public class Cerradura : MonoBehaviour
{
    public ParticleSystem particulas;
    public string tipoDeCerradura;
    public Puerta puerta;

    // Start is called before the first frame update
    void Start()
    {
        // Takes the ParticleSystem on this object, replacing any inspector value; emission stays
        // off until a matching key is placed.
        particulas = GetComponent<ParticleSystem>();
        particulas.enableEmission = false;
    }
}
