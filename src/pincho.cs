using UnityEngine;

/// <summary>
/// Hazard that ping-pongs along ways and reloads the current level on touching the object named
/// Personaje.
/// </summary>
public class pincho : MonoBehaviour
{
    public GameObject[] ways;
    public float speed;
    public float t;
    public int posicion;
    public bool tipoA;
    public int destino;

    // Start is called before the first frame update
    void Start()
    {
        // posicion+1 must be a valid index in ways.
        destino = posicion + 1;
        //el destino es la siguiente posicion
        
    }


    void Mover()
    {
        t += Time.deltaTime;
        // Fraction speed*t reaches 1 after 1/speed seconds, which puts it exactly on the target.
        transform.position = Vector3.Lerp(transform.position, ways[destino].transform.position, speed * t);
    }
     void OnTriggerEnter(Collider nombre)
    {
        if(nombre.gameObject.name == "Personaje")
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    void Evaluar()
    {
        //evalua si la posicion se termina de mover, cuando terminas te cambia la siguiente posicion y hasta el final si va creciendo, luego decrece
        if(transform.position == ways[destino].transform.position)
        {
            t = 0;
            posicion = destino;
            //ahora la posicion es el destino

            if (tipoA == true)
        //si no alcanzo la ultima posicion, el destino va creciendo en la posicion
        {
            if(destino < ways.Length -1 )
            {
                 destino = destino + 1;
            }
            else
            {
                tipoA = false;
            }
        }
 
        else 
        {
            //lo mismo con la inversa
            if(destino > 0)
            {
                
                destino = destino - 1;
            }
            else
            {
                tipoA = true;
            }
        }
         }
    }



    // Update is called once per frame
    void Update()
    {
       // Evaluar runs before Mover, so a new target is picked before this frame's step.
       Evaluar();
       Mover();
    }
}
