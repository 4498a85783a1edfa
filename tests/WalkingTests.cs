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
        Engine.Tap(ways[3].gameObject);

        Assert.Equal(new[] { 3, 2, 1, 0 }, walker._camino.Select(w => w.GetComponent<Idea2>().nombre));
        Assert.True(walker._estaCaminando);
        Assert.True(robot.GetComponent<Animation>().IsPlaying("loop_walk_funny"));
        Assert.True(robot.GetComponent<AudioSource>().isPlaying);
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "circulo(Clone)");

        Engine.Tap(ways[1].gameObject);
        Assert.Equal(4, walker._camino.Count);

        for (int i = 0; i < 1000 && walker._estaCaminando; i++) Engine.Frame();
        Engine.Frame();
        Assert.Equal(3, walker.posicion);
        Assert.Equal(ways[3].transform.position, personaje.transform.position);
        Assert.True(robot.GetComponent<Animation>().IsPlaying("loop_idle"));
        Assert.False(robot.GetComponent<AudioSource>().isPlaying);
        Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "circulo(Clone)");
    }
}
