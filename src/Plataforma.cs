using UnityEngine;

public class Plataforma : MonoBehaviour 
{
	//VELOCIDAD DE MOVIMIENTO DE LA PLATAFORMA
	public float speedPlataforma;
	//VELOCIDAD DE MOVIMIENTO DE LA MANIJA
	public float speedManija;
	//OBJETO PLATAFORMA
	public GameObject platform;
	//BOOL PARA SABER SI ESTOY MOVIENDO LA PLATAFORMA
	public bool moviendo;
	//PUNTOS ENTRE LOS CUALES SE MOVERA LA PLATAFORMA, PUEDEN SER TODOS LOS QUE SE QUIERAN
	public Transform[] puntos;
	//VARIABLES RELACIONADAS CON LOS PUNTOS
	private float distanciaMenor;
	private float distancia;
	private Transform Destino;
	private bool NoPrimeraVez;
	//DIRECCION DE ROTACION DE LA MANIJA (irregular)
	public Vector3 DireccionDeRotacionManija;
	//DIRECCION DE MOVIMIENTO DE LA PLATAFORMA, PUEDE SER EN IRREGULAR 
	public Vector3 DireccionDeMovimiento;
	//PUNTO MAS CERCANO
	public int posicion;
	//POSICION MAXIMA Y MINIMA
	public Vector3 posicionMax;
	public Vector3 posicionMin;
	//Velocidad con la que se movera la plataforma hacia el punto mas cercano
	private float speed;
	//VARIABLE DONDE GUARDO LA REFERENCIA DEL SCRIPT DONDE GUARDO SI EL PLAYER ESTA CAMINANDO O NO
	private Personaje2 personajeProp;
	//OBJETO DEL PLAYER
	public GameObject personaje;
	//Refrencia para la posicion anterior
	public int posAnterior;
	public GameObject NoTouch;

	void Start()
	{
		posAnterior = posicion;
	}

	void OnMouseDrag()
	{
		//ME FIJO SI EL PLAYER ESTA CAMINANDO O NO
		personajeProp = personaje.GetComponent<Personaje2>();

		//SI NO ESTA CAMINANDO, PUEDO MOVER LA PLATAFORMA
		if (!personajeProp._estaCaminando) 
		{
			// Set only when the drag is allowed, so clicking while the character walks never
			// starts a glide.
			NoPrimeraVez = true;
			//ROTO LA MANIJA
			transform.Rotate(DireccionDeRotacionManija * Input.GetAxisRaw("Mouse Y") * speedManija);
			//DIGO QUE ESTOY MOVIENDO LA PLATAFORMA
			moviendo = true;
		
			//SI LA PLATAFORMA ESTA DENTRO DE LA POSICION RESIPECTIVA
			if (platform.transform.position.y <= posicionMax.y) 
			{
				if (platform.transform.position.y >= posicionMin.y) 
				{
					//LA MUEVO SEGUN LOS PARAMETROS REQUERIDOS
					platform.transform.Translate(DireccionDeMovimiento * Input.GetAxisRaw("Mouse Y") * speedPlataforma);
				}
			}
		}
	}
	//CUANDO SUELTO EL CLICK, VERIFICO LA DISTANCIA ENTRE EL PUNTO MAS CERCANO Y LA
	//PLATAFORMA
	void OnMouseUp()
	{
		ChequearDistancia ();	
		moviendo = false;
	}
	//FUNCION DE CHECK DE PUNTO MAS CERCANO
	void ChequearDistancia () 
	{
		//CHEQUEO LA DISTANCIA
		distancia = Vector3.Distance (platform.transform.position, puntos [0].transform.position);
		// Holds the smallest distance so far; strict < keeps the lower index on ties. Needs at
		// least one point.
		distanciaMenor = distancia;
		Destino = puntos[0];
		posicion = 0;

		//PREPARO UN FOR HASTA CUALQUIER CANTIDAD DE PUNTOS QUE EXISTAN EN NUESTRA ESCENA
		for (int i = 1; i < puntos.Length; i++) 
		{
			//CALCULO DE DISTANCIA
			distancia = Vector3.Distance (platform.transform.position, puntos[i].position);
			//SI LA DISTANCIA ENTRE EL PUNTO DE REFERENCIA Y LA PLATAFORMA ES MAYOR QUE LA
			//DISTANCIA ENTRE PUNTO i Y P LA PLATAFORMA
			if (distancia < distanciaMenor) 
			{
				//DIGO QUE EL PUNTO AL QUE ME VOY A MOVER ES EL MAS CERCANO EN i
				distanciaMenor = distancia;
				Destino = puntos [i];
				posicion = i;
			}
		}
	}
	void Update()
	{
		if (moviendo == false && NoPrimeraVez == true)
		{
			// Unity's Vector3 == allows a tiny tolerance, so near-arrival counts as arrival.
			if (platform.transform.position == puntos [posicion].position) 
			{
				// Arriving at a new stop only records it; the next frame takes the else branch and
				// ends the glide.
				if (posAnterior != posicion) 
				{
					posAnterior = posicion;
					NoTouch.SetActive(false);
				}
				else
				{
					NoPrimeraVez = false;
					NoTouch.SetActive(false);
				}
			}
			else
			{
				//ME MUEVO HACIA EL PUNTO MAS CERCANO
				speed += Time.deltaTime;
				// t grows with time, so the glide speeds up; once speed * speedPlataforma reaches
				// 1, Lerp lands exactly on the stop, e.g. speedPlataforma 2 arrives after about
				// 0.5 s.
				platform.transform.position = Vector3.Lerp (platform.transform.position, puntos [posicion].position, speed * speedPlataforma);
				NoTouch.SetActive(true);
			}
		}
		else
		{
			// Reset while dragging or idle so each glide starts slow.
			speed = 0;
		}
		// Dragging can step past a limit in one frame, so the height is clamped every frame.
		if (platform.transform.position.y < posicionMin.y) 
		{
			platform.transform.position = new Vector3(platform.transform.position.x,posicionMin.y,platform.transform.position.z);
		}
		if (platform.transform.position.y > posicionMax.y) 
		{
			platform.transform.position = new Vector3(platform.transform.position.x,posicionMax.y,platform.transform.position.z);
		}
	}

}
