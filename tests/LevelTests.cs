using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : Scene
{
    [Fact]
    public void MaestroOpensThePresetsRouteAndEndsOnWaypointSix()
    {
        Level(7, 5);
        GameObject handle = Tappable("handle");
        GiroReal giro = Turner<GiroReal>(handle);
        Maestro maestro = Make("maestro").AddComponent<Maestro>();
        maestro.waysNivel_1 = Ways;
        maestro.plataforma = handle;
        maestro.personaje = personaje;
        Engine.Frames(2);
        Assert.Equal("", Open);

        Drag(handle, 180);
        Assert.Equal(3, giro.posicion);
        Assert.Equal("2 4 5 6", Open);

        WalkTo(6);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
