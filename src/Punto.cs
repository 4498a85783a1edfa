/*
 * On click, spawns circulo here and sends Mover with this point's index to caracterPrincipal,
 * which can be received by Way.Mover(int).
 */
using UnityEngine;

public class Punto : MonoBehaviour
{
   public int punto;
   public GameObject caracterPrincipal;
   public GameObject circulo;

   void OnMouseDown()
   {
       Instantiate(circulo, transform.position, transform.rotation);
       caracterPrincipal.SendMessage("Mover", punto);
   }
}
