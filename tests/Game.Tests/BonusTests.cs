/*
 * Checks the game's bonus features: the rating prompt, the news popup, the resource reward and the
 * store purchase. Each test starts a fresh scene with Host.New, builds objects with Host.Make and
 * Host.Obj, sets INICIO's static state and steps the engine. It then reads object activity, INICIO
 * fields, PlayerPrefs and the console text written when a URL is opened.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BonusTests
{
    /// <summary>
    /// Console.Out is redirected only while act runs and is restored in finally, so a throwing act
    /// still leaves the console as it was.
    /// </summary>
    static string Printed(Action act)
    {
        TextWriter was = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { act(); } finally { Console.SetOut(was); }
        return log.ToString();
    }

    [Fact]
    public void RatingPromptComesAtLevels2And4Once()
    {
        Host.New("Town");
        var raters = Host.Make<Raters>();
        raters.Rate = Host.Obj("Rate", true);
        INICIO.NIVEL = 1;
        Engine.Frame();
        Assert.False(raters.Rate.activeSelf);
        INICIO.NIVEL = 2;
        Engine.Run(0.2f);
        Assert.True(raters.Rate.activeSelf);
        raters.RateOff();
        INICIO.NIVEL = 3;
        Engine.Run(0.2f);
        Assert.False(raters.Rate.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("INICIO.RateCont"));
        INICIO.NIVEL = 4;
        Engine.Run(0.2f);
        Assert.True(raters.Rate.activeSelf);
        Assert.StartsWith("OpenURL https://", Printed(raters.RateON));
        INICIO.NIVEL = 9;
        Engine.Run(0.2f);
        Assert.False(raters.Rate.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("INICIO.RateCont"));
    }

    [Fact]
    public void NewsShowsOnceFromTheFirstLevelOn()
    {
        Host.New("Town");
        GameObject news = Host.Obj("News", true, typeof(News));
        Engine.Frame();
        // The stub's == counts a destroyed object as null, so this checks that News removed itself
        // in its first frame while NivelGeneral was 0.
        Assert.True(news == null);
        INICIO.NivelGeneral = 1;
        news = Host.Obj("News", true, typeof(News));
        Engine.Frame();
        Assert.True(news != null);
        Assert.Equal(1, PlayerPrefs.GetInt("News"));
        news.GetComponent<News>().New();
        news = Host.Obj("News", true, typeof(News));
        Engine.Frame();
        Assert.True(news == null);
    }

    [Fact]
    public void BonusAddsFiftyOfEachWithinStorageAndStoresIt()
    {
        Host.New("Town");
        INICIO.AlmacenGeneral = 75;
        INICIO.Gold = 10; INICIO.Wood = 40; INICIO.Iron = 75; INICIO.Baya = 0; INICIO.sub = 2;
        GameObject bonus = Host.Obj("Rewar", true, typeof(Rewar));
        Engine.Frame();
        // With storage 75, each resource gains 50 and is capped. Gold goes from 10 to 60, wood
        // from 40 to 90 and is cut to 75, iron stays at 75, and berries go from 0 to 50.
        Assert.Equal((60, 75, 75, 50), (INICIO.Gold, INICIO.Wood, INICIO.Iron, INICIO.Baya));
        Assert.Equal((60, 75, 75, 50), (PlayerPrefs.GetInt("INICIO.Gold"), PlayerPrefs.GetInt("INICIO.Wood"), PlayerPrefs.GetInt("INICIO.Iron"), PlayerPrefs.GetInt("INICIO.Baya")));
        Assert.Equal(0, INICIO.sub);
        Assert.True(bonus == null);
    }

    [Fact]
    public void PurchaseIsGrantedOnlyThroughTheStoresCallback()
    {
        Host.New("Town");
        var config = Host.Make<Config>();
        config.a = Host.Obj("a");
        config.b = Host.Obj("b");
        config.c = Host.Obj("c", true, typeof(Scrollbar));
        config.Compra = Host.Obj("Compra", true, typeof(Comprado));
        config.Compra.transform.parent = Host.Obj("Prefabs").transform; // out of the scene, as a prefab is
        var rate = Host.Make<Rate>();
        Host.Make<NoCarga>().a = Host.Obj("Banner", true);
        GameObject ad = Host.Obj("Ad");
        for (int load = 1; load <= 4; load++)
        {
            Assert.False(ad.activeSelf);
            Host.Make<NoCarga1>().a = ad;
            Engine.Frame();
        }
        Assert.True(ad.activeSelf); // every fourth load while unpaid
        Assert.False(GameObject.Find("Banner"));
        Engine.Run(1);
        Assert.True(rate != null);
        Assert.StartsWith("OpenURL https://", Printed(rate.RATE));
        Assert.Equal((0f, 75, 0), (INICIO.BUY, INICIO.AlmacenGeneral, INICIO.Gold));

        // Comprados stands for the store's success callback. One frame raises storage by 20000,
        // and only after 0.3 s more do BUY, 20000 gold and berries of 20015 appear.
        config.Comprados();
        Engine.Frame();
        Assert.Equal((20075, 0), (INICIO.AlmacenGeneral, INICIO.Gold));
        Engine.Run(0.3f);
        Assert.Equal((0.12873f, 20075, 20000, 20000), (INICIO.BUY, INICIO.AlmacenGeneral, INICIO.Gold, INICIO.Baya - 15));

        // After buying, with sub at 3, a fresh Rate is removed, the ad stays hidden on a new load,
        // and sub is left alone.
        ad.SetActive(false);
        INICIO.sub = 3;
        rate = Host.Make<Rate>();
        Host.Make<NoCarga1>().a = ad;
        Engine.Run(0.2f);
        Assert.True(rate == null);
        Assert.False(ad.activeSelf);
        Assert.Equal(3, INICIO.sub);
    }
}
