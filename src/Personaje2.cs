/*
 * Walks the character along _camino from its last entry down to its first, lerping toward the
 * current target each frame. When the target's Idea2 is marked special, it detours through the
 * nearest special waypoint. While idle it sits on the current target and copies that waypoint's
 * nombre into posicion, which the level controllers read. Caminar, sent by SendMessage, starts a
 * walk.
 */
using UnityEngine;
using System.Collections.Generic;

public class Personaje2 : MonoBehaviour {
	public bool _estaCaminando;
	int NextPosition;
	public float speed;
	public int posicion;
	Idea2 wayprop;
	public GameObject robot;
	public int Especial;
	public float distancia;
	public bool SpecialTypex;
	
	/// <summary>
	/// Walked backwards: index Count - 1 is the first target and 0 the last. Update indexes it even
	/// when idle, so it needs at least one entry.
	/// </summary>
	public List<GameObject> _camino = new List<GameObject>();
	public float velocidad = 1.0f;
	private bool primerEspecial = true;
	
	void Caminar () {
		_estaCaminando = true;
		speed = 0;
		NextPosition = _camino.Count - 1;
	}
	
	void Update () {
		if (_estaCaminando) {
			robot.SendMessage ("Mover");
			// speed counts time since the last waypoint. The lerp factor speed * velocidad
			// therefore grows until the step becomes a snap, and it resets to 0 at each walk and waypoint.
			speed += Time.deltaTime;
			wayprop = _camino [NextPosition].GetComponent<Idea2> ();		
			if (wayprop._especial) {
				Especial = 0;
				distancia = Vector3.Distance (wayprop._waypointEspecial [Especial].transform.position, transform.position);
				for (int i = 0; i < wayprop._waypointEspecial.Length; i++) {
					
					float distancia2 = Vector3.Distance (wayprop._waypointEspecial [i].transform.position, transform.position);
					if (distancia2 < distancia) {
						Especial = i;
						distancia = distancia2;
					}
				}
				// SpecialTypex latches once the special waypoint lies above. On the first frame,
				// if heights differ, the character jumps onto it, then lerps to the target.
				// Otherwise, if it is level with the target it goes straight there; if not, it
				// lerps to the special waypoint and then jumps to the target.
				if (wayprop._waypointEspecial [Especial].transform.position.y > transform.position.y || SpecialTypex) {
					SpecialTypex = true;
					if (primerEspecial) {
						if (transform.position.y != _camino [NextPosition].transform.position.y) {
							transform.position = wayprop._waypointEspecial [Especial].transform.position;
							primerEspecial = false;
						} else {
							transform.position = Vector3.Lerp (transform.position, _camino [NextPosition].transform.position, speed * velocidad);
							transform.LookAt (_camino [NextPosition].transform.position);
						}
					} else {
						transform.position = Vector3.Lerp (transform.position, _camino [NextPosition].transform.position, speed * velocidad);
						transform.LookAt (_camino [NextPosition].transform.position);
					}
				} else {
					if (!SpecialTypex && transform.position.y == _camino [NextPosition].transform.position.y) {
						transform.position = Vector3.Lerp (transform.position, _camino [NextPosition].transform.position, speed * velocidad);
						transform.LookAt (_camino [NextPosition].transform.position);
					} else {
						if (transform.position == wayprop._waypointEspecial [Especial].transform.position) {
							transform.position = _camino [NextPosition].transform.position;
						} else {
							transform.position = Vector3.Lerp (transform.position, wayprop._waypointEspecial [Especial].transform.position, speed * velocidad);
							transform.LookAt (wayprop._waypointEspecial [Especial].transform.position);
						}
					}
					
				}
			} else {
				transform.LookAt (_camino [NextPosition].transform.position);
				transform.position = Vector3.Lerp (transform.position, _camino [NextPosition].transform.position, speed * velocidad);
			}
		} else {
			robot.SendMessage ("Quieto");
			// While idle, snaps exactly onto the target's position and rotation.
			transform.position = _camino [NextPosition].transform.position;
			transform.rotation = _camino [NextPosition].transform.rotation;
			wayprop = _camino [NextPosition].GetComponent<Idea2> ();
			posicion = wayprop.nombre;
			
		}
		ChequearCamino ();
		DibujarCamino ();
	}
	
	void ChequearCamino () {
		if (_camino.Count > 0) {
			// Arrival uses Unity's approximate Vector3 equality. Each arrival steps to the next
			// lower index and clears the lerp timer and special flags; arriving at index 0 ends
			// the walk.
			if (_camino [NextPosition].transform.position == transform.position) {
				
				if (NextPosition > 0) {
					speed = 0;
					NextPosition--;
					primerEspecial = true;
					SpecialTypex = false;
				} else {
					_estaCaminando = false;
				}
			}
		}
	}
	
	void DibujarCamino () {
		// Draws green lines between consecutive entries, visible in the Scene view.
		for (int i = 0; i < _camino.Count - 1; i++) {
			Debug.DrawLine (_camino [i].transform.position, _camino [i + 1].transform.position, Color.green);
		}
	}		
}
