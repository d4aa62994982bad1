/*
 * Checks enemy soldiers, player structures, gates, projectiles, the resource cleaner and towers by
 * building the least objects each script needs and running engine frames. Enemy and Structure add
 * the components, bars and explosion prefab those scripts use, and State reads the Animator's
 * "Estados" parameter, the main sign of what a unit is doing. The helpers from MissionTests
 * (Prefab, Tagged, Hit, Count) place tagged objects, hit a script with a named weapon and count
 * spawned copies. A destroyed object compares equal to null under Unity's overloaded equality, so
 * deaths are checked with == null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Xunit;
using static MissionTests;
using Object = UnityEngine.Object;

public class EnemyTests
{
    /// <summary>
    /// Builds an enemy named "Soldier" at the given spot, with an agent, an animator, a collider,
    /// health bars and a "Boom" explosion.
    /// </summary>
    static EnemigoBeta Enemy(float x, float z)
    {
        var e = Host.Make<EnemigoBeta>("Soldier");
        e.gameObject.AddComponent<NavMeshAgent>();
        e.gameObject.AddComponent<Animator>();
        e.gameObject.AddComponent<BoxCollider>();
        e.transform.position = new Vector3(x, 0, z);
        e.Barra = Host.Obj("Fill"); e.BarraTodo = Host.Obj("Bar"); e.EXPLO = Prefab("Boom", "Boom");
        return e;
    }

    /// <summary>
    /// Returns 0 when the Animator has no "Estados" parameter yet, so a unit that has not started
    /// counts as idle.
    /// </summary>
    static int State(Component c) => (int)c.GetComponent<Animator>().parameters.GetValueOrDefault("Estados", 0);

    static GameObject Target(string name, float x, float z)
    {
        GameObject t = Tagged(name, "Target");
        t.AddComponent<BoxCollider>();
        t.transform.position = new Vector3(x, 0, z);
        return t;
    }

    [Fact]
    public void EnemyWalksToAPlayerTargetAttacksInRangeAndDiesToHits()
    {
        Host.New("Escena3");
        INICIO.Arrow = 1; INICIO.ObjetivoEnemigos = 5; INICIO.DenominacionPlayer = 1;
        INICIO.ObjetivoPlayer[0] = Target("Player Archer(Clone)", 0, 20);
        EnemigoBeta e = Enemy(0, 0);
        Engine.Run(1);
        // State 1 is walking; a new foot soldier is added to both the remaining-enemy count and
        // Denominacion.
        Assert.Equal((1, 1, 1), (State(e), INICIO.ENEMIGOSRestar, INICIO.Denominacion));
        Assert.InRange(e.transform.position.z, 3, 6);
        Engine.Run(3);
        Assert.Equal(2, State(e));
        float z = e.transform.position.z;
        // It stops short of the target at z 20 and attacks (state 2), then holds still.
        Assert.InRange(z, 14, 15.1f);
        Engine.Run(1);
        Assert.Equal(z, e.transform.position.z);
        Hit(e, "ARMAFlecha");
        // With Arrow at 1, one arrow leaves 3 energy and scales the fill to 0.6.
        Assert.Equal(3, e.Energia);
        Assert.Equal(0.6f, e.Barra.transform.localScale.x, 3);
        Hit(e, "ARMAFlecha");
        Hit(e, "ARMAFlecha");
        Engine.Frame();
        Assert.True(e == null);
        // Death takes the enemy count from 100 to 99, clears the remaining count, lowers the enemy
        // goal from 5 to 4 and spawns one explosion.
        Assert.Equal((99, 0, 4, 1), (INICIO.ENEMIGOS, INICIO.ENEMIGOSRestar, INICIO.ObjetivoEnemigos, Count("Boom")));
        Assert.InRange(INICIO.Puntos, 1, 2);
    }

    [Fact]
    public void ARiderIsCountedNeitherAtStartNorAtDeath()
    {
        Host.New("Escena3");
        INICIO.Arrow = 1; INICIO.ObjetivoEnemigos = 5;
        EnemigoBeta rider = Enemy(0, 0);
        rider.Horse = true;
        rider.CABALLO = Host.Obj("Horse", true, typeof(NavMeshAgent));
        Engine.Run(0.1f);
        // A rider is not added to the remaining count, and its death leaves ENEMIGOS at 100 and
        // the goal at 5.
        Assert.Equal(0, INICIO.ENEMIGOSRestar);
        for (int i = 0; i < 3; i++) Hit(rider, "ARMAFlecha");
        Engine.Frame();
        Assert.True(rider == null);
        Assert.Equal((100, 0, 5), (INICIO.ENEMIGOS, INICIO.ENEMIGOSRestar, INICIO.ObjetivoEnemigos));
    }

    [Fact]
    public void DamageFollowsTheWeaponAndItsUpgradeAndASwordTurnsTheUnit()
    {
        Host.New("Escena3");
        INICIO.NIVEL = 5; INICIO.Balistica = 1; INICIO.Arrow = 1; INICIO.Magic = 2; INICIO.TOWER = 2; INICIO.Sword = 3;
        EnemigoBeta e = Enemy(0, 0);
        e.Energia = 50;
        Engine.Run(0.1f);
        // Start-up replaces the set energy of 50 with 100.
        Assert.Equal(100, e.Energia);
        // Damage per weapon at these upgrade levels, traced from 100: ARMAEne 0, the explosive
        // ball 6, ARMAFlecha 2, ARMAFlecha2 4 and ARMAFlechaT 6.
        foreach (var (weapon, left) in new[] { ("ARMAEne", 100), ("ARMABolaEXP(Clone)", 94), ("ARMAFlecha", 92),
            ("ARMAFlecha2", 88), ("ARMAFlechaT", 82) })
        {
            Hit(e, weapon);
            Assert.Equal(left, e.Energia);
        }
        Assert.Equal(0, State(e));
        // A sword hit takes 4 more (82 to 78) and puts the unit into attack state 2.
        Hit(e, "ARMA");
        Engine.Frame();
        Assert.Equal((78f, 2), (e.Energia, State(e)));
    }

    [Fact]
    public void RangeVisionAndAlarmDecideWhoMoves()
    {
        Host.New("Escena3");
        INICIO.DenominacionPlayer = 1;
        INICIO.ObjetivoPlayer[0] = Target("Player Guerrero(Clone)", 0, 22);
        EnemigoBeta archer = Enemy(0, 0), cannon = Enemy(10, 22), far = Enemy(0, 80);
        archer.Arquero = true; cannon.Cannon = true;
        Engine.Run(1);
        // The archer at 22 units attacks from where it stands; the cannon and the soldier 80 away
        // stay idle.
        Assert.Equal((2, 0, 0), (State(archer), State(cannon), State(far)));
        Assert.Equal(80, far.transform.position.z);
        // Raising the building alarm starts the far soldier walking and sets Vision to 1000.
        EnergiaConstruccion.Atacado = true;
        Engine.Run(1);
        Assert.Equal((1, 1000), (State(far), INICIO.Vision));
        Assert.True(far.transform.position.z < 80);
    }

    [Fact]
    public void AFinishTaggedEnemyTurnsToEachNewTargetItTouches()
    {
        Host.New("Escena3");
        INICIO.DenominacionPlayer = 1;
        INICIO.ObjetivoPlayer[0] = Target("Town", 20, 30);
        EnemigoBeta raider = Enemy(0, 0), other = Enemy(40, 0);
        raider.tag = "Finish";
        Engine.Run(0.1f);
        // Places a "Target" object named "Guard" 0.8 units to the side of the given enemy, close
        // enough to touch it.
        Func<EnemigoBeta, float, GameObject> touch = (e, dx) => Target("Guard", e.transform.position.x + dx, e.transform.position.z);
        GameObject first = touch(other, -0.8f);
        touch(raider, -0.8f);
        Engine.Frame();
        GameObject second = touch(raider, 0.8f);
        touch(other, 0.8f);
        Engine.Run(0.2f);
        // The Finish-tagged raider heads for the second guard it touched, while the other enemy
        // keeps its first.
        Assert.Equal(second.transform.position, raider.GetComponent<NavMeshAgent>().destination);
        Assert.Equal(first.transform.position, other.GetComponent<NavMeshAgent>().destination);
    }

    /// <summary>
    /// Builds a player structure with a collider, bars and a "Boom" explosion, set along x.
    /// </summary>
    static ConstrucPlayer Structure(string name, float x = 0)
    {
        var s = Host.Make<ConstrucPlayer>(name);
        s.gameObject.AddComponent<BoxCollider>();
        s.transform.position = new Vector3(x, 0, 0);
        s.Barra = Host.Obj("Fill"); s.BarraTodo = Host.Obj("Bar"); s.EXPLO = Prefab("Boom", "Boom");
        return s;
    }

    [Fact]
    public void WallTakesEnemyHitsAndClearsItsSlotWhenDestroyed()
    {
        Host.New("Battle");
        INICIO.MUROS[4] = 1; INICIO.Gold = 1;
        ConstrucPlayer wall = Structure("Muro 5(Clone)");
        wall.MURO = true;
        wall.MUROSs = Host.Obj("Walls");
        Engine.Run(0.3f);
        // At start a wall gets 210 energy, is raised to y 5, and sets DenominacionPlayer and
        // Play21 to 1.
        Assert.Equal((210f, 5f, 1, 1), (wall.Energia, wall.transform.position.y, INICIO.DenominacionPlayer, INICIO.Play21));
        Assert.True(wall.MUROSs.activeSelf);
        Hit(wall, "ARMAEne2");
        // ARMAEne2 takes 2 energy and moves the single gold coin from the player to the enemy.
        Assert.Equal((208f, 0, 1), (wall.Energia, INICIO.Gold, INICIO.GoldENE));
        Assert.Equal(208 / 210f, wall.Barra.transform.localScale.x, 3);
        Assert.True(wall.BarraTodo.activeSelf);
        Hit(wall, "ARMAEne");
        for (int i = 0; i < 18; i++) Hit(wall, "ARMABolaEXPene(Clone)");
        // At 9 energy the wall still holds slot 4, which matches its name "Muro 5".
        Assert.Equal((9f, 1), (wall.Energia, INICIO.MUROS[4]));
        Hit(wall, "ARMABolaEXPene(Clone)");
        Engine.Frame();
        Assert.True(wall == null);
        // Losing the wall clears its slot and Play21, gives the enemy 50 points and spawns one
        // explosion.
        Assert.Equal((0, 0, 50, 1), (INICIO.MUROS[4], INICIO.Play21, INICIO.PuntosENE, Count("Boom")));
    }

    [Fact]
    public void LostTownHallCallsDefeatAndALostMineTakesItsWorkshop()
    {
        Host.New("Escena3");
        INICIO.CENTROCIUDAD = 3; INICIO.HERRERO = 2; INICIO.MEJOR = true;
        ConstrucPlayer hall = Structure("CargaPlayers"), mine = Structure("MinaX", 10);
        hall.Edificio = mine.Edificio = true;
        hall.WacthTower = Host.Obj("Watch");
        Engine.Frame();
        // With CENTROCIUDAD at 3 the hall starts at 805 energy and the mine at 105, and start-up
        // clears MEJOR.
        Assert.Equal((805f, 105f, false), (hall.Energia, mine.Energia, INICIO.MEJOR));
        Assert.True(hall.WacthTower.activeSelf);
        hall.Energia = mine.Energia = 1;
        Hit(hall, "ARMAEne");
        Hit(mine, "ARMAEne");
        // The fatal hall hit sets MisOk2; the fatal mine hit sets MIN to 2 and HERRERO to 0.
        Assert.Equal((true, 2, 0), (INICIO.MisOk2, INICIO.MIN, INICIO.HERRERO));
    }

    [Fact]
    public void WallScannersRunWhileASlotIsSet()
    {
        Host.New("Ciudad");
        INICIO.MurOn = true; INICIO.MUROS[47] = 1; INICIO.MUROSene[0] = 1;
        Host.Make<MurosTown>();
        var enemy = Host.Make<MurosTownEne>();
        Engine.Run(0.1f);
        // After 0.1 s the scanners have not yet acted; by 0.4 s they have.
        Assert.False(INICIO.MurOnGEN || GeneraMuro.degene);
        Engine.Run(0.3f);
        Assert.True(INICIO.MurOnGEN && GeneraMuro.degene && INICIO.MurOn && enemy.go);
        INICIO.MUROS[47] = INICIO.MUROSene[0] = 0;
        Engine.Frame();
        Assert.False(INICIO.MurOn || enemy.go);
    }

    /// <summary>
    /// Opens a fresh scene, makes a gate with the given script and sets its public field "a" to its
    /// Animator by reflection, then puts a tagged unit with a collider in it and runs 0.2 s.
    /// </summary>
    static Animator Gate(Type kind, string gate, string unit, string tag)
    {
        Host.New("Ciudad");
        GameObject g = Host.Obj(gate, true, kind);
        g.AddComponent<BoxCollider>();
        kind.GetField("a").SetValue(g.GetComponent(kind), g.AddComponent<Animator>());
        Tagged(unit, tag).AddComponent<BoxCollider>();
        Engine.Run(0.2f);
        return g.GetComponent<Animator>();
    }

    [Fact]
    public void GatesOpenOnlyForTheirOwnUnitsAndCloseWhenOneLeaves()
    {
        // Puerta opens for Finish units unless the gate's name marks it as an enemy gate.
        Assert.Equal(1, State(Gate(typeof(Puerta), "WallDoor", "Knight", "Finish")));
        Assert.Equal(0, State(Gate(typeof(Puerta), "Enemigo WallDoor", "Knight", "Finish")));
        Assert.Equal(0, State(Gate(typeof(Puerta), "WallDoor", "Knight", "Target")));
        // Puerta1 opens for Player units; tagged targets and enemy soldiers leave it shut.
        Assert.Equal(1, State(Gate(typeof(Puerta1), "Door", "Player Archer(Clone)", "Player")));
        Assert.Equal(0, State(Gate(typeof(Puerta1), "Door", "TowerW1(Clone)", "Target")));
        Assert.Equal(0, State(Gate(typeof(Puerta1), "Door", "Muro 9(Clone)", "Target")));
        Assert.Equal(0, State(Gate(typeof(Puerta1), "Door", "Soldier", "Finish")));
        Assert.Equal(0, State(Gate(typeof(Puerta2), "Door", "TowerEne(Clone)", "Finish")));
        Assert.Equal(0, State(Gate(typeof(Puerta2), "Door", "Player Archer(Clone)", "Target")));
        // Puerta2 opens only for the Construction-tagged soldier shown here; the other pairs leave
        // it shut.
        Animator door = Gate(typeof(Puerta2), "Door", "Soldier", "Construction");
        Assert.Equal(1, State(door));
        GameObject second = Tagged("Soldier", "Finish");
        second.AddComponent<BoxCollider>();
        Engine.Run(0.2f);
        // Moving the second unit away closes the gate although the first is still inside.
        second.transform.position = new Vector3(9, 0, 0);
        Engine.Frame();
        Assert.Equal(0, State(door));
    }

    [Fact]
    public void ProjectilesBurstOnlyOnTheOtherSide()
    {
        Host.New("Escena3");
        GameObject burst = Prefab("Burst", "Burst");
        Func<string, string, float, Deteccion> shot = (name, tag, x) =>
        {
            var d = Host.Make<Deteccion>(name);
            d.gameObject.AddComponent<BoxCollider>();
            d.Party = burst;
            // The shot and a tagged "Hit" object share one position, so they touch at once.
            d.transform.position = Tagged("Hit", tag).AddComponent<BoxCollider>().transform.position = new Vector3(x, 0, 0);
            return d;
        };
        Deteccion arrow = shot("ARMAFlecha", "Finish", 0), stray = shot("ARMAFlecha", "Target", 10);
        Deteccion spear = shot("ARMAEne", "Target", 20), lost = shot("ARMAEne2", "Finish", 30);
        Engine.Run(0.2f);
        // Arrows burst on Finish and ARMAEne on Target; the other two pairs neither burst nor
        // vanish.
        Assert.True(arrow == null && spear == null);
        Assert.False(stray == null || lost == null);
        Assert.Equal(2, Count("Burst"));
    }

    [Fact]
    public void CleanerRemovesResourcesAfterItsWait()
    {
        Host.New("Ciudad");
        Host.Make<LimpiaCol>().gameObject.AddComponent<BoxCollider>();
        GameObject tree = Tagged("Tree", "Madera"), ore = Tagged("Ore", "Gold"), unit = Tagged("Unit", "Player");
        foreach (GameObject g in new[] { tree, ore, unit }) g.AddComponent<BoxCollider>();
        // Resources are still there at 0.2 s and gone by 0.4 s; the Player unit stays.
        Engine.Run(0.2f);
        Assert.False(tree == null);
        Engine.Run(0.2f);
        Assert.True(tree == null && ore == null);
        Assert.False(unit == null);
    }

    [Fact]
    public void TowerAimsAtAPlayerTargetInSightAndThrows()
    {
        Host.New("Battle");
        INICIO.DenominacionPlayer = 1;
        GameObject target = INICIO.ObjetivoPlayer[0] = Tagged("Player Guerrero(Clone)", "Target");
        // The target is 3 units up, so turning toward it must not tilt the tower.
        target.transform.position = new Vector3(10, 3, 0);
        var tower = Host.Make<LookPerson>("Tower");
        tower.gameObject.AddComponent<Animator>().enabled = false;
        tower.Shot = tower.FijaX = true;
        tower.Objetivo = Prefab("Stone", "Stone");
        Engine.Frame();
        Assert.True(tower.GetComponent<Animator>().enabled);
        // Rotation x and z stay 0, so only the yaw changes, to about 90 degrees toward +x.
        Assert.Equal((0f, 0f), (tower.transform.rotation.x, tower.transform.rotation.z));
        Assert.InRange(tower.transform.eulerAngles.y, 88, 92);
        Assert.Equal(90, GameObject.Find("Stone(Clone)").transform.eulerAngles.y, 1);
        Engine.Run(1.5f);
        // After another 1.5 s two stones exist; once the target moves to x 50, none are left after
        // 3 s.
        Assert.Equal(2, Count("Stone"));
        target.transform.position = new Vector3(50, 0, 0);
        Engine.Run(3);
        Assert.Equal(0, Count("Stone"));
    }
}
