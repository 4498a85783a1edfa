/*
 * Scene controller that, every frame, switches the objects in waysNivel_1 on or off according to
 * the character's waypoint number and the positions of NuevoRosa, Plataforma and the orange, and
 * loads the next scene at wayFinal. The checks run top to bottom with no early exit, and each loop
 * sets every entry, so when ranges overlap the later block decides that frame's result. At
 * waypoints 18 and 19 it also teleports the character, rebuilds its path to one waypoint and sends
 * it Caminar.
 */
using UnityEngine;

public class MaestroInicial : MonoBehaviour
{
	/// <summary>
	/// Indexed by waypoint number. Loops reach entries up to 37 by range, and the teleport steps
	/// read entries 18 to 21 directly, so those steps need at least 22 entries.
	/// </summary>
	public GameObject[] waysNivel_1;
	/// <summary>
	/// Scratch reference reused by every loop. Only its gameObject is switched, and that is the
	/// array entry it was taken from.
	/// </summary>
	Idea2 wayprop;
	Personaje2 persoprop;
	NuevoRosa platprop1;
	Plataforma platprop2;
	public GameObject plataforma1;
	public GameObject plataforma2;
	public GameObject personaje;
	public GameObject naranja;
	NARANJA naranjaprop;
	/// <summary>
	/// Waypoint number at which the next scene in build order is loaded.
	/// </summary>
	public int wayFinal;

