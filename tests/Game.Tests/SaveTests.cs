/*
 * Tests of the save file and PlayerPrefs. Saver() builds the PuntoControlS that writes when
 * INICIO.Salvar is set and reads when INICIO.Cargar is set, in the next frame. Relaunch() resets
 * all game state but points the data folder back at the old one, so a later load reads what an
 * earlier session wrote. Spoil() and State() cover every public numeric and bool field of the
 * empire, so a reset can be compared against a new player's start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SaveTests
{
    static PuntoControlS Saver()
    {
        var saver = Host.Make<PuntoControlS>();
        saver.Ataques = Host.Obj("Ataques");
        saver.UPloader2 = Host.Obj("UPloader2");
        return saver;
    }

    /// <summary>
    /// The save file the tests read and rewrite, inside the current data folder.
    /// </summary>
    static string SaveFile => Path.Combine(Application.persistentDataPath, "Potk9", "Potk9.sys");

    /// <summary>A new session on the same device: fresh game state, the old data folder.</summary>
    static void Relaunch(string data)
    {
        Host.New("Menu");
        // Host.New sets a new temp folder; pointing back to the old one keeps its save while the
        // statics start fresh.
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
    }

    static void Load()
    {
        Saver();
        INICIO.Cargar = true;
        Engine.Frame();
    }

    [Fact]
    public void FirstRunCreatesTheSaveAndALaterRunRestoresIt()
    {
        string data = Host.New("Menu");
        PuntoControlS saver = Saver();
        Host.Make<CargaLoad>();
        Engine.Frame();
        // With no save yet, the first frame writes a 700-line file and sets Lecturas to 1.
        Assert.Equal(700, File.ReadAllLines(SaveFile).Length);
        Assert.Equal(1, INICIO.Lecturas);
        Assert.False(INICIO.Cargar || saver.Ataques.activeSelf);

        INICIO.MiPlayerON = "Ana"; INICIO.Puntos = 1200; INICIO.Gold = 70;
        INICIO.MUROS[3] = 4; INICIO.MUROS[4] = -2;
        INICIO.Salvar = true;
        Engine.Frame();
        Relaunch(data);
        saver = Saver();
        Host.Make<CargaLoad>();
        Engine.Frame();
        Assert.Equal(("Ana", 1200), (INICIO.MiPlayerON, INICIO.Puntos));
        // The wall value 4 reads back as 1, while -2 and the untouched 0 read back unchanged.
        Assert.Equal((1, -2, 0), (INICIO.MUROS[3], INICIO.MUROS[4], INICIO.MUROS[5]));
        Assert.Equal(0, INICIO.Gold); // resources come back only from Lecturas 2
        Assert.True(saver.Ataques.activeSelf && saver.UPloader2.activeSelf && INICIO.MurOn && PuntoControlS.Carg);
        Assert.False(INICIO.Cargar || Engine.QuitRequested);

        // A save under this name makes the next load request a quit.
        INICIO.MiPlayerON = "Unkonw";
        INICIO.Salvar = true;
        Engine.Frame();
        Relaunch(data);
        Load();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void SaveWritesPrefsAndA700LineFileThatLoadReadsBack()
    {
        Host.New("Town");
        Saver();
        var mark = Host.Make<Salvado>();
        mark.Save = Host.Obj("Saved");
        INICIO.Lecturas = 2; INICIO.NIVEL = 3; INICIO.Gold = 420; INICIO.Sword = 7; INICIO.HorseX = true;
        INICIO.PASS = "001234567"; INICIO.PosicionMap = new Vector2(5, -3);
        // Nuevo shows the saved mark after the save, and clearing it before the load hides the
        // mark again.
        INIs.Nuevo = true;
        Host.Make<Saves>().Save();
        Assert.True(INICIO.Salvar);
        Engine.Frame();
        Assert.False(INICIO.Salvar);
        Assert.True(mark.Save.activeSelf);
        Assert.Equal((2, 420, "001234567"), (PlayerPrefs.GetInt("INICIO.Lecturas"), PlayerPrefs.GetInt("INICIO.Gold"), PlayerPrefs.GetString("INICIO.PASS")));
        string[] file = File.ReadAllLines(SaveFile);
        Assert.Equal(700, file.Length);
        Assert.Equal(("3", "420", "7", "True", "001234567"), (file[31], file[32], file[37], file[97], file[156]));

        INICIO.NIVEL = INICIO.Gold = INICIO.Sword = 0; INICIO.HorseX = false; INICIO.PASS = null; PositionMap.X = 0;
        INIs.Nuevo = false;
        INICIO.Cargar = true;
        Engine.Frame();
        Assert.Equal((3f, 420, 7, true, "001234567", 5f, -3f), (INICIO.NIVEL, INICIO.Gold, INICIO.Sword, INICIO.HorseX, INICIO.PASS, PositionMap.X, PositionMap.Y));
        Assert.False(mark.Save.activeSelf);
    }

    [Fact]
    public void WithLecturas0TheFileIsReadAsFarAsItReaches()
    {
        string data = Host.New("Town");
        Saver();
        INICIO.Sword = 9; INICIO.Archery = true; INICIO.IDIOMA = 1; INICIO.RAZA = 2; INICIO.CamSPEED = 1.5f;
        INICIO.MUROS[0] = 3; INICIO.PASS = "001234567"; INICIO.Gold = 300;
        INICIO.Salvar = true; // Lecturas 0: PlayerPrefs get only Lecturas
        Engine.Frame();
        Assert.False(PlayerPrefs.HasKey("INICIO.Sword"));
        string[] lines = File.ReadAllLines(SaveFile);

        Relaunch(data);
        Load();
        Assert.Equal((9, true, 1, 2, 1.5f, 1, "001234567"), (INICIO.Sword, INICIO.Archery, INICIO.IDIOMA, INICIO.RAZA, INICIO.CamSPEED, INICIO.MUROS[0], INICIO.PASS));
        Assert.Equal(0, INICIO.Gold); // lines 31-36 (level, resources) are not read from the file
        Assert.Equal(1, INICIO.Lecturas);
        Assert.False(INICIO.Cargar);

        File.WriteAllLines(SaveFile, lines.Take(650)); // ends after IDIOMA (line 106)
        Relaunch(data);
        Load();
        // A file cut to 650 lines still restores Sword and IDIOMA, while later fields keep their
        // defaults. PASS is regenerated as "00" plus 7 or 8 digits.
        Assert.Equal((9, 1, 0, 0, 1f), (INICIO.Sword, INICIO.IDIOMA, INICIO.RAZA, INICIO.MUROS[0], INICIO.CamSPEED));
        Assert.Matches("^00[0-9]{7,8}$", INICIO.PASS);
        Assert.NotEqual("001234567", INICIO.PASS);

        File.WriteAllLines(SaveFile, lines.Select((l, i) => i == 40 ? "x" : l)); // unreadable: tried once, not every frame
        Relaunch(data);
        Load();
        Assert.False(INICIO.Cargar || PuntoControlS.Carg);

        File.Delete(SaveFile); // folder but no file: a fresh save, as on a first run
        Relaunch(data);
        Load();
        Assert.Equal(700, File.ReadAllLines(SaveFile).Length);
        Assert.False(INICIO.Cargar);
    }

    /// <summary>
    /// Every public static int, float or bool of INICIO, plus the map position and
    /// EnergiaConstruccion.Atacado; constants are left out.
    /// </summary>
    static IEnumerable<FieldInfo> Empire() => typeof(INICIO).GetFields(BindingFlags.Public | BindingFlags.Static)
        .Concat(new[] { typeof(PositionMap).GetField("X"), typeof(PositionMap).GetField("Y"), typeof(EnergiaConstruccion).GetField("Atacado") })
        .Where(f => !f.IsLiteral && (f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(bool)));

    static void Spoil()
    {
        // Sets each such field to 7 or true and every wall to 3. It then clears Salvar and Cargar
        // so no save or load runs in the next frame.
        foreach (FieldInfo f in Empire()) f.SetValue(null, f.FieldType == typeof(bool) ? true : Convert.ChangeType(7, f.FieldType));
        Array.Fill(INICIO.MUROS, 3);
        INICIO.Salvar = INICIO.Cargar = false;
    }

    /// <summary>
    /// One string of every empire value and wall, for comparing the state after a reset with a new
    /// player's start.
    /// </summary>
    static string State() => string.Join(",", Empire().Select(f => f.GetValue(null)).Concat(INICIO.MUROS.Cast<object>()));

    [Fact]
    public void NewPlayerAndResetStartTheEmpireOver()
    {
        Host.New("Menu");
        Saver();
        Engine.Frame();
        Spoil();
        INI.MiPlayerNew = "Ana";
        // A new name gives the starting empire: level 0, 15 berries, population 5, storage 75,
        // walls at 0, a new PASS, and Salvar set.
        Host.Make<Matriz>().ANALISIS();
        Assert.Equal("Ana", INICIO.MiPlayerON);
        Assert.Matches("^00[0-9]{7,8}$", INICIO.PASS);
        Assert.Equal((0f, 0, 0, 15, 5, 1, 1, 75, 5), (INICIO.NIVEL, INICIO.Gold, INICIO.Puntos, INICIO.Baya, INICIO.Population, INICIO.Carpintero, INICIO.CARPINTERO, INICIO.AlmacenGeneral, INICIO.Bar));
        Assert.Equal((false, false, 0f), (INICIO.Archery, EnergiaConstruccion.Atacado, PositionMap.X));
        Assert.All(INICIO.MUROS, w => Assert.Equal(0, w));
        Assert.True(INICIO.Salvar);
        string fresh = State(), pass = INICIO.PASS;
        Engine.Frame();
        Assert.Equal(("Ana", pass), (PlayerPrefs.GetString("INICIO.MiPlayerON"), PlayerPrefs.GetString("INICIO.PASS")));

        Spoil();
        var abandon = Host.Make<AbandonarTerritorio>();
        abandon.A = Host.Obj("A", true);
        // RESETEAR restores exactly the new player's state while keeping the name and PASS, hides
        // A, and loads Ciudad on the next frame.
        abandon.RESETEAR();
        Assert.Equal(fresh, State());
        Assert.Equal(("Ana", pass), (INICIO.MiPlayerON, INICIO.PASS));
        Assert.False(abandon.A.activeSelf);
        Engine.Frame();
        Assert.Equal("Ciudad", Application.loadedLevelName);
    }
}
