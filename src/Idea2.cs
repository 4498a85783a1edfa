/*
 * Builds a chain of waypoints from the clicked one to the character. A click resets every tagged
 * waypoint's _usado flag and the character's _camino list, adds this waypoint, and starts
 * ArmarCamino. Each step appends the active, unused neighbour in _waypointList that lies closest
 * to the character and sends ArmarCamino to it. When the step reaches the waypoint at the
 * character's position, the character gets Caminar. At a dead end, RearmarCamino drops the last
 * entry and retries from the one before it.
 */
using UnityEngine;

public class Idea2 : MonoBehaviour {

    public GameObject[] _waypointList;
    public GameObject _personaje;
    bool PrimeraVezfor;
    float _distanciaMin;
    float _distancia;
    public bool _usado;
    public bool _especial;
    public int _tipoEspecial;
    public GameObject[] _waypointEspecial;
    int _nextWaypoint;
    public int nombre;
    private Personaje2 personajeProp;
    private Idea2 wayprop;
    public GameObject circulo;

	void OnMouseDown()
	{

		// LimpiarCamino reads personajeProp, so it must be fetched first.
		personajeProp = _personaje.GetComponent<Personaje2>();
		if (personajeProp._estaCaminando == false) 
		{
			LimpiarCamino ();
            Instantiate(circulo, transform.position, transform.rotation);
			personajeProp._camino.Add (this.gameObject);
			_usado = true;
			ArmarCamino ();
		}

	}

	void ArmarCamino()
	{
		// Vector3 == is an approximate match, so this ends the chain on the waypoint under the
		// character.
		if (this.transform.position == _personaje.transform.position) 
		{
			personajeProp = _personaje.GetComponent<Personaje2> ();
            _personaje.SendMessage("Caminar");
		}
        else { 

		EncontrarPuntoSiguiente ();

        if (PrimeraVezfor == false)
        {
			AgregarPunto ();
			DibujarLinea ();
			EnviarMensaje ();
		} 
		else {
			RearmarCamino ();
		}
        }
	}

	void EncontrarPuntoSiguiente()
	{
		// PrimeraVezfor doubles as a no-candidate flag. It is reset to true and cleared only when
		// an active, unused neighbour is found, so if it is still true, ArmarCamino treats this
		// waypoint as a dead end.
		PrimeraVezfor = true;
		for (int i = 0; i < _waypointList.Length; i++) 
		{
            if (_waypointList[i].gameObject.activeSelf == true) {
                wayprop = _waypointList[i].GetComponent<Idea2>();
                if (wayprop._usado == false)
                {
                    _distancia = Vector3.Distance(_waypointList[i].transform.position, _personaje.transform.position);
                    if (PrimeraVezfor == true)
                    {
                        _distanciaMin = _distancia;
                        _nextWaypoint = i;
                    }
                    else if (_distancia <
                            _distanciaMin)
                    {
                        _distanciaMin = _distancia;
                        _nextWaypoint = i;
                    }
                    PrimeraVezfor = false;
                }
            }
		}
	}


	void AgregarPunto()
	{
		personajeProp = _personaje.GetComponent<Personaje2> ();
		personajeProp._camino.Add (_waypointList [_nextWaypoint]);
		wayprop = _waypointList [_nextWaypoint].GetComponent<Idea2> ();
		wayprop._usado = true;
	}

	void EnviarMensaje()
	{
		_waypointList [_nextWaypoint].SendMessage ("ArmarCamino");
	}

	void LimpiarCamino()
	{
		GameObject[] list = GameObject.FindGameObjectsWithTag ("Waypoint");
		for (int i = 0; i < list.Length; i++)
		{
			Idea2 _waypoint = list [i].GetComponent<Idea2> ();
			_waypoint._usado = false;
		}
		for (int i = 0; i < personajeProp._camino.Count; i++)
		{
			wayprop = personajeProp._camino [i].GetComponent<Idea2> ();
			wayprop._usado = false;
		}
		personajeProp._camino.Clear ();
	}

	void DibujarLinea()
	{
		Debug.DrawLine (transform.position, _waypointList[_nextWaypoint].transform.position, Color.green);
	}

	void RearmarCamino()
	{
		personajeProp = _personaje.GetComponent<Personaje2> ();
		if (personajeProp._camino.Count > 1) 
		{
			// Example: with _camino [a, b, c] and c a dead end, c is removed but keeps _usado
			// true, so b's retry skips it. With a single entry, nothing is retried.
			int index = personajeProp._camino.Count-1;
			personajeProp._camino.RemoveAt(index);
			personajeProp._camino [index - 1].SendMessage ("ArmarCamino");

		}
	}
}
