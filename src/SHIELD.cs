using UnityEngine;

public class SHIELD : MonoBehaviour
{
    public Vector3 anguloRotacion;
    public float speed;
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns around anguloRotacion at speed degrees per second, independent of frame rate.
        transform.Rotate(anguloRotacion, speed * Time.deltaTime);
        
    }
}
