/*
 * Exercises the draggable and animated pieces: turners, lifts, crates, sliding pieces, tiles and
 * movers. Each piece is built through the Scene fixture's helpers, then pressed, dragged and
 * released through Engine, with frames run so that snapping and gliding can finish. Several tests
 * then tap a waypoint so the character is walking and repeat a drag. Those repeats show that a
 * piece keeps its last pose while walker is under way.
 */
using UnityEngine;
using Xunit;

public class PlatformTests : Scene
{
    [Fact]
    public void GiroRealTurnsWithTheDragAndSnapsToTheNearestPresetWhileTheCharacterStands()
    {
        Level(2);
        GameObject handle = Tappable("handle");
        GiroReal giro = Turner<GiroReal>(handle);
        Engine.Frame();

        Engine.Press(handle);
        // The drag turns the handle to 80 degrees and the platform to 170; right after release the
        // platform has moved one degree toward preset 2 and reaches it within 20 frames.
        Engine.Drag(handle, 8, 0, 10);
        Assert.Equal(Quaternion.Euler(0, 170, 0), giro.platform.transform.rotation);
        Assert.Equal(Quaternion.Euler(0, 80, 0), handle.transform.rotation);
        Engine.Release(handle);
        Assert.Equal(2, giro.posicion);
        Assert.Equal(Quaternion.Euler(0, 171, 0), giro.platform.transform.rotation);

        Engine.Frames(20);
        Assert.Equal(giro.angulos[2].rotation, giro.platform.transform.rotation);

        // Tapping waypoint 1 starts the character walking, and the same drag must then leave the
        // platform on preset 2.
        Engine.Tap(ways[1].gameObject);
        Engine.Drag(handle, 8, 0, 10);
        Assert.Equal(giro.angulos[2].rotation, giro.platform.transform.rotation);
    }

    [Fact]
    public void PlataformaGlidesToTheNearestPointWithinItsHeightsWhileTheCharacterStands()
    {
        Level(2);
        Plataforma lift = Lift("lift", 3);
        GameObject handle = lift.gameObject;
        Engine.Frame();

        Engine.Press(handle);
        // A small upward drag snaps to point 1, and NoTouch shows while the lift glides there and
        // hides again once it arrives.
        Engine.Drag(handle, 0, 0.14f, 10);
        Engine.Release(handle);
        Assert.Equal(1, lift.posicion);
        Assert.True(lift.NoTouch.activeSelf);
        Engine.Frames(60);
        Assert.Equal(lift.puntos[1].position, lift.platform.transform.position);
        Assert.False(lift.NoTouch.activeSelf);

        Engine.Press(handle);
        // A longer drag up must stop the platform at height 2 even while dragging, and release
        // snaps it to point 2.
        Engine.Drag(handle, 0, 0.5f, 10);
        Assert.Equal(2, lift.platform.transform.position.y);
        Engine.Release(handle);
        Assert.Equal(2, lift.posicion);

        Engine.Frames(60);
        // With the character walking, a drag down leaves the platform at height 2.
        Engine.Tap(ways[1].gameObject);
        Engine.Drag(handle, 0, -0.5f, 10);
        Assert.Equal(2, lift.platform.transform.position.y);
    }

    [Fact]
    public void Inicial2ManijaTurnsEveryNuevoRosaInItsListUnlessTheCharacterWalks()
    {
        Level(3);
        NuevoRosa one = Turner<NuevoRosa>(Make("one"));
        NuevoRosa two = Turner<NuevoRosa>(Make("two"));
        // With a different speedPlataforma the same quarter turn must land the two platforms on
        // different presets, 2 and 3.
        two.speedPlataforma = 2;
        GameObject handle = Tappable("handle");
        Inicial2Manija manija = handle.AddComponent<Inicial2Manija>();
        manija.lista = new[] { one.gameObject, two.gameObject };
        manija.persoprop = walker;
        Engine.Frame();

        Drag(handle, 90);
        Assert.Equal(2, one.posicion);
        Assert.Equal(3, two.posicion);
        Assert.Equal(one.angulos[2].rotation, one.platform.transform.rotation);
        Assert.Equal(two.angulos[3].rotation, two.platform.transform.rotation);

        // While the character walks to waypoint 2 a further turn leaves the first platform on
        // preset 2.
        Engine.Tap(ways[2].gameObject);
        Drag(handle, 90);
        Assert.Equal(one.angulos[2].rotation, one.platform.transform.rotation);
        Assert.Equal(2, one.posicion);
    }

