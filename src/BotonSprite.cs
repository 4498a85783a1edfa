/*
 * Pulsado puts the encendido sprite on the attached UI Image and Despulsar puts back apagado, with
 * condition tracking the current state.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonSprite : MonoBehaviour {

    public Sprite apagado;
    public Sprite encendido;
    public bool condition;
    public void Pulsado()
    {

        Image graph = gameObject.GetComponent<Image>();
        // A press while condition is already true changes nothing.
        if (condition == false)
        {
            graph.overrideSprite = encendido;
            condition = true;
        }

    }

    public void Despulsar()
    {
        Image graph = gameObject.GetComponent<Image>();
        graph.overrideSprite = apagado;
        condition = false;
    }

}
