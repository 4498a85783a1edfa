/*
 * Controls which waypoints are active from three values read each frame: the Cajfenvotia box's
 * posicion, the character's posicion and the NuevoRosa lever's posicion. The first time the box
 * rests on 0, it enables manijaAct's BoxCollider and locks and greys the box. Character posicion 6
 * reloads the current scene, and 43 or 33 load the next one. The band blocks then rewrite ways for
 * character ranges 0 to 6, 7, 8 to 10, 11 to 15, 16 to 22, 23 to 27 and above 27.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MaestroFenvotia : MonoBehaviour {

    private Cajfenvotia cajaprop;
    public GameObject caja;
    public GameObject[] ways;
    public GameObject personaje;
    private Idea2 wayprop;
    private Personaje2 persoprop;
    public GameObject palanca;
    private NuevoRosa palancaProp;
    public bool primeraVezCaja = true;
    public GameObject manijaAct;
    public GameObject Plataforma2;
    private CineMultiple platprop2;

    void Update () {

        platprop2 = Plataforma2.GetComponent<CineMultiple>();
        // Components are fetched every frame, so caja, personaje and palanca need Cajfenvotia,
        // Personaje2 and NuevoRosa.
        cajaprop = caja.GetComponent<Cajfenvotia>();
        persoprop = personaje.GetComponent<Personaje2>();
        palancaProp = palanca.GetComponent<NuevoRosa>();

        // primeraVezCaja makes this fire once. After that, only Activar on the box changes its
        // lock.
        if (cajaprop.posicion == 0 && primeraVezCaja == true) {
            manijaAct.gameObject.GetComponent<BoxCollider>().enabled = true;
            // These reach Cajfenvotia's Inmobilizate and PoneteGris, the same pair its Activar
            // runs when locking.
            caja.SendMessage("Inmobilizate");
            caja.SendMessage("PoneteGris"); 
            primeraVezCaja = false;
        }

        if (persoprop.posicion == 6)
        {
            // Passing loadedLevel restarts the current scene; the band blocks below still run this
            // frame.
            Application.LoadLevel(Application.loadedLevel); 
        }

        if (persoprop.posicion == 43)
        {
            Application.LoadLevel(Application.loadedLevel+1); 
        }

        // Band 0 to 6 opens ways 0 to 6 and closes the rest. Then ways[7] reopens if the box's
        // posicion is 7.
        if (persoprop.posicion < 7)
        {
            for (int i = 0; i < ways.Length; i++) {
                if (i <= 6)
                {
                    ways[i].gameObject.SetActive(true);
                }
                else
                {
                    ways[i].gameObject.SetActive(false);
                }
            }

                if (cajaprop.posicion == 7)
                {
                    ways[7].gameObject.SetActive(true);


            }

            
        }

        if (persoprop.posicion == 7)
        {
            // At 7, any box posicion below 7 first closes everything. Box posicion 7 or above
            // leaves the previous frame's states.
            if (cajaprop.posicion <7) {
                for (int i = 0; i < ways.Length; i++)
                {
                    ways[i].gameObject.SetActive(false);
                }  


            }
            if (cajaprop.posicion == 0 && palancaProp.posicion == 0)
            {
                // Ways 7 to 10 reopen only with both the box and the lever at 0. These fixed
                // indices need at least 11 ways.
                ways[7].gameObject.SetActive(true);
                ways[8].gameObject.SetActive(true);
                ways[9].gameObject.SetActive(true);
                ways[10].gameObject.SetActive(true);
            }
            
        }
      

        // Band 8 to 10 follows the lever. At 1, ways 7 to 22 open and ways[7]'s SphereCollider is
        // turned off. At 0, only 7 to 10 open. Any other value opens 8 to 10.
        if (persoprop.posicion > 7 && persoprop.posicion <11)
        {
            if(palancaProp.posicion == 1)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 6 && i < 23)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);

                    }
                }
                ways[7].gameObject.GetComponent<SphereCollider>().enabled = false;


            }
            else
            {
                // The collider is switched back on every frame the lever is not at 1.
                ways[7].gameObject.GetComponent<SphereCollider>().enabled = true;
                if(palancaProp.posicion == 0)
                {
                    for (int i = 0; i < ways.Length; i++)
                    {
                        ways[i].gameObject.SetActive(false);
                    }
                    ways[7].gameObject.SetActive(true);
                    ways[8].gameObject.SetActive(true);
                    ways[9].gameObject.SetActive(true);
                    ways[10].gameObject.SetActive(true);
                }
                else{
                    for (int i = 0; i < ways.Length; i++)
                    {
                        ways[i].gameObject.SetActive(false);
                    }

                    ways[8].gameObject.SetActive(true);
                    ways[9].gameObject.SetActive(true);
                    ways[10].gameObject.SetActive(true);

                }

            }
           

        }

        // Band 11 to 15 opens ways 8 to 22 only with the lever at 1; otherwise everything closes.
        if (persoprop.posicion > 10 && persoprop.posicion < 16)
        {
            if (palancaProp.posicion == 1)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 7 && i < 23)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);

                    }
                }


            }
            else {
                for (int i = 0; i < ways.Length; i++)
                {
                    ways[i].gameObject.SetActive(false);
                }
            }

        }

        // Band 16 to 22: lever 1 opens 8 to 22, lever 3 opens 16 onward, and any other value opens
        // 16 to 22. Example: character at 18 with the lever at 0 opens exactly ways 16 to 22.
        if (persoprop.posicion > 15 && persoprop.posicion < 23)
        {

            if (palancaProp.posicion == 1)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 7 && i < 23)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);

                    }
                }
            }
            else if (palancaProp.posicion == 3)
            {

                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 15)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);

                    }
                }
            }
            else {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 15 && i < 23)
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

        // Band 23 to 27 needs the lever at 3 to open 16 onward; otherwise everything closes.
        if (persoprop.posicion > 22 && persoprop.posicion < 28)
        {
            if (palancaProp.posicion == 3)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 15)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);

                    }

                }
            }
            else {
                for (int i = 0; i < ways.Length; i++)
                {
                    ways[i].gameObject.SetActive(false);
                }
            }

        }

        // Above 27, lever 3 opens 16 onward; otherwise only ways 28 onward stay open.
        if (persoprop.posicion >27)
        {
            if (palancaProp.posicion == 3)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 15)
                    {
                        ways[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        ways[i].gameObject.SetActive(false);

                    }

                }
            }
            else {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i >27)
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

        // This runs after the bands, so at 33 the waypoints are already set for this frame before
        // the next scene is requested.
        if (persoprop.posicion==33) {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
	}
}
