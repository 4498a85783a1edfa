/*
 * Clicking calls the method named by mensaje on every component of objeto, via SendMessage.
 */
using UnityEngine;

public class clickYmensaje : MonoBehaviour
{
    public GameObject objeto;
    public string mensaje;

    void OnMouseDown() 
    {
        objeto.gameObject.SendMessage(mensaje);
    }
}
