/*
 * Lets the player drag a box with the mouse between two end waypoints and snaps it to the nearest
 * waypoint on release. OnMouseUp stores that waypoint's index in posicion and sets moviendo, and
 * Update then lerps the box toward it each frame. Activar switches between a locked grey look and
 * a movable orange look. While posicion equals posicionParent, Update parents the box and
 * ConjuntoWays to plataformaParent so that they travel with it.
 */
using UnityEngine;

public class Cajfenvotia : MonoBehaviour {

    public Vector3 posmax;
    public Vector3 posmin;
    public int posicion;
    public float speed = 0.5f;


    public Transform[] ways;
    public bool puedeMoverse;
    public Vector3 direccion;
    public float _raycast;
    public Color color;
    float distanciaMenor, distancia;
    Transform Destino;
    public bool moviendo;
    public GameObject plataformaMov;
    public GameObject plataformaParent;
    public GameObject ConjuntoWays;
    public int posicionMov, posicionParent;
    public GameObject[] naranjas;
    public GameObject[] grises;

    private NuevoRosa platprop;

    public GameObject personaje;
    private Personaje2 persoprop;

    public int correcto;


    /// <summary>
    /// Only x is checked against the first and last waypoint, so ways should run in increasing x.
    /// Past either end, the box is set onto that end waypoint.
    /// </summary>
    void OnMouseDrag() {

        persoprop = personaje.gameObject.GetComponent<Personaje2>();

        if (persoprop._estaCaminando == false && puedeMoverse == true) {

            if (transform.position.x >= ways[0].position.x)
            {
                if (transform.position.x <= ways[ways.Length - 1].position.x)
                {

                    // Horizontal mouse delta times speed moves the box along direccion in its own
                    // local space, which is Translate's default.
                    transform.Translate(direccion * (Input.GetAxisRaw("Mouse X") * speed));
                   
                }
                else { transform.position = ways[ways.Length - 1].position; }
            }
            else { transform.position = ways[0].position; }
        }
    }
    
    
    
    void OnMouseUp() {
        ChequearDistancia();
        moviendo = true;
    }

    void MoverNaranja() {
        // speed is also the lerp fraction here: at 0.5, each frame halves the remaining gap.
        // Arrival depends on Vector3 == treating nearly equal positions as equal.
        transform.position = Vector3.Lerp(transform.position, ways[posicion].position,speed);
    }

    public void Inmobilizate() {

        puedeMoverse = false;
    
    }

    public void Reactivate() {
        puedeMoverse = true; 
    
    }

    public void PoneteGris() {

        for (int i = 0; i < naranjas.Length; i++) {
            naranjas[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < grises.Length; i++)
        {
            grises[i].gameObject.SetActive(true);
        }
    }

    public void Activar() {
        if (puedeMoverse == false)
        {
            PoneteNaranja();
            Reactivate();
        }
        else
        {
            Inmobilizate();
            PoneteGris();
        }
    
    }

    public void PoneteNaranja()
    {

        for (int i = 0; i < naranjas.Length; i++)
        {
            naranjas[i].gameObject.SetActive(true);
        }

        for (int i = 0; i < grises.Length; i++)
        {
            grises[i].gameObject.SetActive(false);
        }
    }

    void EvaluarPosicion() {
        
            if (transform.position != ways[posicion].position)
            {
                MoverNaranja();

            }
            else
            {
                moviendo = false;
            }
        }

    /// <summary>
    /// A linear scan for the nearest waypoint. Only a strictly smaller distance replaces the
    /// current pick, so ties keep the lower index; distances 3, 1, 1 give posicion 1.
    /// </summary>
    void ChequearDistancia() {

        distancia = Vector3.Distance(transform.position, ways[0].transform.position);
        distanciaMenor = distancia;
        Destino = ways[0];
        posicion = 0;

        for (int i = 1; i < ways.Length; i++)
        {
            distancia = Vector3.Distance(transform.position, ways[i].position);
            if (distancia < distanciaMenor) {
                distanciaMenor = distancia;
                Destino = ways[i];
                posicion = i;
                
            }
        }  
    }

   

	void Update () {
        

            if (moviendo == true){
                EvaluarPosicion();
            }

       

        if (posicion == posicionParent)
        {
            // This runs every frame, so as soon as posicion leaves posicionParent, both objects
            // are unparented.
            ConjuntoWays.transform.parent = plataformaParent.transform;
              transform.parent = plataformaParent.transform;         
        }
        
       if(posicion != posicionParent)
         {
             transform.parent = null;
            ConjuntoWays.transform.parent = null;
         }
	
	}
}
