using UnityEngine;

public class relampago : MonoBehaviour
{
    Light luz;
    public int rangoTiempo;

    // Start is called before the first frame update
    void Start()
    {
        //traigo la luz de este script, la luz dbe estar en el objeto del script
        luz = GetComponent<Light>();
    }

    // Update is called once per frame
    void Update()
    {
        // The integer Range excludes the upper bound, so each frame flashes with chance 1 in
        // rangoTiempo. For example, 100 gives about one bright frame per 100. Values of 1 or less
        // never flash.
        int aleatoriedades = Random.Range(0, rangoTiempo);

        if (aleatoriedades == 1)
        {
            luz.intensity = 3;
        }
        else
        {
            luz.intensity = 0.5f;
        }
    }
}
