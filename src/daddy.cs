/*
 * One tile in a chain of clickable tiles: a tile paints itself only if its condicion tile is
 * already painted, or if it has none; otherwise the master is told Vaciar and every tile in lista
 * is set back to grey.
 */
using UnityEngine;

public class daddy : MonoBehaviour
{
    public GameObject gris;
    public GameObject color;
    public GameObject condicion;
    daddy condProp;
    public bool acertado;

    public GameObject[] lista;

    public GameObject master;
    public GameObject blanco;



    void Start()
    {
    }

    /// <summary>
    /// Swaps grey for color, marks this tile as hit and tells master to count it with Sumar.
    /// </summary>
    void Pintar() 
       {
           gris.gameObject.SetActive(false);
           color.gameObject.SetActive(true);
           acertado = true;
           master.gameObject.SendMessage("Sumar");
       }
       public void Despintar() 
       {
           gris.gameObject.SetActive(true);
           color.gameObject.SetActive(false);
           acertado = false;
       }
       void EnviarMensaje()
        {
            for(int i = 0; i<lista.Length; i++) 
            {
                lista[i].gameObject.SendMessage("Despintar");
            }
        }

    void OnMouseDown() 
    {
        // Painted tiles ignore clicks, so each paint sends Sumar only once.
        if(!acertado) 
        {
            if(condicion!=null)
            {
            condProp = condicion.gameObject.GetComponent<daddy>();
        

        
                if(condProp.acertado) 
                {
                    Pintar();
                }

                else
                {
                    // A wrong click resets the chain: master gets Vaciar, and each tile in lista
                    // returns to grey through Despintar, including tiles painted earlier.
                    master.gameObject.SendMessage("Vaciar");
                    //Deseleccionar las anteriores
                    EnviarMensaje();
                }
            }
            else 
            {
                Pintar();
            }
        }
        
    }
}
