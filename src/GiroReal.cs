/*
 * Horizontal mouse drag turns a handle and a linked platform together, but only while the
 * character is not walking. On release, ChequearDistancia picks the angulos entry whose forward
 * vector makes the smallest angle with the platform's forward and stores its index in posicion.
 * Update then turns the platform toward that entry's rotation, at most 1 degree per frame.
 */
using UnityEngine;

public class GiroReal : MonoBehaviour {

    public float speedPlataforma;
    public float speedManija;
    public GameObject platform;
    bool moviendo;
    public Transform[] angulos;
    /// <summary>
    /// This starts at 1 and is overwritten on each release; Maestro reads it to decide which
    /// waypoints open.
    /// </summary>
    public int posicion = 1;
    float distanciaMenor, distancia;
    Transform Destino;
    /// <summary>
    /// This stays false until the first drag, so Update doesn't use Destino before
    /// ChequearDistancia has set it.
    /// </summary>
    bool NoPrimeraVez;
    public Vector3 DireccionDeRotacionManija;
    public Vector3 DireccionDeRotacionPlataforma;
    private Personaje2 persoprop;
    public GameObject personaje;

    protected void OnMouseDrag() {

        persoprop = personaje.GetComponent<Personaje2>();
        if (persoprop._estaCaminando == false)
        {
            NoPrimeraVez = true;           

            transform.Rotate(DireccionDeRotacionManija * (Input.GetAxisRaw("Mouse X") * speedManija));
            moviendo = true;

            platform.transform.Rotate(DireccionDeRotacionPlataforma * (Input.GetAxisRaw("Mouse X") * speedPlataforma));
        }
    
    } 
    protected void OnMouseUp() {
        ChequearDistancia();
        moviendo = false;
    }

     void ChequearDistancia()
     {

         distancia = Vector3.Angle(platform.transform.forward, angulos[0].forward);
         distanciaMenor = distancia;
         Destino = angulos[0];
        posicion = 0;

        for (int i = 1; i < angulos.Length; i++)
        {
            distancia = Vector3.Angle(platform.transform.forward, angulos[i].forward);

            if (distancia < distanciaMenor)
            {
                distanciaMenor = distancia;
                Destino = angulos[i];
                posicion = i;
            }
        }
    }
     

    void Update()
    {


         if (moviendo == false && NoPrimeraVez == true)
         {
            platform.transform.rotation = Quaternion.RotateTowards(platform.transform.rotation, Destino.rotation, 1f);
         }
 
      
   }

}
