/*
 * Tests of mission buildings, waves, resource gathering and battle results. Prefab() hides a
 * template under an inactive holder, and Count() finds live tagged objects by retagging them one
 * at a time. Hit() simulates a weapon by overlapping a named collider with the target for one
 * frame. Building() assembles an EnergiaConstruccion with every object it references. The result
 * tests drive the city controller from CityTests.City() through INICIO's statics and check the
 * scene that follows.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests
{
    /// <summary>A prefab: an active object under an inactive holder, so only its copies live.</summary>
    internal static GameObject Prefab(string name, string tag = "Untagged")
    {
        // The template itself stays active; only its inactive "Assets" parent keeps it out of the
        // live scene, so copies made from it are live.
        var p = Host.Obj(name, true);
        p.tag = tag;
        p.transform.parent = Host.Obj("Assets").transform;
        return p;
    }

    internal static GameObject Tagged(string name, string tag)
    {
        var g = Host.Obj(name, true);
        g.tag = tag;
        return g;
    }

    /// <summary>Live objects with the tag, counted the way the game scans: find and retag.</summary>
    internal static int Count(string tag)
    {
        int n = 0;
        // Retagging each found object to "Counted" lets the next FindWithTag return another one.
        // As a result, a second Count of the same tag sees only objects created after the first.
        for (GameObject g; (g = GameObject.FindWithTag(tag)) != null; n++) g.tag = "Counted";
        return n;
    }

    /// <summary>A weapon of the given name overlapping the target for one frame.</summary>
    internal static void Hit(Component target, string weapon)
    {
        // The target reacts to the weapon's name. The BoxCollider placed at the target's position
        // overlaps it during one 0.05 s frame, and the weapon is then destroyed.
        var w = new GameObject(weapon);
        w.AddComponent<BoxCollider>();
        w.transform.position = target.transform.position;
        Engine.Frame(0.05f);
        Object.Destroy(w);
    }

    static EnergiaConstruccion Building(string name = "Castle", bool mission = true)
    {
        var b = Host.Make<EnergiaConstruccion>(name);
        b.gameObject.AddComponent<BoxCollider>();
        b.OBJETIVOMision = mission; b.Edificio = true; b.Energia = 10;
        b.OBJETIVO = Host.Obj("Marker"); b.ARMAS = Host.Obj("Arms");
        b.BarraTodo = Host.Obj("Bar"); b.Barra = Host.Obj("Fill");
        b.EXPLO = Prefab("Boom", "Boom"); b.Tocon = Prefab("Stump", "Stump");
        // Fifteen enemy templates tagged E0 to E14; the wave copies them, and Count reads the
        // copies by tag.
        b.SoldadoENE = Enumerable.Range(0, 15).Select(i => Prefab("Sol" + i, "E" + i)).ToArray();
        b.Timer = Host.Obj("Timer", true, typeof(TextMesh));
        return b;
    }

    [Fact]
    public void MissionCountdownSpawnsTheWaveAndTheObjectiveFalls()
    {
        Host.New("Escena9");
        INICIO.NIVEL = 6; INICIO.Sword = 1;
        EnergiaConstruccion castle = Building();
        castle.Timer.AddComponent<Timps>();
        var hud = Host.Make<Tiempos>("Clock");
        hud.gameObject.AddComponent<Text>();
        hud.gameObject.AddComponent<Animator>().enabled = false;
        hud.a = Host.Obj("Left", true, typeof(Text));
        hud.BeC = Host.Obj("Banner", true, typeof(Animator));
        hud.BeC.GetComponent<Animator>().enabled = false;
        var alarm = Host.Make<Animator>("Alarm");
        alarm.enabled = false;
        alarm.gameObject.AddComponent<Ataque>();
        // After 5 s of 0.05 s frames: objective 22, camp 3, two spawns, and both clocks at 9:55,
        // i.e. five seconds into a ten-minute countdown.
        Engine.Run(5, 0.05f);
        Assert.Equal((22, 3, 2), (INICIO.ObjetivoEnemigos, INICIO.CAMP, castle.MAXGEX));
        Assert.Equal(("9:55", "9:55"), (castle.Timer.GetComponent<TextMesh>().text, Host.Text(hud.gameObject)));
        Assert.False(hud.GetComponent<Animator>().enabled);
        Hit(castle, "ARMA");
        // The energy bar's x scale is energy over 30: 28 gives 0.933.
        Assert.Equal(28, castle.Energia);
        Assert.Equal(28 / 30f, castle.Barra.transform.localScale.x, 3);
        Engine.Frame(0.05f);
        // On the frame after the hit, the HUD clock turns green 0.1, and its animator and the arms
        // object come on.
        Assert.Equal(0.1f, hud.GetComponent<Text>().color.g);
        Assert.True(hud.GetComponent<Animator>().enabled && castle.ARMAS.activeSelf);
        // Runs frames until the wave state leaves 0, capped at 2000 frames (100 s), then one more
        // frame for the alarm and banner.
        for (int i = 0; i < 2000 && INICIO.STATES == 0; i++) Engine.Frame(0.05f);
        Engine.Frame(0.05f);
        Assert.True(INICIO.Ataque && alarm.enabled && hud.BeC.GetComponent<Animator>().enabled);
        Assert.Equal("22", Host.Text(hud.a));
        // Because Count retags, the second count sees only soldiers spawned after the first. One
        // each time makes two spawns (MAXGEX 2), after which generation stops and the banner is
        // gone.
        Assert.Equal(1, Enumerable.Range(0, 3).Sum(i => Count("E" + i)));
        Engine.Run(7.1f, 0.05f);
        Assert.Equal(1, Enumerable.Range(0, 3).Sum(i => Count("E" + i)));
        Assert.True(!castle.GENERADOR && hud.BeC == null);
        // With Sword 100 one hit destroys the castle: MisOk is set, the score lands in 25..725,
        // and one explosion remains.
        INICIO.Sword = 100;
        Hit(castle, "ARMA");
        Engine.Frame(0.05f);
        Assert.True(INICIO.MisOk && castle == null);
        Assert.InRange(INICIO.Puntos, 25, 725);
        Assert.Equal(1, Count("Boom"));
    }

    /// <summary>
    /// Each row gives scene, objective enemies, spawn count, camp, and clock minutes; "Visita" has
    /// no spawns and no clock.
    /// </summary>
    [Theory]
    [InlineData("Escena1", 1, 1, 0, 10)]
    [InlineData("Escena18", 54, 37, 5, 10)]
    [InlineData("Escena60", 54, 133, 12, 4)]
    [InlineData("Visita", 1, 0, 0, 0)]
    public void EachSceneSetsItsEnemiesCampAndClock(string scene, int objective, int spawns, int camp, int min)
    {
        Host.New(scene);
        EnergiaConstruccion castle = Building();
        // Clears the timer so the scene setup runs without a clock label.
        castle.Timer = null;
        Engine.Frame();
        Assert.Equal(objective, INICIO.ObjetivoEnemigos);
        Assert.Equal(spawns, castle.MAXGEX);
        Assert.Equal(camp, INICIO.CAMP);
        Assert.Equal(min, EnergiaConstruccion.min);
    }

    [Fact]
    public void BattleRosterComesFromTheEnemyCountsAndAWaveRestarts()
    {
        Host.New("Battle");
        INICIO.GuerrerosENE = 2; INICIO.ArquerosENE = 1; INICIO.TitanENE = 1; INICIO.TitanOnENE = 2;
        INICIO.CENTROCIUDADENE = 1; INICIO.BayaENE = 5; INICIO.AlmacenGeneral = 100; INICIO.Baya = 0;
        INICIO.ObjetivoEnemigos = 1; // left from the last fight: no wave reset while the roster loads
        EnergiaConstruccion castle = Building();
        castle.BATTLE = true;
        Engine.Run(0.35f, 0.05f);
        // The roster of 2 warriors, 1 archer and 1 titan gives an objective of 4, and a battle
        // building starts at 60 energy.
        Assert.Equal(4, INICIO.ObjetivoEnemigos);
        Assert.Equal(60, castle.Energia);
        Hit(castle, "ARMA");
        // A hit in battle moves one berry from the enemy's 5 to the player's stock.
        Assert.Equal((4, 1), (INICIO.BayaENE, INICIO.Baya));
        // The wave starts between 5 s and 6.1 s: the state is still 0 at 5 s and 1 after 1.1 s
        // more.
        Engine.Run(5f, 0.05f);
        Assert.Equal(0, INICIO.STATES);
        Engine.Run(1.1f, 0.05f);
        Assert.Equal(1, INICIO.STATES);
        // Copies per tag: two of E0, one of E1, one of E13, none of E11.
        Assert.Equal((2, 1, 1), (Count("E0"), Count("E1"), Count("E13")));
        Assert.Equal(0, Count("E11"));
        // Clearing the objective restarts the wave: state back to 0, objective back to the
        // roster's 4, timer at 1:00.
        INICIO.ObjetivoEnemigos = 0;
        Engine.Frame(0.05f);
        Assert.Equal((0, 4), (INICIO.STATES, INICIO.ObjetivoEnemigos));
        Assert.Equal("1:00", castle.Timer.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void HitsDamageBuildingsAndGatherersFillTheStockWithinStorage()
    {
        Host.New("Escena3");
        INICIO.Arrow = 2; INICIO.Magic = 1; INICIO.HERRERO = 2; INICIO.AlmacenGeneral = 4; INICIO.ObjetivoEnemigos = 20;
        EnergiaConstruccion tower = Building("Tower", false);
        tower.Energia = 100; tower.GENERADOR = true; tower.MaximoGenerado = 5; tower.Timer = null;
        EnergiaConstruccion mine = Building("Mine", false);
        mine.Edificio = false; mine.MinaOro = true; mine.transform.position = new Vector3(50, 0, 0);
        EnergiaConstruccion tree = Building("Tree", false);
        tree.Edificio = false; tree.Madera = true; tree.Energia = 1; tree.transform.position = new Vector3(-50, 0, 0);
        Engine.Run(0.5f, 0.05f);
        // Energy left after each weapon hits the 100-energy tower in turn: the two arrows take 3
        // each, the exploding ball 20, and ARMAG nothing.
        foreach (var (weapon, left) in new[] { ("ARMAFlecha", 97), ("ARMAFlecha2", 94), ("ARMABolaEXP(Clone)", 74), ("ARMAG", 74) })
        {
            Hit(tower, weapon);
            Assert.Equal(left, tower.Energia);
        }
        // On a gold mine a plain ARMA does nothing, while ARMAG takes 1 energy and adds 3 to Gold
        // and GoldTemp.
        Hit(mine, "ARMA");
        Assert.Equal((10f, 0), (mine.Energia, INICIO.Gold));
        Hit(mine, "ARMAG");
        Assert.Equal((9f, 3, 3), (mine.Energia, INICIO.Gold, INICIO.GoldTemp));
        // Two more ARMAG hits only bring energy to 8 and gold to 6.
        Hit(mine, "ARMAG");
        Hit(mine, "ARMAG");
        Assert.Equal((8f, 6), (mine.Energia, INICIO.Gold));
        // An ARMAM hit on the one-energy tree adds 2 wood.
        Hit(tree, "ARMAM");
        Assert.Equal(2, INICIO.Wood);
        Assert.InRange(INICIO.Puntos, 25, 725);
        // Zeroes the score and NoPuntua so the final check shows the tower's fall scores nothing.
        INICIO.NoPuntua = INICIO.Puntos = 0;
        tower.Energia = 1;
        Hit(tower, "ARMA");
        Engine.Frame(0.05f);
        Assert.True(tree == null && tower == null);
        // After the tower falls: one stump and two explosions remain, and the objective drops from
        // 20 to 15.
        Assert.Equal((1, 2, 15, 0), (Count("Stump"), Count("Boom"), INICIO.ObjetivoEnemigos, INICIO.Puntos));
    }

    [Fact]
    public void WinningReturnsSurvivorsWithinPopulationRaisesLevelAndLoadsCiudad()
    {
        Host.New("Escena3");
        INICIO.NIVEL = 3; INICIO.Population = 3; INICIO.Puntos = 500; INICIO.DenominacionPlayer = 3;
        GameObject[] units = new[] { "Player TITAN(Clone)", "Player Archer(Clone)", "Player Guerrero(Clone)" }
            .Select(n => Tagged(n, "Player")).ToArray();
        GameObject house = Tagged("House", "Construction"), tree = Tagged("Tree", "Arbol");
        INICIO city = CityTests.City();
        Engine.Run(0.3f);
        // After 0.3 s the scan has filled ObjetivoPlayer with the three units and Objetivo[0] with
        // the house. It has also retagged the warrior "Target", the house "Finish" and the tree
        // "Madera".
        Assert.Equal(units, INICIO.ObjetivoPlayer.Take(3));
        Assert.Equal("Target", units[2].tag);
        Assert.Same(house, INICIO.Objetivo[0]);
        Assert.Equal(("Finish", "Madera"), (house.tag, tree.tag));
        city.MissionOKs();
        // A win with population 3 returns one titan and one archer but no warrior; level goes 3 to
        // 4, points 500 to 600, and EstadoBatalla becomes 1.
        Assert.Equal((1, 1, 0), (INICIO.Titan, INICIO.Arqueros, INICIO.Guerreros));
        Assert.Equal((4f, 600, 1), (INICIO.NIVEL, INICIO.Puntos, INICIO.EstadoBatalla));
        // Ciudad is requested between 1.4 s and 1.6 s after the win.
        Engine.Run(1.4f);
        Assert.Null(Engine.RequestedScene);
        Engine.Run(0.2f);
        Assert.Equal("Ciudad", Engine.RequestedScene);
    }

    [Fact]
    public void WinningInBattlePaysTheLeagueRewardWithinStorageAndLoadsList()
    {
        Host.New("Battle");
        INICIO.NIVEL = 3; INICIO.LIGA = 3; INICIO.Gold = 100; INICIO.AlmacenGeneral = 400;
        CityTests.City().MissionOKs();
        // A battle win keeps level 3, sets ATACADO, caps gold at storage 400, adds 333 wood, and
        // sets 100 points for league 3.
        Assert.Equal((3f, true, 400, 333, 100), (INICIO.NIVEL, INICIO.ATACADO, INICIO.Gold, INICIO.Wood, INICIO.Puntos));
        Engine.Run(1.6f);
        Assert.Equal("List", Engine.RequestedScene);
    }

    /// <summary>
    /// 1100 points drop by 60 to 1040, while 1050 points are left as they are.
    /// </summary>
    [Theory]
    [InlineData(1100, 1040)]
    [InlineData(1050, 1050)]
    public void LosingChargesPointsOnlyWhenTheyCoverItAndLoadsCiudad(int points, int left)
    {
        Host.New("Escena3");
        INICIO.NIVEL = 3; INICIO.Puntos = points;
        CityTests.City().Ciudad();
        Assert.Equal((left, 2, true), (INICIO.Puntos, INICIO.EstadoBatalla, INICIO.STOPTodo));
        Engine.Run(1.6f);
        Assert.Equal("Ciudad", Engine.RequestedScene);
    }

    [Fact]
    public void MissionPanelsShowAfterOneSecondAndPause()
    {
        Host.New("Escena3");
        INICIO city = CityTests.City();
        INICIO.MisOk = INICIO.MisOk2 = true;
        // The panels appear between 0.9 s and 1.1 s; the flags are consumed before that, and the
        // game is then paused.
        Engine.Run(0.9f);
        Assert.False(city.MisionOK.activeSelf || city.MisionKO.activeSelf || INICIO.MisOk || INICIO.MisOk2);
        Engine.Run(0.2f);
        Assert.True(city.MisionOK.activeSelf && city.MisionKO.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ResetRescansBuildingsAndRefillsEmptiedPlayerSlots()
    {
        Host.New("Escena3");
        INICIO.DenominacionPlayer = INICIO.Denominacion = 2;
        GameObject archer = Tagged("Archer", "Player"), house = Tagged("House", "Construction");
        CityTests.City();
        Engine.Run(0.3f);
        // With two slots, the scan fills the first with the archer and leaves the second null.
        Assert.Equal(new[] { archer, null }, INICIO.ObjetivoPlayer.Take(2));
        GameObject knight = Tagged("Knight", "Player"), barn = Tagged("Barn", "Construction"), bush = Tagged("Bush", "Bush");
        // The archer is destroyed and a frame runs before the reset, so its slot is empty when the
        // reset rescans.
        Object.Destroy(archer);
        Engine.Frame();
        INICIO.Reset = INICIO.Reseteo = true;
        Engine.Run(0.2f);
        Assert.Equal(new[] { house, barn }, INICIO.Objetivo.Take(2));
        Assert.Equal(new[] { knight, null }, INICIO.ObjetivoPlayer.Take(2));
        // The reset rescans buildings (house, barn), refills the emptied slot with the knight,
        // leaves the bush's tag unchanged, and clears Reset.
        Assert.Equal(("Bush", false), (bush.tag, INICIO.Reset));
    }
}
