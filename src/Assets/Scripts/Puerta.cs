/*
 * Opening hides the door's GameObject; closing shows it again.
 */
using UnityEngine;

public class Puerta : MonoBehaviour
{
    public void Abrir()
    {
        gameObject.SetActive(false);
    }

    public void Cerrar()
    {
        gameObject.SetActive(true);
    }
}
