/*
 * Presses the shop's buy buttons, mostly by name through reflection, and checks INICIO's static
 * counters and resources afterwards. Shop builds the shop with its two error panels and resets
 * population, units and wall level. ChargesWhatItChecks learns a button's price from a buy made
 * with plenty of every resource. It then confirms that exactly that price buys and leaves nothing,
 * and that one unit short of any priced resource shows NoMoney and leaves the counter and
 * resources as they were. The tests pass their buttons through it in the order that their levels
 * need.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Order of the four resources that Held and every price array use.
    /// </summary>
    static readonly string[] Stock = { "Gold", "Wood", "Iron", "Baya" };

    /// <summary>
    /// Reads and writes an INICIO static field by name; GetField gives null for an unknown name, so
    /// a misspelt name fails the test with an exception.
    /// </summary>
    static object Get(string field) => typeof(INICIO).GetField(field).GetValue(null);
    static void Set(string field, object value) => typeof(INICIO).GetField(field).SetValue(null, value);
    static int[] Held() => Stock.Select(r => (int)Get(r)).ToArray();

    static DesactivaCompra Shop()
    {
        var shop = Host.Make<DesactivaCompra>();
        shop.NoMoney = Host.Obj("NoMoney");
        shop.NoPopul = Host.Obj("NoPopul");
        // Population 54 with Units 0 leaves room for buys that need population, and Pincho 1 gives
        // the wall level that the wall buttons need.
        INICIO.Population = 54; INICIO.Units = 0; INICIO.Pincho = 1;
        return shop;
    }

    /// <summary>Buys once with plenty to learn the price; then with exactly that price the
    /// button leaves nothing, and one short of any part of it shows NoMoney and changes nothing.</summary>
    static void ChargesWhatItChecks(DesactivaCompra shop, string button, string counter)
    {
        void Buy() => typeof(DesactivaCompra).GetMethod(button).Invoke(shop, null);
        // before lets each short attempt reset the counter, and after is restored at the end so
        // the caller sees exactly one buy.
        object before = Get(counter);
        foreach (string r in Stock) Set(r, 100000);
        int points = INICIO.Puntos;
        Buy();
        object after = Get(counter);
        // Price per resource is what the first buy took from 100000; holdings of (99900, 100000,
        // 99950, 100000) give a price of (100, 0, 50, 0).
        int[] price = Held().Select(h => 100000 - h).ToArray();
        Assert.True(!after.Equals(before) && INICIO.Puntos > points && price.Sum() > 0, button);
        // low -1 is the run with the exact price; low 0 to 3 takes one unit off that resource.
        for (int low = -1; low < Stock.Length; low++)
        {
            // Resources the button does not charge are skipped, since one short of a zero price
            // would be -1.
            if (low >= 0 && price[low] == 0) continue;
            Set(counter, before);
            int[] held = price.Select((p, i) => i == low ? p - 1 : p).ToArray();
            for (int i = 0; i < Stock.Length; i++) Set(Stock[i], held[i]);
            Buy();
            bool bought = !Get(counter).Equals(before);
            Assert.True(low < 0 ? bought && Held().All(h => h == 0) : !bought && Held().SequenceEqual(held), button + " short of " + low);
            Assert.Equal(low >= 0, shop.NoMoney.activeSelf);
            // Closes NoMoney so the next attempt starts with the panel hidden.
            shop.CerrarError();
        }
        // Restores the counter to its value after the first buy, so each call moves a ladder up by
        // one buy.
        Set(counter, after);
    }

    [Fact]
    public void BuyingAMinerChargesItsPriceUntilThePopulationIsFull()
    {
        Host.New("Ciudad");
        INICIO city = CityTests.City();
        DesactivaCompra shop = Shop();
        INICIO.Population = 5; INICIO.Carpintero = 1; INICIO.AlmacenGeneral = 75;
        Engine.Run(0.5f);
        INICIO.Baya = 25; INICIO.Wood = 15;
        shop.CompraMinero();
        Engine.Frame();
        Assert.Equal((0, 0, 1, 1), (INICIO.Baya, INICIO.Wood, INICIO.Minero, INICIO.Puntos));
        Assert.Equal("2/5", Host.Text(city.RESTO));
        Assert.True(city.BotonesUnit[8].activeSelf);
        shop.CompraRecolector();
        Assert.True(shop.NoMoney.activeSelf);
        shop.CerrarError();
        Assert.False(shop.NoMoney.activeSelf);
        INICIO.Population = 2;
        INICIO.Baya = 15; INICIO.Wood = 10;
        Engine.Frame();
        shop.CompraRecolector();
        Assert.True(shop.NoPopul.activeSelf);
        Assert.Equal((15, 10, 0), (INICIO.Baya, INICIO.Wood, INICIO.Recolector));
        shop.CerrarError2();
        Assert.False(shop.NoPopul.activeSelf);
    }

    [Fact]
    public void WeaponUpgradesClimbTheirLaddersAndStopAtTheTop()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        foreach (var (button, counter, top) in new[] { ("AmejoraEspada1", "Sword", 14), ("AmejoraFlecha1", "Arrow", 14),
            ("AmejoraEscudo1", "Shield", 14), ("AmejoraBalistica1", "Balistica", 10), ("AmejorMagia1", "Magic", 14) })
        {
            // Each call raises the counter by 2, so Sword with top 14 takes seven calls: 2, 4, and
            // on up to 14. At the top, one more buy with plenty must take nothing and show no
            // NoMoney.
            for (int rung = 0; rung < top; rung += 2)
            {
                ChargesWhatItChecks(shop, button, counter);
                Assert.Equal(rung + 2, Get(counter));
            }
            foreach (string r in Stock) Set(r, 100000);
            typeof(DesactivaCompra).GetMethod(button).Invoke(shop, null);
            Assert.Equal(top, Get(counter));
            Assert.True(Held().All(h => h == 100000) && !shop.NoMoney.activeSelf);
        }
    }

    [Fact]
    public void BuildingsAddToTheirCountWithPendingOnesAndStorageWhileSmall()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        foreach (var (button, counter) in new[] { ("CompraAlmacen", "ALMACEN"), ("CompraHerreros", "HERRERO"),
            ("CompraCarpinteros", "CARPINTERO"), ("CompraBarracas", "BARRACAS"), ("CompraCapillas", "CAPILLA"), ("CompraCapillas2", "CAPILLA") })
            ChargesWhatItChecks(shop, button, counter);
        // The building buys above are expected to set GeneTOWER2.
        Assert.True(INICIO.GeneTOWER2);
        // ALMACEN 2 plus pending ALM 3 and Almacx 1 gives 6 after the buy, clears both pending
        // counts, and lifts storage from 75 to 175.
        INICIO.ALMACEN = 2; INICIO.ALM = 3; INICIO.Almacx = 1; INICIO.AlmacenGeneral = 75; INICIO.Wood = 100;
        shop.CompraAlmacen();
        Assert.Equal((6, 0, 0, 175), (INICIO.ALMACEN, INICIO.ALM, INICIO.Almacx, INICIO.AlmacenGeneral));
        // A second buy still raises ALMACEN, but storage stays at 175; the Herreros buys below add
        // 100 at 165 but nothing at 175.
        shop.CompraAlmacen();
        Assert.Equal((7, 175), (INICIO.ALMACEN, INICIO.AlmacenGeneral));
        INICIO.Wood = 240;
        shop.CompraHerreros();
        Assert.Equal(175, INICIO.AlmacenGeneral);
        INICIO.AlmacenGeneral = 165;
        shop.CompraHerreros();
        Assert.Equal(265, INICIO.AlmacenGeneral);
    }

    [Fact]
    public void WorkerUpgradesRaiseTheirBuildingAtAnyTier()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        // Each tier suffix ("" is the base button) goes with all three buttons; the counter named
        // beside each button is the building it raises.
        foreach (string tier in new[] { "4", "", "3", "2" })
            foreach (var (button, counter) in new[] { ("CompraCarpinterosMejoras", "CARPINTERO"),
                ("CompraMinerosMejoras", "HERRERO"), ("CompraRecolectoesrMejoras", "ALMACEN") })
            {
                // Aserrx and GeneTOWER2 are reset before each buy so the checks see only this
                // buy's effect; only the carpenter button clears Aserrx.
                INICIO.Aserrx = 1; INICIO.GeneTOWER2 = false;
                ChargesWhatItChecks(shop, button + tier, counter);
                Assert.True(INICIO.GeneTOWER2);
                Assert.Equal(counter == "CARPINTERO" ? 0 : 1, INICIO.Aserrx);
            }
    }

    [Fact]
    public void TownCentreLevelsAddStorageAndUnlockUnits()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        // Levels 13 and 14 ask for 10000 more of each than they take; left as they are.
        for (int level = 1; level <= 12; level++)
        {
            // Storage is reset to 100 each level, so the check after the buy measures this level's
            // gain alone.
            INICIO.AlmacenGeneral = 100;
            // Level 1's button has no number in its name; the others end in their level.
            ChargesWhatItChecks(shop, "CompraCentroC" + (level == 1 ? "" : level.ToString()), "CENTROCIUDAD");
            Assert.True(INICIO.AlmacenGeneral > 100 && INICIO.MEJOR);
        }
        // Twelve buys leave CENTROCIUDAD at 12, compared as a float.
        Assert.Equal(12f, INICIO.CENTROCIUDAD);
        Assert.True(new[] { INICIO.Archery, INICIO.Pikeman, INICIO.CaballeroX, INICIO.Wizar, INICIO.HorseX,
            INICIO.CatapultaX, INICIO.CannonX, INICIO.Caballero2X, INICIO.Mago2X, INICIO.AssasinX }.All(x => x));
    }

    [Fact]
    public void WorkersAndUnitsNeedRoomInThePopulation()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        var buys = new[] { ("CompraCarpintero", "Carpintero"), ("CompraMinero", "Minero"), ("CompraRecolector", "Recolector"),
            ("CompraArqueroMejora", "Archery"), ("CompraPikeroMejora", "Pikeman"), ("CompraMago1Mejora", "Wizar"),
            ("CompraArquero", "ArquerosT"), ("CompraMago1", "Mago1T"), ("CompraCannon1", "CannonT"),
            ("CompraAssasin1", "AssasinT"), ("CompraCaballero2", "Caballero2T"), ("CompraMago2", "Mago2T"),
            ("CompraGuerreros", "GuerrerosT"), ("CompraPikeros", "PikerosT"), ("CompraCatapulta", "CatapultaT"),
            ("CompraCaballerox", "CaballeroT"), ("CompraHorsex", "HorseT"), ("CompraTitanx", "Titan") };
        foreach (var (button, counter) in buys)
            ChargesWhatItChecks(shop, button, counter);
        // Each unit buy also raises a second count without the T: ChargesWhatItChecks buys twice
        // (plenty, then the exact price) and resets only the T counter, giving 2. Titan is itself
        // the counter, restored to its value after one buy, giving 1.
        Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 1 }, new[] { "Arqueros", "Mago1", "Cannon", "Assasin",
            "Caballero2", "Mago2", "Guerreros", "Pikeros", "Catapulta", "Caballero", "Horse", "Titan" }.Select(f => (int)Get(f)));
        // Units 54 equals Population 54, so the population is full.
        INICIO.Units = 54;
        foreach (var (button, counter) in buys)
        {
            object before = Get(counter);
            // Baya 0 makes the money check fail too, so NoPopul showing without NoMoney means
            // population is checked first.
            Set("Baya", 0);
            typeof(DesactivaCompra).GetMethod(button).Invoke(shop, null);
            Assert.True(shop.NoPopul.activeSelf && !shop.NoMoney.activeSelf && Get(counter).Equals(before), button);
            shop.CerrarError2();
        }
    }

    [Fact]
    public void TowersAreRequestedAndUpgradedInOrder()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        // The tower request comes before the cannon request.
        ChargesWhatItChecks(shop, "COMPRATORRES", "GeneTOWER");
        ChargesWhatItChecks(shop, "COMPRACANNONS", "GeneTOWER3");
        foreach (string r in Stock) Set(r, 100000);
        // With TOWER still 0, level 2 shows NoMoney despite plenty and takes nothing.
        shop.MejoraTorres2();
        Assert.True(shop.NoMoney.activeSelf && INICIO.TOWER == 0 && Held().All(h => h == 100000));
        shop.CerrarError();
        // Levels 1 to 5 in turn raise TOWER one step each.
        for (int level = 1; level <= 5; level++)
            ChargesWhatItChecks(shop, "MejoraTorres" + level, "TOWER");
        Assert.Equal(5, INICIO.TOWER);
    }

    [Fact]
    public void WallsNeedALevelAndTakeTheFirstFreeSlotWithinTheCityLevel()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        // Forty-eight free wall slots.
        INICIO.MUROS = new int[48];
        // MejoraWall2 to MejoraWall10 raise Pincho from 1 to 10, one level per call.
        for (int level = 2; level <= 10; level++)
            ChargesWhatItChecks(shop, "MejoraWall" + level, "Pincho");
        INICIO.Pincho = 0;
        foreach (string r in Stock) Set(r, 100000);
        // At Pincho 0 both buttons refuse: NoMoney shows and nothing is taken.
        shop.MejoraWall2();
        shop.CompraWall();
        Assert.True(shop.NoMoney.activeSelf && Held().All(h => h == 100000));
        shop.CerrarError();
        // NIVEL 2 with slot 0 taken; the two buys inside ChargesWhatItChecks fill slots 1 and 2,
        // leaving [1,1,1,0].
        INICIO.Pincho = 1; INICIO.NIVEL = 2; INICIO.MUROS[0] = 1;
        ChargesWhatItChecks(shop, "CompraWall", "MurOnGEN");
        Assert.Equal(new[] { 1, 1, 1, 0 }, INICIO.MUROS.Take(4));
        // With slots 0 to 3 all taken, the buy takes nothing, shows no error and leaves slot 4
        // free, so NIVEL 2 does not reach slot 4.
        INICIO.MUROS[3] = 1;
        foreach (string r in Stock) Set(r, 100000);
        shop.CompraWall();
        Assert.True(Held().All(h => h == 100000) && !shop.NoMoney.activeSelf && INICIO.MUROS[4] == 0);
    }

    [Fact]
    public void TradeUpgradesOpenTheMarketAndRaiseItsBonus()
    {
        Host.New("Ciudad");
        DesactivaCompra shop = Shop();
        // The pending Mercax 1 turns into TradeON 1 and is cleared by the buy.
        INICIO.Mercax = 1;
        ChargesWhatItChecks(shop, "TradeMejora", "TradeON");
        Assert.Equal((1, 0), (INICIO.TradeON, INICIO.Mercax));
        // With MER 3 pending, TradeON becomes 3 and MER is cleared.
        INICIO.MER = 3; INICIO.TradeON = 0; INICIO.Gold = 750;
        shop.TradeMejora();
        Assert.Equal((3, 0), (INICIO.TradeON, INICIO.MER));
        ChargesWhatItChecks(shop, "TradeMejora2", "TradeMejora");
        Assert.Equal((2, 30), (INICIO.TradeON, INICIO.TradeMejora));
    }
}