	void Update ()
	{
		// All four component references are fetched again every frame, before any check reads
		// them.
		persoprop = personaje.GetComponent<Personaje2> ();
		platprop1 = plataforma1.GetComponent<NuevoRosa> ();
		platprop2 = plataforma2.GetComponent<Plataforma> ();
		naranjaprop = naranja.GetComponent<NARANJA> ();

		/////con este cambio de posición el nivel se terminó //////////////////////////////////////
		if (persoprop.posicion == wayFinal) {
			// Nothing returns after this call, so the remaining checks still run in this frame.
			Application.LoadLevel (Application.loadedLevel + 1);
		}
		/////////////*nivel*/////////////////////////////////////////////////////////////////
		/////con esto se hace que si la plataforma está en la tercera posición y la naranja en la primera, queden abiertos todos los caminos que el personaje puede tomar, de lo contrario///////////// 
		///////////////se cierran los caminos después del tercero//////////////////////////// 
		if (persoprop.posicion == 0 || persoprop.posicion == 1 || persoprop.posicion == 2) {
			// With NuevoRosa at 2 and the orange at 1, entries 0 to 19 open. Otherwise only 0 to 2
			// stay open.
			if (platprop1.posicion == 2 && naranjaprop.posicion == 1) {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i >= 0 && i < 20) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			} else {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 0 || i == 1 || i == 2) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}

				}
			}
		}
		//////////////////////////////////////////////////////////////////////////////////

		/////esto sirve para que si el personaje está solo en el waypoint 300 (que está en la mitad del recorrido), abre el camino que desee (plataforma en posición 3 y naranja en 1) o lo cierra a todos///////////	
		if (persoprop.posicion == 300) {
			// Gives the same 0 to 19 opening as at the start. When the condition fails, every
			// entry is switched off.
			if (platprop1.posicion == 2 && naranjaprop.posicion == 1) {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i >= 0 && i < 20) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}

			} else {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					wayprop.gameObject.SetActive (false);
				}
			}

		}
		//////////////////////////////////////////////

		//////////////////si el personaje está entre el tercer waypoint y el 18, y cumple las condiciones, abre todo el camino; si no lo cumple, abre el camino desde el cuarto al final del recorrido////////////////
		if (persoprop.posicion > 2 && persoprop.posicion < 19 && persoprop.posicion != 300) {
			// With NuevoRosa at 2 but the orange not at 1, entries 4 to 19 open and 0 to 3 close.
			// With NuevoRosa anywhere else, everything closes.
			if (platprop1.posicion == 2) {
				if (naranjaprop.posicion == 1) {
					for (int i = 0; i < waysNivel_1.Length; i++) {
						wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
						if (i >= 0 && i < 20) {
							wayprop.gameObject.SetActive (true);
						} else {
							wayprop.gameObject.SetActive (false);
						}
					}
				} else {
					for (int i = 0; i < waysNivel_1.Length; i++) {
						wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
						if (i > 3 && i < 20) {
							wayprop.gameObject.SetActive (true);
						} else {
							wayprop.gameObject.SetActive (false);
						}
					}
				}

			} else {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					wayprop.gameObject.SetActive (false);
				}
			}

		}
		//////////////////////////////////////////////////////////////////////////////////
		/////////////////contempla cuando la posición del personaje está entre el 13 y el 17///////
		///////////////abre el camino después del 12////////////////////////////////////////////////
		if (persoprop.posicion > 12 && persoprop.posicion < 18) {
			// Waypoints 13 to 17 also pass the 3-to-18 block above. This later loop sets every
			// entry, so it overrides that result. Example: at 15 with NuevoRosa at 2 and the
			// orange at 1, the earlier block opens 0 to 19, then this one closes 0 to 12.
			for (int i = 0; i < waysNivel_1.Length; i++) {
				wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
				if (i > 12 && i < 20) {
					wayprop.gameObject.SetActive (true);
				} else {
					wayprop.gameObject.SetActive (false);
				}
			}
		}
		/////////////////////////////waypoints especiales////////////////
		//// la activación de los waypoints antes de empezar a recorrer el camino (20, 21, 22, 23 y 24) se hace para forzar al personaje a empezar por dichos waypoints//
		if (persoprop.posicion == 18) {
			// Setting posicion to 20 here makes the 20-to-24 block below run in the same frame.
			persoprop.posicion = 20;
			personaje.transform.position = this.waysNivel_1 [20].transform.position;
			// FindGameObjectsWithTag returns only active objects, so the second loop clears the
			// flag on path entries that may be switched off.
			GameObject[] list = GameObject.FindGameObjectsWithTag ("Waypoint");
			for (int i = 0; i < list.Length; i++) {
				Idea2 _waypoint = list [i].GetComponent<Idea2> ();
				_waypoint._usado = false;
			}
			for (int i = 0; i < persoprop._camino.Count; i++) {
				wayprop = persoprop._camino [i].GetComponent<Idea2> ();
				wayprop._usado = false;
			}
			// The path becomes the single entry 21. Caminar sets the target index to Count - 1 =
			// 0, so the character walks from 20, where it was just placed, to 21.
			persoprop._camino.Clear ();
			persoprop._camino.Add (waysNivel_1 [21]);
			wayprop = waysNivel_1 [21].GetComponent<Idea2> ();
			wayprop._usado = true;
			this.personaje.SendMessage ("Caminar");
		}
		////////////////
		if (persoprop.posicion == 19) {
			// Mirrors the step above: posicion becomes 17, and the character is placed on 19 and
			// walks to 18. No later block matches 17, so nothing more is toggled this frame.
			persoprop.posicion = 17;
			personaje.transform.position = this.waysNivel_1 [19].transform.position;
			GameObject[] list = GameObject.FindGameObjectsWithTag ("Waypoint");
			for (int i = 0; i < list.Length; i++) {
				Idea2 _waypoint = list [i].GetComponent<Idea2> ();
				_waypoint._usado = false;
			}
			for (int i = 0; i < persoprop._camino.Count; i++) {
				wayprop = persoprop._camino [i].GetComponent<Idea2> ();
				wayprop._usado = false;
			}
			persoprop._camino.Clear ();
			persoprop._camino.Add (waysNivel_1 [18]);
			wayprop = waysNivel_1 [18].GetComponent<Idea2> ();
			wayprop._usado = true;
			this.personaje.SendMessage ("Caminar");
		}
		/////////////
		if (persoprop.posicion == 20 || persoprop.posicion == 21 || persoprop.posicion == 22 || persoprop.posicion == 23 || persoprop.posicion == 24) {
			for (int i = 0; i < waysNivel_1.Length; i++) {
				wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
				// Entries change only when Plataforma is at 0 or 1; any other value leaves them as
				// earlier blocks set them. At 0, entries 20 to 27 open; at 1, entries 20 to 34
				// open except 26 and 27.
				if (platprop2.posicion == 0) {
					if (i >= 20 && i < 28) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
				if (platprop2.posicion == 1) {
					if (i >= 20 && i < 35) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}

					// Overrides the range test above, so 26 and 27 stay closed while Plataforma is
					// at 1.
					if (i == 26 || i == 27) {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		// At 25 or 26, Plataforma at 0 opens 20 to 27; any other value opens only 26 and 27.
		if (persoprop.posicion > 24 && persoprop.posicion < 27) {
			for (int i = 0; i < waysNivel_1.Length; i++) {
				wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
				if (platprop2.posicion == 0) {
					if (i >= 20 && i < 28) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				} else {
					if (i > 25 && i < 28) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		// At 27 to 31, Plataforma at 0 opens 28 to 32; any other value opens 20 to 34 without 26
		// and 27.
		if (persoprop.posicion > 26 && persoprop.posicion < 32) {
			for (int i = 0; i < waysNivel_1.Length; i++) {
				wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
				if (platprop2.posicion == 0) {
					if (i > 27 && i < 33) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				} else {
					if (i >= 20 && i < 35) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}

					if (i == 26 || i == 27) {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		// At 32 or 33, Plataforma at 0 opens 33 to 37; otherwise 20 to 34 open without 26 and 27.
		if (persoprop.posicion == 32 || persoprop.posicion == 33) {
			for (int i = 0; i < waysNivel_1.Length; i++) {
				wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
				if (platprop2.posicion == 0) {
					if (i > 32 && i < 38) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				} else {
					if (i >= 20 && i < 35) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
					if (i == 26 || i == 27) {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		// At 34 or 35, Plataforma at 0 opens 33 to 37; any other value opens 35 to 37.
		if (persoprop.posicion == 34 || persoprop.posicion == 35) {
			for (int i = 0; i < waysNivel_1.Length; i++) {
				wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
				if (platprop2.posicion == 0) {
					if (i > 32 && i < 38) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					} 
				} else {
					if (i > 34 && i < 38) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
	}
}
