using UnityEngine;

/// <summary>
/// Moves the character one leg at a time toward proximoPunto. Legs between waypoints 8 and 9 use
/// posicionEspecial in place of waypoint 8.
/// </summary>
public class Way : MonoBehaviour 
{
    public Transform[] Camino;
    public Transform[] wayPoints1;
    bool mover;

    bool direccionCreciente;

    public int posActual;
    public int proximoPunto;
    public float speed;
    public GameObject robot;
   
     //velocidad con la que se moverá
    public float velocidad = 2.0f;
    
    //nodo especial
    Vector3 posicionEspecial = new Vector3(4.49f, 1.8f, -5.11f);

    // Start is called before the first frame update
    void Start()
    {
        posActual = 0;
        Camino = wayPoints1;
        // Camino must hold at least one point. The character starts on point 0.
        transform.position = Camino[posActual].position;
    }
    
    //traigo el mensaje, el mensaje es un numero, me cambia el numero hasta llegar al numero; 
    void Mover(int destinoNuevo)
    {
        //chequea que el robot no se de vuelta antes de terminar
        if (mover == false)
        {
            // Ignored while mover is true, so clicks during a walk are dropped.
            robot.SendMessage("Mover");

           proximoPunto = destinoNuevo;


            VerificarDireccion();
            mover = true;
        } 
    }

    void VerificarDireccion()
    {
        //Aca me fijo hacia donde va el robot
        if (proximoPunto > posActual)
        {
          direccionCreciente = true;
        }
        else
        {
            direccionCreciente = false;
        }
    }
   

    // Update is called once per frame
    void Update()
    {
        // While stopped, this runs every frame: it re-snaps position and rotation to the current
        // waypoint and resends Quieto.
        if(posActual==proximoPunto)
        {
            mover = false;
            robot.SendMessage("Quieto");
            transform.position = Camino[posActual].position;
            transform.rotation = Camino[posActual].rotation;
        }


        //movimiento
        if(mover)
        {
          if(direccionCreciente)  
          {   
              speed += Time.deltaTime;
              // Leaving 8 forward starts the lerp at posicionEspecial, so the character jumps
              // there first.
              if(posActual == 8)
              {
                  transform.position = Vector3.Lerp(posicionEspecial, Camino[posActual+1].position, speed * velocidad);
                  transform.LookAt(Camino[posActual+1].position);
              }
               else 
               {
                    transform.LookAt(Camino[posActual+1].position);
                    // Lerp between fixed endpoints, clamped at fraction 1. With velocidad 2 each
                    // leg takes 0.5 s.
                    transform.position = Vector3.Lerp(Camino[posActual].position, Camino[posActual+1].position, speed * velocidad);
               }
               }
                   
                    
          
          else
          {
              speed += Time.deltaTime;
              // Going back from 9 targets posicionEspecial, and the arrival check below then
              // counts it as reaching 8.
              if(posActual-1 == 8)
              {
                  transform.LookAt(posicionEspecial);
                  transform.position = Vector3.Lerp(Camino[posActual].position, posicionEspecial, speed * velocidad );
              }
              else 
              {
                    transform.LookAt(Camino[posActual-1].position);
                    transform.position = Vector3.Lerp(Camino[posActual].position, Camino[posActual-1].position, speed * velocidad );
              }
          }
        }
        
        //verificar que el robot este cerca del nuevo punto, para saltar al siguiente   

        if(posActual<Camino.Length-1)
        {    
           // Arrival uses Unity's approximate Vector3 equality. It resets speed so the next leg
           // starts from fraction 0.
           if(transform.position == Camino[posActual+1].position)
            {   
                speed = 0;
                posActual++;
            }
        } 
            
            

        // Backward arrival. Only one of the index steps matches per frame unless two waypoints
        // coincide.
        if(posActual>0)
        {   
            if(transform.position == Camino[posActual-1].position)
            {
                
                speed = 0;
                posActual--;
                
             }
             else if(transform.position == posicionEspecial && direccionCreciente == false)
             {
                 speed = 0;
                 posActual--;
             }
        }
        
    }
}
