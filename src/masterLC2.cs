/*
 * Each frame reads the positions of the character, cine and caja components: reaching final loads
 * the next level by index, and way is active only while cine sits at 1 and caja at 0.
 */
using UnityEngine;

public class masterLC2 : MonoBehaviour
{
    CineMultiple cineprop;
    public GameObject cine;

    public GameObject caja;
    Cajfenvotia cajaprop;

    public GameObject way;

    public int final;
     public GameObject personaje;
    Personaje2 persoprop;
   
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Components are looked up afresh each frame, so reassigning the referenced objects at
        // runtime takes effect on the next frame.
        persoprop = personaje.GetComponent<Personaje2>();
        cineprop = cine.gameObject.GetComponent<CineMultiple>();
        cajaprop = caja.gameObject.GetComponent<Cajfenvotia>();

        if(persoprop.posicion == final)
        {
             Application.LoadLevel(Application.loadedLevel+1);
        }
        if(cineprop.posicion == 1 && cajaprop.posicion == 0)
        {
            way.gameObject.SetActive(true);
        }
        else
        {
            way.gameObject.SetActive(false);
        }
    }
}
