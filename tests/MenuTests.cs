/*
 * Drives the menu and UI scripts by calling their button handlers directly. It then checks what
 * those handlers change: widgets, the audio volume, the opened URL, the quit request and the
 * active scene. Pausa gets a fade object made through Engine.Prefab, and SeleccionPrefs reads the
 * saved NivelMax value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
    [Fact]
    public void PausaFadesInItsMenuAndBackOut()
    {
        GameObject fade = Engine.Prefab("fade");
        fade.AddComponent<CanvasGroup>();
        fade.AddComponent<Fade>();
        Pausa pausa = Make("pausa").AddComponent<Pausa>();
        pausa.fade = fade;
        pausa.menu = Make("menu");
        pausa.opciones = Make("opciones");
        pausa.menu.SetActive(false);
        pausa.opciones.SetActive(false);
        Engine.Frame();

        pausa.Pausing();
        // The menu appears only after the fade: still hidden after 40 frames, shown after 60.
        Engine.Frames(40);
        Assert.False(pausa.menu.activeSelf);
        Engine.Frames(20);
        Assert.True(pausa.menu.activeSelf);
        pausa.Options();
        Assert.True(pausa.opciones.activeSelf && !pausa.menu.activeSelf);
        pausa.Back();
        Engine.Frame();
        Assert.True(pausa.menu.activeSelf && !pausa.opciones.activeSelf);

        // ChauPausa and ChauFade together hide the menu and, after 60 frames, leave pausa's _fade
        // comparing equal to null.
        pausa.ChauPausa();
        pausa.ChauFade();
        Engine.Frames(60);
        Assert.False(pausa.menu.activeSelf);
        Assert.True(pausa._fade == null);

        pausa.Mute();
        Assert.Equal(0, AudioListener.volume);
        pausa.UnMute();
        Assert.Equal(1, AudioListener.volume);
        pausa.Exit();
        Assert.True(Application.quitRequested);
        // Restartear must load scene 0, which leaves pausa comparing equal to null after one
        // frame.
        pausa.Restartear();
        Engine.Frame();
        Assert.True(pausa == null);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void FadeAtLevelStartFadesOutAndGoes()
    {
        Fade fade = Make("fade").AddComponent<Fade>();
        CanvasGroup group = fade.gameObject.AddComponent<CanvasGroup>();
        fade._inicial = true;
        Engine.Frames(25);
        // About halfway through the fade the alpha is near 0.5, and a few frames after the fade
        // ends the object is gone.
        Assert.InRange(group.alpha, 0.4f, 0.6f);
        Engine.Frames(30);
        Assert.True(fade == null);
    }

    [Fact]
    public void BateriaSwapsItsImageOnEachPress()
    {
        Bateria bateria = Make("bateria").AddComponent<Bateria>();
        Image image = bateria.gameObject.AddComponent<Image>();
        bateria.apagado = new Sprite();
        bateria.encendido = new Sprite();

        // Each press flips condition and shows the matching sprite: encendido when on, apagado
        // when off.
        bateria.Batery();
        Assert.True(bateria.condition);
        Assert.Same(bateria.encendido, image.overrideSprite);
        bateria.Batery();
        Assert.False(bateria.condition);
        Assert.Same(bateria.apagado, image.overrideSprite);
    }

    [Fact]
    public void BotonSpriteSwitchesOnOnceAndBackOnDespulsar()
    {
        BotonSprite boton = Make("boton").AddComponent<BotonSprite>();
        Image image = boton.gameObject.AddComponent<Image>();
        boton.apagado = new Sprite();
        boton.encendido = new Sprite();

        // Unlike Bateria, a second Pulsado leaves the button on; only Despulsar turns it off.
        boton.Pulsado();
        boton.Pulsado();
        Assert.True(boton.condition);
        Assert.Same(boton.encendido, image.overrideSprite);
        boton.Despulsar();
        Assert.False(boton.condition);
        Assert.Same(boton.apagado, image.overrideSprite);
    }

    [Fact]
    public void BotonesRATEOpenTheSocialOrTheStorePage()
    {
        botonesRATE social = Make("social").AddComponent<botonesRATE>();
        // isfacebook chooses the social page; a button left at the default false opens the store
        // page.
        social.isfacebook = true;
        social.Cliking();
        Assert.Contains("facebook.com", Application.openedURL);
        Make("store").AddComponent<botonesRATE>().Cliking();
        Assert.Contains("play.google.com", Application.openedURL);
    }

    [Fact]
    public void SeleccionPrefsEnablesTheLevelsUpToTheSavedOne()
    {
        // Each call builds a fresh SeleccionPrefs with three buttons and runs one frame, so start
        // reads NivelMax anew.
        Button[] Levels()
        {
            SeleccionPrefs seleccion = Make("seleccion").AddComponent<SeleccionPrefs>();
            seleccion.botones = new[] { Make("b0").AddComponent<Button>(), Make("b1").AddComponent<Button>(), Make("b2").AddComponent<Button>() };
            Engine.Frame();
            return seleccion.botones;
        }

        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(Levels(), b => b.interactable));
        // With nothing saved only the first level is enabled, and NivelMax is then expected to be
        // stored as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("NivelMax", -1));
        PlayerPrefs.SetInt("NivelMax", 1);
        Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(Levels(), b => b.interactable));
    }

    [Fact]
    public void RotarsNextButtonLoadsTheNamedLevel()
    {
        // The build list puts Nivel2 at index 2, so loading it by name must also set that build
        // index.
        SceneManager.scenesInBuild = new[] { "Menu", "Nivel1", "Nivel2" };
        Make("rotar").AddComponent<Rotar>().NivelSiguente = "Nivel2";
        Engine.Frame();
        Engine.PressButton("Next");
        Assert.Equal("Nivel2", SceneManager.GetActiveScene().name);
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }
}
