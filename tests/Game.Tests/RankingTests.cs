/*
 * Tests of the ranking screen, ranking rows, raids and revenge. Row() loads INI's name, score and
 * place statics, then builds a PlayerPos with all its medal, button and text objects and runs one
 * frame. Raid() serves an attack answer and a player file from the local server, presses a row's
 * raid or visit button, and waits in real time for an error or a scene request. Each test starts
 * with Host.New, so files and statics never carry over between tests.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RankingTests
{
    /// <summary>A ranking row as the list builds it: INI holds the row's name, score and place.</summary>
    static PlayerPos Row(string name, string score, int place)
    {
        // The statics are set before the component is made, because the row reads them during the
        // frame run below.
        INI.PlayersList = name; INI.ScoreList = score; INI.Cambia2 = place;
        var row = Host.Make<PlayerPos>(name);
        row.gameObject.AddComponent<Image>();
        row.gameObject.AddComponent<Animator>().enabled = false;
        row.Master = Host.Obj("Master"); row.Gold = Host.Obj("Gold"); row.Silver = Host.Obj("Silver"); row.Bronce = Host.Obj("Bronce");
        row.ATACK = Host.Obj("ATACK"); row.OJOs = Host.Obj("OJOs");
        GameObject T(string n) => Host.Obj(n, true, typeof(Text));
        row.playtext = T("play"); row.scoretext = T("score"); row.postext = T("pos");
        row.playtext2 = T("play2"); row.scoretext2 = T("score2"); row.postext2 = T("pos2");
        Engine.Frame();
        return row;
    }

    static string Medals(PlayerPos r) => string.Concat(new[] { r.Master, r.Gold, r.Silver, r.Bronce }.Select(m => m.activeSelf ? "1" : "0"));

    [Fact]
    public void RankEntryHoldsThePlayersOwnNameAndPoints()
    {
        string dir = Host.New("Ranking");
        INICIO.MiPlayerON = "Ana"; INICIO.Puntos = 1200; INICIO.FLAG = 3;
        var rank = Host.Make<PuntoCRank>();
        rank.Uploader = Host.Obj("Uploader");
        Host.Make<SalvaRank>();
        Engine.Run(0.3f);
        string file = Path.Combine(dir, "Raore2", "{Ana}");
        // The entry file holds the name, then "|", the points, "_", the flag, and "%", followed by
        // a newline.
        Assert.Equal("{Ana|1200_3%\n", File.ReadAllText(file));
        Assert.True(rank.Uploader.activeSelf);
        // Deleting the file and running 0.3 s shows it is not written again unprompted; the gq
        // call afterwards makes it be rewritten.
        File.Delete(file);
        Engine.Run(0.3f);
        Assert.False(File.Exists(file));
        Host.Make<gq>().RND();
        Engine.Run(0.3f);
        // The rewrite uses the new points, which gq's call keeps within 0..1221.
        Assert.InRange(INICIO.Puntos, 0, 1221);
        Assert.Equal("{Ana|" + INICIO.Puntos + "_3%\n", File.ReadAllText(file));
    }

    [Fact]
    public void RankingRowShowsThePlayerAndOffersTheRaid()
    {
        Host.New("Ranking");
        INICIO.MiPlayerON = "Ana"; INICIO.LIGA = INICIO.MiLIGA = 1; INICIO.NewVersion = 1; INICIO.Elementos = 12.5f;
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE"); // a device that writes 1234,6
        PlayerPos row;
        try { row = Row("Bob", "1234.6", 2); }
        finally { CultureInfo.CurrentCulture = culture; }
        // The score "1234.6" shows as 1235 even under a culture with comma decimals, so it is
        // rounded and not read with the device's format.
        Assert.Equal(new[] { "Bob", "1235", "2", "Bob", "1235", "2" },
            new[] { row.playtext, row.scoretext, row.postext, row.playtext2, row.scoretext2, row.postext2 }.Select(Host.Text));
        Assert.True(row.ATACK.activeSelf && row.OJOs.activeSelf);
        // Another player at place 2 in the player's own league 1 gets only the second medal, an
        // image blue of 0.5, and leaves RankingPos at 0.
        Assert.Equal(("0100", 0.5f, 0), (Medals(row), row.GetComponent<Image>().color.b, INICIO.RankingPos));

        // The player's own row offers neither raid nor visit, is tinted (0.5, 1, 0), sets
        // RankingPos to its place 7, and starts its animator.
        PlayerPos own = Row("Ana", "80", 7);
        Assert.False(own.ATACK.activeSelf || own.OJOs.activeSelf);
        Color c = own.GetComponent<Image>().color;
        Assert.Equal((0.5f, 1f, 0f, 7), (c.r, c.g, c.b, INICIO.RankingPos));
        Assert.True(own.GetComponent<Animator>().enabled);
    }

    [Fact]
    public void MedalsForTheTopFourOfLeagueOneAndRaidsOnlyInOwnLeague()
    {
        Host.New("Ranking");
        INICIO.MiPlayerON = "Ana"; INICIO.LIGA = INICIO.MiLIGA = 1; INICIO.NewVersion = 1;
        // In league 1, places 1 to 4 light Master, Gold, Silver and Bronce in turn, and place 5
        // lights none.
        Assert.Equal(new[] { "1000", "0100", "0010", "0001", "0000" }, Enumerable.Range(1, 5).Select(p => Medals(Row("Bob", "1", p))));
        // In league 2 while the player's own league is 1, the row gets no medal and no raid, but
        // the visit stays.
        INICIO.LIGA = 2;
        PlayerPos other = Row("Bob", "1", 1);
        Assert.Equal("0000", Medals(other));
        Assert.False(other.ATACK.activeSelf);
        Assert.True(other.OJOs.activeSelf);
        // Setting Limpia destroys the rows on the next frame.
        INICIO.Limpia = true;
        Engine.Frame();
        Assert.True(other == null);
    }

    [Fact]
    public void RankingScreenListsWaitsAndFlagsAnEmptyList()
    {
        Host.New("Ranking");
        var wait = Host.Make<Espera>();
        wait.Cone = Host.Obj("Cone"); wait.Lista = Host.Obj("Lista");
        var list = Host.Make<ListarJugadores>();
        list.Padding = Host.Obj("Padding", true); list.Updating = Host.Obj("Updating", true);
        // Child tags each object with its own name and parents it; the second "b" sits under
        // Updating, not Padding.
        GameObject Child(GameObject parent, string tag)
        {
            GameObject g = Host.Obj(tag, true);
            g.tag = tag;
            g.transform.parent = parent.transform;
            return g;
        }
        GameObject a = Child(list.Padding, "a"), b = Child(list.Padding, "b");
        Child(list.Updating, "b");
        var lists = Host.Make<GetLists>();
        lists.a = Host.Obj("Empty");
        TextMesh mesh = lists.gameObject.AddComponent<TextMesh>();
        // A list text of "Nada" shows the wait cone and the empty-list flag and keeps the list
        // hidden.
        mesh.text = "Nada";
        Engine.Frame();
        Assert.True(wait.Cone.activeSelf && lists.a.activeSelf);
        Assert.False(wait.Lista.activeSelf);
        // Once the text starts with "{", after 1.1 s the cone and flag hide and the list shows.
        mesh.text = "{Bob";
        Engine.Run(1.1f);
        Assert.False(wait.Cone.activeSelf || lists.a.activeSelf);
        Assert.True(wait.Lista.activeSelf);
        // The "a" child sits at Screen.height and the "b" child 0.1 below it.
        Assert.Equal(((float)Screen.height, Screen.height - 0.1f), (a.transform.position.y, b.transform.position.y));
    }

    [Fact]
    public void LeagueButtonsAndLabelsFollowTheLeague()
    {
        Host.New("Ranking");
        var steps = Host.Make<Puntos1>();
        steps.mas = Host.Obj("mas"); steps.menos = Host.Obj("menos");
        Text Label(System.Type t) => Host.Obj(t.Name, true, t).AddComponent<Text>();
        Text rank = Label(typeof(Ranking)), pos = Label(typeof(Pos)), liga = Label(typeof(Liga));
        INICIO.TotalElementos = 100; INICIO.RankingPos = 7; INICIO.Pos = 3;
        // League 1 hides the up button, league 4 hides the down button, and league 3 shows both;
        // the label shows the league number.
        foreach (var (league, mas, menos) in new[] { (1, false, true), (3, true, true), (4, true, false) })
        {
            INICIO.LIGA = league;
            Engine.Frame();
            Assert.Equal((mas, menos, league + ""), (steps.mas.activeSelf, steps.menos.activeSelf, liga.text));
        }
        Assert.Equal(("7", "3"), (rank.text, pos.text));
        INICIO.Limpia = true;
        Engine.Frame();
        Assert.False(steps.mas.activeSelf || steps.menos.activeSelf);
    }

    /// <summary>Raids (or visits) Bob from his row; returns the scene loaded, or "ERROR".</summary>
    static string Raid(string data, string answer, int lines, bool visit = false)
    {
        Host.New("Ranking");
        // The attack answer goes on the fifth line, or the file holds a single empty line when
        // answer is null. The player file has the given number of "0" lines.
        SyncTests.Put(data, "EAW2Ataques/{Bob@", answer == null ? new[] { "" } : new[] { "", "", "", "", answer });
        SyncTests.Put(data, "EAW2Players/{Bob", Enumerable.Repeat("0", lines).ToArray());
        INICIO.Refuerzos = true;
        PlayerPos row = Row("Bob", "1", 5);
        if (visit) row.Ojo(); else row.Atack();
        // The button sets CARG at once. Until then runs frames for up to 5 s of real time, and 0.3
        // s more lets CARG clear.
        Assert.True(INICIO.CARG);
        Assert.True(Host.Until(() => INICIO.ERROR || Engine.RequestedScene != null));
        Engine.Run(0.3f);
        Assert.False(INICIO.CARG);
        // Returns "ERROR" plus any requested scene, so a bare "ERROR" means the error was set and
        // nothing was loaded.
        return INICIO.ERROR ? "ERROR" + Engine.RequestedScene : Engine.RequestedScene;
    }

    [Fact]
    public void RaidOnARankedPlayerDownloadsHisFilesAndLoadsBattle()
    {
        string data = Host.Serve();
        // A 58-line player file and an empty answer lead to Battle; both files are then cached
        // locally.
        Assert.Equal("Battle", Raid(data, "", 58));
        string dir = Application.persistentDataPath;
        Assert.Equal(("{Bob", "Bob", 1), (INICIO.USER, INICIO.MiPlayerONene, INICIO.ENEMIGOS));
        Assert.True(INICIO.Carg && !INICIO.CARG && !INICIO.Refuerzos && INICIO.async != null);
        Assert.Equal(58, File.ReadAllLines(Path.Combine(dir, "Renridor1", "{Bob")).Length);
        Assert.Equal("", File.ReadAllLines(Path.Combine(dir, "Renridor1", "{Bob@"))[4]);
    }

    [Fact]
    public void RefusedRaidOrShortPlayerFileSetsErrorAndLoadsNothing()
    {
        string data = Host.Serve();
        // A "Busy" answer or one of fewer than five lines is refused. A 57-line player file is
        // refused even with "<!--", and 58 lines with "<!--" is accepted. A visit needs the 58
        // lines but ignores "Busy".
        Assert.Equal("ERROR", Raid(data, "Busy", 58));
        Assert.Equal("ERROR", Raid(data, null, 58)); // an attack answer under five lines
        Assert.Equal("ERROR", Raid(data, "<!--", 57));
        Assert.Equal("Battle", Raid(data, "<!--", 58));
        Assert.Equal("ERROR", Raid(data, "", 57, true));
        Assert.Equal("Visita", Raid(data, "Busy", 58, true));
    }

    [Fact]
    public void RevengeDownloadsTheRaiderAndLoadsList()
    {
        string data = Host.Serve(), dir = Host.New("Town");
        Directory.CreateDirectory(Path.Combine(dir, "Pmaore1")); // left by the town's LecturaInicial
        INICIO.UserVenga = "{Bob@87$88}"; // as LecturaInicial sets it for a raider
        string copy = Path.Combine(dir, "Pmaore1", "{Bob@87$88}");
        File.WriteAllText(copy, "cached");
        Host.Make<Venganza>().Atack(); // the server has no such file yet
        // The failed download sets ERROR, requests no scene, and leaves the cached copy untouched.
        Assert.True(Host.Until(() => INICIO.ERROR));
        Engine.Run(0.3f);
        Assert.Null(Engine.RequestedScene);
        Assert.Equal("cached", File.ReadAllText(copy));
        SyncTests.Put(data, "EAW2/{Bob@87$88}", "Bob's empire");
        Host.Make<Venganza>().Atack();
        Assert.True(Host.Until(() => Engine.RequestedScene != null));
        Assert.Equal(("List", "{Bob@87$88}", 1), (Engine.RequestedScene, INICIO.USER, INICIO.ENEMIGOS));
        // Once the server has the file, the cached copy is replaced by the server's text plus a
        // newline, and List is requested.
        Assert.Equal("Bob's empire\n", File.ReadAllText(copy));
    }
}
