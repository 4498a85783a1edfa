/*
 * Plays whole levels through each level-controller script. A Level call sets up the waypoints and
 * the character, and the test wires the controller's public fields to platforms, boxes or movers.
 * Two frames then let the controller start, after which pieces are dragged and the character
 * walked while the string in Open is checked. Ending a level is checked by the active scene's
 * build index becoming 1. Blocked moves are shown by a piece's posicion staying unchanged.
 */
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
        // Two frames let the controller run its start and a first update; with the handle still
        // unturned, Open is expected empty.
        Engine.Frames(2);
        Assert.Equal("", Open);

        // A half turn of the handle must snap GiroReal to preset 3, and only that preset opens the
        // route 2 4 5 6.
        Drag(handle, 180);
        Assert.Equal(3, giro.posicion);
        Assert.Equal("2 4 5 6", Open);

        // Waypoint 6 ends this level, so walking onto it must load build index 1.
        WalkTo(6);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MaestroDchOpensEverythingWithTheBoxInSlotZero()
    {
        Level(10, 6);
        cajaZ caja = Box(2, 1);
        MaestroDch maestro = Make("maestro").AddComponent<MaestroDch>();
        maestro.ways = Ways;
        maestro.caja = caja.gameObject;
        maestro.personaje = personaje;
        // wayFinal 9 is the waypoint whose arrival is expected to end the level.
        maestro.wayFinal = 9;
        Engine.Frames(2);
        Assert.Equal("0 1 2 3 4 5 6", Open);

        // With the box starting in slot 1 only 0 to 6 are open; dragging it back into slot 0 must
        // also open 7 to 9.
        Drag(caja.gameObject, -2);
        Assert.Equal("0 1 2 3 4 5 6 7 8 9", Open);
        WalkTo(9);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MaestroEscherOpensByThePlatformAndLetsItMoveOnlyFromSevenAndEight()
    {
        Level(21, 6);
        Plataforma lift = Lift("lift", 4);
        MaestroEscher maestro = Make("maestro").AddComponent<MaestroEscher>();
        maestro.ways = Ways;
        maestro.personaje = personaje;
        maestro.plataforma = lift.gameObject;
        Engine.Frames(2);
        // From the start at waypoint 6 the lift must refuse the drag and stay at position 0; it
        // answers only from waypoints 7 and 8.
        Drag(lift.gameObject, 0, 1);
        Assert.Equal(0, lift.posicion);

        WalkTo(7);
        Drag(lift.gameObject, 0, 1);
        Assert.Equal("0 1 2 3 4 5 6 7 8", Open);
        WalkTo(8);
        // From waypoint 8 a drag two steps up opens the upper route, 8 through 20.
        Drag(lift.gameObject, 0, 2);
        Assert.Equal("8 9 10 11 12 13 14 15 16 17 18 19 20", Open);
        WalkTo(20);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// The level run by MaestroFenvotia: a crate starting in slot 7, the lever turned from its
    /// handle, and the character on start.
    /// </summary>
    MaestroFenvotia Fenvotia(int start)
    {
        Level(44, start);
        GameObject handle = Tappable("handle");
        handle.GetComponent<BoxCollider>().enabled = false;
        Inicial2Manija manija = handle.AddComponent<Inicial2Manija>();
        manija.persoprop = walker;
        manija.lista = new[] { Turner<NuevoRosa>(Make("lever")).gameObject };
        MaestroFenvotia maestro = Make("maestro").AddComponent<MaestroFenvotia>();
        maestro.caja = Crate(8, 7).gameObject;
        maestro.ways = Ways;
        maestro.personaje = personaje;
        // palanca is the same lever object held in the handle's list, so the controller reads
        // exactly the lever that the handle turns.
        maestro.palanca = manija.lista[0];
        maestro.manijaAct = handle;
        maestro.Plataforma2 = Mover("cine").gameObject;
        return maestro;
    }

    [Fact]
    public void MaestroFenvotiaLocksTheCrateAndOpensByTheLever()
    {
        MaestroFenvotia maestro = Fenvotia(7);
        Cajfenvotia caja = maestro.caja.GetComponent<Cajfenvotia>();
        Engine.Frames(2);
        // A quarter turn back must bring the lever to position 1.
        Drag(maestro.manijaAct, -90);
        Assert.Equal(1, maestro.palanca.GetComponent<NuevoRosa>().posicion);

        // Sliding the crate to slot 0 while the lever sits at 1 must lock it: puedeMoverse turns
        // false, its first grey marker shows and nothing is open.
        Drag(maestro.caja, -20);
        Assert.Equal(0, caja.posicion);
        Assert.False(caja.puedeMoverse);
        Assert.True(caja.grises[0].activeSelf);
        Assert.Equal("", Open);
        // A second quarter turn then opens 7 to 10.
        Drag(maestro.manijaAct, -90);
        Assert.Equal("7 8 9 10", Open);

        WalkTo(10);
        Drag(maestro.manijaAct, 90);
        // Enumerable.Range(7, 16) yields 7 through 22, so turning the lever back from waypoint 10
        // must open 7 to 22, while waypoint 7's sphere collider stays off.
        Assert.Equal(string.Join(" ", System.Linq.Enumerable.Range(7, 16)), Open);
        Assert.False(ways[7].GetComponent<SphereCollider>().enabled);
    }

    /// <summary>
    /// Each case starts one waypoint short of the checked one: reaching 6 must reload scene 0,
    /// while reaching 33 or 43 must end in scene 1; in every case personaje is expected to compare
    /// equal to null afterwards.
    /// </summary>
    [Theory]
    [InlineData(5, 6, 0)]
    [InlineData(32, 33, 1)]
    [InlineData(42, 43, 1)]
    public void MaestroFenvotiaReloadsAtSixAndEndsAtThirtyThreeAndFortyThree(int start, int way, int scene)
    {
        Fenvotia(start);
        Engine.Frames(2);
        WalkTo(way);
        Assert.True(personaje == null);
        Assert.Equal(scene, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MaestroGOShowsTheCurrentWaypointsNeighboursAndSplitsAtFifteen()
    {
        Level(18, 14);
        Plataforma lift = Lift("lift", 2);
        MaestroGO maestro = Make("maestro").AddComponent<MaestroGO>();
        maestro.ways = Ways;
        maestro.personaje = personaje;
        maestro.plataforma = lift.gameObject;
        maestro.wayfinal = 17;
        Engine.Frames(2);
        // Only the current waypoint and its neighbours are open: from 14 that is 13 to 15, from 15
        // only 14 and 15, and raising the lift swaps 14 for 16.
        Assert.Equal("13 14 15", Open);

        WalkTo(15);
        Assert.Equal("14 15", Open);
        Drag(lift.gameObject, 0, 1);
        Assert.Equal("15 16", Open);
        WalkTo(16);
        WalkTo(17);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// The level run by MASTERGO3, with the pink piece R and the violet piece V.
    /// </summary>
    MASTERGO3 Go3(int start)
    {
        Level(10, start);
        MASTERGO3 maestro = Make("maestro").AddComponent<MASTERGO3>();
        maestro.personaje = personaje;
        maestro.ways = Ways;
        maestro.R = Mover("R").gameObject;
        maestro.V = Make("V");
        maestro.ARRIBA = Make("ARRIBA", 0, 3);
        maestro.ABAJO = Make("ABAJO", 0, -3);
        return maestro;
    }

    [Fact]
    public void MASTERGO3SendsActivarOnceAtTwoAndOpensFromTheSavedPieces()
    {
        // The saved Violeta flag is set before the controller's first frame, since the two runs
        // expect it read at start to choose the opened route.
        PlayerPrefs.SetInt("Violeta", 1);
        MASTERGO3 maestro = Go3(0);
        Engine.Frames(2);
        Assert.Equal(maestro.ARRIBA.transform.position, maestro.V.transform.position);
        Assert.Equal("0 1 2", Open);
        // Arriving at waypoint 2 must send Activar to the mover; 60 frames let it finish at
        // posicion 1 and store Rosago3 as 1.
        WalkTo(2);
        Engine.Frames(60);
        Assert.Equal(1, maestro.R.GetComponent<CineMultiple>().posicion);
        Assert.Equal(1, PlayerPrefs.GetInt("Rosago3"));

        // Violeta is set again after Reset so the second run starts at waypoint 6 with the flag at
        // 0.
        Engine.Reset();
        PlayerPrefs.SetInt("Violeta", 0);
        maestro = Go3(6);
        Engine.Frames(2);
        Assert.Equal(maestro.ABAJO.transform.position, maestro.V.transform.position);
        // With the flag at 0 the mover is expected to be disabled and the route to skip waypoints
        // 1 and 2.
        Assert.False(maestro.R.GetComponent<CineMultiple>().enabled);
        Assert.Equal("0 3 4 5 6 7 8 9", Open);
        WalkTo(9);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MaestroInicialReroutesAtNineteenAndEighteenAndOpensByTheLift()
    {
        Level(38, 17);
        Plataforma lift = Lift("lift", 2);
        NuevoRosa rosa = Make("rosa").AddComponent<NuevoRosa>();
        NARANJA naranja = Make("naranja").AddComponent<NARANJA>();
        naranja.plataformaMov = rosa.gameObject;
        MaestroInicial maestro = Make("maestro").AddComponent<MaestroInicial>();
        maestro.waysNivel_1 = Ways;
        maestro.plataforma1 = rosa.gameObject;
        maestro.plataforma2 = lift.gameObject;
        maestro.personaje = personaje;
        maestro.naranja = naranja.gameObject;
        maestro.wayFinal = 22;
        Engine.Frames(2);
        Assert.Equal("13 14 15 16 17 18 19", Open);

        WalkTo(19);
        // Walking onto 19 is expected to reroute the character without further input; the loop
        // waits up to 300 frames for walker to reach 21, then requires waypoint 21's exact
        // position.
        for (int i = 0; i < 300 && walker.posicion != 21; i++) Engine.Frame();
        Assert.Equal(ways[21].transform.position, personaje.transform.position);
        Assert.Equal("20 21 22 23 24 25 26 27", Open);
        Drag(lift.gameObject, 0, 1);
        // Raising the lift one step must swap 26 and 27 for 28 to 34.
        Assert.Equal("20 21 22 23 24 25 28 29 30 31 32 33 34", Open);
        WalkTo(22);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MaestroTaltabexOpensEverythingWithThePlatformOnItsMarker()
    {
        Level(6, 3);
        Plataforma lift = Lift("lift", 2);
        MaestroTaltabex maestro = Make("maestro").AddComponent<MaestroTaltabex>();
        maestro.ways = Ways;
        maestro.personaje = personaje;
        maestro.plataforma = lift.platform;
        // plataforma gets the lift's moving part, and the marker one unit up is where it must
        // stand to open 4 and 5.
        maestro.posicion = Make("marker", 0, 1);
        maestro.wayFinal = 5;
        Engine.Frames(2);
        Assert.Equal("0 1 2 3", Open);

        Drag(lift.gameObject, 0, 1);
        Assert.Equal("0 1 2 3 4 5", Open);
        WalkTo(5);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MaestroTinellisOpensByTheThirdPlatformAndSetsTheCubeTurning()
    {
        Level(24, 10);
        Plataforma[] lifts = { Lift("one", 3), Lift("two", 3), Lift("three", 2, 1) };
        MovimientoCine cube = Make("cube").AddComponent<MovimientoCine>();
        cube.DireccionPlatform = Make("cube target").transform;
        cube.DireccionPlatform.rotation = Quaternion.Euler(90, 0, 0);
        MaestroTinellis maestro = Make("maestro").AddComponent<MaestroTinellis>();
        maestro.waysNivel_1 = Ways;
        maestro.personaje = personaje;
        maestro.plataforma1 = lifts[0].gameObject;
        maestro.plataforma2 = lifts[1].gameObject;
        maestro.plataforma3 = lifts[2].gameObject;
        maestro.Cubex = cube.gameObject;
        Engine.Frames(2);
        Assert.Equal("10 11 12 13 14 15 16", Open);
        WalkTo(14);
        Assert.Equal("11 12 13 14 15 16 17 18 19", Open);

        // Lowering the third platform shrinks the route to 10 to 13, and raising the second then
        // leaves 11 to 13, so the open route depends on all three platforms together.
        Drag(lifts[2].gameObject, 0, -1);
        Assert.Equal("10 11 12 13", Open);
        Drag(lifts[1].gameObject, 0, 1);
        Assert.Equal("11 12 13", Open);

        Drag(lifts[2].gameObject, 0, 1);
        WalkTo(15);
        Assert.Equal("14 15 16 17 18 19 20", Open);
        // Arriving at 15 with the third platform back up must set the cube's activado.
        Assert.True(cube.activado);

        Drag(lifts[2].gameObject, 0, -1);
        Assert.Equal("15 16 17 18 19 20 21 22 23", Open);
        WalkTo(23);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // After the level ends the cube must have turned away from identity, toward its target
        // tilted 90 degrees about x.
        Assert.NotEqual(Quaternion.identity, cube.transform.rotation);
    }

    [Fact]
    public void MaestroRealGrirgOpensTheSecondRouteByTheBoxAndTheFinalByItsMover()
    {
        Level(5, 2);
        cajaZ caja = Box(6, 0);
        CineMultiple final = Mover("final");
        maestroRealGrirg maestro = Make("maestro").AddComponent<maestroRealGrirg>();
        // Each route gets its own array of waypoint objects rather than the shared Ways: ways1 and
        // ways2 hold one waypoint each.
        maestro.ways1 = new[] { ways[1].gameObject };
        maestro.wayNaranja = ways[0].gameObject;
        maestro.ways2 = new[] { ways[3].gameObject };
        maestro.wayFinal = ways[4].gameObject;
        maestro.personaje = personaje;
        maestro.naranja = caja.gameObject;
        maestro.final = final.gameObject;
        Engine.Frames(2);
        Assert.Equal("0 1 2", Open);

        // Pushing the box ten units must swap waypoint 1 for 3.
        Drag(caja.gameObject, 10);
        Assert.Equal("0 2 3", Open);
        // The final waypoint 4 opens only once the final mover has received Activar and had 60
        // frames to finish.
        final.gameObject.SendMessage("Activar");
        Engine.Frames(60);
        Assert.Equal("0 2 3 4", Open);
        WalkTo(4);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MaestroTUTORunsItsBlocksAndEnablesThePlatformAtThree()
    {
        Level(8, 0);
        Plataforma lift = Lift("lift", 2);
        maestroTUTO maestro = Make("maestro").AddComponent<maestroTUTO>();
        Fungus.Flowchart flow = Make("flowchart").AddComponent<Fungus.Flowchart>();
        // Each flowchart block is set to send Listo back to the controller's object, so running a
        // block completes without waiting.
        flow.blocks["UNO"] = new() { (maestro.gameObject, "Listo") };
        flow.blocks["DOS"] = new() { (maestro.gameObject, "Listo") };
        maestro.perso = personaje;
        maestro.flow = flow;
        maestro.plat = lift.gameObject;
        maestro.ways = Ways;
        Engine.Frames(2);
        Assert.Equal("0 1 2 3 4 5", Open);
        // Before the character reaches waypoint 3 the lift must not move; arriving there enables
        // its BoxCollider.
        Drag(lift.gameObject, 0, 1);
        Assert.Equal(0, lift.posicion);

        WalkTo(3);
        Assert.True(lift.GetComponent<BoxCollider>().enabled);
        Drag(lift.gameObject, 0, 1);
        Assert.Equal("0 1 2 3 4 5 6 7", Open);
        // The level is expected to end at waypoint 2, reached by walking back from 3.
        WalkTo(2);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MasterLC2ShowsItsWayWithTheMoverAtOneAndTheCrateAtZero()
    {
        Level(3, 0);
        CineMultiple cine = Mover("cine");
        Cajfenvotia caja = Crate(2, 1);
        masterLC2 maestro = Make("maestro").AddComponent<masterLC2>();
        maestro.cine = cine.gameObject;
        maestro.caja = caja.gameObject;
        maestro.way = ways[1].gameObject;
        maestro.personaje = personaje;
        maestro.final = 2;
        // Activar goes to the mover before any frame has run; after 60 frames, and with the crate
        // still in slot 1, only 0 and 2 are expected open.
        cine.gameObject.SendMessage("Activar");
        Engine.Frames(60);
        Assert.Equal("0 2", Open);

        Drag(caja.gameObject, -2);
        Assert.Equal("0 1 2", Open);
        WalkTo(2);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void UEFAmasterOpensByTheTowerWhichAlsoSetsThePinkRoutesEspecial()
    {
        Level(10, 1);
        Plataforma torre = Lift("torre", 2);
        Idea2 rosa = Make("rosa").AddComponent<Idea2>();
        UEFAmaster maestro = Make("maestro").AddComponent<UEFAmaster>();
        maestro.personaje = personaje;
        maestro.torre = torre.gameObject;
        maestro.ultRosa = Lift("ultRosa", 2).gameObject;
        maestro.L = Make("L").AddComponent<NuevoRosa>().gameObject;
        maestro.ways = Ways;
        maestro.wayRosa = rosa.gameObject;
        maestro.ultimoWay = 2;
        Engine.Frames(2);
        Assert.Equal("0 1 2 3 4 5 6 7 8", Open);
        Assert.True(rosa.gameObject.activeSelf);
        Assert.False(rosa._especial);

        // Raising the tower must cut the route to 0 to 2, hide the Idea2 object and set its
        // _especial.
        Drag(torre.gameObject, 0, 1);
        Assert.Equal("0 1 2", Open);
        Assert.False(rosa.gameObject.activeSelf);
        Assert.True(rosa._especial);
        WalkTo(2);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
