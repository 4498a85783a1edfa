/*
 * Toggles the camera's background between two colors when this object is clicked, and on each
 * switch sends a fixed sequence of messages to the camera object, whose components (such as
 * CUBOMASTER) act on them in the order they are sent.
 */
using UnityEngine;

public class OSCURECER : MonoBehaviour
{
    public Color color;
    public Color color2;
    public GameObject camara;
    Camera camaraProp;
    CUBOMASTER masterProp;

    Camera camera;
    

    // Start is called before the first frame update
    void Start()
    {
        camaraProp = camara.gameObject.GetComponent<Camera>();
    }

    void OnMouseDown() 
    {
        camaraProp = camara.gameObject.GetComponent<Camera>();
        masterProp = camara.gameObject.GetComponent<CUBOMASTER>();

        //cambios los colores de fondo
        if(camaraProp.backgroundColor == color) 
        {
            // The current background picks the direction: if it equals color, switch to color2 and
            // deselect, and place the cube only when the master reports resuelto; otherwise go
            // back to color and enable, take out and show the cube.
            camaraProp.backgroundColor = color2;
            camara.SendMessage("Deseleccionar");

            if(masterProp.resuelto) 
            {
                camara.SendMessage("PoneCubo");
                camara.SendMessage("Desaparecer");
            }
        }
        else
        {
            camaraProp.backgroundColor = color;
            camara.SendMessage("Habilitar");
            camara.SendMessage("SacaCubo");
            camara.SendMessage("Aparecer");
        }
    }
}
