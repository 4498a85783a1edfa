/*
 * Each frame this enables the platform's BoxCollider only at character positions 7 and 8. It
 * chooses which ways objects are active from the posicion of the character and of the platform,
 * and loads the next scene by build index once the character reaches 20. personaje must carry
 * Personaje2, and plataforma must carry both Plataforma and BoxCollider. The position checks run
 * in sequence but cover separate cases, so at most one ways loop runs per frame. At any other
 * position no loop runs and the ways keep their previous state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MaestroEscher : MonoBehaviour
{
    public GameObject[] ways;
    public GameObject personaje;
    private Idea2 wayprop;
    private Personaje2 persoprop;
    public GameObject plataforma;
    private Plataforma platprop;
    private BoxCollider boxcolprop;


    // Start is called before the first frame update
    void Start()
    {
        // This is cached once here. Start runs before the first Update, which uses it.
        boxcolprop = plataforma.GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {

        persoprop = personaje.GetComponent<Personaje2>();
        platprop = plataforma.GetComponent<Plataforma>();

        if (persoprop.posicion == 7 || persoprop.posicion == 8)
        {
            boxcolprop.enabled = true;
        }
        else
        {
            boxcolprop.enabled = false;
        }

        if(persoprop.posicion < 8)
        {
            if(platprop.posicion == 1)
            {
                for(int i = 0; i < ways.Length; i++)
                {
                    if(i < 9)
                    ways[i].gameObject.SetActive(true);
                    else
                        ways[i].gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if(i < 8)
                    ways[i].gameObject.SetActive(true);
                    else
                        ways[i].gameObject.SetActive(false);
                }
            }
        }

        if(persoprop.posicion == 8)
        {
            if(platprop.posicion == 3)
            {
                for(int i=0; i < ways.Length; i++)
                {
                    // With the platform at 3, this shows indices 8 to 28 and hides the first eight
                    // and anything from 29 on.
                    if(i < 29 && i > 7)
                        ways[i].gameObject.SetActive(true);
                    else
                        ways[i].gameObject.SetActive(false);
                }
            }else if(platprop.posicion == 1)
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i < 9)
                        ways[i].gameObject.SetActive(true);
                    else
                        ways[i].gameObject.SetActive(false);
                }
            }
            else
            {
                for(int i = 0; i < ways.Length; i++)
                {
                    ways[i].gameObject.SetActive(false);
                }
            }
        }

        if(persoprop.posicion == 14)
        {
            for(int i = 0; i < ways.Length; i++)
            {
                // This shows index 9 onward and hides the first nine.
                if (i > 8)
                    ways[i].gameObject.SetActive(true);
                else
                    ways[i].gameObject.SetActive(false);
            }
        }

        if(persoprop.posicion == 20)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

    }
}
