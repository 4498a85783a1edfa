/*
 * Each frame this shows only the ways entry that matches the character's posicion and activates
 * every object in that entry's Idea2 _waypointList. It then applies more hiding rules around index
 * 15 based on the platform's posicion, and loads the next scene by build index when posicion
 * equals wayfinal. Because every entry is deactivated first, the later rules can only hide
 * entries, never show them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MaestroGO : MonoBehaviour
{
    public GameObject personaje;
    private Personaje2 persoprop;
    public GameObject[] ways;
    private Plataforma platprop;
    public GameObject plataforma;
    public int wayfinal;
    private Idea2 wayprop;
    

    
    void Update()
    {
        platprop = plataforma.GetComponent<Plataforma>();
        persoprop = personaje.GetComponent<Personaje2>();


        for (int i = 0; i < ways.Length; i++)
        {
            ways[i].SetActive(false);
        }

        // posicion is used directly as an index, so it must lie within ways, and that entry must
        // carry Idea2.
        ways[persoprop.posicion].SetActive(true);
        wayprop = ways[persoprop.posicion].GetComponent<Idea2>();
        for(int i=0; i < wayprop._waypointList.Length; i++)
        {
            wayprop._waypointList[i].SetActive(true);
        }

        // Index 15 is the dividing point. With the platform at 0, the lower group is kept and
        // everything above 15 is hidden; otherwise everything below 15 is hidden.
        if (persoprop.posicion == 15)
        {
            if(platprop.posicion == 0)
            {
                for(int i = 0; i < ways.Length; i++)
                {
                    if (i > 15)
                    {
                        ways[i].SetActive(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i < 15)
                    {
                        ways[i].SetActive(false);
                    }
                }
            }
        }

        if(persoprop.posicion < 15)
        {
            if(platprop.posicion != 0)
            {
                for (int i=0; i < ways.Length; i++)
                {
                    if(i > 14)
                    {
                        ways[i].SetActive(false);
                    }
                }
            }
        }

        // Above 15, indices 0 to 15 are hidden unless the platform is at 1.
        if(persoprop.posicion > 15)
        {
            if(platprop.posicion != 1)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i < 16)
                    {
                        ways[i].SetActive(false);
                    }
                }
            }
        }


        if(persoprop.posicion == wayfinal)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

    }


}
