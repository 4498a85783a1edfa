/*
 * Handlers for a pause screen. Pausing spawns the fade prefab and sets existe, and Update then
 * shows menu once that fade's CanvasGroup reaches alpha 1. Options clears existe and Back sets it
 * again, handing the screen between menu and opciones. ChauFade sends DoFade to the spawned fade.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pausa : MonoBehaviour {

    public GameObject fade;
    public GameObject menu;
    public GameObject _fade;
    public bool existe;
    public bool menux;
    public GameObject opciones;

    public void Pausing()
    {
        _fade = Instantiate(fade);
        existe = true;
    }

    public void Restartear()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Mute()
    {
        AudioListener.volume = 0;
    }

    public void UnMute()
    {
        AudioListener.volume = 1;
    }

    public void ChauFade()
    {
        _fade.SendMessage("DoFade");
        existe = false;
    }

    public void Options()
    {
        existe = false;
        menu.SetActive(false); 
        opciones.SetActive(true);
    }

    public void Back()
    {
        opciones.SetActive(false);
        existe = true;
    }

    public void ChauPausa()
    {
        menu.SetActive(false);
    }

    public void Exit()
    {
        Application.Quit();
    }

    void Update()
    {
        if (existe == true) {
            CanvasGroup cont = _fade.GetComponent<CanvasGroup>();
            // This is an exact float comparison. It is met when alpha is set to exactly 1, as
            // Fade's fade-in does by clamping.
            if (cont.alpha == 1f) {
                menu.SetActive(true);
            }
        }
    }
}
