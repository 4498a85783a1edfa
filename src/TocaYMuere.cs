/*
 * Reloads the current scene when a trigger is entered by an object named exactly "Personaje".
 */
using UnityEngine;

public class TocaYMuere : MonoBehaviour
{
 void OnTriggerEnter(Collider nombre)
    {
        if(nombre.gameObject.name == "Personaje")
        {
            Application.LoadLevel(Application.loadedLevel);
            
            
        }

    }
}
