/*
 * Tests of the market screen. Market() builds a Comercio with its NoMoney and NoSpace warnings
 * (inactive) and an active GOLD label. Each test sets INICIO's gold, stock, storage and trade
 * amount directly, then calls the buy, sell or step methods. It checks the resulting statics, the
 * label texts, and which warning became active.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MarketTests
{
    static Comercio Market()
    {
        var market = Host.Make<Comercio>();
        market.NoMoney = Host.Obj("NoMoney");
        market.NoSpace = Host.Obj("NoSpace");
        market.GOLD = Host.Obj("GOLD", true, typeof(Text));
        return market;
    }

    [Fact]
    public void BuyingBerriesChargesGoldAndPausesTheGame()
    {
        Host.New("Ciudad");
        Comercio market = Market();
        INICIO.Gold = 300; INICIO.TradeGold = 100; INICIO.AlmacenGeneral = 1000; INICIO.Baya = 0;
        Engine.Frame();
        // The first frame of the market pauses the game by setting timeScale to 0.
        Assert.Equal(0, Time.timeScale);
        // Trace: with TradeGold 100, gold 300 drops to 200, 120 berries are added, and the label
        // shows the new gold.
        market.CompraBaya();
        Engine.Frame();
        Assert.Equal(200, INICIO.Gold);
        Assert.Equal(120, INICIO.Baya);
        Assert.Equal("200", Host.Text(market.GOLD));
        Assert.False(market.NoMoney.activeSelf);
    }

    [Fact]
    public void BuyingWithoutGoldShowsNoMoney()
    {
        Host.New("Ciudad");
        Comercio market = Market();
        INICIO.Gold = 150; INICIO.TradeGold = 100; INICIO.AlmacenGeneral = 1000; INICIO.Baya = 0;
        // With gold 150 and TradeGold 100 the purchase is refused: NoMoney shows and neither gold
        // nor berries change.
        market.CompraBaya();
        Assert.True(market.NoMoney.activeSelf);
        Assert.Equal(150, INICIO.Gold);
        Assert.Equal(0, INICIO.Baya);
    }

    [Fact]
    public void EachResourceIsBoughtAndSoldPerItsRule()
    {
        Host.New("Ciudad");
        Comercio market = Market();
        INICIO.Gold = 1000; INICIO.TradeGold = 200; INICIO.TradeMejora = 30; INICIO.AlmacenGeneral = 5000;
        // With TradeGold 200 and TradeMejora 30, iron and wood each cost 200 gold and each yield
        // 250 units, so gold goes from 1000 to 600.
        market.CompraIron();
        market.CompraMadera();
        Assert.Equal((600, 250, 250), (INICIO.Gold, INICIO.Iron, INICIO.Wood));
        INICIO.Baya = INICIO.Iron = INICIO.Wood = 350;
        // Selling 350 of each of the three stocks empties them all and brings gold from 600 to
        // 1200, with no warning shown.
        market.VendeBaya();
        market.VendeIron();
        market.VendeMadera();
        Assert.Equal((1200, 0, 0, 0), (INICIO.Gold, INICIO.Baya, INICIO.Iron, INICIO.Wood));
        Assert.False(market.NoMoney.activeSelf || market.NoSpace.activeSelf);
    }

    [Fact]
    public void ShortStockShowsNoMoneyAndFullStorageNoSpace()
    {
        Host.New("Ciudad");
        Comercio market = Market();
        INICIO.TradeGold = 100; INICIO.AlmacenGeneral = 300;
        // Storage 300. A berry buy on top of 181 is refused with NoSpace. A sale with 279 iron is
        // refused with NoMoney. A sale with 300 wood is refused with NoSpace. No value changes.
        INICIO.Gold = 200; INICIO.Baya = 181; INICIO.Iron = 279; INICIO.Wood = 300;
        market.CompraBaya();
        Assert.True(market.NoSpace.activeSelf);
        // Hides NoSpace again so that its later activation can only come from the wood sale.
        market.NoSpace.SetActive(false);
        market.VendeIron();
        Assert.True(market.NoMoney.activeSelf);
        market.VendeMadera();
        Assert.True(market.NoSpace.activeSelf);
        Assert.Equal((200, 181, 279, 300), (INICIO.Gold, INICIO.Baya, INICIO.Iron, INICIO.Wood));
    }

    [Fact]
    public void TradeAmountStepsBetween100And1000AndThePriceLabelsFollowIt()
    {
        Host.New("Ciudad");
        Comercio market = Market();
        Text[] labels = new[] { "Price", "PriceS", "BuyTitulo", "ShellTitulo" }.Select(n =>
            Host.Obj(n, true, typeof(Text)).GetComponent<Text>()).ToArray();
        labels[0].gameObject.AddComponent<PRICES>(); labels[1].gameObject.AddComponent<PRICES>();
        labels[2].gameObject.AddComponent<PRICESTrade>(); labels[3].gameObject.AddComponent<PRICESTrade>();
        INICIO.TradeGold = 100; INICIO.TradeMejora = 10; INICIO.IDIOMA = 1;
        // Stepping down at 100 stays at 100, and twelve steps up stop at 1000, so the amount is
        // clamped to 100..1000.
        market.MenosGold();
        Assert.Equal(100, INICIO.TradeGold);
        for (int i = 0; i < 12; i++) market.MasGold();
        Engine.Frame();
        Assert.Equal(1000, INICIO.TradeGold);
        // At 1000 with TradeMejora 10 and IDIOMA 1, the labels read 1030 and -1170 and the English
        // buy and sell titles.
        Assert.Equal(new[] { "1030", "-1170", "Buy for 1000\nGold units.", "Sell for 1000\nGold units." }, labels.Select(l => l.text));
        market.MenosGold();
        Engine.Frame();
        // One step down from 1000 gives a price of 930, so one step is 100.
        Assert.Equal("930", labels[0].text);
    }
}
