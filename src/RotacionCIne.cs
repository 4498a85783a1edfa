/*
 * Once Activar is called, eases the object toward DireccionPlatform each frame; since t *
 * speedPlatform keeps growing and Lerp clamps at 1, with speedPlatform 0.5 it reaches the target
 * after 2 s and stays there.
 */
using UnityEngine;

public class RotacionCIne : MonoBehaviour
{
     public bool activado;
    public float speedPlatform;
    float t;

    public Transform DireccionPlatform;

    public void Activar() 
    {
        t = 0.0f;
        activado = true;
    } 
    void Update()
    {
        if(activado) 
        {
            t += Time.deltaTime;
            
                transform.position = Vector3.Lerp(transform.position, 
                                                  DireccionPlatform.position, 
                                                  t*speedPlatform);
           
            
        }
    }
}