    [Fact]
    public void CajfenvotiaSlidesSnapsRidesAndTogglesOnActivar()
    {
        Level(1);
        Cajfenvotia caja = Crate(4, 0);
        GameObject crate = caja.gameObject;
        // Slot 3 is the riding slot: in it the crate follows plataformaParent, so lifting that to
        // y 5 puts the crate at (3, 5, 0).
        caja.posicionParent = 3;
        Engine.Frame();

        // A short slide must snap to slot 1 at that slot's exact position.
        Drag(crate, 3);
        Assert.Equal(1, caja.posicion);
        Assert.Equal(caja.ways[1].position, crate.transform.position);

        Drag(crate, 20);
        Assert.Equal(3, caja.posicion);
        caja.plataformaParent.transform.position = new Vector3(0, 5, 0);
        Engine.Frame();
        Assert.Equal(new Vector3(3, 5, 0), crate.transform.position);

        // Transform's parent setter keeps the world pose when cleared, so the crate leaves slot 3
        // and lands in slot 0 at (0, 5, 0).
        Drag(crate, -20);
        Assert.Equal(0, caja.posicion);
        Assert.Null(crate.transform.parent);
        Assert.Equal(new Vector3(0, 5, 0), crate.transform.position);

        // The first Activar locks the crate, grey marker on, so a slide no longer moves it; a
        // second Activar restores movement and the orange marker.
        crate.SendMessage("Activar");
        Drag(crate, 3);
        Assert.Equal(new Vector3(0, 5, 0), crate.transform.position);
        Assert.True(caja.grises[0].activeSelf && !caja.naranjas[0].activeSelf);
        crate.SendMessage("Activar");
        Assert.True(caja.puedeMoverse && caja.naranjas[0].activeSelf && !caja.grises[0].activeSelf);
    }

    [Fact]
    public void CajaZSlidesAlongZAndStopsWhenImmobilised()
    {
        cajaZ caja = Box(4, 0);
        GameObject box = caja.gameObject;
        caja.posicionParent = 2;
        Engine.Frame();

        // With posicionParent 2, snapping into slot 2 must parent the box to plataformaParent.
        Drag(box, 4.2f);
        Assert.Equal(2, caja.posicion);
        Assert.Equal(caja.plataformaParent.transform, box.transform.parent);

        // Inmobilizate stops sliding and PoneteGris swaps the markers to grey, each sent by
        // message.
        box.SendMessage("Inmobilizate");
        box.SendMessage("PoneteGris");
        Drag(box, 3);
        Assert.Equal(2, caja.posicion);
        Assert.True(caja.grises[0].activeSelf && !caja.naranjas[0].activeSelf);

        // After Reactivate a long slide stops at the last slot, 3, on its exact position, and
        // clears the parent.
        box.SendMessage("Reactivate");
        Drag(box, 20);
        Assert.Equal(3, caja.posicion);
        Assert.Equal(caja.ways[3].position, box.transform.position);
        Assert.Null(box.transform.parent);
    }

    [Fact]
    public void NaranjaMovesOnlyWhenTheNuevoRosaPlatformAllowsIt()
    {
        Level(1);
        GameObject lever = Tappable("lever");
        Inicial2Manija manija = lever.AddComponent<Inicial2Manija>();
        manija.persoprop = walker;
        manija.lista = new[] { Turner<NuevoRosa>(Make("rosa")).gameObject };
        GameObject piece = Tappable("naranja", 3);
        NARANJA naranja = piece.AddComponent<NARANJA>();
        naranja.ConjuntoWays = Make("ways");
        // The slots are built under ConjuntoWays before the group moves to x 3, so slot 1 ends at
        // x 2 and the piece in it rides to (2, 0, 4) when plataformaParent moves.
        naranja.ways = Slots(naranja.ConjuntoWays, Vector3.right * -1, 4);
        naranja.ConjuntoWays.transform.position = new Vector3(3, 0, 0);
        naranja.direccion = Vector3.right;
        naranja.personaje = personaje;
        naranja.plataformaMov = manija.lista[0];
        naranja.plataformaParent = Make("platform");
        Engine.Frame();

        // Before the lever turns, the piece must stay put at x 3.
        Drag(piece, -1.2f);
        Assert.Equal(new Vector3(3, 0, 0), piece.transform.position);

        // A half turn of the lever turns the NuevoRosa platform, after which the same slide is
        // allowed.
        Drag(lever, 180);
        Drag(piece, -1.2f);
        Assert.Equal(1, naranja.posicion);
        Assert.Equal(naranja.ways[1].position, piece.transform.position);
        naranja.plataformaParent.transform.position = new Vector3(0, 0, 4);
        Engine.Frame();
        Assert.Equal(new Vector3(2, 0, 4), piece.transform.position);
    }

