/*
 * Tests for the puzzle components (Prisma, the CUBOMASTER circle pieces, OSCURECER, daddy steps
 * and MATRIZ). Each test builds its objects with the Scene helpers, taps them through Engine and
 * runs frames, then checks which objects are active, which flags are set and where things stand.
 * Circle builds the three-piece circle puzzle shared by two tests.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests : Scene
{
    [Fact]
    public void PrismaChecksTheAnswerAndTwoSecondsLaterOpensTheWay()
    {
        GameObject prism = Tappable("prisma");
        Prisma prisma = prism.AddComponent<Prisma>();
        prisma.Enigma = Make("enigma");
        prisma.solucion = "luz";
        prisma.A = prisma.Enigma.AddComponent<UnityEngine.UI.InputField>();
        prisma.Platform = Mover("platform").gameObject;
        prisma.rojo = Make("rojo");
        prisma.verde = Make("verde");
        prisma.newSphere = Make("sphere");
        prisma.Enigma.SetActive(false);
        prisma.newSphere.SetActive(false);
        // A first frame runs before any tap, as in every test here.
        Engine.Frame();

        Engine.Tap(prism);
        Assert.True(prisma.Enigma.activeSelf);
        // The trailing space has to count as a wrong answer, so the comparison must be exact and
        // untrimmed: red shows and green stays hidden.
        prisma.A.text = "luz ";
        prisma.Enter();
        Assert.True(prisma.rojo.activeSelf && !prisma.verde.activeSelf);
        prisma.A.text = "luz";
        prisma.Enter();
        Assert.True(prisma.verde.activeSelf && !prisma.rojo.activeSelf);

        // These two checks bracket the delay that the test name gives as two seconds: the enigma
        // is still open after 95 frames and closed by 105.
        Engine.Frames(95);
        Assert.True(prisma.Enigma.activeSelf);
        Engine.Frames(10);
        Assert.False(prisma.Enigma.activeSelf);
        // Once the way opens, the platform's mover has direccion set to 1, the prism is hidden and
        // the new sphere is shown.
        Assert.Equal(1, prisma.Platform.GetComponent<CineMultiple>().direccion);
        Assert.False(prism.activeSelf);
        Assert.True(prisma.newSphere.activeSelf);
    }

    /// <summary>
    /// The camera with its puzzle master, its cube and three circle pieces showing images 1, 0
    /// and 2, where piece i is right with image i.
    /// </summary>
    CUBOMASTER Circle()
    {
        CUBOMASTER master = Make("camera").AddComponent<CUBOMASTER>();
        master.gameObject.AddComponent<Camera>();
        master.cubo = Make("cubo");
        master.piezas = new PiezaCirculo[3];
        // Pieces 0 and 1 start with their images swapped and piece 2 starts right, which is why
        // acertado is true only for i == 2.
        int[] shown = { 1, 0, 2 };
        for (int i = 0; i < 3; i++)
        {
            PiezaCirculo pieza = master.piezas[i] = Tappable("pieza" + i).AddComponent<PiezaCirculo>();
            pieza.gameObject.AddComponent<SpriteRenderer>();
            pieza.imagenes = new[] { new Sprite(), new Sprite(), new Sprite() };
            pieza.seleccionado = Make("marker" + i);
            pieza.cuboMaster = master.gameObject;
            // nombre and correcto both equal the index, so piece i counts as right when it shows
            // image i.
            pieza.nombre = pieza.correcto = i;
            pieza.imagenActual = shown[i];
            pieza.acertado = i == 2;
        }
        return master;
    }

    [Fact]
    public void CirclePiecesSelectSwapAndSolve()
    {
        CUBOMASTER master = Circle();
        PiezaCirculo[] piezas = master.piezas;
        Engine.Frame();

        // Tapping the same piece twice toggles its marker on and then off again.
        Engine.Tap(piezas[0].gameObject);
        Assert.True(piezas[0].seleccionado.activeSelf);
        Engine.Tap(piezas[0].gameObject);
        Assert.False(piezas[0].seleccionado.activeSelf);

        // Tapping piece 2 and then piece 0 swaps their images, from 1,0,2 to 2,0,1. Piece 0 now
        // shows imagenes[2], piece 2 is no longer right, and both markers are cleared.
        Engine.Tap(piezas[2].gameObject);
        Engine.Tap(piezas[0].gameObject);
        Assert.Same(piezas[0].imagenes[2], piezas[0].GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(1, piezas[2].imagenActual);
        Assert.False(piezas[2].acertado || piezas[0].seleccionado.activeSelf || piezas[2].seleccionado.activeSelf);

        // Swapping pieces 0 and 1 gives 0,2,1. Only piece 0 is right, so the puzzle is not yet
        // solved.
        Engine.Tap(piezas[0].gameObject);
        Engine.Tap(piezas[1].gameObject);
        Assert.False(master.resuelto);
        // Swapping pieces 2 and 1 gives 0,1,2, so every piece is right and the master is solved.
        Engine.Tap(piezas[2].gameObject);
        Engine.Tap(piezas[1].gameObject);
        Assert.True(master.resuelto);
        // Once the puzzle is solved, a tap no longer selects a piece.
        Engine.Tap(piezas[0].gameObject);
        Assert.False(piezas[0].seleccionado.activeSelf);
    }

    [Fact]
    public void OscurecerTogglesTheBackgroundAndPutsTheCubeBackOnceSolved()
    {
        CUBOMASTER master = Circle();
        Camera camera = master.GetComponent<Camera>();
        OSCURECER oscurecer = Tappable("switch").AddComponent<OSCURECER>();
        oscurecer.color = new Color(0, 0, 0);
        oscurecer.color2 = new Color(1, 1, 1);
        oscurecer.camara = master.gameObject;
        Engine.Frame();

        // The first tap on the switch sets the dark color and hides the cube.
        Engine.Tap(oscurecer.gameObject);
        Assert.Equal(oscurecer.color, camera.backgroundColor);
        Assert.False(master.cubo.activeSelf);
        // Piece 0 is selected before the second switch tap. That tap restores color2 and also
        // clears the selection, while the cube stays hidden.
        Engine.Tap(master.piezas[0].gameObject);
        Engine.Tap(oscurecer.gameObject);
        Assert.Equal(oscurecer.color2, camera.backgroundColor);
        Assert.False(master.cubo.activeSelf || master.piezas[0].isSeleccionado);

        // With the switch dark again, swapping pieces 0 and 1 turns 1,0,2 into 0,1,2 and solves
        // the puzzle. The next switch tap brings the cube back and hides the pieces.
        Engine.Tap(oscurecer.gameObject);
        Engine.Tap(master.piezas[0].gameObject);
        Engine.Tap(master.piezas[1].gameObject);
        Engine.Tap(oscurecer.gameObject);
        Assert.True(master.cubo.activeSelf);
        Assert.False(master.piezas[0].gameObject.activeSelf);
    }

    [Fact]
    public void DaddyStepsPaintInOrderAndAStepOutOfOrderStartsAgain()
    {
        CUBOMASTER master = Make("master").AddComponent<CUBOMASTER>();
        master.total = 3;
        daddy[] steps = new daddy[3];
        for (int i = 0; i < 3; i++)
        {
            steps[i] = Tappable("step" + i).AddComponent<daddy>();
            steps[i].gris = Make("gris" + i);
            steps[i].color = Make("color" + i);
            steps[i].color.SetActive(false);
            // Each step's condition is the step before it. Step 0 has none, so it can be painted
            // first.
            steps[i].condicion = i > 0 ? steps[i - 1].gameObject : null;
            steps[i].master = master.gameObject;
        }
        // Every step gets the full list, which it needs in order to reset the others.
        foreach (daddy step in steps) step.lista = System.Array.ConvertAll(steps, s => s.gameObject);
        Engine.Frame();

        Engine.Tap(steps[0].gameObject);
        Assert.True(steps[0].acertado && steps[0].color.activeSelf && !steps[0].gris.activeSelf);
        // Step 2 is tapped while step 1 is still unpainted, so all steps reset, step 0 included.
        Engine.Tap(steps[2].gameObject);
        Assert.False(steps[0].acertado || steps[2].acertado || steps[0].color.activeSelf);

        // Tapping the three steps in order reaches the master's total of 3 and solves it.
        foreach (daddy step in steps) Engine.Tap(step.gameObject);
        Assert.True(master.resuelto);
    }

    [Fact]
    public void MatrizStepsTheCubeAndWrapsThroughItsButtons()
    {
        // The cube starts at x = 7.
        MATRIZ cube = Make("cube", 7).AddComponent<MATRIZ>();
        GameObject x = Tappable("x"), y = Tappable("y"), z = Tappable("z");
        // x and y send their own names as the message. z uses cajaBest with the message "z".
        foreach (clickYmensaje click in new[] { x.AddComponent<clickYmensaje>(), y.AddComponent<clickYmensaje>() })
        {
            click.objeto = cube.gameObject;
            click.mensaje = click.gameObject.name;
        }
        cajaBest best = z.AddComponent<cajaBest>();
        best.objeto = cube.gameObject;
        best.mensaje = "z";
        Engine.Frame();

        // Each x tap moves the cube one unit, so four taps take it from 7 to 11.
        for (int i = 0; i < 4; i++) Engine.Tap(x);
        Assert.Equal(11, cube.transform.position.x);
        // The fifth x tap wraps x back to 7, and one y tap sets y to 1. Five z taps go 1, 2, 3, 4
        // and wrap to 0, which gives (7, 1, 0).
        Engine.Tap(x);
        Engine.Tap(y);
        for (int i = 0; i < 5; i++) Engine.Tap(z);
        Assert.Equal(new Vector3(7, 1, 0), cube.transform.position);
    }
}
