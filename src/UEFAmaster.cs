/*
 * Drives a level's path network from the positions of the character and three movable pieces. Each
 * frame it reads posicion from the character, torre, ultRosa and L, and switches the ways entries
 * on or off for that combination, toggling wayRosa in most cases. Reaching ultimoWay loads the
 * next scene. Only one of the position blocks below runs per frame, because they test distinct
 * values of the same field; a character position outside 1 to 10 leaves the previous frame's
 * activation untouched.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UEFAmaster : MonoBehaviour
{
    /// <summary>
    /// Its Personaje2 component supplies posicion, which is compared against 1 to 10 and against
    /// ultimoWay below.
    /// </summary>
    public GameObject personaje;
    Personaje2 persoprop;

    /// <summary>
    /// torre and ultRosa are read through Plataforma.posicion and L through NuevoRosa.posicion; the
    /// blocks below test torre for 0 and 3, and the other two for 0, 1 and 2.
    /// </summary>
    public GameObject torre;
    public GameObject ultRosa;
    public GameObject L;
    
    Plataforma ultrosaprop;
    Plataforma torreprop;
    NuevoRosa Lprop;

    /// <summary>
    /// Ordered path segments addressed by index range below, so reordering the array in the
    /// Inspector changes which segments each state opens.
    /// </summary>
    public GameObject[] ways;
    /// <summary>
    /// Character position that ends the level.
    /// </summary>
    public int ultimoWay;

    public GameObject wayRosa;
    /// <summary>
    /// Cached once in Start; Update only writes its _especial flag.
    /// </summary>
    Idea2 wayprop;

    void Start()
    {
        // Only wayRosa's Idea2 is cached; the other components are fetched fresh in Update.
        wayprop = wayRosa.GetComponent<Idea2>();
        //esto deberia traer las composiciones que yo le pase
    }
    // Update is called once per frame
    void Update()
    {
        
        // All four lookups must succeed before any block below runs, since every block
        // dereferences them.
        persoprop = personaje.GetComponent<Personaje2>();
        Lprop = L.GetComponent<NuevoRosa>();
        torreprop = torre.GetComponent<Plataforma>();
        ultrosaprop = ultRosa.GetComponent<Plataforma>();


        // _especial mirrors whether torre has left position 0: false at 0, true at any other
        // value.
        if(torreprop.posicion == 0) 
        {
            wayprop._especial = false;
        }
        else 
        {
            wayprop._especial = true;
        }
        // Loads the scene after the active one in build order, so a scene must exist at that
        // index; the rest of Update still runs this frame.
        if(persoprop.posicion == ultimoWay)
        {
            
           SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }








       

                //yendo al UEFA .
                    
                    if(persoprop.posicion == 1) 
                    {
                        //centrales
                        if(torreprop.posicion == 0) 
                        {
                            // Position 1 with torre at 0 opens the central route: wayRosa on, ways
                            // 0 to 8 active, and everything from 9 up off.
                            wayRosa.SetActive(true);

                            // The loop bound is ways.Length, so a shorter array just opens fewer
                            // segments rather than failing; the same holds for every loop below.
                            for (int i = 0; i < ways.Length; i++)
                            {
                                if ( i < 9)
                                {
                                    ways[i].SetActive(true);
                                }
                                else
                                {
                                    ways[i].SetActive(false);
                                }
                            }
                        }
                        //izquierda
                        else 
                        {
                            // Any other torre value closes wayRosa and leaves only ways 0 to 2
                            // open.
                            wayRosa.SetActive(false);

                            for (int i = 0; i < ways.Length; i++)
                            {
                                if ( i < 3)
                                {
                                    ways[i].SetActive(true);
                                }
                                else
                                {
                                    ways[i].SetActive(false);
                                }
                            }
                        }
                    }
                    //una que ya le di la segunda etapa
                    if(persoprop.posicion == 2) 
                    {

                        // Position 2 with torre at 0 uses the same central layout as position 1.
                        if(torreprop.posicion == 0) 
                        {
                            wayRosa.SetActive(true);

                            for (int i = 0; i < ways.Length; i++)
                            {
                                if ( i < 9)
                                {
                                    ways[i].SetActive(true);
                                }
                                else
                                {
                                    ways[i].SetActive(false);
                                }
                            }

                        }

                        else if(torreprop.posicion == 3) 
                        {
                            // With torre at 3, wayRosa stays on and L decides the range: at 0,
                            // ways 9 to 16 are open; otherwise 9 to 14, two fewer segments.
                            wayRosa.SetActive(true);

                            if(Lprop.posicion == 0) 
                            {
                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 8 && i < 17)
                                    {
                                        ways[i].SetActive(true);
                                    }
                                    else
                                    {
                                        ways[i].SetActive(false);
                                    }
                                }
                            }

                            else 
                            {
                                for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 8 && i < 15)
                                    {
                                        ways[i].SetActive(true);
                                    }
                                    else
                                    {
                                        ways[i].SetActive(false);
                                    }
                                }
                            }
                        }

                        else
                        {
                            // Any torre value other than 0 or 3 switches off every way; wayRosa
                            // keeps whatever state it had.
                            for (int i = 0; i < ways.Length; i++)
                            {
                            {
                                
                                ways[i].SetActive(false);
                            }
                        }
                    }
                }

                    if(persoprop.posicion == 3) 
                    {
                        // Position 3 with torre at 0 uses the same central layout as positions 1
                        // and 2.
                        if(torreprop.posicion == 0) 
                        {
                            wayRosa.SetActive(true);

                            for (int i = 0; i < ways.Length; i++)
                            {
                                if ( i < 9)
                                {
                                    ways[i].SetActive(true);
                                }
                                else
                                {
                                    ways[i].SetActive(false);
                                }
                            }
                        }

                        else 
                        {
                            // Otherwise wayRosa closes and only ways 4 to 8 stay open; 0 to 3 and
                            // everything from 9 up go off.
                            wayRosa.SetActive(false);

                            for (int i = 0; i < ways.Length; i++)
                            {
                                if ( i > 3 && i < 9)
                                {
                                    ways[i].SetActive(true);
                                }
                                else
                                {
                                    ways[i].SetActive(false);
                                }
                            }
                        }
                    }
                    
                    if(persoprop.posicion == 4) 
                    {
                
                        // At position 4, wayRosa follows torre alone (on only at 3), independently
                        // of the range L picks below.
                        if(torreprop.posicion == 3)
                        {
                            wayRosa.SetActive(true);
                        }
                        else 
                        {
                            wayRosa.SetActive(false);
                        }

                            // Same L split as position 2 with torre at 3: ways 9 to 16 at L 0,
                            // else 9 to 14.
                            if(Lprop.posicion == 0) 
                            {
                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 8 && i < 17)
                                    {
                                        ways[i].SetActive(true);
                                    }
                                    else
                                    {
                                        ways[i].SetActive(false);
                                    }
                                }
                            }

                            else 
                            {
                                for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 8 && i < 15)
                                    {
                                        ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                }
                            }
                    }
                    if(persoprop.posicion == 5) 
                    {

                            // Position 5 with L at 0: wayRosa is on only if torre is 3, and ways 9
                            // to 16 are open.
                            if(Lprop.posicion == 0) 
                            {
                                if(torreprop.posicion == 3)
                                {
                                wayRosa.SetActive(true);
                                }
                                else 
                                {
                                    wayRosa.SetActive(false);
                                }

                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 8 && i < 17)
                                    {
                                        ways[i].SetActive(true);
                                    }
                                    else
                                    {
                                        ways[i].SetActive(false);
                                    }
                                }
                            }

                            else 
                            {
                                // Any other L closes wayRosa; L at 2 opens the long stretch 15 to
                                // 28, while any value other than 0 and 2 keeps only 15 and 16.
                                wayRosa.SetActive(false);
                                
                                if(Lprop.posicion == 2) 
                                {
                                for (int i = 0; i < ways.Length; i++)
                                    {
                                        if ( i > 14 && i <29)
                                        {
                                            ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                    }
                                }
                                else 
                                {
                                for (int i = 0; i < ways.Length; i++)
                                    {
                                        if ( i > 14 && i <17)
                                        {
                                            ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                    }
                                }
                            }
                    }
                    if(persoprop.posicion == 6) 
                    {
                            // At position 6 wayRosa is always off; L at 0 opens ways 17 to 24, and
                            // any other L opens 15 to 28.
                            wayRosa.SetActive(false);
                            if(Lprop.posicion == 0) 
                            {
                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i>16 && i <25)
                                    {
                                        ways[i].SetActive(true);
                                    }
                                    else
                                    {
                                        ways[i].SetActive(false);
                                    }
                                }
                            }

                            else 
                            {
                                for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 14 && i < 29)
                                    {
                                        ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                }
                            }
                    }

                    if(persoprop.posicion == 7) 
                    { 
                            
                            // Position 7 leaves wayRosa unchanged; L at 2 opens ways 15 to 28.
                            if(Lprop.posicion == 2) 
                            {
                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 14 && i <29)
                                    {
                                        ways[i].SetActive(true);
                                    }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                }
                            }
                            else if(Lprop.posicion == 0) 
                            {
                                // With L at 0, ultRosa sets how far the range reaches: ways 25 to
                                // 35 at ultRosa 0, 25 to 31 otherwise.
                                if(ultrosaprop.posicion == 0)
                                {
                                for (int i = 0; i < ways.Length; i++)
                                    {
                                        if ( i>24 && i <36)
                                        {
                                            ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                    }
                                }
                                else 
                                {
                                    for (int i = 0; i < ways.Length; i++)
                                    {
                                        if ( i>24 && i <32)
                                        {
                                            ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                    }
                                }
                            }
                           else 
                           {
                               // Any L value other than 0 and 2 keeps only ways 25 to 28.
                               for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 24 && i <29)
                                    {
                                        ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                }
                           }
                    }


                    if(persoprop.posicion == 8) 
                    {
                            // Position 8, first pass over the whole array: ways 29 to 35 open at
                            // ultRosa 0, 29 to 31 otherwise, and all others off.
                            if(ultrosaprop.posicion == 0)
                            {
                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 28 && i <36)
                                    {
                                        ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                }
                            }
                            else 
                            {
                                for (int i = 0; i < ways.Length; i++)
                                    {
                                    if ( i>28 && i <32)
                                    {
                                        ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                    }
                            }


                            // The second pass touches only ways 25 to 28: L at 0 adds them on top
                            // of the first pass, and any other L leaves them off. Example: ultRosa
                            // 1 with L 0 opens ways 25 to 31.
                            if(Lprop.posicion == 0) 
                            {
                                    for (int i = 0; i < ways.Length; i++)
                                        {
                                            if ( i > 24 && i <29)
                                            {
                                                ways[i].SetActive(true);
                                            }
                                        }
                                    }

                            else 
                            {
                                for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i > 24 && i <29)
                                    {
                                        ways[i].SetActive(false);
                                     }
                                }
                            }
                    }

                    if(persoprop.posicion == 9) 
                    {

                            // Position 9 runs three independent checks on ultRosa; a value outside
                            // 0 to 2 matches none and leaves the ways as they were. At 2, every
                            // way from 32 to the end of the array opens.
                            if(ultrosaprop.posicion == 2) 
                            {
                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i>31)
                                    {
                                        ways[i].SetActive(true);
                                    }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                }
                            }
                            // At 1 the range stops at 35, so ways 36 and above go off.
                            if(ultrosaprop.posicion == 1) 
                            {
                                for (int i = 0; i < ways.Length; i++)
                                        {
                                            if ( i > 31 && i < 36)
                                            {
                                                ways[i].SetActive(true);
                                        }
                                        else
                                        {
                                            ways[i].SetActive(false);
                                        }
                                    }
                            }
                            // At 0, L picks the start of the range: ways 25 to 35 with L at 0, 29
                            // to 35 otherwise.
                            if(ultrosaprop.posicion == 0) 
                            {
                                if(Lprop.posicion == 0) 
                                {
                                    for (int i = 0; i < ways.Length; i++)
                                        {
                                            if ( i > 24 && i <36)
                                            {
                                                ways[i].SetActive(true);
                                            }
                                            else
                                            {
                                                ways[i].SetActive(false);
                                            }
                                        }
                                }

                                else
                                {
                                    for (int i = 0; i < ways.Length; i++)
                                        {
                                            if ( i > 28 && i <36)
                                            {
                                                ways[i].SetActive(true);
                                            }
                                            else
                                            {
                                                ways[i].SetActive(false);
                                            }
                                        }
                                }
                            }


                            
                    }

                    if(persoprop.posicion == 10) 
                    {
                            // Position 10 with ultRosa at 2 opens ways 32 onward, as in position
                            // 9.
                            if(ultrosaprop.posicion == 2) 
                            {
                            for (int i = 0; i < ways.Length; i++)
                                {
                                    if ( i>31)
                                    {
                                        ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                }
                            }
                            else 
                            {
                                // Any other ultRosa opens only ways 36 onward; if ways has 36 or
                                // fewer entries, this case turns every way off.
                                for (int i = 0; i < ways.Length; i++)
                                    {
                                    if ( i>35)
                                    {
                                        ways[i].SetActive(true);
                                     }
                                     else
                                     {
                                        ways[i].SetActive(false);
                                     }
                                    }
                            }
                    }

    }
}
