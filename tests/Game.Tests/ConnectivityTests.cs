/*
 * Checks the Conexion reachability script and the NET list request against a local file server
 * that Host starts and stops. Check builds a Conexion with its three panels and an in-game flag,
 * and Serve writes the flag file the server hands back. The tests follow the timing of the checks,
 * show that a peer that never answers does not stall frames, and show that Conect forces a check
 * between the timed ones.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class ConnectivityTests
{
    /// <summary>
    /// The in-game flag sets how far apart the timed checks are, as the comments inside the tests
    /// state.
    /// </summary>
    static Conexion Check(bool inGame)
    {
        var check = Host.Make<Conexion>();
        check.bot = Host.Obj("bot");
        check.ConMSG = Host.Obj("ConMSG");
        check.UPDATER = Host.Obj("UPDATER");
        check.Juego = inGame;
        return check;
    }

    /// <summary>
    /// Writes "1" into the file ConectadoEAW2.dvs in the directory that Host.Serve returns.
    /// </summary>
    static void Serve() => File.WriteAllText(Path.Combine(Host.Serve(), "ConectadoEAW2.dvs"), "1");

    [Fact]
    public void ConexionShowsWhetherTheServerAnswers()
    {
        Host.New("Menu");
        Host.StopServer();
        Conexion check = Check(false);
        Engine.Run(0.45f);
        Assert.False(check.ConMSG.activeSelf); // no check in the first half second
        Assert.True(Host.Until(() => check.ConMSG.activeSelf));
        Assert.False(Conexion.NETs || check.bot.activeSelf);
        // UPDATER is still hidden after another 1.75 s and shown after a further 0.3 s.
        Engine.Run(1.75f);
        Assert.False(check.UPDATER.activeSelf);
        Engine.Run(0.3f);
        Assert.True(check.UPDATER.activeSelf);

        // Once the file is served, the next check sets NETs, shows bot and hides ConMSG.
        Serve();
        Assert.True(Host.Until(() => Conexion.NETs)); // the next timed check, 1 s apart outside the game
        Host.StopServer();
        Assert.True(check.bot.activeSelf);
        Assert.False(check.ConMSG.activeSelf);
    }

    [Fact]
    public void ASilentServerDoesNotHoldTheFrames()
    {
        Host.New("Menu");
        Host.StopServer();
        // Takes the connection and never answers, as a slow network does.
        var silent = new TcpListener(IPAddress.Loopback, new Uri(Environment.GetEnvironmentVariable("HTTP_PROXY")).Port);
        silent.Start();
        try
        {
            Conexion check = Check(false);
            var clock = Stopwatch.StartNew();
            Engine.Run(3);
            // Three seconds of frames must finish in under one second of real time, so the request
            // cannot block a frame.
            Assert.True(clock.Elapsed.TotalSeconds < 1, clock.Elapsed + " for 3 s of frames");
            // With no reply there is no result yet, so neither NETs nor the failure message is
            // set.
            Assert.False(Conexion.NETs || check.ConMSG.activeSelf);
        }
        finally { silent.Stop(); }
    }

    [Fact]
    public void ConectForcesACheckBetweenTimedOnes()
    {
        Host.New("Town");
        Serve();
        Conexion check = Check(true);
        Assert.True(Host.Until(() => Conexion.NETs));
        Host.StopServer();
        Assert.False(Host.Until(() => !Conexion.NETs, 0.5f)); // in the game the timed checks are 120 s apart
        Assert.True(check.bot.activeSelf);
        // After one frame Reini is false again, and the forced check finds the server gone.
        check.Conect();
        Engine.Frame();
        Assert.False(Conexion.Reini);
        Assert.True(Host.Until(() => !Conexion.NETs));
        Assert.False(check.bot.activeSelf);
        Assert.True(check.ConMSG.activeSelf);
    }

    [Fact]
    public void NETShowsTheListOnceItsRequestEnds()
    {
        Host.New("Menu");
        Host.StopServer();
        var net = Host.Make<NET>();
        net.FTPList = Host.Obj("FTPList");
        Engine.Frame();
        Assert.False(net.FTPList.activeSelf);
        // With no server the request ends in an error; only then is the list shown.
        Assert.True(Host.Until(() => net.FTPList.activeSelf));
        Assert.NotNull(net.www.error);
    }
}
