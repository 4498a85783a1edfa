// Plays the first level as the engine would: builds the scene's objects (the waypoints with Idea2,
// the character with Personaje2 and its Robot, the platform turned by GiroReal from its handle, and
// Maestro, the level controller), then steps frames and sends the taps and drags a player makes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject Make(string name, Vector3 position)
{
    GameObject g = new GameObject(name);
    g.transform.position = position;
    return g;
}

GameObject circulo = Engine.Prefab("circulo");
circulo.AddComponent<Puntero>();

GameObject robot = Make("robot", Vector3.zero);
robot.AddComponent<Animation>();
robot.AddComponent<AudioSource>();
robot.AddComponent<Robot>();
GameObject personaje = Make("Personaje", Vector3.zero);
Personaje2 walker = personaje.AddComponent<Personaje2>();
walker.robot = robot;

// Waypoints 0, 1, 2, 4, 5 and 6 in a row, and 3 beside 0.
float[][] places = { new float[] { 0, 0 }, new float[] { 1, 0 }, new float[] { 2, 0 }, new float[] { 0, 1 }, new float[] { 3, 0 }, new float[] { 4, 0 }, new float[] { 5, 0 } };
int[][] links = { new[] { 1, 3 }, new[] { 0, 2 }, new[] { 1, 4 }, new[] { 0 }, new[] { 2, 5 }, new[] { 4, 6 }, new[] { 5 } };
Idea2[] ways = new Idea2[places.Length];
for (int i = 0; i < ways.Length; i++)
{
    GameObject w = Make("way" + i, new Vector3(places[i][0], 0, places[i][1]));
    w.tag = "Waypoint";
    w.AddComponent<SphereCollider>();
    ways[i] = w.AddComponent<Idea2>();
    ways[i].nombre = i;
    ways[i]._personaje = personaje;
    ways[i].circulo = circulo;
}
for (int i = 0; i < ways.Length; i++) ways[i]._waypointList = links[i].Select(n => ways[n].gameObject).ToArray();
walker._camino.Add(ways[0].gameObject);

// The platform's four presets a quarter turn apart; it starts on preset 1.
GameObject platform = Make("platform", Vector3.zero);
platform.transform.rotation = Quaternion.Euler(0, 90, 0);
GameObject handle = Make("handle", new Vector3(0, 0, -2));
handle.AddComponent<BoxCollider>();
GiroReal giro = handle.AddComponent<GiroReal>();
giro.platform = platform;
giro.personaje = personaje;
giro.speedManija = giro.speedPlataforma = 1;
giro.DireccionDeRotacionManija = new Vector3(0, 0, 1);
giro.DireccionDeRotacionPlataforma = new Vector3(0, 1, 0);
giro.angulos = Enumerable.Range(0, 4).Select(i => Make("preset" + i, Vector3.zero).transform).ToArray();
for (int i = 0; i < 4; i++) giro.angulos[i].rotation = Quaternion.Euler(0, 90 * i, 0);

Maestro maestro = Make("maestro", Vector3.zero).AddComponent<Maestro>();
maestro.waysNivel_1 = ways.Select(w => w.gameObject).ToArray();
maestro.plataforma = handle;
maestro.personaje = personaje;

void Show(string step)
{
    string active = string.Join(" ", ways.Where(w => w.gameObject.activeSelf).Select(w => w.nombre));
    Console.WriteLine($"{step,-34} posicion {walker.posicion}, waypoints [{active}], platform preset {giro.posicion}, scene {SceneManager.GetActiveScene().buildIndex}");
}

void Walk(int nombre)
{
    Engine.Tap(ways[nombre].gameObject);
    for (int i = 0; i < 600 && (walker._estaCaminando || walker.posicion != nombre); i++) Engine.Frame();
    Show("tap waypoint " + nombre + ", walk");
}

void Turn(float mouseX)
{
    Engine.Press(handle);
    Engine.Drag(handle, mouseX, 0, 9);
    Engine.Release(handle);
    Engine.Frames(120);
    Show("drag the handle " + (9 * mouseX) + " degrees");
}

Engine.Frame();
Show("start");
Walk(1);
Turn(10);
Walk(5);
Turn(10);
Walk(6);
Console.WriteLine(Debug.errors.Count == 0 ? "nothing went wrong" : string.Join(Environment.NewLine, Debug.errors));
