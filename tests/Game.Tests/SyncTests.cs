/*
 * Checks player files passed through the data folder from Host.Serve: restoring an empire when
 * Town starts, raid reports, the raid result written for its target, upload label names, and
 * cleanup of local temp files. Put writes a file under that folder. Empire builds a file whose
 * line i holds i, except for the name at 86, so each asserted value shows the line it came from.
 * Start opens Town and serves the folder; Read places the player's file, adds LecturaInicial with
 * its objects and waits for INISub to show. Local copies land in the Pmaore1 folder of the scene
 * directory.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SyncTests
{
    /// <summary>
    /// Set by Start and used by Read and the raid tests.
    /// </summary>
    static string data;

    /// <summary>Puts a file on the server stand-in, e.g. "EAW2Players/{Ana".</summary>
    internal static void Put(string data, string path, params string[] lines)
    {
        string file = Path.Combine(data, path);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllLines(file, lines);
    }

    /// <summary>A player file on the server: each line holds its own index, but for the name at 86.</summary>
    static string[] Empire(string name, int lines = 100)
    {
        string[] file = Enumerable.Range(0, lines).Select(i => i + "").ToArray();
        // The name is placed only when the file has more than 86 lines.
        if (lines > 86) file[86] = name;
        return file;
    }

    static string Start()
    {
        string dir = Host.New("Town");
        data = Host.Serve();
        return dir;
    }

    static LecturaInicial Read(string[] file, string me = "Ana")
    {
        INICIO.MiPlayerON = me;
        Put(data, "EAW2Players/{" + me, file);
        var read = Host.Make<LecturaInicial>();
        read.city = Host.Obj("city");
        read.INISub = Host.Obj("INISub");
        read.Usuario = Host.Obj("Usuario", true, typeof(Text));
        // Until must report INISub active or the test fails.
        Assert.True(Host.Until(() => read.INISub.activeSelf));
        return read;
    }

    static TextMesh Label(System.Type type) => Host.Obj(type.Name, true, type).AddComponent<TextMesh>();

    [Fact]
    public void TownStartRestoresTheEmpireFromTheServer()
    {
        string dir = Start();
        INICIO.Puntos = 10; INICIO.X1 = 1;
        string[] file = Empire("Ana");
        file[58] = "2.5";
        LecturaInicial read = Read(file);
        // The read file is copied unchanged to Pmaore1, under "{" plus the player's name.
        Assert.Equal(file, File.ReadAllLines(Path.Combine(dir, "Pmaore1", "{Ana")));
        Assert.Equal((36, 37, 38, 39, 40), (INICIO.Gold, INICIO.Wood, INICIO.Iron, INICIO.Baya, INICIO.Population));
        Assert.Equal((57, 2.5f, 61, 95), (INICIO.AlmacenGeneral, INICIO.CENTROCIUDAD, INICIO.CARPINTERO, INICIO.TERRENOene));
        Assert.Equal((87, 87, 87, 10), (INICIO.Puntos, INICIO.PuntosRef, INICIO.PuntosServer, INICIO.PuntosTemp));
        // After this first read, Lecturas is 2 and X1 has gone from 1 to 0.
        Assert.Equal((2, "0029065", 0), (INICIO.Lecturas, INICIO.PASSServer, INICIO.X1));
        Assert.True(INICIO.Salvar);
        Assert.False(read.city.activeSelf);
    }

    [Fact]
    public void LaterReadsTakeResourcesOnlyWhenThePassAsks()
    {
        Start();
        foreach (var (pass, gold) in new[] { ("160", 5), ("00LEE", 36), ("00ERROR", 5) })
        {
            Host.New("Town");
            INICIO.Lecturas = 2; INICIO.Gold = 5;
            string[] file = Empire("Ana", 161);
            file[160] = pass;
            Read(file);
            Assert.Equal(gold, INICIO.Gold);
            // Server points and TERRENOene are read whatever the pass.
            Assert.Equal((87, 95), (INICIO.PuntosServer, INICIO.TERRENOene));
            Assert.Equal(pass == "00ERROR", INICIO.ERROR3);
            Assert.Equal(pass == "160" ? null : pass, INICIO.PASSServer);
        }
    }

    [Fact]
    public void RaiderShowsTheCityAndAShortFileOnlyTheSubmenu()
    {
        string dir = Start();
        INICIO.ATACADO = true;
        LecturaInicial read = Read(Empire("Bob"));
        Assert.True(read.city.activeSelf);
        Assert.False(INICIO.ATACADO);
        Assert.Equal(("Bob", "{Bob@87$88}"), (Host.Text(read.Usuario), INICIO.UserVenga));

        Host.New("Town");
        INICIO.Gold = 5;
        // An 88-line file loads nothing and shows only the submenu; Busca then zeroes points and
        // resources and sets Salvar.
        read = Read(Empire("Ana", 88));
        Assert.Equal((5, 0, 0), (INICIO.Gold, INICIO.Lecturas, INICIO.PuntosServer));
        Assert.False(INICIO.Salvar || read.city.activeSelf);
        read.Busca();
        Assert.Equal((0, 0, 0, 0, 0), (INICIO.Puntos, INICIO.Gold, INICIO.Wood, INICIO.Iron, INICIO.Baya));
        Assert.True(INICIO.Salvar);
    }

    static LecturaInicial1 Report()
    {
        var report = Host.Make<LecturaInicial1>();
        report.Error = Host.Obj("Error");
        report.text1 = Host.Obj("text1", true, typeof(Text));
        report.text2 = Host.Obj("text2", true, typeof(Text));
        return report;
    }

    [Fact]
    public void RaidReportShowsTheLossAndRewritesTheLocalCopy()
    {
        string dir = Start();
        INICIO.MiPlayerON = "Ana"; INICIO.Puntos = 1000; INICIO.IDIOMA = 1;
        Put(data, "EAW2Ataques/{Ana@", "a", "b", "c", "d", "Walls", "");
        LecturaInicial1 report = Report();
        Assert.True(Host.Until(() => report.Error.activeSelf));
        Assert.Equal(("Walls", "You Lost!"), (Host.Text(report.text1), Host.Text(report.text2)));
        Assert.Equal("Ana\nYou Lost!", File.ReadAllText(Path.Combine(dir, "Pmaore1", "{Ana@")));
        Assert.Equal("", INICIO.DESTRUIDO + INICIO.MENSAJE);
    }

    [Fact]
    public void RaidReportRules()
    {
        Start();
        // Returns text2 and the local file joined by "|", "no report" when no error panel shows,
        // or "nothing fetched" when no request was made.
        string Run(int points, int idioma, params string[] lines)
        {
            string dir = Host.New("Town");
            string local = Path.Combine(dir, "Pmaore1", "{Ana@");
            INICIO.MiPlayerON = "Ana"; INICIO.Puntos = points; INICIO.IDIOMA = idioma;
            Put(data, "EAW2Ataques/{Ana@", lines);
            LecturaInicial1 report = Report();
            Engine.Run(0.5f);
            if (report.www == null) return "nothing fetched";
            Assert.True(Host.Until(() => File.Exists(local)));
            return report.Error.activeSelf ? Host.Text(report.text2) + "|" + File.ReadAllText(local) : "no report";
        }
        // IDIOMA 2 gives the message "Perdiste!".
        Assert.Equal("Perdiste!|Ana\nPerdiste!", Run(1500, 2, "a", "b", "c", "d", "Walls", ""));
        Assert.Equal("Burnt|Ana\nBurnt", Run(1500, 1, "a", "b", "c", "d", "Walls", "Burnt", "g"));
        Assert.Equal("no report", Run(1500, 1, "a", "b", "c", "d", "Walls", "", "g", "h"));
        Assert.Equal("no report", Run(1500, 1, "a", "b", "c", "d", "", "Burnt"));
        // At 999 points nothing is fetched, while 1000 and 1500 fetch.
        Assert.Equal("nothing fetched", Run(999, 1, "a", "b", "c", "d", "Walls", ""));
    }

    [Fact]
    public void RaidResultIsWrittenForTheTargetInTheLayoutTheTargetReads()
    {
        string dir = Start();
        Directory.CreateDirectory(Path.Combine(dir, "Pmaore1")); // left by the town's LecturaInicial
        INICIO.USER = "{Bob"; INICIO.MiPlayerON = "Ana"; INICIO.Puntos = 1500; INICIO.FLAG = 2;
        INICIO.GoldENEt = 100; INICIO.GoldENE = 30; INICIO.TUTO = true; INICIO.MENSAJE = "Bye"; INICIO.TERRENOene = 4;
        var final = Host.Make<LecturaFinal>();
        final.city = Host.Obj("city");
        final.UpLoader = Host.Obj("UpLoader", false, typeof(TextMesh));
        Assert.True(Host.Until(() => final.UpLoader.activeSelf));
        Assert.Equal("{Bob", final.UpLoader.GetComponent<TextMesh>().text);
        Assert.True(final.city.activeSelf);
        string[] file = File.ReadAllLines(Path.Combine(dir, "Pmaore1", "{Bob"));
        Assert.Equal(new[] { "80", "Ana", "1500", "2" }, new[] { file[36], file[86], file[87], file[88] });
        Assert.Equal(new[] { "True", "Bye", "4", "-1" }, file[93..97]);

        Host.New("Town");
        LecturaInicial read = Read(file, "Bob");
        Assert.Equal((80, 1500, 4), (INICIO.Gold, INICIO.Puntos, INICIO.TERRENOene));
        Assert.Equal(("Ana", "{Ana@1500$2}"), (Host.Text(read.Usuario), INICIO.UserVenga));
    }

    [Fact]
    public void UploadNamesFollowThePlayer()
    {
        Host.New("Town");
        INICIO.MiPlayerON = "Ana"; INICIO.Puntos = 999; INICIO.PuntosRef = 450; INICIO.FLAG = 3;
        TextMesh[] labels = new[] { typeof(GetUser), typeof(GetUser1), typeof(GetUserRANK), typeof(GetUsers), typeof(GetUsers1) }.Select(Label).ToArray();
        Engine.Frame();
        // GetUsers takes PuntosRef and GetUsers1 takes Puntos, each as "@points$flag}&";
        // GetUserRANK is empty at 999 points.
        Assert.Equal(new[] { "{Ana", "{Ana", "", "{Ana@450$3}&", "{Ana@999$3}&" }, labels.Select(l => l.text));
        INICIO.Puntos = 1200;
        Engine.Frame();
        // At 1200 points GetUserRANK shows the same form as GetUsers1.
        Assert.Equal("{Ana@1200$3}&", labels[2].text);
    }

    [Fact]
    public void TempFilesAreDeletedWhereTheirWritersLeftThem()
    {
        string dir = Start(), tmp = Path.Combine(dir, "Pmaore1");
        INICIO.Puntos = 1200; INICIO.FLAG = 3; INICIO.USER = "{Bob";
        // Even a one-line file leaves a local copy named after the player.
        Read(new[] { "short" });
        var final = Host.Make<LecturaFinal>();
        final.UpLoader = Host.Obj("UpLoader", false, typeof(TextMesh));
        Assert.True(Host.Until(() => final.UpLoader.activeSelf));
        TextMesh upload = Label(typeof(GetUsers1));
        Engine.Frame();
        File.WriteAllText(Path.Combine(tmp, upload.text), ""); // the upload of "{Ana@1200$3}&"
        string[] Left() => Directory.GetFiles(tmp).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        Assert.Equal(new[] { "{Ana", "{Ana@1200$3}&", "{Bob" }, Left());

        Host.Make<BorraTemp>(); Host.Make<BorraTemp1>(); Host.Make<BorraTemp2>();
        // By 1.2 s only the target's file is gone; by 3.2 s every file is gone.
        Engine.Run(1.2f);
        Assert.Equal(new[] { "{Ana", "{Ana@1200$3}&" }, Left());
        Engine.Run(2f);
        Assert.Empty(Left());

        File.WriteAllText(Path.Combine(tmp, "a"), "");
        Directory.CreateDirectory(Path.Combine(tmp, "sub"));
        Host.Make<BorraTemp3>();
        // BorraTemp3 leaves the file until IDIOMA is 1, and it never removes the subfolder.
        Engine.Run(2.2f);
        Assert.Single(Left());
        INICIO.IDIOMA = 1;
        Host.Make<BorraTemp3>();
        Engine.Run(2.2f);
        Assert.Empty(Left());
        Assert.True(Directory.Exists(Path.Combine(tmp, "sub")));
    }
}
