using UnityEngine;

/// <summary>
/// Level controller with three platforms. Each frame it toggles entries of waysNivel_1 from the
/// character's waypoint number. The level ends at waypoint 23, which is fixed here rather than a
/// field.
/// </summary>
public class MaestroTinellis : MonoBehaviour
{
	public GameObject[] waysNivel_1;
	Idea2 wayprop;
	public GameObject wayEspejo;
	Personaje2 persoprop;
	Plataforma platprop1;
	Plataforma platprop2; 
	Plataforma platprop3;
	public GameObject plataforma1;
	public GameObject plataforma2;
	public GameObject plataforma3;
	public GameObject personaje;
	public GameObject Cubex;
	MovimientoCine Cubexprop;

	void Update ()
	{
		Cubexprop = Cubex.GetComponent<MovimientoCine> ();
		persoprop = personaje.GetComponent<Personaje2> ();
		platprop1 = plataforma1.GetComponent<Plataforma> ();
		platprop2 = plataforma2.GetComponent<Plataforma> ();
		platprop3 = plataforma3.GetComponent<Plataforma> ();
		/////////////////////////////finaliza nivel////////////////////
		if (persoprop.posicion == 23) {
			// The checks below still run in this frame after the load call.
			Application.LoadLevel (Application.loadedLevel + 1);
		}
		//////////////////////*nivel*/////////////////////////////////
		if (persoprop.posicion == 0 || persoprop.posicion == 1 || persoprop.posicion == 2) {
			//if para que se abra todo el camino con la plataforma 1 abajo o centrada
			if (platprop1.posicion == 1 || platprop1.posicion == 0) {
				// With platform 1 at 0 or 1, only 0–2 open. If platform 1 is elsewhere and
				// platform 2 is not at 0, nothing is toggled and the previous state stays.
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 0 || i == 1 || i == 2) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			} else if (platprop2.posicion == 0) {
				// if para que abra el camino 2 con la plataforma 1 arriba y la 2 derecha
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 0 || i == 1 || i == 2 || i == 3) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		//////////if para que abra el camino 3 con la plataforma 1 en posición 2 y la 2 izquierda//////////////////////////////
		if (persoprop.posicion == 3) {
			// At 3, platform 1 at 2 with platform 2 at 0 opens 0–3. Platform 2 at 2 opens 3–10.
			// Any other combination leaves only 3.
			if (platprop1.posicion == 2 && platprop2.posicion == 0) {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 0 || i == 1 || i == 2 || i == 3) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			} else if (platprop2.posicion == 2) {
				// if para que abra todo el camino 4 con la plataforma 1 arriba y la 2 en posición 2
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 3 || i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			} else {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 3) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}	
		////////////////////////////////////////////
		if (persoprop.posicion == 4 || persoprop.posicion == 5 || persoprop.posicion == 6 || persoprop.posicion == 7 || persoprop.posicion == 8 || persoprop.posicion == 9) {
			// Platform 2 at 2 keeps 3–10 open. Otherwise only 4–9 remain.
			if (platprop2.posicion == 2) {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 3 || i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			} else {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		////////////////////////////
		if (persoprop.posicion == 10) {
			//if para que abra el camino con la plataforma 2 en posición 0
			if (platprop2.posicion == 0) {
				// Platform 3 at 1 opens 10–16. Otherwise only 10–13 open.
				if (platprop3.posicion == 1) {
					for (int i = 0; i < waysNivel_1.Length; i++) {
						wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
						if (i == 10 || i == 12 || i == 13 || i == 14 || i == 15 || i == 16 || i == 11) {
							wayprop.gameObject.SetActive (true);
						} else {
							wayprop.gameObject.SetActive (false);
						}
					}
				} else {
					for (int i = 0; i < waysNivel_1.Length; i++) {
						wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
						if (i == 10 || i == 11 || i == 12 || i == 13) {
							wayprop.gameObject.SetActive (true);
						} else {
							wayprop.gameObject.SetActive (false);
						}
					}
				}
			} else if (platprop2.posicion == 2) {
				//if para que abra todo el camino 4 con la plataforma 1 arriba y la 2 en posición 2
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 3 || i == 4 || i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			} else {
				// Only 10 stays open.
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 10) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		//////////
		if (persoprop.posicion == 14 || persoprop.posicion == 12 || persoprop.posicion == 13) {
			// Platform 3 at 1 opens 11–19.
			if (platprop3.posicion == 1) {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 11 || i == 12 || i == 13 || i == 14 || i == 15 || i == 16 || i == 17 || i == 18 || i == 19) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			} else {
				if (platprop2.posicion == 0) { //si el personaje pasa por el 10, la plataforma 2 está izquierda y la 3 a la izquierda
					for (int i = 0; i < waysNivel_1.Length; i++) {
						wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
						if (i == 10 || i == 11 || i == 12 || i == 13) {//si el personaje está el 14, 12 ó 13, abre el camino después de esos waypoint
							wayprop.gameObject.SetActive (true);
						} else {
							wayprop.gameObject.SetActive (false);
						}
					}
				} else
				//si el personaje está en el 14, 12 ó 13, se abre el camino después de esos 14, 12 ó 13
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 11 || i == 12 || i == 13) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}
				}
			}
		}
		//////////
		//si la plataforma 2 está izquierda y el personaje pasó por el punto 15, los caminos anteriores se cierran. 
		//los waypoints siguientes (después del 15) se activan dependiendo la posición de la plataforma 3
		if (persoprop.posicion == 15) {	
			// Once set, activado is never cleared here, so the MovimientoCine piece keeps turning.
			Cubexprop.activado = true;
			if (platprop3.posicion == 1) {
				if (platprop2.posicion == 0) {
					for (int i = 0; i < waysNivel_1.Length; i++) {
						wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
						if (i == 14 || i == 15 || i == 16 || i == 17 || i == 18) {
							wayprop.gameObject.SetActive (true);
						} else {
							wayprop.gameObject.SetActive (false);
						}
					}
				} else {
					for (int i = 0; i < waysNivel_1.Length; i++) {
						wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
						if (i == 14 || i == 15 || i == 16 || i == 17 || i == 18) {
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
		/////////////
		//si el personaje pasó por cualquiera de estos puntos, la plataforma 2 está en posición 2, la 3 abajo (posición 1) abre el camino a partir 
		//del 14, y si la plataforma 3 no está abajo, abre el camino a partir del 15
		if (persoprop.posicion == 15 || persoprop.posicion == 16 || persoprop.posicion == 17 || persoprop.posicion == 18 || persoprop.posicion == 19 || persoprop.posicion == 20 || persoprop.posicion == 21) {
			// Position 15 also matches the block above. This block runs later, so its selection is
			// what remains. Platform 3 at 1 opens 14–20. Otherwise 15–23 open.
			Cubexprop.activado = true;
			if (platprop3.posicion == 1) {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 14 || i == 15 || i == 16 || i == 17 || i == 18 || i == 19 || i == 20) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}	
				}
			
			} else {
				for (int i = 0; i < waysNivel_1.Length; i++) {
					wayprop = waysNivel_1 [i].GetComponent<Idea2> ();
					if (i == 15 || i == 16 || i == 17 || i == 18 || i == 19 || i == 20 || i == 21 || i == 22 || i == 23) {
						wayprop.gameObject.SetActive (true);
					} else {
						wayprop.gameObject.SetActive (false);
					}	
				}
			} 
		}
		///////
		if (persoprop.posicion == 22) {
			// This is set to 0 on every frame at 22, and nothing here restores it.
			platprop3.speedPlataforma = 0;
		}

	}
	
}
