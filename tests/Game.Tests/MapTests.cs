/*
 * Tests of the map menu. Each test resets the engine into the "Mapas" scene, builds the component
 * under test by hand, then runs frames with Engine.Frame or Engine.Run. It then checks INICIO's
 * static flags, the requested or loaded scene, and which objects are active. Menu() is the shared
 * setup for the button tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests
{
    /// <summary>
    /// Builds a fresh MAPASBtn with an inactive Error object, then runs one frame so the menu's
    /// startup code runs before any button is pressed.
    /// </summary>
    static MAPASBtn Menu()
    {
        Host.New("Mapas");
        var menu = Host.Make<MAPASBtn>();
        menu.Error = Host.Obj("Error");
        Engine.Frame();
        return menu;
    }

    [Fact]
    public void EachMapButtonLoadsItsSceneAfterTheDelay()
    {
        // Pairs of (button method name, expected scene): the 61 numbered maps, then the battle,
        // city and town buttons.
        var buttons = Enumerable.Range(1, 61).Select(n => ("Mapa" + n, "Escena" + n))
            .Append(("BATALLA", "Battle")).Append(("CIUDAD", "Ciudad")).Append(("Town", "Town"));
        foreach (var (button, scene) in buttons)
        {
            // Builds a new menu for every button so the static flags asserted next start from
            // their initial values on each pass.
            MAPASBtn menu = Menu();
            Assert.True(INICIO.Cargar);
            Assert.False(INICIO.Carg);
            // The method is found by name with reflection because the names are built from
            // strings.
            typeof(MAPASBtn).GetMethod(button).Invoke(menu, null);
            Assert.True(INICIO.Carg);
            // The load is delayed: right after the press no scene is requested, and only after 0.1
            // s of frames does the expected scene load.
            Assert.Null(Engine.RequestedScene);
            Engine.Run(0.1f);
            Assert.Equal(scene, Application.loadedLevelName);
            // The two town buttons expect ENEMIGOS 100, and every map and battle button expects 1.
            Assert.Equal(button == "CIUDAD" || button == "Town" ? 100 : 1, INICIO.ENEMIGOS);
        }
    }

    [Fact]
    public void TheListOpensFromLevelFourOnly()
    {
        MAPASBtn menu = Menu();
        // At level 3 the list is refused: the error object and ERROR4 show and no scene is
        // requested. At level 4 "List" is requested.
        INICIO.NIVEL = 3;
        menu.LISTAR();
        Engine.Run(0.5f);
        Assert.True(menu.Error.activeSelf && INICIO.ERROR4);
        Assert.Null(Engine.RequestedScene);
        INICIO.NIVEL = 4;
        menu.LISTAR();
        Engine.Run(0.1f);
        Assert.Equal("List", Engine.RequestedScene);
    }

    [Fact]
    public void MapShowsTheEntriesUnlockedByTheLevel()
    {
        Host.New("Mapas");
        INICIO.NIVEL = 2;
        var map = Host.Make<Mapas>();
        // Five entries. At level 2 none are active after 0.2 s, and after 0.4 s the first three
        // are active.
        map.oq = Enumerable.Range(0, 5).Select(i => Host.Obj("Entry" + i)).ToArray();
        Engine.Run(0.2f);
        Assert.DoesNotContain(map.oq, o => o.activeSelf);
        Engine.Run(0.2f);
        Assert.Equal(new[] { true, true, true, false, false }, map.oq.Select(o => o.activeSelf));
    }

    /// <summary>
    /// A stored X of 120 is restored as (120, -40). A stored X of 0 leaves the rect at its starting
    /// (7, 7).
    /// </summary>
    [Theory]
    [InlineData(120, -40, 120, -40)]
    [InlineData(0, -40, 7, 7)]
    public void MapPositionIsRestoredAndPublished(float x, float y, float shownX, float shownY)
    {
        Host.New("Mapas");
        PositionMap.X = x; PositionMap.Y = y;
        var rect = Host.Obj("Map", true, typeof(PositionMap)).AddComponent<RectTransform>();
        rect.anchoredPosition = new Vector2(7, 7);
        Engine.Run(0.3f);
        // At 0.3 s the published position is still the rect's starting value, before the stored
        // one is applied at 0.6 s.
        Assert.Equal(new Vector2(7, 7), INICIO.PosicionMap);
        Engine.Run(0.3f);
        Assert.Equal(new Vector2(shownX, shownY), rect.anchoredPosition);
        // Once restored, a later move of the map is published on the very next frame.
        rect.anchoredPosition = new Vector2(50, 60);
        Engine.Frame();
        Assert.Equal(new Vector2(50, 60), INICIO.PosicionMap);
    }
}
