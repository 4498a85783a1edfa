/*
 * Runs the hazard and effect scripts on a Scene fixture and checks the state each one leaves
 * behind: a spike's order of waypoints, reloads on touching Personaje, changes to mesh vertices,
 * light intensities, a shield's turn and a sound on tap. Each test builds objects with the
 * fixture's Make and Tappable helpers and sets the public fields the script reads. It then drives
 * Engine.Frame, Enter or Tap and asserts on what changed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EffectTests : Scene
{
    [Fact]
    public void PinchoGoesBackAndForthAndTouchingPersonajeReloads()
    {
        pincho spike = Tappable("pincho").AddComponent<pincho>();
        spike.ways = new[] { Make("w0"), Make("w1", 1), Make("w2", 2) };
        spike.speed = 2;
        spike.tipoA = true;
        // Only changes of posicion are recorded, so the list holds the order of waypoints reached
        // rather than one entry per frame.
        List<int> reached = new List<int>();
        for (int i = 0; i < 200; i++)
        {
            Engine.Frame();
            if (reached.Count == 0 || reached[^1] != spike.posicion) reached.Add(spike.posicion);
        }
        // The spike must bounce rather than wrap: out along 0, 1, 2, then back through 1 to 0 and
        // out again.
        Assert.Equal(new[] { 0, 1, 2, 1, 0, 1 }, reached.GetRange(0, 6));

        // Touching an object named Robot must leave the spike in place, while an object named
        // Personaje is expected to make it compare equal to null.
        Engine.Enter(spike.gameObject, Tappable("Robot"));
        Assert.False(spike == null);
        Engine.Enter(spike.gameObject, Tappable("Personaje"));
        Assert.True(spike == null);
    }

    [Fact]
    public void TocaYMuereReloadsWhenPersonajeTouchesIt()
    {
        GameObject hazard = Tappable("hazard");
        hazard.AddComponent<TocaYMuere>();
        Engine.Enter(hazard, Tappable("Robot"));
        Assert.False(hazard == null);
        Engine.Enter(hazard, Tappable("Personaje"));
        Assert.True(hazard == null);
    }

    /// <summary>
    /// Gives g a flat mesh of four vertices at height 0 on the unit square in x and z, so any
    /// nonzero y later can only come from the script under test.
    /// </summary>
    static Mesh Surface(GameObject g)
    {
        Mesh mesh = g.AddComponent<MeshFilter>().mesh = new Mesh();
        mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1) };
        return mesh;
    }

    [Fact]
    public void OlasWavesFromTheOriginalHeightsEveryFrameAndPolyOnceAtStart()
    {
        GameObject sea = Make("olas");
        Mesh waves = Surface(sea);
        sea.AddComponent<olas>();
        GameObject poly = Make("poly");
        Mesh shape = Surface(poly);
        poly.AddComponent<Poly>();

        Engine.Frame();
        // Both arrays are captured after the first frame; Assert.Same later checks reference
        // equality, so Poly must keep that very array after start while olas keeps changing
        // heights.
        Vector3[] first = waves.vertices, shaped = shape.vertices;
        for (int i = 0; i < 300; i++) Engine.Frame();
        Assert.Same(shaped, shape.vertices);
        for (int i = 0; i < 4; i++)
        {
            // Each wave height must differ from the first frame, stay within -0.1 to 1.1 and leave
            // x untouched.
            Assert.NotEqual(first[i].y, waves.vertices[i].y);
            Assert.InRange(waves.vertices[i].y, -0.1f, 1.1f);
            Assert.Equal(first[i].x, waves.vertices[i].x);
            Assert.NotEqual(0, shaped[i].y);
        }
    }

    [Fact]
    public void RelampagoFlashesShieldTurnsAndSonidazoPlays()
    {
        Light light = Make("relampago").AddComponent<Light>();
        light.gameObject.AddComponent<relampago>().rangoTiempo = 2;
        SHIELD shield = Make("shield").AddComponent<SHIELD>();
        shield.anguloRotacion = Vector3.up;
        shield.speed = 90;
        GameObject sound = Make("sound");
        AudioSource source = sound.AddComponent<AudioSource>();
        GameObject speaker = Tappable("speaker");
        speaker.AddComponent<Sonidazo>().Sonido = sound;

        // A set keeps each distinct intensity once, so after 50 frames the light must have shown
        // exactly 3 and 0.5 and no other value.
        HashSet<float> intensities = new HashSet<float>();
        for (int i = 0; i < 50; i++)
        {
            Engine.Frame();
            intensities.Add(light.intensity);
        }
        Assert.Equal(new HashSet<float> { 3, 0.5f }, intensities);
        Assert.Equal(Quaternion.Euler(0, 90, 0), shield.transform.rotation);
        Engine.Tap(speaker);
        Assert.True(source.isPlaying);
    }
}
