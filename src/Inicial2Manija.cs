using UnityEngine;

public class Inicial2Manija : MonoBehaviour
{
    public GameObject[] lista;
    public Personaje2 persoprop;
	
	void OnMouseDown() {
		if(!persoprop._estaCaminando)//Evita que stickmouse genere más de un evento
		{
			for(int i=0; i<lista.Length; i=i+1)
			{
				// Each object needs a method named A, or Unity logs an error; a null entry throws
				// and stops the loop.
				lista[i].SendMessage("A");//Envía un mensaje a cada objeto
			}
		}
	}
	
	void OnMouseDrag() {
		if(!persoprop._estaCaminando)//Evita que stickmouse genere más de un evento
		{
			for(int i=0; i<lista.Length; i=i+1)
			{
				// Sent every frame the button stays held.
				lista[i].SendMessage("B");//Envía un mensaje a cada objeto
			}
		}
	}
	
	void OnMouseUp() {
		if(!persoprop._estaCaminando)//Evita que stickmouse genere más de un evento
		{
			for(int i=0; i<lista.Length; i=i+1)
			{
				lista[i].SendMessage("C");//Envía un mensaje a cada objeto
			}
		}
	}
}
