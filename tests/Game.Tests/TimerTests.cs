/*
 * Runs scene components through frame loops and checks their timed effects. The first test builds
 * a scene and runs five frames with time scaled to zero. It then steps six 0.125 s frames and
 * records five on/off flags after each one, while redirecting standard error to catch output. The
 * second test destroys a watched object and checks when the watcher disappears.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TimerTests
{
    [Fact]
    public void TimersActAfterTheirWaitsButNotWhilePaused()
    {
        Host.New("Ciudad");
        Screen.SetResolution(800, 600, false);
        var tempo = Host.Make<Tempo>();
        tempo.a = Host.Obj("Tempo");
        var pair = Host.Make<Temporiador>();
        pair.a = Host.Obj("A"); pair.b = Host.Obj("B");
        var analytics = Host.Make<ActivaAnaliti>();
        analytics.OBJ = Host.Obj("Analytics"); analytics.Times = 0.75f;
        var done = Host.Make<Done>();
        var up = Host.Make<EsperaUp>();
        up.Ups = Host.Obj("Ups", true);
        // This EsperaUp has no Ups object, and the empty-error assertion at the end depends on it
        // logging nothing.
        Host.Make<EsperaUp>("NoUps");
        var off = Host.Make<Desabled>();
        off.Objs = Host.Obj("Objs", true);
        var load = Host.Make<NoCarga>();
        load.a = Host.Obj("Load", true);
        Host.Make<Screener>(); Host.Make<RESOL>();
        var errors = new StringWriter();
        TextWriter stderr = Console.Error;
        Console.SetError(errors);
        // With zero time scale, the five startup frames advance no game time, yet deactivations
        // and screen settings made on load still show.
        Time.timeScale = 0;
        Engine.Run(5, 0.125f);
        Assert.False(up.Ups.activeSelf || off.Objs.activeSelf || load.a.activeSelf);
        Assert.Equal(-1, Screen.sleepTimeout);
        Assert.Equal((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));
        // The flags are read in this order: Tempo, Temporiador's b, Temporiador's a, Done,
        // analytics; each true becomes '1'.
        string Now() => string.Concat(new[] { tempo.a.activeSelf, pair.b.activeSelf, pair.a.activeSelf, done.pas, analytics.OBJ.activeSelf }
            .Select(on => on ? '1' : '0'));
        Assert.Equal("00000", Now()); // paused: no game time has passed
        Time.timeScale = 1;
        var seen = new List<string>();
        // Frame n reaches n×0.125 s. Frame 1 reaches 0.125, passing 0.1; frame 3 reaches 0.375,
        // passing 0.3; frame 4 reaches 0.5, passing 0.4; frame 6 reaches exactly 0.75.
        for (int i = 0; i < 6; i++) { Engine.Frame(0.125f); seen.Add(Now()); }
        Console.SetError(stderr);
        // at 0.1 s Tempo, 0.3 s Temporiador, 0.4 s Done, 0.75 s ActivaAnaliti
        Assert.Equal(new[] { "10000", "10000", "11100", "11110", "11110", "11111" }, seen);
        Assert.Equal("", errors.ToString()); // EsperaUp without Ups raised nothing
    }

    [Fact]
    public void DestroyRemovesItselfOnceItsListIsGone()
    {
        Host.New("Ranking");
        var watcher = Host.Make<Destroy>();
        watcher.FTPList = Host.Obj("FTPList", true);
        Engine.Run(1);
        // Comparing with null here tests whether the watcher component has been destroyed.
        Assert.True(watcher != null);
        UnityEngine.Object.Destroy(watcher.FTPList);
        Engine.Frame();
        Assert.True(watcher != null); // the list goes at the end of this frame
        Engine.Frame();
        Assert.True(watcher == null);
    }
}
