using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scenes in code as a level's scene would hold them. Each test starts on an empty scene
/// and ends with no error logged: no message without a receiver, no exception in a script.
/// </summary>
public abstract class Scene : IDisposable
{
    protected GameObject personaje, robot;
    protected Personaje2 walker;
    protected Idea2[] ways;

    protected Scene()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    public void Dispose() => Assert.Empty(Debug.errors);

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    protected static GameObject Tappable(string name, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = Make(name, x, y, z);
        g.AddComponent<BoxCollider>();
        return g;
    }

    /// <summary>
    /// Waypoints named 0 to count - 1, a unit apart along x, each linked to the next, and the
    /// character with its robot standing on start.
    /// </summary>
    protected void Level(int count, int start = 0)
    {
        GameObject circulo = Engine.Prefab("circulo");
        circulo.AddComponent<Puntero>();
        robot = Make("robot");
        robot.AddComponent<Animation>();
        robot.AddComponent<AudioSource>();
        robot.AddComponent<Robot>();
        personaje = Tappable("Personaje");
        walker = personaje.AddComponent<Personaje2>();
        walker.robot = robot;
        ways = new Idea2[count];
        for (int i = 0; i < count; i++)
        {
            ways[i] = Make("way" + i, i).AddComponent<Idea2>();
            ways[i].gameObject.AddComponent<SphereCollider>();
            ways[i].gameObject.tag = "Waypoint";
            ways[i].nombre = i;
            ways[i]._personaje = personaje;
            ways[i].circulo = circulo;
        }
        foreach (Idea2 w in ways)
            w._waypointList = ways.Where(n => Math.Abs(n.nombre - w.nombre) == 1).Select(n => n.gameObject).ToArray();
        walker._camino.Add(ways[start].gameObject);
    }

    protected GameObject[] Ways => ways.Select(w => w.gameObject).ToArray();

    /// <summary>
    /// The waypoints shown, by index.
    /// </summary>
    protected string Open => string.Join(" ", Enumerable.Range(0, ways.Length).Where(i => ways[i].gameObject.activeSelf));

    /// <summary>
    /// Taps the waypoint, then runs frames until the character stands and has published where.
    /// </summary>
    protected void WalkTo(int way)
    {
        Engine.Tap(ways[way].gameObject);
        for (int i = 0; i < 1000 && walker._estaCaminando; i++) Engine.Frame();
        Engine.Frame();
    }

    /// <summary>
    /// A handle turning a platform around y, with presets a quarter turn apart; the platform
    /// starts on preset posicion.
    /// </summary>
    protected T Turner<T>(GameObject handle, int posicion = 1) where T : GiroReal, new()
    {
        T giro = handle.AddComponent<T>();
        giro.platform = Make(handle.name + " platform");
        giro.platform.transform.rotation = Quaternion.Euler(0, 90 * posicion, 0);
        giro.posicion = posicion;
        giro.personaje = personaje;
        giro.speedManija = giro.speedPlataforma = 1;
        giro.DireccionDeRotacionManija = giro.DireccionDeRotacionPlataforma = Vector3.up;
        giro.angulos = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            giro.angulos[i] = Make("preset" + i).transform;
            giro.angulos[i].rotation = Quaternion.Euler(0, 90 * i, 0);
        }
        return giro;
    }

    /// <summary>
    /// Presses the handle, drags it in ten frames, releases it and lets what it drives settle.
    /// </summary>
    protected static void Drag(GameObject handle, float x, float y = 0)
    {
        Engine.Press(handle);
        Engine.Drag(handle, x / 10, y / 10, 10);
        Engine.Release(handle);
        Engine.Frames(100);
    }

    /// <summary>
    /// A handle sliding a platform up and down between points a unit apart; the platform starts
    /// on point posicion.
    /// </summary>
    protected Plataforma Lift(string name, int points, int posicion = 0)
    {
        Plataforma lift = Tappable(name + " handle").AddComponent<Plataforma>();
        lift.platform = Make(name, 0, posicion);
        lift.puntos = new Transform[points];
        for (int i = 0; i < points; i++) lift.puntos[i] = Make(name + " point" + i, 0, i).transform;
        lift.posicionMax = new Vector3(0, points - 1, 0);
        lift.DireccionDeMovimiento = Vector3.up;
        lift.speedPlataforma = lift.speedManija = 1;
        lift.personaje = personaje;
        lift.NoTouch = Make(name + " NoTouch");
        lift.posicion = posicion;
        return lift;
    }

    /// <summary>
    /// Slots a unit apart along the axis, under one parent object.
    /// </summary>
    protected static Transform[] Slots(GameObject conjunto, Vector3 axis, int count)
    {
        Transform[] slots = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            slots[i] = Make("slot" + i).transform;
            slots[i].position = axis * i;
            slots[i].parent = conjunto.transform;
        }
        return slots;
    }

    /// <summary>
    /// A Cajfenvotia crate resting in slot posicion of its slots along x.
    /// </summary>
    protected Cajfenvotia Crate(int slots, int posicion)
    {
        Cajfenvotia caja = Tappable("crate", posicion).AddComponent<Cajfenvotia>();
        caja.ConjuntoWays = Make("crate ways");
        caja.ways = Slots(caja.ConjuntoWays, Vector3.right, slots);
        caja.direccion = Vector3.right;
        caja.puedeMoverse = true;
        caja.personaje = personaje;
        caja.plataformaParent = Make("crate platform");
        caja.posicion = posicion;
        caja.posicionParent = -1;
        caja.naranjas = new[] { Make("orange") };
        caja.grises = new[] { Make("grey") };
        return caja;
    }

    /// <summary>
    /// A cajaZ box resting in slot posicion of its slots along z.
    /// </summary>
    protected static cajaZ Box(int slots, int posicion)
    {
        cajaZ caja = Tappable("box", 0, 0, posicion).AddComponent<cajaZ>();
        caja.ConjuntoWays = Make("box ways");
        caja.ways = Slots(caja.ConjuntoWays, Vector3.forward, slots);
        caja.direccion = Vector3.forward;
        caja.puedeMoverse = true;
        caja.plataformaParent = Make("box platform");
        caja.posicion = posicion;
        caja.posicionParent = -1;
        caja.naranjas = new[] { Make("orange") };
        caja.grises = new[] { Make("grey") };
        return caja;
    }

    /// <summary>
    /// A CineMultiple moving between two points two units apart.
    /// </summary>
    protected static CineMultiple Mover(string name)
    {
        CineMultiple cine = Make(name).AddComponent<CineMultiple>();
        cine.Puntos = new[] { Make(name + " a"), Make(name + " b", 0, 2) };
        cine.esDemovimiento = true;
        cine.speedPlatform = 1;
        return cine;
    }
}
