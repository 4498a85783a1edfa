/*
 * Flips this object's MeshRenderer on or off when something enters its trigger. The puede flag
 * allows one flip per entry, and leaving the trigger re-arms it.
 */
using UnityEngine;

public class Labaldosa : MonoBehaviour
{

    public bool puede = true;

    private void OnTriggerEnter()
    {
        if (puede)
        {
            // This is cleared before the toggle, so any further enter events while still inside do
            // nothing until OnTriggerExit sets it back to true.
            puede = false;
            MeshRenderer meshR = gameObject.GetComponent<MeshRenderer>();
            Debug.Log("ENTRO");
            Debug.Log(meshR.enabled);
            if (meshR.enabled == false)
            {
                Debug.Log("Activado");
                meshR.enabled = true;
            }
            else
            {
                Debug.Log("Desactivado");
                meshR.enabled = false;
            }
            Debug.Log("Resultado:");
            Debug.Log(meshR.enabled);

        }

    }

    private void OnTriggerExit()
    {
        puede = true;
    }





}
