/*
 * Runs a tutorial sequence. It starts the Fungus block "UNO" with every path marker hidden and the
 * platform's collider off. When the character first reaches position 3, it hides the markers, runs
 * block "DOS" and turns the collider on. Markers are only updated after Listo sets mostrarWays;
 * from then on they follow the character's and the platform's positions each frame. Character
 * position 2 loads the next scene in build order.
 */
using Fungus;
using UnityEngine;
using UnityEngine.SceneManagement;

public class maestroTUTO : MonoBehaviour
{
    public GameObject perso;
    public Flowchart flow;
    public GameObject plat;
    Plataforma platprop;
    Personaje2 persoprop;
    public GameObject[] ways;
    BoxCollider colliders;
    bool mostrarWays, dosEjecutado;

    private void Start()
    {
        // The platform's BoxCollider stays disabled until the position-3 step below enables it.
        colliders = plat.GetComponent<BoxCollider>();
        colliders.enabled = false;
        for (int i = 0; i < ways.Length; i++)
        {
            ways[i].SetActive(false);
        }
        flow.ExecuteBlock("UNO");
    }

    /// <summary>
    /// Public entry point that turns on marker updates in Update; nothing in this class calls it.
    /// </summary>
    public void Listo()
    {
        mostrarWays = true;
    }

    // Update is called once per frame
    void Update()
    {
        // dosEjecutado makes the position-3 step run only once.
        if (!dosEjecutado)
        {
            persoprop = perso.GetComponent<Personaje2>();
            if (persoprop.posicion == 3)
            {
                // Clearing mostrarWays pauses marker updates until Listo is called again, so the
                // markers hidden below stay hidden.
                mostrarWays = false;
                for (int i = 0; i < ways.Length; i++)
                {
                    ways[i].SetActive(false);
                }
                flow.ExecuteBlock("DOS");
                dosEjecutado = true;
                colliders.enabled = true;
            }
            
        }
        
            if (mostrarWays)
            {
                persoprop = perso.GetComponent<Personaje2>();
                platprop = plat.GetComponent<Plataforma>();
                if (persoprop.posicion == 2)
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
                }
                else if (persoprop.posicion == 1)
                {
                    // With the platform at 0, only indices above 6 show. For example, ten markers
                    // leave 7, 8 and 9 visible.
                    if (platprop.posicion == 0)
                    {

                        for (int i = 0; i < ways.Length; i++)
                        {
                            if (i > 6)
                            {
                                ways[i].SetActive(true);
                            }
                            else
                            {
                                ways[i].SetActive(false);
                            }
                        }


                    }
                    else
                    {
                        // Any nonzero platform position shows every marker.
                        for (int i = 0; i < ways.Length; i++)
                        {
                            ways[i].SetActive(true);
                        }
                    }
                }
                else
                {

                    // Any character position other than 1 or 2 lands here. With the platform at 0,
                    // indices 0 to 5 show, so index 6 stays hidden in both platform-0 cases.
                    if (platprop.posicion == 0)
                    {
                        for (int i = 0; i < ways.Length; i++)
                        {
                            if (i < 6)
                            {
                                ways[i].SetActive(true);
                            }
                            else
                            {
                                ways[i].SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < ways.Length; i++)
                        {
                            ways[i].SetActive(true);
                        }
                    }






                }


            }
        
    }
}
