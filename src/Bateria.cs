/*
 * Each Batery call swaps the attached UI Image between two sprites, and condition records which is
 * showing: true means encendido.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bateria : MonoBehaviour {

    public Sprite apagado;
    public Sprite encendido;
    public bool condition;

public void Batery()
    {
        Image graph = gameObject.GetComponent<Image>();
        if (condition == false) {
            graph.overrideSprite = encendido;
            condition = true;
        }
        else
        {
            graph.overrideSprite = apagado;
            condition = false;
        }
    
}
}
