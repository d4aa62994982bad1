/*
 * Builds scenery components through Host.Make, sets their inputs, runs one 0.25 s frame, changes
 * some inputs, then runs to one second in all and checks what each component did to its object.
 * The nested Copy component records every transform whose Start runs, so the spawner test can
 * count the clones it made. Sprites gives named sprites, so a test can map the sprite a renderer
 * shows back to its array index. The last test drives citadel and sprite-swapping pieces from
 * INICIO's static levels and reads the shown indexes after each frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneryTests
{
    /// <summary>
    /// Adds its own transform to the static All list when its Start runs. The list outlives a
    /// single test, so the spawner test clears it first and keeps only names ending in "(Clone)" to
    /// drop the two originals.
    /// </summary>
    class Copy : MonoBehaviour
    {
        public static readonly List<Transform> All = new List<Transform>();
        void Start() => All.Add(transform);
    }

    /// <summary>
    /// Sprites(4) gives s0 to s3, so Array.IndexOf on a shown sprite recovers its index.
    /// </summary>
    static Sprite[] Sprites(int n) => Enumerable.Range(0, n).Select(i => new Sprite { name = "s" + i }).ToArray();

    /// <summary>
    /// Puts the renderer, image or audio source on the same GameObject as the component under test,
    /// which is where these tests expect its effect.
    /// </summary>
    static T With<T>(Component c) where T : Component => c.gameObject.AddComponent<T>();

    [Fact]
    public void SceneryPiecesDoTheirRulesOnTheirObjects()
    {
        Host.New("Escena1");
        Sprite[] spr = Sprites(4);
        var size = Host.Make<RNDScale>();
        var look = Host.Make<RNDSprite>();
        SpriteRenderer lookR = With<SpriteRenderer>(look);
        look.Sprites = spr; look.RNDGir = true;
        AudioSource voice = With<AudioSource>(Host.Make<RNDAudio>());
        var battle = Host.Make<RNDBattle>();
        battle.A = Host.Obj("A", true); battle.B = Host.Obj("B", true);
        var uv = Host.Make<SM_UVScroller>();
        uv.speedX = 1;
        Renderer uvR = With<Renderer>(uv), fadeR = With<Renderer>(Host.Make<SM_TransRimShaderFader>());
        var turn = Host.Make<Rotar>();
        var pinned = Host.Make<NoMove>();
        // pinned gets a position but no x, y, z values, while preset gets explicit x, y, z; both
        // are pushed to (9,9,9) after the first frame, and each must come back to its own value.
        pinned.transform.position = new Vector3(1, 2, 3);
        var preset = Host.Make<NoMove>();
        preset.x = 5; preset.y = 6; preset.z = 7;
        var holder = new GameObject("Holder").transform;
        holder.position = new Vector3(10, 0, 0);
        var origin = Host.Make<NoMove1>();
        origin.transform.parent = holder;
        // origin starts at local (3,3,3) with x = 4, but the expected world position (20,0,0) is
        // the holder's own, so its local offset must end at zero.
        origin.transform.localPosition = new Vector3(3, 3, 3); origin.x = 4;
        var local = Host.Make<NoMove2>();
        local.transform.parent = holder;
        // local keeps its local offset (1,2,3), so the holder's move to (20,0,0) gives the
        // expected world position (21,2,3).
        local.transform.localPosition = new Vector3(1, 2, 3);
        var moved = Host.Make<Parent>();
        moved.transform.position = new Vector3(0, 0, 5);
        // Reparenting in the first frame, while the holder is at (10,0,0), keeps world (0,0,5) as
        // local (-10,0,5); the later holder move to (20,0,0) then gives the expected (10,0,5).
        moved.newParent = holder.gameObject;
        var camp = Host.Make<CampSprite>();
        // CAMP is 2 here but 1 for the rest of the run, and spr[1] is expected, so the sprite
        // follows the latest CAMP; group at GRUPOS 3 is expected to show spr[2].
        camp.Spr = spr; INICIO.CAMP = 2;
        var group = Host.Make<SpriteGrups>();
        group.Sprites = spr; INICIO.GRUPOS = 3;
        SpriteRenderer campR = With<SpriteRenderer>(camp), groupR = With<SpriteRenderer>(group);
        // This first frame runs Start before positions, the holder and CAMP change, so the later
        // checks see how each component reacts to changes after it has started.
        Engine.Frame(0.25f);
        pinned.transform.position = preset.transform.position = new Vector3(9, 9, 9);
        holder.position = new Vector3(20, 0, 0);
        INICIO.CAMP = 1;
        Engine.Run(0.75f, 0.25f); // one second in all

        float s = size.transform.localScale.x;
        // Scale must fall between 1 and 3.1 and be the same on all three axes.
        Assert.InRange(s, 1, 3.1f);
        Host.Near(new Vector3(s, s, s), size.transform.localScale);
        Assert.Contains(lookR.sprite, spr);
        Assert.InRange(voice.pitch, 0.75f, 1.15f);
        Vector3 a = battle.A.transform.position, b = battle.B.transform.position;
        // A product of z values below zero means A and B ended on opposite sides of z = 0.
        Assert.True(a.z * b.z < 0, "A and B on opposite sides");
        foreach (Vector3 p in new[] { a, b })
        {
            Assert.InRange(p.z, p.z > 0 ? 40 : -100, p.z > 0 ? 99 : -41); // 70 or -70, then -30 to 29
            Assert.InRange(p.x, -90, 89);
        }
        // speedX 1 over one second of run gives the x offset of 1.
        Assert.Equal(new Vector2(1, 0.5f), uvR.materials[0].textureOffsets["_MainTex"]);
        Assert.Equal(-4, fadeR.material.floats["_AllPower"]); // 2 - 1 s * 3 * 2
        // After one second, forward has turned 45 degrees about y toward -x.
        Host.Near(new Vector3(-0.7071f, 0, 0.7071f), turn.transform.rotation * Vector3.forward);
        Host.Near(new Vector3(1, 2, 3), pinned.transform.position);
        Host.Near(new Vector3(5, 6, 7), preset.transform.position);
        Host.Near(new Vector3(20, 0, 0), origin.transform.position);
        Host.Near(new Vector3(21, 2, 3), local.transform.position);
        Assert.Same(holder, moved.transform.parent);
        Host.Near(new Vector3(10, 0, 5), moved.transform.position);
        Assert.Same(spr[1], campR.sprite);
        Assert.Same(spr[2], groupR.sprite);
    }

    [Fact]
    public void SpawnerScattersAtMostCantidadCopiesInItsAreaThenGoes()
    {
        Host.New("Escena1");
        Copy.All.Clear();
        var rock = Host.Obj("Rock", true, typeof(Copy));
        var bush = Host.Obj("Bush", true, typeof(Copy));
        var field = Host.Make<RNDOBJs>("Field");
        // The area is centred at (0,2,0) with scale 20 by 10, so copies must land within x -10 to
        // 10 and z -5 to 5, at y 2.
        field.transform.position = new Vector3(0, 2, 0);
        field.transform.localScale = new Vector3(20, 1, 10);
        field.Obj = new[] { rock, bush };
        field.Cantidad = 30;
        // Copies register in Copy.All from their own Start, and the counting waits for two frames.
        Engine.Frame();
        Engine.Frame();
        List<Transform> copies = Copy.All.Where(t => t.name.EndsWith("(Clone)")).ToList();
        // Cantidad 30 must give exactly 30 clones, with each of the two prefabs picked at least
        // once.
        Assert.Equal(30, copies.Count);
        Assert.Contains(copies, t => t.name == "Rock(Clone)");
        Assert.Contains(copies, t => t.name == "Bush(Clone)");
        Assert.All(copies, t =>
        {
            Assert.InRange(t.position.x, -10, 10);
            Assert.Equal(2, t.position.y);
            Assert.InRange(t.position.z, -5, 5);
        });
        // Unity's overloaded == reports a destroyed component as null.
        Assert.True(field == null, "the spawner removed itself");
    }

    [Fact]
    public void CitadelTowerWallAndButtonSpritesFollowTheirLevels()
    {
        Host.New("Escena1");
        Sprite[] spr = Sprites(10);
        // Builds a Ciudadela with the ten sprites and a BATTLE flag and returns its
        // SpriteRenderer.
        Component Citadel(string name, bool battle)
        {
            var c = Host.Make<Ciudadela>(name);
            c.Spr = spr; c.BATTLE = battle;
            return With<SpriteRenderer>(c);
        }
        // The object name is all that differs between these pieces, so it decides which INICIO
        // level the sprite follows; ui pieces show through an Image.
        Component Piece(string name, bool ui = false, bool battle = false)
        {
            var c = Host.Make<CambiaSprite>(name);
            c.Sprites = spr; c.BATTLE = battle;
            return ui ? With<Image>(c) : With<SpriteRenderer>(c);
        }
        Component wall = Piece("Pincho");
        Component[] all =
        {
            Citadel("TC (1)", false), Citadel("TC", false), Citadel("TC (1)", true), Citadel("TC", true),
            Piece("TOWER"), Piece("TOWERM"), Piece("TowerEne", battle: true), Piece("TowerEne"),
            Piece("TowerEneMask", battle: true), Piece("Add TOWER", true), Piece("LIGAS", true), wall,
            Piece("PinchoEne"), Piece("Add Wall", true), Piece("-", true), Piece("HUIR", true), Piece("X1", true),
        };
        // Runs one frame and maps each piece's sprite to its index in spr, giving -1 when the
        // sprite is not one of them.
        int[] Shown()
        {
            Engine.Frame();
            return all.Select(c => Array.IndexOf(spr, c is Image i ? i.sprite : ((SpriteRenderer)c).sprite)).ToArray();
        }
        INICIO.CENTROCIUDAD = 3; INICIO.CENTROCIUDADENE = 0; INICIO.TOWER = 0; INICIO.TOWERene = 2; INICIO.LIGA = 9;
        INICIO.Pincho = 10; INICIO.PinchoEne = 4; INICIO.Recluta = true; INICIO.HUIRs = false; INICIO.X1 = 2;
        // For example, CENTROCIUDAD 3 makes "TC" show 3 and "TC (1)" show 2, while their battle
        // copies follow CENTROCIUDADENE 0 and show 0 and 0; Pincho 10 shows 9 on the wall.
        Assert.Equal(new[] { 2, 3, 0, 0, 5, 5, 1, -1, 1, 0, 5, 9, 3, 9, 1, 0, 2 }, Shown());
        // The wall tint is read after the first pass and compared with the second: it must be grey
        // between 0.8 and 1 and unchanged, so it is chosen once.
        Color tint = ((SpriteRenderer)wall).color;
        INICIO.CENTROCIUDAD = 0; INICIO.CENTROCIUDADENE = 2; INICIO.TOWER = 5; INICIO.TOWERene = 0; INICIO.LIGA = 0;
        INICIO.Pincho = 1; INICIO.PinchoEne = 11; INICIO.Recluta = false; INICIO.HUIRs = true; INICIO.X1 = 3;
        Assert.Equal(new[] { 0, 0, 1, 2, 4, 4, 5, -1, 5, 5, 5, 0, 3, 0, 0, 1, 2 }, Shown());
        Color now = ((SpriteRenderer)wall).color;
        Assert.InRange(tint.r, 0.8f, 1);
        Assert.True(tint.g == tint.r && tint.b == tint.r && now.r == tint.r, "one grey tint, rolled once");
    }
}
