/*
 * Receives Mover and Quieto messages, which Way sends, and switches between walking and idle
 * animations at double speed, starting or stopping the attached AudioSource to match.
 */
using UnityEngine;

public class Robot : MonoBehaviour 
{
    Animation anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animation>();
    }

    void Mover()
    {
        anim.CrossFade("loop_walk_funny");
        anim["loop_walk_funny"].speed = 2f;
        GetComponent<AudioSource>().Play();
    }

    void Quieto()
    {
        anim.CrossFade("loop_idle");
        anim["loop_idle"].speed = 2f;
        GetComponent<AudioSource>().Stop() ;
    }
}
