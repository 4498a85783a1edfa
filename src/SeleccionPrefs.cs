using UnityEngine;
using UnityEngine.UI;

public class SeleccionPrefs : MonoBehaviour
{
    public Button[] botones;
    // Start is called before the first frame update
    void Start()
    {
        // The first run stores 0, so only the first button starts unlocked.
        if(PlayerPrefs.HasKey("NivelMax"))
        {
            Debug.Log("YA LO TIENE");
        }
        else
        {
            PlayerPrefs.SetInt("NivelMax", 0);
        }

        for (int i = 0; i < botones.Length; i++)
        {
            // Button i is enabled when i is at most NivelMax. For example, NivelMax 2 unlocks
            // buttons 0 to 2.
            if(i <= PlayerPrefs.GetInt("NivelMax"))
            {
                botones[i].interactable = true;
            }
            else
            {
                botones[i].interactable = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
