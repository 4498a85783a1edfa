using UnityEngine;

/// <summary>
/// Has no behaviour, so attaching it changes nothing at runtime.
/// </summary>
public class especLara : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
