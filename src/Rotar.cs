/*
 * Draws a "Next" button at the left edge, 10% down the screen and a quarter of its width, that
 * loads the scene named NivelSiguente.
 */
using UnityEngine;

public class Rotar : MonoBehaviour
{
    public string NivelSiguente;

    void OnGUI()
    {
       if (GUI.Button(new Rect(0, Screen.height * 0.1f, Screen.width * 0.25f, Screen.height * 0.1f), "Next")) 
       {
           Application.LoadLevel(NivelSiguente);
       }
    }
}
