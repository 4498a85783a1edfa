using UnityEngine;
using Xunit;

public class PlatformTests : Scene
{
    [Fact]
    public void GiroRealTurnsWithTheDragAndSnapsToTheNearestPreset()
    {
        Level(1);
        GameObject handle = Tappable("handle");
        GiroReal giro = Turner<GiroReal>(handle);
        Engine.Frame();

        Engine.Press(handle);
        Engine.Drag(handle, 8, 0, 10);
        Assert.Equal(Quaternion.Euler(0, 170, 0), giro.platform.transform.rotation);
        Assert.Equal(Quaternion.Euler(0, 80, 0), handle.transform.rotation);
        Engine.Release(handle);
        Assert.Equal(2, giro.posicion);
        Assert.Equal(Quaternion.Euler(0, 171, 0), giro.platform.transform.rotation);

        Engine.Frames(20);
        Assert.Equal(giro.angulos[2].rotation, giro.platform.transform.rotation);
    }
}
