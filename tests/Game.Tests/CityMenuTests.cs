/*
 * Checks the city menus: abandoning a territory, the terrain buttons, the tutorial's ten steps and
 * the language and beast-name label scripts. Each test starts from Host.New and calls the button
 * methods directly. It drives frames and reads INICIO's static fields, animator parameters, label
 * text and which objects are active.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CityMenuTests
{
    /// <summary>
    /// A and c start inactive, since Host.Obj without true gives an inactive object.
    /// </summary>
    static AbandonarTerritorio Abandon()
    {
        var abandon = Host.Make<AbandonarTerritorio>();
        abandon.A = Host.Obj("A");
        abandon.c = Host.Obj("c");
        return abandon;
    }

    [Fact]
    public void AbandoningTakesThePenaltyLowersTheLevelAndReloadsTheCity()
    {
        Host.New("Escena2");
        AbandonarTerritorio abandon = Abandon();
        INICIO.NIVEL = 5; INICIO.Puntos = 1100; INICIO.Bar = 0;
        // At level 5 the first frame shows c; later, at level 0, a frame hides it.
        Engine.Frame();
        Assert.True(abandon.c.activeSelf);
        abandon.As();
        Assert.True(abandon.A.activeSelf);
        abandon.pAs();
        Assert.False(abandon.A.activeSelf);
        abandon.As();
        // Os at level 5 with 1100 points takes 100 points and one level, counts one abandon and
        // sets Bar to 5 and Salvar. It also hides A, and the next frame loads Ciudad, which
        // destroys this object.
        abandon.Os();
        Assert.False(abandon.A.activeSelf);
        Assert.Equal((1000, 4f, 1, 5, true), (INICIO.Puntos, INICIO.NIVEL, INICIO.Abandonos, INICIO.Bar, INICIO.Salvar));
        Engine.Frame();
        Assert.Equal(("Ciudad", "Ciudad"), (Engine.RequestedScene, Application.loadedLevelName));
        Assert.True(abandon == null);
    }

    [Fact]
    public void PenaltyNeedsThePointsAndEveryThirdAbandonCostsATownLevel()
    {
        Host.New("Escena2");
        AbandonarTerritorio abandon = Abandon();
        INICIO.NIVEL = 5; INICIO.Puntos = 1099; INICIO.CENTROCIUDAD = 1;
        // Six abandons run in a row from level 5 with 1099 points. Only the second takes points
        // (80, down to 1019), and the third drops CENTROCIUDAD from 1 to 0. The level ends at -1
        // with the abandon count back at 0.
        var seen = Enumerable.Range(0, 6).Select(_ => { abandon.Os(); return (INICIO.Puntos, INICIO.CENTROCIUDAD); }).ToArray();
        Assert.Equal(new[] { (1099, 1f), (1019, 1f), (1019, 0f), (1019, 0f), (1019, 0f), (1019, 0f) }, seen);
        Assert.Equal((-1f, 0), (INICIO.NIVEL, INICIO.Abandonos));
        INICIO.NIVEL = 0;
        Engine.Frame();
        Assert.False(abandon.c.activeSelf);
        // Output is captured by hand here so that YOUTUBE's URL can be read; pAss then asks the
        // engine to quit.
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        abandon.YOUTUBE();
        Console.SetOut(console);
        Assert.StartsWith("OpenURL https://youtu.be/", output.ToString());
        abandon.pAss();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TerrainButtonsChooseTerrainAndRaiseLoadAndSave()
    {
        Host.New("Ciudad");
        var terrain = Host.Make<Terrenos>();
        terrain.sub = Host.Obj("sub");
        terrain.Natural = new GameObject[6];
        var picture = Host.Make<SpriteTitan1>();
        picture.Terrenos = picture.gameObject.AddComponent<Animator>();
        // Calls Terrain5 down to Terrain0 by reflection, clearing Carg, Salvar and sub before each
        // call. After a frame, each must have chosen its number and set all three again.
        for (int n = 5; n >= 0; n--)
        {
            INICIO.Carg = INICIO.Salvar = false;
            terrain.sub.SetActive(false);
            typeof(Terrenos).GetMethod("Terrain" + n).Invoke(terrain, null);
            Engine.Frame();
            Assert.Equal(n, INICIO.TERRENO);
            Assert.True(INICIO.Carg && INICIO.Salvar && terrain.sub.activeSelf);
        }
        // Two calls to Terrain() give Set 1 and then 0, and after each frame the animator's
        // Estados parameter matches it.
        var states = Enumerable.Range(0, 2).Select(_ => { terrain.Terrain(); Engine.Frame(); return (INICIO.Set, picture.Terrenos.parameters["Estados"]); }).ToArray();
        Assert.Equal(new[] { (1, (object)1), (0, 0) }, states);
    }

    [Fact]
    public void OutOfRangeTerrainWrapsToZeroAndOtherSetValuesStay()
    {
        Host.New("Ciudad");
        var terrain = Host.Make<Terrenos>();
        terrain.Natural = new GameObject[6];
        var picture = Host.Make<SpriteTitan1>();
        picture.Terrenos = picture.gameObject.AddComponent<Animator>();
        // TERRENO 6 lies past the six terrains and comes back as 0. Set, given 2 just before
        // Terrain(), stays 2, and Estados keeps the 1 it took in the first frame.
        INICIO.TERRENO = 6; INICIO.Set = 1;
        Engine.Frame();
        INICIO.Set = 2;
        terrain.Terrain();
        Engine.Frame();
        Assert.Equal((0, 2, (object)1), (INICIO.TERRENO, INICIO.Set, picture.Terrenos.parameters["Estados"]));
    }

    /// <summary>
    /// Builds ten inactive steps named TUTO1 to TUTO10, each with an al component whose CerrarTUTO
    /// the test calls to close that step.
    /// </summary>
    static GameObject[] Steps() => Enumerable.Range(0, 10).Select(i =>
    {
        GameObject step = Host.Obj("TUTO" + (i + 1));
        step.AddComponent<al>();
        return step;
    }).ToArray();

    [Fact]
    public void TutorialStepsShowInOrderAndEachPausesUntilClosed()
    {
        Host.New("Escena1");
        var tutorial = Host.Make<Tutorial>();
        GameObject[] steps = tutorial.tutos = Steps();
        // With X1 at 1, no step shows during the first 2.5 s and time runs at scale 1.
        INICIO.X1 = 1;
        Engine.Run(2.5f);
        Assert.False(steps[0].activeSelf);
        Assert.Equal(1, Time.timeScale);
        // Each action is what brings step i into view. The first is one more second; the others
        // are rising wood, berries and iron and the citadel being opened and closed.
        var conditions = new Action[]
        {
            () => Engine.Run(1),
            () => INICIO.Wood = 1,
            () => INICIO.Wood = 65,
            () => INICIO.CIUDADELA = true,
            () => { INICIO.CIUDADELA = false; INICIO.Baya = 25; INICIO.Wood = 135; },
            () => INICIO.CIUDADELA = true,
            () => { INICIO.CIUDADELA = false; INICIO.Baya = 40; INICIO.Wood = 150; INICIO.Iron = 50; },
            () => INICIO.CIUDADELA = true,
            () => INICIO.CIUDADELA = false,
        };
        for (int i = 0; i < conditions.Length; i++)
        {
            Engine.Frame();
            Assert.False(steps[i].activeSelf, "step " + i);
            conditions[i]();
            Engine.Frame();
            // A shown step pauses the game with timeScale 0, and closing it leaves timeScale at 2.
            Assert.True(steps[i].activeSelf && Time.timeScale == 0, "step " + i);
            steps[i].GetComponent<al>().CerrarTUTO();
            Assert.Equal(2, Time.timeScale);
        }
        Engine.Frame();
        // The last step waits after a warrior appears. It is not shown within 0.9 s, though Tuto
        // already reads 10, but it is shown by 1.2 s and pauses the game again. After it is
        // closed, three more seconds change nothing.
        INICIO.Guerreros = 1;
        Engine.Run(0.9f);
        Assert.False(steps[9].activeSelf);
        Assert.Equal((10, 2f), (INICIO.Tuto, Time.timeScale));
        Engine.Run(0.3f);
        Assert.True(steps[9].activeSelf);
        Assert.Equal(0, Time.timeScale);
        steps[9].GetComponent<al>().CerrarTUTO();
        Engine.Run(3);
        Assert.Equal((10, 2f), (INICIO.Tuto, Time.timeScale));
    }

    [Fact]
    public void TutorialStaysAwayOutsideEscena1OrOnceDone()
    {
        // Outside Escena1, or with Tuto already 9, four seconds with 100 wood show no step, keep
        // timeScale at 1 and leave Tuto alone.
        foreach (var (scene, done) in new[] { ("Escena2", 0), ("Escena1", 9) })
        {
            Host.New(scene);
            GameObject[] steps = Host.Make<Tutorial>().tutos = Steps();
            INICIO.Tuto = done; INICIO.Wood = 100;
            Engine.Run(4);
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(done, INICIO.Tuto);
            Assert.DoesNotContain(steps, s => s.activeSelf);
        }
    }

    /// <summary>
    /// Makes an active Text object holding the given text and adds each listed script to it.
    /// </summary>
    static Text Say(string name, string text, params Type[] scripts)
    {
        var label = Host.Obj(name, true, typeof(Text)).GetComponent<Text>();
        label.text = text;
        foreach (Type t in scripts) label.gameObject.AddComponent(t);
        return label;
    }

    [Fact]
    public void LabelsSpeakSpanishWithIdioma2()
    {
        Host.New("Ciudad");
        // With IDIOMA 2 the Idiomas labels turn Spanish and Level7 becomes a three-line upgrade
        // hint. TCLevel shows CENTROCIUDAD 3, and the two PRICESTrade titles, told apart only by
        // object name, show TradeGold 200.
        INICIO.IDIOMA = 2; INICIO.CENTROCIUDAD = 3; INICIO.TradeGold = 200;
        Text[] labels = { Say("Trade", "TRADE", typeof(Idiomas)), Say("Militia", "Militia", typeof(Idiomas)),
            Say("Level7", "City", typeof(Idiomas)), Say("Win", "You Win!", typeof(Idiomas)),
            Say("TC", "", typeof(TCLevel)), Say("BuyTitulo", "", typeof(PRICESTrade)), Say("ShellTitulo", "", typeof(PRICESTrade)) };
        Engine.Frame();
        Assert.Equal(new[] { "COMERCIO", "Milicia", "Ciudad\nMejora a\n Nivel 7", "Has ganado!", "Nivel de la Ciudad 3",
            "Compra por 200\nUnidades de Oro.", "Vende por 200\nUnidades de Oro." }, labels.Select(l => l.text));
    }

    [Fact]
    public void OtherLanguagesKeepTheEditorTextAndBeastsGetTheirNames()
    {
        // Each row gives IDIOMA, RAZA and the expected texts. IDIOMA 1 writes English and uses
        // Satyr and Bear-Man for RAZA 2, IDIOMA 2 gives the Spanish beast names, and IDIOMA 0
        // leaves every label as typed.
        foreach (var (idioma, raza, militia, bear, tc) in new[] { (1, 0, "Militia", "Caballero2", "Towncenter Level 3"),
            (1, 2, "Satyr", "Bear-Man", "Towncenter Level 3"), (2, 2, "Sátiro", "Hombre-Oso", "Nivel de la Ciudad 3"), (0, 0, "Militia", "Caballero2", "-") })
        {
            Host.New("Ciudad");
            INICIO.IDIOMA = idioma; INICIO.RAZA = raza; INICIO.CENTROCIUDAD = 3; INICIO.TradeGold = 100;
            Text[] labels = { Say("Militia", "Militia", typeof(Idiomas)), Say("Caballero2", "Caballero2", typeof(Idiomas)),
                Say("Trade", "TRADE", typeof(Idiomas)), Say("TC", "-", typeof(TCLevel)), Say("BuyTitulo", "-", typeof(PRICESTrade)) };
            Engine.Frame();
            Assert.Equal(new[] { militia, bear, idioma == 2 ? "COMERCIO" : "TRADE", tc,
                idioma == 1 ? "Buy for 100\nGold units." : idioma == 2 ? "Compra por 100\nUnidades de Oro." : "-" }, labels.Select(l => l.text));
        }
    }
}
