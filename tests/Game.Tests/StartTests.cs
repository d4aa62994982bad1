/*
 * Checks the first screens: the menu that asks for a player name and then starts Town once, and
 * the menu button and two loaders that ask for Town.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstScreenAsksForANameThenStartsTownOnce()
    {
        Host.New("Menu");
        Host.Make<PuntoControlS>();
        var menu = Host.Make<MENUOn>();
        GameObject Panel(string name, bool active)
        {
            GameObject go = Host.Obj(name, active);
            go.transform.parent = menu.transform;
            return go;
        }
        menu.StartBTN = Panel("StartBTN", true);
        menu.StartINI = Panel("StartINI", true);
        menu.Names = Panel("Names", false);
        menu.FTPList = Panel("FTPList", false);
        var entry = Host.Make<Matriz>();
        entry.transform.parent = menu.Names.transform;
        int towns = 0;
        // Counts each load of Town through the registered callback.
        Engine.Scenes["Town"] = () => towns++;
        Engine.Run(1);
        Assert.Equal("-", INICIO.MiPlayerON);
        Assert.True(menu.Names.activeSelf && menu.FTPList.activeSelf && INI.CargarName);
        Assert.False(menu.StartBTN.activeSelf || menu.StartINI.activeSelf);
        Assert.Null(Engine.RequestedScene);

        // ANALISIS takes the new name from INI.MiPlayerNew.
        INI.MiPlayerNew = "Ana";
        entry.ANALISIS();
        Object.DontDestroyOnLoad(menu); // the menu outlives Town's load, so a second request would show
        Engine.Run(3);
        Engine.Scenes.Remove("Town");
        Assert.True(menu.StartBTN.activeSelf && menu.StartINI.activeSelf);
        Assert.False(menu.Names.activeSelf);
        Assert.Equal(1, towns);
        Assert.Equal("Town", Application.loadedLevelName);
    }

    [Fact]
    public void MenuButtonAndLoadersAskForTown()
    {
        Host.New("Menu");
        Host.Make<Menus>().MENU();
        Assert.True(INICIO.Carg);
        // Town is not requested by 0.35 s after MENU, but is by 0.55 s.
        Engine.Run(0.35f);
        Assert.Null(Engine.RequestedScene);
        Engine.Run(0.2f);
        Assert.Equal("Town", Engine.RequestedScene);

        Host.New("Menu");
        Host.Make<CargaLoad>();
        Engine.Frame();
        Assert.True(INICIO.Cargar);
        Assert.Null(Engine.RequestedScene);
        // CargaLoad only sets Cargar; CargaLoad1 requests Town and keeps the load in INICIO.async.
        Host.Make<CargaLoad1>();
        Engine.Frame();
        Assert.Equal("Town", Engine.RequestedScene);
        Assert.NotNull(INICIO.async);
    }
}
