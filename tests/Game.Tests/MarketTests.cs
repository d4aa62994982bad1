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
        Assert.Equal(0, Time.timeScale);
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
        market.CompraBaya();
        Assert.True(market.NoMoney.activeSelf);
        Assert.Equal(150, INICIO.Gold);
        Assert.Equal(0, INICIO.Baya);
    }
}
