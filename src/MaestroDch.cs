/*
 * Each frame, loads the next scene when the character reaches wayFinal and otherwise splits ways
 * around index 7 using the cajaZ box's posicion. With the box at 0, every waypoint is active.
 * Otherwise, a character at 6 or below gets ways 0 to 6, one at 7 gets none, and one above 7 gets
 * ways 8 onward.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MaestroDch : MonoBehaviour {


    private Personaje2 persoprop;
    public GameObject[] ways;
    private cajaZ cajaprop;
    public GameObject caja;
    public GameObject personaje;
    public int wayFinal;


	void Update () {

    
        persoprop = personaje.GetComponent<Personaje2>();
        cajaprop = caja.GetComponent<cajaZ>();

        // The load is requested, but the rest of Update still runs this frame.
        if (persoprop.posicion == wayFinal)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

       

        if (persoprop.posicion <= 6)
        {
            if (cajaprop.posicion == 0)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    ways[i].gameObject.SetActive(true);
                }
            }
            else
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    // The array index is compared with the same numbers as the character's
                    // posicion, so the split relies on ways being ordered like those values.
                    if (i <= 6)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);
                    }
                }

            }          
        }
        if (persoprop.posicion == 7)
        {
            if (cajaprop.posicion == 0)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    ways[i].gameObject.SetActive(true);
                }
            }
            else
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    // With the box away from 0, a character standing on 7 has no active waypoint,
                    // not even 7 itself.
                    ways[i].gameObject.SetActive(false);
                }


            }

                
        }

        if (persoprop.posicion > 7)
        {
            if (cajaprop.posicion == 0)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    ways[i].gameObject.SetActive(true);
                }
            }
            else
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 7)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);

                    }
                }
            }
        }
	}

    
}
