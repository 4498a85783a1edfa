/*
 * Draggable piece that slides along one direction between waypoints and, on release, eases to the
 * nearest one; settling on posicionParent parents it and its waypoint set to a platform. Other
 * scripts can lock or unlock dragging through Inmobilizate and Reactivate, and switch its visuals
 * from orange to grey with PoneteGris.
 */
using UnityEngine;

public class cajaZ : MonoBehaviour
{
     public Vector3 posmaz;
    public Vector3 posmin;
    public int posicion;
    public Transform[] ways;
    public bool puedeMoverse;
    public Vector3 direccion;
    public float speed = 0.5f;
    public float _raycast;
    public Color color;

   float distanciaMenor;
   float distancia;
   Transform Destino;
   public bool moviendo;
   public GameObject plataformaMov;
   public GameObject plataformaParent;
   public GameObject ConjuntoWays;

   public int posicionMov;
   public int posicionParent;

   public GameObject[] naranjas;
   public GameObject[] grises;

   NuevoRosa platprop;

    void OnMouseDrag()
    //chequeo que no se salga de los waypoints
    {   
        
        if(puedeMoverse) 
        {
            // Bounds are checked on z only, so ways must run in rising z; a drag past either end
            // snaps the piece to that end waypoint instead of moving it.
            if(transform.position.z >= ways[0].position.z)
            {
         
                if(transform.position.z <= ways[ways.Length - 1].position.z)
                {   
               
                    // Translate with one argument moves in local space, scaled by the horizontal
                    // mouse delta and speed.
                    transform.Translate(direccion*Input.GetAxisRaw("Mouse X")*speed);
                }
         
                else
                {
                    transform.position = ways[ways.Length-1].position;
                }
            }
            else
            {
                transform.position = ways[0].position;
            }
        }
        
    }
    
     void OnMouseUp() 
     {
         // The nearest waypoint is chosen first, then moviendo lets Update ease the piece there.
         ChequearDistancia();
         moviendo = true;
         //hacerla reposar
     }

     void MoverNaranja()
     {
          // speed acts as a fixed per-frame fraction here: at 0.5, each frame halves the remaining
          // distance.
          transform.position = Vector3.Lerp(transform.position, ways[posicion].position, speed);
     }

     public void Inmobilizate()
     {
         puedeMoverse = false;
     }
     public void Reactivate()
     {
         puedeMoverse = true;
     }
     public void PoneteGris() 
     {
         Debug.Log("entro");
         for (int i = 0; i < naranjas.Length; i++)
         {
             naranjas[i].gameObject.SetActive(false);
         }

         for (int i = 0; i < grises.Length; i++)
         {
             grises[i].gameObject.SetActive(true);
         }
     }



    void EvaluarPosicion()
    {    
        // Only exact equality ends the move; until then MoverNaranja runs every frame.
        if(transform.position != ways[posicion].position)
        {
            MoverNaranja();
        }
        else
        {
            moviendo = false;
        }
    }
     void ChequearDistancia()
     {
         //me fijo con cual punto esta a la menor distancia
         distancia = Vector3.Distance(transform.position, ways[0].transform.position);
        distanciaMenor = distancia;
        Destino = ways[0];

        posicion = 0;

        // The strict < keeps the earlier index on ties; for example, distances 3, 1, 1 pick index
        // 1.
        for (int i = 1; i < ways.Length; i++)
        {
            distancia = Vector3.Distance(transform.position, ways[i].position);

            if (distancia < distanciaMenor)
            {
                distanciaMenor = distancia;
                Destino = ways[i];
                posicion = i;   
            }
        }
     }



    // Update is called once per frame
    void Update()
    {
        if (moviendo)
        {
            EvaluarPosicion();
        }
        //me fijo si esta en la posicion mia
        //si lo es la planta se vuelve child de la puerta
        
        if(posicion == posicionParent)
        {
            // Setting parent keeps the world position, so the piece rides the platform from here
            // on; when posicion differs, only this piece is unparented, and ConjuntoWays stays
            // attached.
            ConjuntoWays.transform.parent = plataformaParent.transform;
            transform.parent = plataformaParent.transform;
           
            
        }

        if(posicion != posicionParent)
        {
            transform.parent = null;
        }
    }

}
