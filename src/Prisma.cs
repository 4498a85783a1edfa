/*
 * Opens a riddle panel on click and checks the typed answer when Enter is called; two seconds
 * after a correct answer it closes the panel, sends Activar to the platform, hides itself and
 * shows newSphere.
 */
using UnityEngine;
using UnityEngine.UI;

public class Prisma : MonoBehaviour
{

    public GameObject Enigma;
    public string solucion;
    public InputField A;

    public GameObject Platform;

    public GameObject rojo;
    public GameObject verde;

    public GameObject newSphere;

     private bool acerto;
     private float contador;



     private void OnMouseDown() {
        Enigma.gameObject.SetActive(true);
    }

    public void Enter()
    {
       string a = A.text;
       
      
       

       Debug.Log("a = " + a);
       Debug.Log("A = " + A);

        // Exact, case-sensitive string comparison; once acerto is set it stays true, so a later
        // wrong entry shows rojo but does not cancel the countdown.
        if(a == solucion)
        {
           Debug.Log("holas");
            rojo.gameObject.SetActive(false);
            verde.gameObject.SetActive(true);
            acerto = true;
        }
        
        else
        {
            rojo.gameObject.SetActive(true);
            verde.gameObject.SetActive(false);
        }
    }
    private void Update() {
        Debug.Log(contador);

        // Example: at 60 fps the counter passes 2.0 after about 121 frames; deactivating this
        // object then stops further Update calls, so the block runs once.
        if(acerto) { contador += Time.deltaTime;}
        if(contador > 2.0f) {
            Enigma.gameObject.SetActive(false);
            Platform.SendMessage("Activar");
            gameObject.SetActive(false);
            newSphere.gameObject.SetActive(true);
        }
    }








}
