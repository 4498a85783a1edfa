/*
 * Sends the same Activar message to Objetivo both when a collider enters this trigger and when it
 * leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Baldosa : MonoBehaviour {
    public GameObject Objetivo;
    public bool apretado;
    private void OnTriggerEnter()
    {
        Objetivo.gameObject.SendMessage("Activar");
    }
    private void OnTriggerExit()
    {
        Objetivo.gameObject.SendMessage("Activar");
    }

}