    [Fact]
    public void BaldosaSendsActivarOnEnteringAndLeaving()
    {
        CineMultiple target = Mover("target");
        Baldosa tile = Make("tile").AddComponent<Baldosa>();
        tile.Objetivo = target.gameObject;
        GameObject visitor = Tappable("Personaje");
        Engine.Frame();

        // Baldosa must send Activar on entering and again on leaving, so the target's direccion
        // goes to 1 and back to 0.
        Engine.Enter(tile.gameObject, visitor);
        Assert.Equal(1, target.direccion);
        Engine.Exit(tile.gameObject, visitor);
        Assert.Equal(0, target.direccion);
    }

    [Fact]
    public void LabaldosaTogglesItsRendererOncePerVisit()
    {
        GameObject tile = Make("tile");
        MeshRenderer mesh = tile.AddComponent<MeshRenderer>();
        tile.AddComponent<Labaldosa>();
        GameObject visitor = Tappable("Personaje");
        Engine.Frame();

        // A second Enter without an Exit must not toggle again; only a new visit after Exit turns
        // the renderer back on.
        Engine.Enter(tile, visitor);
        Engine.Enter(tile, visitor);
        Assert.False(mesh.enabled);
        Engine.Exit(tile, visitor);
        Engine.Enter(tile, visitor);
        Assert.True(mesh.enabled);
    }

    [Fact]
    public void CineMultipleFlipsBetweenItsPointsMovingOrTurning()
    {
        GameObject[] puntos = { Make("a"), Make("b", 0, 2) };
        puntos[1].transform.rotation = Quaternion.Euler(0, 45, 0);
        CineMultiple mover = Make("mover").AddComponent<CineMultiple>();
        mover.esDemovimiento = true;
        CineMultiple turner = Make("turner").AddComponent<CineMultiple>();
        turner.esDeRotacion = true;
        // Both movers share two points; the second is raised 2 and turned 45 degrees, so mover is
        // checked on position and turner on rotation.
        mover.Puntos = turner.Puntos = puntos;
        mover.speedPlatform = 1;
        Engine.Frame();
        foreach (CineMultiple cine in new[] { mover, turner })
        {
            cine.gameObject.SendMessage("Activar");
            // posicion is expected to change only when the trip ends: still 0 after 10 frames, 1
            // after 60.
            Engine.Frames(10);
            Assert.Equal(0, cine.posicion);
            Engine.Frames(50);
            Assert.Equal(1, cine.posicion);
        }
        Assert.Equal(puntos[1].transform.position, mover.transform.position);
        Assert.Equal(puntos[1].transform.rotation, turner.transform.rotation);

        // A further Activar must send mover back to point 0.
        mover.gameObject.SendMessage("Activar");
        Engine.Frames(60);
        Assert.Equal(0, mover.posicion);
        Assert.Equal(puntos[0].transform.position, mover.transform.position);
    }

    [Fact]
    public void MovimientoCineTurnsTowardItsTargetOnceActivated()
    {
        MovimientoCine cine = Make("cine").AddComponent<MovimientoCine>();
        cine.DireccionPlatform = Make("target").transform;
        cine.DireccionPlatform.rotation = Quaternion.Euler(0, 30, 0);
        // Without Activar the object must not turn, even over several frames.
        Engine.Frames(5);
        Assert.Equal(Quaternion.identity, cine.transform.rotation);

        cine.gameObject.SendMessage("Activar");
        // After 10 frames it has turned 10 of the 30 degrees, and it is on the target's rotation
        // within 30.
        Engine.Frames(10);
        Assert.Equal(Quaternion.Euler(0, 10, 0), cine.transform.rotation);
        Engine.Frames(20);
        Assert.Equal(cine.DireccionPlatform.rotation, cine.transform.rotation);
    }

    [Fact]
    public void RotacionCIneMovesOntoItsTargetOnceActivated()
    {
        RotacionCIne cine = Make("cine").AddComponent<RotacionCIne>();
        cine.DireccionPlatform = Make("target", 0, 3).transform;
        cine.speedPlatform = 2;
        // Five frames without Activar leave it at the origin; once activated it must reach the
        // target three units up within 25 frames.
        Engine.Frames(5);
        Assert.Equal(Vector3.zero, cine.transform.position);

        cine.gameObject.SendMessage("Activar");
        Engine.Frames(25);
        Assert.Equal(cine.DireccionPlatform.position, cine.transform.position);
    }
}
