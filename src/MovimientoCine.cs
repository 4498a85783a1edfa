using UnityEngine;

public class MovimientoCine : MonoBehaviour
{
	public bool activado;
	public float speedPlatform;
	public Transform DireccionPlatform;

	// Use this for initialization
	void Start ()
	{

	}

	public void Activar ()
	{
		activado = true;
	}

	// Update is called once per frame
	void Update ()
	{
		if (activado) {
			// Turns at most one degree per frame toward DireccionPlatform, so turning speed
			// follows frame rate.
			transform.rotation = Quaternion.RotateTowards (transform.rotation, DireccionPlatform.rotation, 1);
		}
	}
}
