/*
 * Button handler that opens one of two fixed web links in the browser, chosen by the isfacebook
 * flag set in the Inspector.
 */
using UnityEngine;

public class botonesRATE : MonoBehaviour
{
    public bool isfacebook;

    public void Cliking()
    {
        if(isfacebook == true)
        {
            Application.OpenURL("https://www.facebook.com/ZalvatoGame");
        }
        else
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalvato.zalvato");
        }
    }
}
