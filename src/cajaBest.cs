/*
 * On click, invokes the method named mensaje on objeto's components through SendMessage.
 */
using UnityEngine;

public class cajaBest : MonoBehaviour
{
    public string mensaje;
    public GameObject objeto;
    void OnMouseDown() 
    {
        objeto.gameObject.SendMessage(mensaje);
    }
}
