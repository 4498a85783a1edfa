/*
 * Each frame, opens or closes the level's waypoints from the character's posicion and the rotating
 * platform's GiroReal posicion. Character posicion 6 loads the next scene in build order. For
 * platform positions 0 to 3, listed character positions turn on only the waypoints whose nombre is
 * in the reachable group, and any other character position turns every waypoint off.
 */
using UnityEngine;

public class Maestro : MonoBehaviour {

    public GameObject[] waysNivel_1;
    private Idea2 wayprop;
    private Personaje2 persoprop;
    private GiroReal giroprop;
    public GameObject plataforma;
    public GameObject personaje;

	void Update () {

        // Both components are fetched every frame, so personaje needs Personaje2 and plataforma
        // needs GiroReal.
        persoprop = personaje.GetComponent<Personaje2>();
        giroprop = plataforma.GetComponent<GiroReal>();


        if (persoprop.posicion == 6) {
            // loadedLevel + 1 is the next scene in build order.
            Application.LoadLevel(Application.loadedLevel + 1); 
        }

        // Platform position 3: from 2, 4 or 5, waypoints 2, 4, 5 and 6 open. Platform values
        // outside 0 to 3 match no block and leave states as they were.
        if (giroprop.posicion == 3)
        {
            // The checks below use each waypoint's nombre rather than its array index, so
            // waysNivel_1 may be in any order.
            if (persoprop.posicion == 2 || persoprop.posicion == 4 || persoprop.posicion == 5)
            {

                // Every matching branch rewrites all waypoints every frame. Example: platform at 3
                // and character at 4 turns on the waypoints named 2, 4, 5 and 6 and turns off the
                // rest.
                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    if (wayprop.nombre == 2 || wayprop.nombre == 4 || wayprop.nombre == 5 || wayprop.nombre == 6)
                    {
                        wayprop.gameObject.SetActive(true);
                    }
                    else
                    {
                        wayprop.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // A character outside the group, such as at 3 with the platform at 3, is left with
                // no active waypoint.
                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    wayprop.gameObject.SetActive(false);
                }
            }
        }

        // Platform position 2 joins 1, 2, 4 and 5, without 6.
        if (giroprop.posicion == 2)
        {
            if (persoprop.posicion == 1 || persoprop.posicion == 2 || persoprop.posicion == 4 || persoprop.posicion == 5 )
            {

                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    if (wayprop.nombre == 1 || wayprop.nombre == 2 || wayprop.nombre == 4 || wayprop.nombre == 5)
                    {
                        wayprop.gameObject.SetActive(true);
                    }
                    else
                    {
                        wayprop.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    wayprop.gameObject.SetActive(false);
                }
            }
        }

        // Platform position 1 links only 0 and 1.
        if (giroprop.posicion == 1)
        {
            if (persoprop.posicion == 1 || persoprop.posicion == 0)
            {

                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    if (wayprop.nombre == 1 || wayprop.nombre == 0)
                    {
                        wayprop.gameObject.SetActive(true);
                    }
                    else
                    {
                        wayprop.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    wayprop.gameObject.SetActive(false);
                }
            }
        }

        // Platform position 0 has two groups: 2, 4, 5 and 6 as in position 3, and 0 with 3.
        if (giroprop.posicion == 0) {
            if (persoprop.posicion == 2 || persoprop.posicion == 4 || persoprop.posicion == 5)
            {

                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    if (wayprop.nombre == 2 || wayprop.nombre == 4 || wayprop.nombre == 5 || wayprop.nombre == 6)
                    {
                        wayprop.gameObject.SetActive(true);
                    }
                    else
                    {
                        wayprop.gameObject.SetActive(false);
                    }
                }
            }
            else if (persoprop.posicion == 0 || persoprop.posicion == 3)
            {

                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    if (wayprop.nombre == 3 || wayprop.nombre == 0)
                    {
                        wayprop.gameObject.SetActive(true);
                    }
                    else
                    {
                        wayprop.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < waysNivel_1.Length; i++)
                {
                    wayprop = waysNivel_1[i].GetComponent<Idea2>();
                    wayprop.gameObject.SetActive(false);
                }
            }
        }
      
	}
}
