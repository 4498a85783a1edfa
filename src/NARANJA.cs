/*
 * Draggable piece that slides between the ways entries while the character stands still and snaps
 * to the nearest entry when released. Whenever it sits past entry 0 it rides on plataformaParent,
 * and MaestroInicial reads its posicion.
 */
using UnityEngine;

public class NARANJA : MonoBehaviour
{
	public Vector3 posmax;
	public Vector3 posmin;
	public float speed = 0.5F;
	public int posicion;
	public Transform[] ways;
	public bool puedeMoverse;
	public Vector3 direccion;
	public float _raycast;
	public Color color;
	float distanciaMenor, distancia;
	Transform Destino;
	public bool moviendo;
	public GameObject plataformaMov;
	public GameObject plataformaParent;
	public GameObject ConjuntoWays;
	Personaje2 persoprop;
	public GameObject personaje;
	NuevoRosa platprop;

	void OnMouseDrag ()
	{
		persoprop = this.personaje.gameObject.GetComponent<Personaje2> ();
		if (!persoprop._estaCaminando) {
			if (puedeMoverse) {
				platprop = this.plataformaMov.gameObject.GetComponent<NuevoRosa> ();
				// With NuevoRosa at 3 the drag range runs from ways[0] to the last entry, and at 2
				// it starts from ways[1]. The entries are laid out with x decreasing, and a
				// position past either end snaps back onto that end.
				if (platprop.posicion == 3) {
					if (transform.position.x <= this.ways [0].position.x) {
						if (transform.position.x >= this.ways [ways.Length - 1].position.x) {
							transform.Translate (direccion * Input.GetAxisRaw ("Mouse X") * speed);
						} else {
							transform.position = this.ways [ways.Length - 1].position;
						}
					
					} else {
						transform.position = this.ways [0].position;
					}				
				}
				if (platprop.posicion == 2) {
					if (transform.position.x <= this.ways [1].position.x) {
						if (transform.position.x >= this.ways [ways.Length - 1].position.x) {
							transform.Translate (direccion * Input.GetAxisRaw ("Mouse X") * speed);
						} else {
							transform.position = this.ways [ways.Length - 1].position;
						}
					
					} else {
						transform.position = this.ways [1].position;
					}				
				}
			}
		}
	}

	void OnMouseUp ()
	{
		ChequearDistancia ();
		moviendo = true;
	}

	/// <summary>
	/// Lerp with speed 0.5 covers half the remaining gap each frame, e.g. 4 units, then 2, then 1.
	/// The != test below uses Unity's approximate Vector3 equality, so moviendo clears once the gap
	/// is tiny.
	/// </summary>
	void MoverNaranja ()
	{
		transform.position = Vector3.Lerp (transform.position, ways [posicion].position, speed);
	}

	void EvaluarPosicion ()
	{
		if (transform.position != ways [posicion].position) {
			MoverNaranja ();
		} else {
			moviendo = false;
		}
	}

	void ChequearDistancia ()
	{
		// Nearest-entry search. The strict < keeps the lower index on a tie.
		distancia = Vector3.Distance (transform.position, ways [0].transform.position);
		distanciaMenor = distancia;
		Destino = ways [0];
		posicion = 0;

		for (int i = 1; i < ways.Length; i++) {
			distancia = Vector3.Distance (transform.position,ways[i].position);
			if(distancia < distanciaMenor){
				distanciaMenor = distancia;
				Destino = ways[i];
				posicion = i;
			}
			
		}

	}

	void Update ()
	{		
		platprop = plataformaMov.gameObject.GetComponent<NuevoRosa> ();
		// At entry 0 the piece can move only while NuevoRosa is at 3.
		if (posicion == 0) {
			if (platprop.posicion == 3) {
				puedeMoverse = true;
			} else {
				puedeMoverse = false;
			}
		} else {
			puedeMoverse = true;
		}
		if (moviendo) {
			EvaluarPosicion ();
		}

		// Past entry 0, both the piece and ConjuntoWays become children of plataformaParent. They
		// are released only at entry 0 with NuevoRosa at 3.
		if (posicion > 0) {
			ConjuntoWays.transform.parent = plataformaParent.transform;

			transform.parent = plataformaParent.transform;
		}
		if (posicion == 0) {
			if (platprop.posicion == 3) {
				transform.parent = null;
				ConjuntoWays.transform.parent = null;
			}
		}

	}
}
