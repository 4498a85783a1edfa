/*
 * Each frame, loads the next scene when the character reaches wayFinal. All ways are open while
 * plataforma sits on the posicion marker; otherwise only ways 0 to 3 stay active.
 */
using UnityEngine;

public class MaestroTaltabex : MonoBehaviour {

    public GameObject plataforma;
    public GameObject posicion;
    public int wayFinal;
    public GameObject[] ways;
    private Personaje2 persoprop;
    public GameObject personaje;

    void Start()
    {


    }
    void Update () {
        
        persoprop = personaje.GetComponent<Personaje2>();

        if (persoprop.posicion == wayFinal) {
            Application.LoadLevel(Application.loadedLevel + 1); 
        }

        // Vector3 == allows only a tiny tolerance, so the platform must essentially have arrived
        // before the later ways open.
        if (plataforma.transform.position == posicion.transform.position) {
            for (int i = 0; i < ways.Length; i++) {
                ways[i].gameObject.SetActive(true);
            }
        }
        else {
            for (int i = 0; i < ways.Length; i++)
            {
                if (i < 4)
                {
                    ways[i].gameObject.SetActive(true);

                }
                else { ways[i].gameObject.SetActive(false); }

            }
        }

	}
}
