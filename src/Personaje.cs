/*
 * Walks the object backwards along _camino, from its last entry to its first, once a Caminar
 * message arrives; Update eases toward the current target, and ChequearCamino moves to the next
 * target only when the position matches it exactly.
 */
using System.Collections.Generic;
using UnityEngine;

public class Personaje : MonoBehaviour
{
    public bool _estaCaminando;
    private int NextPosition;

    public float speed;
    public List<GameObject> _camino = new List<GameObject>();

    //velocidad con la que se moverá
    public float velocidad = 2.0f;

    

    //al presionar el cubo empieza a caminar
    void Caminar() 
    {
        _estaCaminando = true;
        speed = 0;
        // Walking starts at the last waypoint and counts down to index 0.
        NextPosition = _camino.Count - 1;
        
    }

    void Update()
    {
        
        if (_estaCaminando)
        {
            // The easing factor speed * velocidad grows with time and Lerp clamps it at 1, so with
            // velocidad 2 the object lands exactly on the target after 0.5 s, which the exact
            // equality check in ChequearCamino depends on.
            speed += Time.deltaTime;

            //movimiento
            transform.position = Vector3.Lerp(transform.position, _camino[NextPosition].transform.position, speed * velocidad);
            transform.LookAt(_camino[NextPosition].transform.position);
            
        }
        ChequearCamino();
        
    }

    void ChequearCamino()
    {
        // Runs every frame, even when not walking; Count > 0 keeps an empty list from being
        // indexed here.
        if (_camino.Count > 0 && _camino[NextPosition].transform.position == transform.position)
        {
            if (NextPosition > 0)
            {
                // Resetting speed restarts the easing from zero for the next segment.
                speed = 0;
                NextPosition--;

            }
            else
            {
                _estaCaminando = false;
            }
           
        }
        
    }
}
