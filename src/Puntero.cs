using UnityEngine;

public class Puntero : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        // Click marker that removes itself 0.2 seconds after spawning.
        Destroy(gameObject, 0.2f);
    }
}
