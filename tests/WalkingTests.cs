/*
 * Tests for the walking components: Personaje2 on the waypoint graph that Scene.Level builds,
 * Personaje on a fixed path, and Way driven by Punto taps. Each test taps or presses a target,
 * runs frames until the walk ends and checks the path taken, the final position, the robot's
 * animation and sound, and the marker clone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WalkingTests : Scene
{
    [Fact]
    public void TapToWalkFollowsThePathToTheTappedWaypoint()
    {
        Level(4);
        Engine.Frame();
        // Walking from way 0 to way 3 fills _camino from the target back to the start, giving 3,
        // 2, 1, 0.
        Engine.Tap(ways[3].gameObject);

        Assert.Equal(new[] { 3, 2, 1, 0 }, walker._camino.Select(w => w.GetComponent<Idea2>().nombre));
        Assert.True(walker._estaCaminando);
        Assert.True(robot.GetComponent<Animation>().IsPlaying("loop_walk_funny"));
        Assert.True(robot.GetComponent<AudioSource>().isPlaying);
        // Exactly one circulo clone exists while walking. A clone keeps the default Untagged tag,
        // which is why the search looks under that tag.
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "circulo(Clone)");

        // A tap made during the walk leaves the path unchanged at four entries.
        Engine.Tap(ways[1].gameObject);
        Assert.Equal(4, walker._camino.Count);

        // Frames run, capped at 1000, until the walk stops. One more frame then lets the character
        // settle, the same steps WalkTo takes.
        for (int i = 0; i < 1000 && walker._estaCaminando; i++) Engine.Frame();
        Engine.Frame();
        Assert.Equal(3, walker.posicion);
        Assert.Equal(ways[3].transform.position, personaje.transform.position);
        Assert.True(robot.GetComponent<Animation>().IsPlaying("loop_idle"));
        Assert.False(robot.GetComponent<AudioSource>().isPlaying);
        Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "circulo(Clone)");
    }

    [Fact]
    public void TapToWalkBacktracksFromADeadEnd()
    {
        Level(4);
        // The dead end sits off the line at z = 1.5 and links only back to way 3, which now links
        // to it as well as to way 2.
        Idea2 deadEnd = Tappable("dead end", 0, 0, 1.5f).AddComponent<Idea2>();
        deadEnd._personaje = personaje;
        deadEnd._waypointList = new[] { ways[3].gameObject };
        ways[3]._waypointList = new[] { ways[2].gameObject, deadEnd.gameObject };
        Engine.Frame();

        WalkTo(3);
        Assert.DoesNotContain(deadEnd.gameObject, walker._camino);
        Assert.Equal(3, walker.posicion);
    }

    [Fact]
    public void ASpecialWaypointIsReachedByTheNearestSpecialPoint()
    {
        Level(2);
        // Way 1 is raised to (1, 1, 0) and marked special. Its nearer special point, at (0, 1, 0),
        // is 1 unit from both ways, while the far one is over 5 units away.
        ways[1].transform.position = new Vector3(1, 1, 0);
        ways[1]._especial = true;
        ways[1]._waypointEspecial = new[] { Make("far", 5, 5), Make("near", 0, 1) };
        Engine.Frame();

        Engine.Press(ways[1].gameObject);
        bool passed = false;
        for (int i = 0; i < 200 && walker._estaCaminando; i++)
        {
            Engine.Frame();
            // This records whether the character ever stands exactly on the near special point on
            // its way up.
            passed |= personaje.transform.position == new Vector3(0, 1, 0);
        }
        Engine.Frame();
        Assert.True(passed);
        Assert.Equal(1, walker.posicion);
    }

    [Fact]
    public void PersonajeWalksItsCaminoFromTheLastEntryToTheFirst()
    {
        // The points lie along z at 2, 1 and 0, and the walker starts at z = -1.
        GameObject[] puntos = { Make("p0", 0, 0, 2), Make("p1", 0, 0, 1), Make("p2") };
        Personaje walker = Make("walker", 0, 0, -1).AddComponent<Personaje>();
        walker._camino.AddRange(puntos);
        Engine.Frame();
        walker.gameObject.SendMessage("Caminar");

        string visited = "";
        for (int i = 0; i < 300; i++)
        {
            Engine.Frame();
            int at = System.Array.FindIndex(puntos, p => p.transform.position == walker.transform.position);
            // An index is appended only when the walker stands on a point different from the last
            // one recorded. "210" therefore means p2, then p1, then p0.
            if (at >= 0 && !visited.EndsWith(at.ToString())) visited += at;
        }
        Assert.Equal("210", visited);
        Assert.False(walker._estaCaminando);
    }

    [Fact]
    public void WayWalksLegByLegThroughTheSpecialNodeBetweenEightAndNine()
    {
        Vector3 especial = new Vector3(4.49f, 1.8f, -5.11f);
        GameObject circulo = Engine.Prefab("circulo");
        robot = Make("robot");
        robot.AddComponent<Animation>();
        robot.AddComponent<AudioSource>();
        robot.AddComponent<Robot>();
        Way way = Make("Personaje").AddComponent<Way>();
        way.robot = robot;
        // Ten path transforms lie along x at i, and a tappable Punto for each sits at (i, 1)
        // carrying that index.
        way.wayPoints1 = new Transform[10];
        GameObject[] puntos = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            way.wayPoints1[i] = Make("camino" + i, i).transform;
            puntos[i] = Tappable("punto" + i, i, 1);
            Punto punto = puntos[i].AddComponent<Punto>();
            punto.punto = i;
            punto.caracterPrincipal = way.gameObject;
            punto.circulo = circulo;
        }
        Engine.Frame();

        float Walk(int to)
        {
            Engine.Tap(puntos[to]);
            // A second tap on point 2 follows at once, and the walk is still expected to end at
            // to.
            Engine.Tap(puntos[2]);
            float nearest = float.MaxValue;
            for (int i = 0; i < 600 && way.posActual != to; i++)
            {
                Engine.Frame();
                // This tracks the character's closest approach to the special node.
                nearest = System.Math.Min(nearest, Vector3.Distance(way.transform.position, especial));
            }
            Engine.Frame();
            return nearest;
        }

        // Walking from 0 to 9 must pass within 0.5 of the node and end exactly on waypoint 9.
        // Walking back to 7 must pass within 0.01 of it.
        Assert.True(Walk(9) < 0.5f);
        Assert.Equal(way.wayPoints1[9].position, way.transform.position);
        Assert.True(Walk(7) < 0.01f);
        Assert.Equal(7, way.posActual);
        Assert.Equal(way.wayPoints1[7].position, way.transform.position);
    }
}
