/*
 * Moves or rotates the object toward Puntos[direccion], where direccion is 0 or 1. Activar flips
 * direccion and restarts the timer t.
 */
using UnityEngine;

public class CineMultiple : MonoBehaviour {

    public GameObject[] Puntos;
    public int direccion;
    private float t = 0;
    public int posicion;
    public float speedPlatform;
    public bool esDemovimiento;
    public bool esDeRotacion;

    public void Activar() {
        if (direccion == 0) {
            direccion = 1;
        }
        else { direccion = 0; }
        t = 0;
    }
	
	void Update () {
        t += Time.deltaTime;
        if (esDemovimiento) {
            // The lerp factor t times speedPlatform grows from zero after each Activar. Once it
            // reaches 1, the object sits exactly on the target and posicion updates.
            transform.position = Vector3.Lerp(transform.position, Puntos[direccion].transform.position, t * speedPlatform);
            if (transform.position == Puntos[direccion].transform.position)
            {
                posicion = direccion;

            }
        }
        if (esDeRotacion)
        {
            // The rotation turns at most 1 degree per frame, whatever the frame time.
            transform.rotation = Quaternion.RotateTowards(transform.rotation, Puntos[direccion].transform.rotation,1f);
            if (transform.rotation == Puntos[direccion].transform.rotation)
            {
                posicion = direccion;

            }
        }
	}
}
