using System.IO;
using UnityEngine;
using Xunit;

public class ConnectivityTests
{
    static Conexion Check(bool inGame)
    {
        var check = Host.Make<Conexion>();
        check.bot = Host.Obj("bot");
        check.ConMSG = Host.Obj("ConMSG");
        check.UPDATER = Host.Obj("UPDATER");
        check.Juego = inGame;
        return check;
    }

    static void Serve() => File.WriteAllText(Path.Combine(Host.Serve(), "ConectadoEAW2.dvs"), "1");

    [Fact]
    public void ConexionShowsWhetherTheServerAnswers()
    {
        Host.New("Menu");
        Host.StopServer();
        Conexion check = Check(false);
        Engine.Run(0.45f);
        Assert.False(check.ConMSG.activeSelf); // no check in the first half second
        Engine.Run(0.3f);
        Assert.False(Conexion.NETs || check.bot.activeSelf);
        Assert.True(check.ConMSG.activeSelf);
        Engine.Run(1.75f);
        Assert.False(check.UPDATER.activeSelf);
        Engine.Run(0.3f);
        Assert.True(check.UPDATER.activeSelf);

        Serve();
        Engine.Run(1.1f); // the next timed check, 1 s apart outside the game
        Host.StopServer();
        Assert.True(Conexion.NETs && check.bot.activeSelf);
        Assert.False(check.ConMSG.activeSelf);
    }

    [Fact]
    public void ConectForcesACheckBetweenTimedOnes()
    {
        Host.New("Town");
        Serve();
        Conexion check = Check(true);
        Engine.Run(1);
        Assert.True(Conexion.NETs);
        Host.StopServer();
        Engine.Run(2); // in the game the timed checks are 120 s apart
        Assert.True(Conexion.NETs && check.bot.activeSelf);
        check.Conect();
        Engine.Frame();
        Assert.False(Conexion.NETs || check.bot.activeSelf || Conexion.Reini);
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
        Assert.True(Host.Until(() => net.FTPList.activeSelf));
        Assert.NotNull(net.www.error);
    }
}
