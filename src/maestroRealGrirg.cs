/*
 * Shows and hides path marker objects every frame based on where the character, the orange box and
 * the final object report being, and loads the next scene in build order when the character
 * reaches position 4. Update reads the posicion field of the Personaje2, cajaZ and CineMultiple
 * components and then sets which of the ways1 group, the ways2 group, the orange marker and the
 * final marker are active. The character's position picks the branch, and the other two positions
 * refine it. If the character is at any position other than 1 to 4, nothing is touched and the
 * markers keep their last state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class maestroRealGrirg : MonoBehaviour
{
    public GameObject[] ways1;
    public GameObject wayNaranja;
    public GameObject[] ways2;
    public GameObject wayFinal;
    Personaje2 persoprop;
    public GameObject personaje;
    cajaZ naranProp;
    public GameObject naranja;
    public GameObject final;
    CineMultiple finprop;

    // Update is called once per frame
    void Update()
    {
        // The components are looked up again every frame, so all three objects must be assigned
        // and must carry these components for the reads below to work.
        finprop = final.GetComponent<CineMultiple>();
        naranProp = naranja.GetComponent<cajaZ>();
        persoprop = personaje.GetComponent<Personaje2>();

        if(persoprop.posicion == 1)
        {
            for(int i = 0; i < ways1.Length; i++)
            {
                ways1[i].SetActive(true);
            }
            for (int i = 0; i < ways2.Length; i++)
            {
                ways2[i].SetActive(false);
            }
            wayFinal.SetActive(false);
            // At position 1 the orange marker shows only while the box reports position 0.
            if(naranProp.posicion == 0)
            {
                wayNaranja.SetActive(true);
            }
            else
            {
                wayNaranja.SetActive(false);
            }
        }
        if(persoprop.posicion == 2)
        {
           
            wayNaranja.SetActive(true);
            // At position 2 the box's position picks the group. At 0 the first group stays on. At
            // 5 the display switches to the second group, and the final marker appears when the
            // final object reports 1. Any other value hides every group marker and the final
            // marker.
            if (naranProp.posicion == 0)
            {
                
                for (int i = 0; i < ways1.Length; i++)
                {
                    ways1[i].SetActive(true);
                }
                for (int i = 0; i < ways2.Length; i++)
                {
                    ways2[i].SetActive(false);
                }
                wayFinal.SetActive(false);
            }
            else if(naranProp.posicion == 5)
            {
                for (int i = 0; i < ways1.Length; i++)
                {
                    ways1[i].SetActive(false);
                }
                for (int i = 0; i < ways2.Length; i++)
                {
                    ways2[i].SetActive(true);
                }
                if(finprop.posicion == 1)
                {
                    wayFinal.SetActive(true);
                }
                else
                {
                    wayFinal.SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < ways1.Length; i++)
                {
                    ways1[i].SetActive(false);
                }
                for (int i = 0; i < ways2.Length; i++)
                {
                    ways2[i].SetActive(false);
                }
                wayFinal.SetActive(false);
            }
           
        }
        // Position 3 matches position 2's value-5 case, except the orange marker shows only while
        // the box is at 5.
        if (persoprop.posicion == 3)
        {
            for (int i = 0; i < ways1.Length; i++)
            {
                ways1[i].SetActive(false);
            }
            for (int i = 0; i < ways2.Length; i++)
            {
                ways2[i].SetActive(true);
            }
            
            if (finprop.posicion == 1)
            {
                wayFinal.SetActive(true);
            }
            else
            {
                wayFinal.SetActive(false);
            }
            
            if (naranProp.posicion == 5)
            {
                wayNaranja.SetActive(true);
            }
            else
            {
                wayNaranja.SetActive(false);
            }
        }
        if (persoprop.posicion == 4)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
