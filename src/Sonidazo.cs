/*
 * On click, plays the AudioSource on Sonido, restarting it if it is already playing.
 */
using UnityEngine;

public class Sonidazo : MonoBehaviour
{
    public GameObject Sonido;
    AudioSource audito;
   
    void OnMouseDown() 
    {
        audito = Sonido.GetComponent<AudioSource>();
        audito.Play();
    }
   
}
