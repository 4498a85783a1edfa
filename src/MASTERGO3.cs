/*
 * Restores saved level state when the scene starts, then each frame advances the scene and shows
 * or hides path objects from the positions of the character and of R. Start places V using the
 * saved Violeta value and moves R to its saved point. Update reads the Personaje2 component of
 * personaje and the CineMultiple component of R, so both objects must carry them. The PlayerPrefs
 * key Rosago3 links the two methods: Update writes 1 the first time the character reaches position
 * 2, and the next Start reads it back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MASTERGO3 : MonoBehaviour
{
    public GameObject personaje;
    private Personaje2 persoprop;
    public GameObject[] ways; //objetos a ver porpios del maestro

    public GameObject R;
    private CineMultiple rProp;
    public bool primeravez = true;
    public GameObject V;
    public GameObject ARRIBA;
    public GameObject ABAJO;

    public int violepos;


    

    private void Start()
    {
        // A missing key reads as 0, so V starts at ABAJO unless Violeta holds a nonzero value.
        violepos = PlayerPrefs.GetInt("Violeta");
        if (violepos == 0)
        {
            V.transform.position = ABAJO.transform.position;
        }
        else
        {
            V.transform.position = ARRIBA.transform.position;
        }

        if (PlayerPrefs.HasKey("Rosago3"))
        {
            rProp = R.GetComponent<CineMultiple>();
            rProp.posicion = PlayerPrefs.GetInt("Rosago3");
            // The saved value is used as an index into Puntos. A value of 1 also turns
            // CineMultiple off, so R stays at that point.
            R.transform.position = rProp.Puntos[PlayerPrefs.GetInt("Rosago3")].transform.position;
            if (PlayerPrefs.GetInt("Rosago3") == 1)
            {
                rProp.enabled = false;
            }
        }
        else
        {
            PlayerPrefs.SetInt("Rosago3", 0);
        }
        
       
        






    }




    void Update()
    {
        rProp = R.GetComponent<CineMultiple>();
        persoprop = personaje.GetComponent<Personaje2>();
        if (persoprop.posicion == 9)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

        if(persoprop.posicion == 2 && primeravez)
        {
            PlayerPrefs.SetInt("Rosago3", 1);
            R.SendMessage("Activar");
            primeravez = false;
        }


        // violepos is read only in Start. If it is 0 and there are ten ways, rProp.posicion 0
        // leaves indices 0, 3, 4, 5 and 6 active, and any other posicion also shows 7 to 9.
        if (violepos == 0)
        {
            for (int i = 0; i < ways.Length; i++)
            {
                if(i == 1 || i == 2)
                {
                    ways[i].SetActive(false);

                }
                else
                {
                    ways[i].SetActive(true);
                }
            }

            if (rProp.posicion == 0)
            {
                for (int i = 0; i < ways.Length; i++)  
                {
                    if (i > 6)
                    {
                        ways[i].SetActive(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < ways.Length; i++)
                {
                    if (i > 6)
                    {
                        ways[i].SetActive(true);
                    }
                }
            }


        }
        else
        {
            // This branch does not set indices 0 to 2, so they keep whatever state they already
            // had.
            for (int i = 0; i < ways.Length; i++)
            {
                if(i > 2)
                {
                    ways[i].SetActive(false);
                }
            }
        }
        

    }
}
