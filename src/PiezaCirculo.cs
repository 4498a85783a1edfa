using UnityEngine;

/// <summary>
/// One circle-puzzle piece. Clicks are reported to cuboMaster by number, and its image number
/// decides whether it counts as correct.
/// </summary>
public class PiezaCirculo : MonoBehaviour
{
    public int correcto;
    public Sprite[] imagenes;
    public GameObject seleccionado;

    public bool isSeleccionado;
    public bool acertado;

    public int imagenActual;

    public GameObject cuboMaster;
    public int nombre;

    public bool puedeTocarse = true;



    private void OnMouseUp() 
    {
        if(puedeTocarse)
        {
        // Identifies itself by nombre, not by its current image.
        cuboMaster.gameObject.SendMessage("Evaluar", nombre) ;
        }
        
        

        
    }

    public void CambiarSprite(int nuevaimagen)
    {   
        SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
        // nuevaimagen must be a valid index into imagenes.
        sprite.sprite = imagenes[nuevaimagen];
    }

    public void ActualizarNombre(int nuevoNombre){
        //le doy un numero a la imagen que al coincidir con el prisma lo hace devolver un true
        imagenActual = nuevoNombre;

        // acertado follows the latest number, so moving off correcto clears it again.
        if(imagenActual == correcto)
        {
            acertado = true;
        }
        else
        {
            acertado = false;
        }

    }



    // Update is called once per frame
    void Update()
    {
        
        // The selection marker is synced from isSeleccionado every frame.
        if(isSeleccionado == true)
        {
            seleccionado.gameObject.SetActive(true);
        }
        else
        {
                seleccionado.gameObject.SetActive(false);
        }
    }
}
