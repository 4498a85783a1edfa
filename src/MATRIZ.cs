/*
 * Steps this object one unit along an axis each time that method is called and wraps back to a
 * start value at a limit: z cycles 0 to 4, y 0 to 4, and x 7 to 11.
 */
using UnityEngine;


public class MATRIZ : MonoBehaviour
{
    
    public void z()
    {
        if (transform.position.z == 4)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        else
        {
            // Translate moves along the object's own axis, but the limit test reads the world
            // position. Only an exact match with the limit resets it.
            transform.Translate(Vector3.forward);
        }
    }

    public void x()
    {
        if (transform.position.x == 11)
        {
            transform.position = new Vector3(7, transform.position.y, transform.position.z);
        }
        else
        {
            transform.Translate(Vector3.right);
        }
    }

    public void y()
    {
        if (transform.position.y == 4)
        {
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
        }
        else
        {
            transform.Translate(Vector3.up);
        }
    }
}
