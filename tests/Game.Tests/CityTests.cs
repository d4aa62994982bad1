/*
 * Drives the city screen's scripts through engine frames and button calls, then checks the shared
 * static state on INICIO and the objects they show or hide. City() builds one INICIO with every
 * panel filled in, and most tests start with Host.New and then City(). Label, Tint and Objs build
 * stand-alone UI objects and read their colours, so scripts that look at their own object's name
 * and graphic can be checked. Each test sets INICIO statics first, then runs frames or presses
 * buttons, and reads the results back.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CityTests
{
    /// <summary>
    /// Makes n objects named o0, o1 and so on, each built by Host.Obj with the optional component
    /// type, and returns them in index order.
    /// </summary>
    static GameObject[] Objs(int n, Type with = null) =>
        Enumerable.Range(0, n).Select(i => Host.Obj("o" + i, false, with)).ToArray();

    /// <summary>The city's INICIO with every panel, label and button it uses, for a named player.</summary>
    internal static INICIO City()
    {
        // Reflection fills only public instance fields whose type is exactly GameObject, so the
        // array fields below are skipped and must be set by hand.
        INICIO city = Host.Make<INICIO>();
        // Each such field gets an object named after the field and carrying a Text, so scripts
        // that write labels through these fields find a component.
        foreach (FieldInfo f in typeof(INICIO).GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (f.FieldType == typeof(GameObject)) f.SetValue(city, Host.Obj(f.Name, false, typeof(Text)));
        // These arrays are sized to the slots the tests index: count labels up to 9, unit buttons
        // up to 3 and four cameras.
        city.CantidadUnidades = Objs(14, typeof(Text));
        city.BotonesUnit = Objs(15);
        city.CAMARAS = Objs(4);
        // A real name is set because the second test shows that the name "-" makes a frame zero
        // the stock.
        INICIO.MiPlayerON = "Ana";
        return city;
    }

    /// <summary>
    /// Creates the named object with its UI graphic (Text unless another is given), then adds
    /// script T to that same object.
    /// </summary>
    static T Label<T>(string name, Type ui = null) where T : Component =>
        Host.Obj(name, true, ui ?? typeof(Text)).AddComponent<T>();

    /// <summary>
    /// Reads the colour of graphic T on the same object as the given script.
    /// </summary>
    static Color Tint<T>(Component c) where T : Graphic => c.GetComponent<T>().color;

    [Fact]
    public void CityFrameHoldsStockCountsUnitsAndWritesLabels()
    {
        Host.New("Ciudad");
        INICIO city = City();
        // The store cap of 100 limits the stock: Gold 150 and Iron 300 are cut to 100, while Wood
        // 50 and Baya 100 stay as they are.
        INICIO.AlmacenGeneral = 100;
        INICIO.Gold = 150; INICIO.Wood = 50; INICIO.Iron = 300; INICIO.Baya = 100;
        INICIO.Population = 20; INICIO.Arqueros = 3; INICIO.Minero = 2; INICIO.Carpintero = 1;
        // Half a second lets start-up work run before the first checks.
        Engine.Run(0.5f);
        Assert.Equal((100, 50, 100, 100), (INICIO.Gold, INICIO.Wood, INICIO.Iron, INICIO.Baya));
        // RESTO shows units over population: 3 archers, 2 miners and 1 carpenter give 6, over a
        // population of 20.
        Assert.Equal(new[] { "100", "100", "50", "100", "100", "6/20" },
            new[] { city.Alma, city.GOLD, city.WOOD, city.IRON, city.BAYA, city.RESTO }.Select(Host.Text));
        // Count labels 0, 8 and 9 hold archers, miners and carpenters.
        Assert.Equal(new[] { "3", "2", "1" }, new[] { 0, 8, 9 }.Select(i => Host.Text(city.CantidadUnidades[i])));
        // Unit button 0 follows the archer count and button 3 follows the warrior count, as the
        // swap below shows.
        Assert.True(city.BotonesUnit[0].activeSelf);
        Assert.False(city.BotonesUnit[3].activeSelf);
        INICIO.Arqueros = 0; INICIO.Guerreros = 1;
        INICIO.Minero = 60; INICIO.Population = 60;
        Engine.Frame();
        Assert.False(city.BotonesUnit[0].activeSelf);
        Assert.True(city.BotonesUnit[3].activeSelf);
        // After population and miners both reach 60, the label is expected to read 54/54.
        Assert.Equal("54/54", Host.Text(city.RESTO));
    }

    [Fact]
    public void CityFrameShowsButtonsByBuildingsAndZeroesANamelessPlayer()
    {
        Host.New("Ciudad");
        INICIO city = City();
        Engine.Run(0.5f);
        // Population 5 with 9 miners gives 5/5, so the shown count does not go above the
        // population.
        INICIO.Population = 5; INICIO.Minero = 9;
        // Each flag has a matching button: CAPILLA 2 shows the race button, TradeON the trade
        // button, Play3 the flee button, and CIUDADELA the citadel panel, which also sets TitanX.
        INICIO.CAPILLA = 2; INICIO.TradeON = 1; INICIO.Play3 = 1; INICIO.CIUDADELA = true;
        Engine.Frame();
        Assert.Equal("5/5", Host.Text(city.RESTO));
        Assert.True(city.RazasBtn.activeSelf && city.TRADEbtn.activeSelf && city.HuirX.activeSelf);
        Assert.True(city.Ciudadela.activeSelf && INICIO.TitanX);
        Assert.False(city.BtnCiudadela.activeSelf);
        // Lowering CAPILLA to 1 and clearing the other flags reverses every button, and the
        // citadel button comes back.
        INICIO.CAPILLA = 1; INICIO.TradeON = 0; INICIO.Play3 = 0; INICIO.CIUDADELA = false; INICIO.TitanT = 1;
        Engine.Frame();
        Assert.False(city.RazasBtn.activeSelf || city.TRADEbtn.activeSelf || city.HuirX.activeSelf);
        Assert.False(city.Ciudadela.activeSelf || INICIO.TitanX);
        Assert.True(city.BtnCiudadela.activeSelf);

        // With the player name "-", one frame sets stock, points, level and town-centre count to
        // zero, and the labels show it.
        INICIO.MiPlayerON = "-";
        INICIO.Gold = INICIO.Wood = INICIO.Iron = INICIO.Baya = INICIO.Puntos = 50;
        INICIO.NIVEL = 3; INICIO.CENTROCIUDAD = 2;
        Engine.Frame();
        Assert.Equal(new[] { 0f, 0, 0, 0, 0, 0, 0 }, new[] { INICIO.Gold, INICIO.Wood, INICIO.Iron,
            INICIO.Baya, INICIO.Puntos, INICIO.NIVEL, INICIO.CENTROCIUDAD });
        Assert.Equal("0", Host.Text(city.GOLD));
    }

    [Fact]
    public void NamedLabelScriptsFollowTheState()
    {
        Host.New("Ciudad");
        // These are the colours the label scripts are expected to set: red at a limit, amber below
        // it, dim and green for the gather icons.
        var red = new Color(1, 0, 0, 1); var amber = new Color(1, 0.7f, 0, 1);
        var dim = new Color(1, 1, 1, 0.5f); var green = new Color(0.3f, 1, 0, 0.75f);
        // ColorMax reacts only to the names WOOD, GOLD and RESTO; "Other" keeps white.
        var colors = new[] { "WOOD", "GOLD", "RESTO", "Other" }.Select(n => Label<ColorMax>(n)).ToArray();
        var gather = new[] { "WOOD", "BAYA", "GOLD", "IRON" }.Select(n => Label<SelecAld>(n, typeof(Image))).ToArray();
        var space = Label<Cantidad>("CantidadEspacio");
        var all = new[] { Label<Interac>("ALLs", typeof(Image)), Label<Interac>("AllText") };
        var points = new[] { "SCORE", "Point", "Level", "PointENE", "LevelENE" }.Select(n => Label<Puntos>(n)).ToArray();
        // Niveles objects are destroyed or kept by name according to the leave counts set below,
        // and a destroyed object compares equal to null.
        var marks = new[] { "Abandonar6", "Abandonar5", "Abandonar4", "Image (3)", "Image (2)" }
            .Select(n => Label<Niveles>(n).gameObject).ToArray();
        INICIO.AlmacenGeneral = 100; INICIO.Wood = 100; INICIO.Gold = 100; INICIO.Iron = 10; INICIO.Baya = 10;
        // Units equal to Population, together with Wood and Gold at the store cap, make all three
        // ColorMax labels red.
        INICIO.Carp = 1; INICIO.Min = 1; INICIO.Units = 5; INICIO.Population = 5; INICIO.CIUDADELA = true;
        INICIO.NIVEL = 2; INICIO.NIVELENE = 6; INICIO.Puntos = 42; INICIO.PuntosENE = 7;
        INICIO.Abandonos2 = 2; INICIO.Abandonos = 1;
        Engine.Frame();
        // Tint<Text> is used as a method group over the scripts, reading each label's Text colour.
        Assert.Equal(new[] { red, red, red, Color.white }, colors.Select(Tint<Text>));
        // With one carpenter and one miner, the wood, berry and gold icons are dim and only iron
        // is green, until wood drops below the cap.
        Assert.Equal(new[] { dim, dim, dim, green }, gather.Select(Tint<Image>));
        Assert.Equal("265", space.GetComponent<Text>().text);
        Assert.False(all[0].GetComponent<Image>().enabled || all[1].GetComponent<Text>().enabled);
        // Both level labels show the stored level plus one: NIVEL 2 gives "Lv. 3" and NIVELENE 6
        // gives "Lv. 7".
        Assert.Equal(new[] { "42", "42", "Lv. 3", "7", "Lv. 7" }, points.Select(p => p.GetComponent<Text>().text));
        // With Abandonos2 2 and Abandonos 1, only "Abandonar4" and "Image (2)" survive.
        Assert.Equal(new[] { false, false, true, false, true }, marks.Select(m => m != null));
        // Dropping wood and gold to 50 and units to 4 turns the three labels amber, and clearing
        // CIUDADELA enables the ALL image and text.
        INICIO.Wood = 50; INICIO.Gold = 50; INICIO.Units = 4; INICIO.CIUDADELA = false;
        Engine.Frame();
        Assert.Equal(new[] { amber, amber, amber }, colors.Take(3).Select(Tint<Text>));
        Assert.Equal(green, Tint<Image>(gather[0]));
        Assert.True(all[0].GetComponent<Image>().enabled && all[1].GetComponent<Text>().enabled);
    }

    [Fact]
    public void LinkedLabelScriptsFollowTheState()
    {
        Host.New("Ciudad");
        var stock = Host.Make<Elementos>();
        stock.GOLD = Host.Obj("g", false, typeof(Text)); stock.WOOD = Host.Obj("w", false, typeof(Text));
        stock.IRON = Host.Obj("i", false, typeof(Text)); stock.BAYA = Host.Obj("b", false, typeof(Text));
        // Only hz slots 2 to 7 are checked below; the first two are left out.
        var hz = Host.Make<Ajusta>(); hz.hz = Objs(8);
        var race = Label<Razas>("Race", typeof(Image)); race.a = Host.Obj("a"); race.b = Host.Obj("b");
        // The same sprite array feeds the race image and the titan image, so both can be checked
        // against one index.
        race.Pic = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        var titan = Label<SpriteTitan>("Titan", typeof(Image)); titan.Sprites = race.Pic;
        var lvl = Host.Make<Abandonar2>(); lvl.a = Host.Obj("a");
        var sel = Host.Make<ActivaImagen>(); sel.a = Host.Obj("a");
        var name = Host.Make<Nombre>(); name.nameDisplay = Host.Obj("n", false, typeof(Text)).GetComponent<Text>();
        var ene = Label<MeshText>("ene", typeof(TextMesh));
        var copy = Label<CopiaTexto>("copy", typeof(TextMesh)); copy.a = ene.gameObject;
        var say = Label<Mensaje1>("say"); var echo = Label<Mensaje2>("echo");
        var goal = Label<Obetiv>("goal");
        INICIO.Gold = 1; INICIO.Wood = 2; INICIO.Iron = 3; INICIO.Baya = 4;
        INICIO.Carp = 1; INICIO.Min = 1; INICIO.CentroUrbano = hz.gameObject; INICIO.Recluta = true;
        // RAZA 2 selects Pic[1]: the sprite index is the race number minus one, for both images.
        INICIO.RAZA = 2; INICIO.NIVEL = 1; INICIO.SelecUnity3 = true;
        INICIO.MiPlayerON = "Ana"; INICIO.MiPlayerONene = "Bob"; INICIO.ObjetivoEnemigos = 12;
        // Mensaje2 copies Mensaje1's text, so "hola" set here appears on the echo label.
        say.GetComponent<Text>().text = "hola";
        Engine.Frame();
        Assert.Equal(new[] { "1", "2", "3", "4" }, new[] { stock.GOLD, stock.WOOD, stock.IRON, stock.BAYA }.Select(Host.Text));
        // With a carpenter, a miner, a town centre and recruiting on, every checked slot but slot
        // 3 is shown.
        Assert.Equal(new[] { true, false, true, true, true, true }, hz.hz.Skip(2).Select(h => h.activeSelf));
        Assert.False(race.a.activeSelf);
        Assert.True(race.b.activeSelf);
        Assert.Same(race.Pic[1], race.GetComponent<Image>().sprite);
        Assert.Same(race.Pic[1], titan.GetComponent<Image>().sprite);
        Assert.True(lvl.a.activeSelf && sel.a.activeSelf);
        Assert.Equal(("Ana", "Bob", "Bob", "hola", "12"), (name.nameDisplay.text, ene.GetComponent<TextMesh>().text,
            copy.GetComponent<TextMesh>().text, echo.GetComponent<Text>().text, goal.GetComponent<Text>().text));
        // Clearing the workers, the town centre, the level and both flags hides every checked slot
        // and both linked objects.
        INICIO.Carp = 0; INICIO.Min = 0; INICIO.CentroUrbano = null; INICIO.NIVEL = 0; INICIO.SelecUnity3 = false; INICIO.Recluta = false;
        Engine.Frame();
        Assert.Equal(new[] { false, false, false, false, false, false }, hz.hz.Skip(2).Select(h => h.activeSelf));
        Assert.False(lvl.a.activeSelf || sel.a.activeSelf);
    }

    [Fact]
    public void CitadelAndExitDialogsPauseAndRestoreTheChosenSpeed()
    {
        Host.New("Ciudad");
        INICIO city = City();
        Engine.Run(0.5f);
        // The first x1 press sets time scale 2, the speed each dialog must bring back.
        city.x1();
        Assert.Equal(2, Time.timeScale);
        // Opening the citadel pauses time, and closing it restores 2, as the checks after each
        // frame show.
        city.CiudadelaOn();
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.True(city.Ciudadela.activeSelf);
        Assert.False(city.BtnCiudadela.activeSelf);
        city.CiudadelaOff();
        Engine.Frame();
        Assert.Equal(2, Time.timeScale);
        Assert.False(city.Ciudadela.activeSelf);
        Assert.True(city.BtnCiudadela.activeSelf);
        // The exit dialog pauses and resumes without a frame in between, so these calls act at
        // once.
        city.SalidaPartOn();
        Assert.Equal(0, Time.timeScale);
        Assert.True(city.SalirPartida.activeSelf);
        city.SalidaPartOff();
        Assert.Equal(2, Time.timeScale);
        Assert.False(city.SalirPartida.activeSelf);
        city.SalidaPartOn();
        // Pressing x1 again while the exit dialog is open gives time scale 1.
        city.x1();
        Assert.Equal(1, Time.timeScale);
        // Exit is expected to ask the engine to quit, seen through Engine.QuitRequested.
        city.Exit();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void PanelButtonsOpenAndCloseTheirPanels()
    {
        Host.New("Ciudad");
        INICIO c = City();
        // Each row pairs an open action, a close action and the panel they toggle; the map and
        // city camera pair is checked on camera 1.
        var pairs = new (Action on, Action off, GameObject panel)[]
        {
            (c.MejorasUnidadesOn, c.MejorasUnidadesOff, c.MejorasUnidades),
            (c.MejorasCentroCiudadOn, c.MejorasCentroCiudadOff, c.MejorasCentroCiudad),
            (c.MejorasCuartelesOn, c.MejorasCuartelesOff, c.MejorasCuarteles),
            (c.MejorasAserraOn, c.MejorasAserraOff, c.MejorasAserra),
            (c.MejorasMinaOn, c.MejorasMinaOff, c.MejorasMina),
            (c.MejorasAlmacenOn, c.MejorasAlmacenOff, c.MejorasAlmacen),
            (c.ArqueroOn, c.ArqueroOff, c.ArquerosF),
            (c.TradesOn, c.TradesOff, c.TRADE),
            (c.MapasCam, c.CityCam, c.CAMARAS[1]),
        };
        foreach (var (on, off, panel) in pairs)
        {
            on();
            Assert.True(panel.activeSelf);
            off();
            Assert.False(panel.activeSelf);
        }
        // After CityCam, cameras 0 and 2 are on and 1 and 3 are off; MapasCam flips all four.
        Assert.Equal(new[] { true, false, true, false }, c.CAMARAS.Select(g => g.activeSelf));
        c.MapasCam();
        Assert.Equal(new[] { false, true, false, true }, c.CAMARAS.Select(g => g.activeSelf));
        c.Config();
        c.Razas();
        // Config and Razas only open; neither press closes the other panel.
        Assert.True(c.CONFIG.activeSelf && c.RazasOn.activeSelf);
    }

    [Fact]
    public void RecruitSpendsAChargeFleeCallsTheGatherersHomeAndZoomSteps()
    {
        Host.New("Ciudad");
        GameObject home = Host.Obj("CargaPlayers", true);
        INICIO c = City();
        Engine.Run(0.5f);
        // Two recruit charges, and a zoom of 20, the lowest step.
        INICIO.Bar = 2; INICIO.ZoomXs = 20;
        var bars = new int[4];
        for (int i = 0; i < 4; i++)
        {
            // Recruiting stays on for the first two presses and is cleared for the last two.
            if (i > 1) INICIO.Recluta = false;
            c.RECLUTAR();
            bars[i] = INICIO.Bar;
        }
        // Bar goes from 2 to 1 on the first press, stays at 1 on the second, and drops to 0 once
        // Recluta is false.
        Assert.Equal(new[] { 1, 1, 0, 0 }, bars);
        Assert.False(INICIO.Recluta);
        GameObject[] Targets() => new[] { INICIO.ArbolTemporal, INICIO.ArbolTemporal2, INICIO.ArbolTemporal3, INICIO.ArbolTemporal4 };
        // The first flee press points all four gatherer targets at the object named CargaPlayers;
        // the second clears them and sets HUIRstop.
        c.HUIR();
        Assert.All(Targets(), t => Assert.Same(home, t));
        c.HUIR();
        Assert.All(Targets(), t => Assert.True(t == null));
        Assert.True(INICIO.HUIRstop);
        float Zoom(Action press) { press(); return INICIO.ZoomXs; }
        // Zoom moves in steps: from 20, the minus button goes to 40 and then 70 and stays at 70;
        // plus returns to 40 and 20 and stays at 20.
        Assert.Equal(new[] { 40f, 70, 70, 40, 20, 20 }, new Action[] { c.ZOOMxxMenos, c.ZOOMxxMenos, c.ZOOMxxMenos,
            c.ZOOMxxMas, c.ZOOMxxMas, c.ZOOMxxMas }.Select(Zoom));
        INICIO.ZoomXs = 30;
        // A zoom of 30 is not on a step, so neither button changes it.
        Assert.Equal(new[] { 30f, 30 }, new Action[] { c.ZOOMxxMenos, c.ZOOMxxMas }.Select(Zoom));
    }

    [Fact]
    public void ConfigSwitchesCameraAndSpeedAndTheCloseButtonsRestoreSpeed()
    {
        Host.New("Ciudad");
        var config = Host.Obj("CONFIG").AddComponent<Config>();
        config.a = Host.Obj("a"); config.b = Host.Obj("b");
        config.c = Host.Obj("bar", true, typeof(Scrollbar));
        var ads = Host.Make<ConfigAds>();
        ads.CONFIG = config.gameObject;
        // The scrollbar shows half the camera speed: speed 1 opens it at 0.5, and setting 0.25
        // gives speed 0.5.
        INICIO.CamSPEED = 1; INICIO.CamMov = 1;
        ads.Config();
        Engine.Frame();
        Assert.Equal(0.5f, config.c.GetComponent<Scrollbar>().value);
        Assert.True(config.a.activeSelf);
        // Cam flips the move sign from 1 to -1, swaps shown object a for b, and a second press
        // brings back 1.
        config.Cam();
        config.c.GetComponent<Scrollbar>().value = 0.25f;
        Engine.Frame();
        Assert.Equal((-1, 0.5f), (INICIO.CamMov, INICIO.CamSPEED));
        Assert.True(config.b.activeSelf);
        Assert.False(config.a.activeSelf);
        config.Cam();
        Assert.Equal(1, INICIO.CamMov);
        config.Cerrar();
        Assert.False(config.gameObject.activeSelf);

        var tuto = Host.Make<al>(); var notice = Host.Make<al>();
        // Both close buttons restart time at scale 2 with X1 at 1; only the tutorial close leaves
        // Centros set.
        INICIO.X1 = 1; INICIO.Centros = true; Time.timeScale = 0;
        tuto.CerrarTUTO();
        Assert.Equal((2f, false, true), (Time.timeScale, tuto.gameObject.activeSelf, INICIO.Centros));
        Time.timeScale = 0;
        notice.Cerrar();
        Assert.Equal((2f, false, false), (Time.timeScale, notice.gameObject.activeSelf, INICIO.Centros));
    }
}
