/*
 * Saves and restores the game state held in static fields of INICIO and PositionMap, using two
 * stores: PlayerPrefs keys named after each field, and a text file Potk{id}.sys in which each
 * value sits on a fixed line between random filler lines. Update watches INICIO.Salvar and
 * INICIO.Cargar and runs Save or Load once for each raised flag. Save writes the PlayerPrefs keys
 * when Lecturas is at least 1, and it writes the file on every call. Load reads the keys when
 * Lecturas is at least 1; otherwise it reads the file, or creates the file on a first run. After a
 * load it sets derived building flags, enables the assigned objects and raises Carg.
 */
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The component holds only the save folder, the file number, two objects to enable after loading
/// and the static loaded flag. Every saved value is read from and written to statics of INICIO and
/// PositionMap, so any instance sees and changes the same state.
/// </summary>
[Serializable]
public class PuntoControlS : MonoBehaviour
{
    /// <summary>
    /// The save folder, set in Start. Save and Load both append "/Potk…" to this same string, which
    /// is why their paths match.
    /// </summary>
    string Ruta;
    /// <summary>
    /// Static, so every instance shares it, and it is kept out of Unity serialization. Load sets it
    /// to true as one of its last steps, and nothing in this class clears it.
    /// </summary>
    [NonSerialized] public static bool Carg;
    /// <summary>
    /// Enabled as the very last step of Load, after Carg is set. It may be left unassigned, and the
    /// null check then skips it.
    /// </summary>
    public GameObject UPloader2;
    /// <summary>
    /// Enabled by Load just after INICIO.MurOn is set and before the player-name check. It may be
    /// left unassigned.
    /// </summary>
    public GameObject Ataques;
    /// <summary>
    /// The number in the save file name Potk{id}.sys. Load always reads Potk9.sys, so every path
    /// here that calls Save sets this to 9 first. Any other value would write a file that Load
    /// never opens.
    /// </summary>
    public int id;

    /// <summary>
    /// Unity runs Start before the first Update, so Ruta is set before either request is handled.
    /// </summary>
    public virtual void Start ()
    {
        // Reset for each session. Save records X1 in the file at index 72, which Load does not
        // read.
        INICIO.X1 = 0;
        // The folder path ends in "Potk9/", and Save and Load then add a further "/Potk…" file
        // name to it.
        Ruta = Path.Combine (Application.persistentDataPath, "Potk9/");
    }

    public virtual void Update ()
    {
        // Update polls the INICIO flags once per frame. Salvar and Cargar are cleared before Save
        // and Load run, so each fires once per request, even when Load throws on a bad file.
        if (INICIO.Salvar) {
            // Forced to 9 for each request, so whatever id holds, a requested save goes to the
            // file Load reads.
            id = 9;
            INICIO.Salvar = false;
            Save ();
        }

        // When both flags are raised in the same frame, Save runs first, so a Load that falls back
        // on the file reads the values just written.
        if (INICIO.Cargar) {
            INICIO.Cargar = false;
            Load ();
        }
    }

    /// <summary>
    /// Builds filler text of the given number of lines. Each pass appends a newline and one entry
    /// of INICIO.a chosen by Random.Range(0, 38); that int form excludes 38, so INICIO.a needs at
    /// least 38 entries. The result starts with a newline, so Relleno(30) gives an empty line
    /// followed by 30 filler lines, and Relleno(0) gives an empty string. An entry containing a
    /// line break would shift the fixed indices that Load depends on.
    /// </summary>
    static string Relleno (int lineas)
    {
        string texto = string.Empty;
        for (int i = 0; i < lineas; i++)
            texto += "\n" + INICIO.a [UnityEngine.Random.Range (0, 38)];
        return texto;
    }

    /// <summary>
    /// Returns an int in [min, max). It reads four bytes from the cryptographic generator as an
    /// unsigned value and reduces it modulo max - min. For (1000000, 99999999) the span is
    /// 98999999, so results run from 1000000 to 99999998. If max equals min the divisor is zero and
    /// DivideByZeroException is thrown.
    /// </summary>
    static int ClaveAleatoria (int min, int max)
    {
        byte[] bytes = new byte[4];
        new System.Security.Cryptography.RNGCryptoServiceProvider ().GetBytes (bytes);
        uint valor = BitConverter.ToUInt32 (bytes, 0);
        return min + (int)(valor % (uint)(max - min));
    }

    /// <summary>
    /// Writes the current state to both stores. Lecturas is always stored, but the other
    /// PlayerPrefs keys are written only when it is at least 1; bools are stored as 0 or 1. The
    /// file is rewritten whole on every call, with one value per line at a fixed index. String
    /// fields such as MiPlayerON and PASS must stay on a single line, or every later index moves.
    /// </summary>
    public virtual void Save ()
    {
        // The position is copied into PositionMap first, so both stores below record the current
        // map position.
        PositionMap.X = INICIO.PosicionMap.x;
        PositionMap.Y = INICIO.PosicionMap.y;
        // Stored before the gate, so the next Load can tell whether the keys below were written.
        PlayerPrefs.SetInt ("INICIO.Lecturas", INICIO.Lecturas);
        if (INICIO.Lecturas >= 1) {
            PlayerPrefs.SetString ("INICIO.MiPlayerON", INICIO.MiPlayerON);
            PlayerPrefs.SetInt ("INICIO.CENTROCIUDAD", (int)INICIO.CENTROCIUDAD);
            PlayerPrefs.SetInt ("INICIO.Population", INICIO.Population);
            PlayerPrefs.SetInt ("INICIO.Gold", INICIO.Gold);
            PlayerPrefs.SetInt ("INICIO.Wood", INICIO.Wood);
            PlayerPrefs.SetInt ("INICIO.Baya", INICIO.Baya);
            PlayerPrefs.SetInt ("INICIO.Iron", INICIO.Iron);
            PlayerPrefs.SetInt ("INICIO.AlmacenGeneral", INICIO.AlmacenGeneral);
            PlayerPrefs.SetInt ("INICIO.Puntos", INICIO.Puntos);
            PlayerPrefs.SetInt ("INICIO.FLAG", INICIO.FLAG);
            PlayerPrefs.SetFloat ("INICIO.NIVEL", INICIO.NIVEL);
            PlayerPrefs.SetInt ("INICIO.Sword", INICIO.Sword);
            PlayerPrefs.SetInt ("INICIO.Arrow", INICIO.Arrow);
            PlayerPrefs.SetInt ("INICIO.Shield", INICIO.Shield);
            PlayerPrefs.SetInt ("INICIO.Arqueros", INICIO.Arqueros);
            PlayerPrefs.SetInt ("INICIO.Mago1", INICIO.Mago1);
            PlayerPrefs.SetInt ("INICIO.Mago2", INICIO.Mago2);
            PlayerPrefs.SetInt ("INICIO.Guerreros", INICIO.Guerreros);
            PlayerPrefs.SetInt ("INICIO.Pikeros", INICIO.Pikeros);
            PlayerPrefs.SetInt ("INICIO.Assasin", INICIO.Assasin);
            PlayerPrefs.SetInt ("INICIO.Caballero", INICIO.Caballero);
            PlayerPrefs.SetInt ("INICIO.Caballero2", INICIO.Caballero2);
            PlayerPrefs.SetInt ("INICIO.Catapulta", INICIO.Catapulta);
            PlayerPrefs.SetInt ("INICIO.Cannon", INICIO.Cannon);
            PlayerPrefs.SetInt ("INICIO.Minero", INICIO.Minero);
            PlayerPrefs.SetInt ("INICIO.Carpintero", INICIO.Carpintero);
            PlayerPrefs.SetInt ("INICIO.Recolector", INICIO.Recolector);
            PlayerPrefs.SetInt ("INICIO.ALMACEN", INICIO.ALMACEN);
            PlayerPrefs.SetInt ("INICIO.HERRERO", INICIO.HERRERO);
            PlayerPrefs.SetInt ("INICIO.CARPINTERO", INICIO.CARPINTERO);
            // A true bool is stored as 1 and false as 0. Load turns any nonzero value back into
            // true.
            PlayerPrefs.SetInt ("INICIO.Archery", !INICIO.Archery ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.Pikeman", !INICIO.Pikeman ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.Wizar", !INICIO.Wizar ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.CaballeroX", !INICIO.CaballeroX ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.CatapultaX", !INICIO.CatapultaX ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.CannonX", !INICIO.CannonX ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.AssasinX", !INICIO.AssasinX ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.Caballero2X", !INICIO.Caballero2X ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.Mago2X", !INICIO.Mago2X ? 0 : 1);
            PlayerPrefs.SetFloat ("PositionMap.X", PositionMap.X);
            PlayerPrefs.SetFloat ("PositionMap.Y", PositionMap.Y);
            PlayerPrefs.SetInt ("INICIO.TradeMejora", INICIO.TradeMejora);
            PlayerPrefs.SetInt ("INICIO.Tuto", INICIO.Tuto);
            PlayerPrefs.SetInt ("INICIO.TradeON", INICIO.TradeON);
            PlayerPrefs.SetInt ("INICIO.Abandonos", INICIO.Abandonos);
            PlayerPrefs.SetInt ("INICIO.Balistica", INICIO.Balistica);
            PlayerPrefs.SetFloat ("INICIO.NAlm", INICIO.NAlm);
            PlayerPrefs.SetInt ("INICIO.TORRE1", INICIO.TORRE1);
            PlayerPrefs.SetInt ("INICIO.TORRE2", INICIO.TORRE2);
            PlayerPrefs.SetInt ("INICIO.TORRE3", INICIO.TORRE3);
            PlayerPrefs.SetInt ("INICIO.TOWER", INICIO.TOWER);
            // When AlmacenGeneral is exactly 75, NAlm is reset to 0 at this point. The key above
            // already holds the value from before the reset, and the file written below carries 0.
            if (INICIO.AlmacenGeneral == 75)
                INICIO.NAlm = 0;
            PlayerPrefs.SetInt ("INICIO.Abandonos2", INICIO.Abandonos2);
            PlayerPrefs.SetInt ("INICIO.Magic", INICIO.Magic);
            PlayerPrefs.SetInt ("INICIO.GuerreroX", !INICIO.GuerreroX ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.BARRACAS", INICIO.BARRACAS);
            PlayerPrefs.SetInt ("INICIO.TORRE4", INICIO.TORRE4);
            PlayerPrefs.SetInt ("INICIO.TUTO", !INICIO.TUTO ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.TERRENO", INICIO.TERRENO);
            PlayerPrefs.SetInt ("INICIO.ReseteoPuntos", INICIO.ReseteoPuntos);
            PlayerPrefs.SetInt ("INICIO.Cannon1", INICIO.Cannon1);
            PlayerPrefs.SetInt ("INICIO.Cannon2", INICIO.Cannon2);
            PlayerPrefs.SetInt ("INICIO.Cannon3", INICIO.Cannon3);
            PlayerPrefs.SetInt ("INICIO.Cannon4", INICIO.Cannon4);
            PlayerPrefs.SetInt ("INICIO.HorseX", !INICIO.HorseX ? 0 : 1);
            PlayerPrefs.SetInt ("INICIO.Horse", INICIO.Horse);
            PlayerPrefs.SetInt ("INICIO.CAPILLA", INICIO.CAPILLA);
            PlayerPrefs.SetInt ("INICIO.Titan", INICIO.Titan);
            PlayerPrefs.SetInt ("INICIO.TitanSelect", INICIO.TitanSelect);
            PlayerPrefs.SetInt ("INICIO.TitanOn", INICIO.TitanOn);
            PlayerPrefs.SetInt ("INICIO.NivelGeneral", INICIO.NivelGeneral);
            PlayerPrefs.SetInt ("INICIO.RateCont", INICIO.RateCont);
            PlayerPrefs.SetInt ("INICIO.IDIOMA", INICIO.IDIOMA);
            // One key per wall slot, INICIO.MUROS0 through INICIO.MUROS47, so MUROS needs at least
            // 48 entries.
            for (int i = 0; i < 48; i++) {
                PlayerPrefs.SetInt ("INICIO.MUROS" + i, INICIO.MUROS [i]);
            }

            PlayerPrefs.SetInt ("INICIO.Pincho", INICIO.Pincho);
            PlayerPrefs.SetString ("INICIO.PASS", INICIO.PASS);
            PlayerPrefs.SetInt ("INICIO.CamMov", INICIO.CamMov);
            PlayerPrefs.SetFloat ("INICIO.CamSPEED", INICIO.CamSPEED);
            PlayerPrefs.SetInt ("INICIO.RAZA", INICIO.RAZA);
        }

        // Creates the folder when it is missing, so the first Save can write. The file then has
        // 700 lines counted from 0: index 0 is empty, 1–30 are filler, NIVEL is at 31 and Gold at
        // 32, then one value per line in the listed order. Index 90 is empty, SERVER is at 103,
        // MUROS fills 107–154 and RAZA is at 159, followed by 540 filler lines up to index 699.
        // Inserting or reordering a value shifts every later index and every length check in Load.
        if (!Directory.Exists (Ruta))
            Directory.CreateDirectory (Ruta);
        //Codigo actual con offset
        File.WriteAllText (Ruta + "/Potk" + id + ".sys", Relleno (30)
	                + "\n" + INICIO.NIVEL
	                + "\n" + INICIO.Gold
	                + "\n" + INICIO.Wood
	                + "\n" + INICIO.Iron
	                + "\n" + INICIO.Baya
	                + "\n" + INICIO.Population
	                + "\n" + INICIO.Sword
	                + "\n" + INICIO.Arrow
	                + "\n" + INICIO.Shield
	                + "\n" + INICIO.Arqueros
	                + "\n" + INICIO.Mago1
	                + "\n" + INICIO.Mago2
	                + "\n" + INICIO.Guerreros
	                + "\n" + INICIO.Pikeros
	                + "\n" + INICIO.Assasin
	                + "\n" + INICIO.Caballero
	                + "\n" + INICIO.Caballero2
	                + "\n" + INICIO.Catapulta
	                + "\n" + INICIO.Cannon
	                + "\n" + INICIO.Minero
	                + "\n" + INICIO.Carpintero
	                + "\n" + INICIO.Recolector
	                + "\n" + INICIO.AlmacenGeneral
	                + "\n" + INICIO.CENTROCIUDAD
	                + "\n" + INICIO.ALMACEN
	                + "\n" + INICIO.HERRERO
	                + "\n" + INICIO.CARPINTERO

	                + "\n" + INICIO.Archery
	                + "\n" + INICIO.Pikeman
	                + "\n" + INICIO.Wizar

	                + "\n" + INICIO.CaballeroX
	                + "\n" + INICIO.CatapultaX
	                + "\n" + INICIO.CannonX
	                + "\n" + INICIO.AssasinX
	                + "\n" + INICIO.Caballero2X
	                + "\n" + INICIO.Mago2X
	                + "\n" + PositionMap.X
	                + "\n" + PositionMap.Y
	                + "\n" + EnergiaConstruccion.Atacado
	                + "\n" + INICIO.TradeMejora
	                + "\n" + INICIO.Tuto
	                + "\n" + INICIO.X1
	                + "\n" + INICIO.TradeON
	                + "\n" + INICIO.Abandonos
	                + "\n" + INICIO.Balistica
	                + "\n" + INICIO.NAlm
	                + "\n" + INICIO.TORRE1
	                + "\n" + INICIO.TORRE2
	                + "\n" + INICIO.TORRE3
	                + "\n" + INICIO.TOWER
	                + "\n" + INICIO.Abandonos2
                        + "\n" + INICIO.MiPlayerON
                        + "\n" + INICIO.Puntos

	                + "\n" + INICIO.FLAG
	                + "\n" + INICIO.Magic
	                + "\n" + INICIO.GuerreroX
	                + "\n" + INICIO.BARRACAS
	                + "\n" + INICIO.TORRE4
	                + "\n" + INICIO.TUTO
	                + "\n" + string.Empty
	                + "\n" + INICIO.TERRENO
	                + "\n" + INICIO.ReseteoPuntos
	                + "\n" + INICIO.Cannon1
	                + "\n" + INICIO.Cannon2
	                + "\n" + INICIO.Cannon3
	                + "\n" + INICIO.Cannon4
	                + "\n" + INICIO.HorseX
	                + "\n" + INICIO.Horse

	                + "\n" + INICIO.CAPILLA
                        + "\n" + INICIO.Titan
                        + "\n" + INICIO.TitanSelect
                        + "\n" + INICIO.TitanOn
                        + "\n" + INICIO.SERVER
                        + "\n" + INICIO.NivelGeneral
                        + "\n" + INICIO.Resultado
                        + "\n" + INICIO.IDIOMA
                        + "\n" + INICIO.MUROS [0]
	                + "\n" + INICIO.MUROS [1]
	                + "\n" + INICIO.MUROS [2]
	                + "\n" + INICIO.MUROS [3]
	                + "\n" + INICIO.MUROS [4]
	                + "\n" + INICIO.MUROS [5]
	                + "\n" + INICIO.MUROS [6]
	                + "\n" + INICIO.MUROS [7]
	                + "\n" + INICIO.MUROS [8]
	                + "\n" + INICIO.MUROS [9]
	                + "\n" + INICIO.MUROS [10]
	                + "\n" + INICIO.MUROS [11]
	                + "\n" + INICIO.MUROS [12]
	                + "\n" + INICIO.MUROS [13]
	                + "\n" + INICIO.MUROS [14]
	                + "\n" + INICIO.MUROS [15]
	                + "\n" + INICIO.MUROS [16]
	                + "\n" + INICIO.MUROS [17]
	                + "\n" + INICIO.MUROS [18]
	                + "\n" + INICIO.MUROS [19]
	                + "\n" + INICIO.MUROS [20]
	                + "\n" + INICIO.MUROS [21]
	                + "\n" + INICIO.MUROS [22]
	                + "\n" + INICIO.MUROS [23]
	                + "\n" + INICIO.MUROS [24]
	                + "\n" + INICIO.MUROS [25]
	                + "\n" + INICIO.MUROS [26]
	                + "\n" + INICIO.MUROS [27]
	                + "\n" + INICIO.MUROS [28]
	                + "\n" + INICIO.MUROS [29]
	                + "\n" + INICIO.MUROS [30]
	                + "\n" + INICIO.MUROS [31]
	                + "\n" + INICIO.MUROS [32]
	                + "\n" + INICIO.MUROS [33]
	                + "\n" + INICIO.MUROS [34]
	                + "\n" + INICIO.MUROS [35]
	                + "\n" + INICIO.MUROS [36]
	                + "\n" + INICIO.MUROS [37]
	                + "\n" + INICIO.MUROS [38]
	                + "\n" + INICIO.MUROS [39]
	                + "\n" + INICIO.MUROS [40]
	                + "\n" + INICIO.MUROS [41]
	                + "\n" + INICIO.MUROS [42]
	                + "\n" + INICIO.MUROS [43]
	                + "\n" + INICIO.MUROS [44]
	                + "\n" + INICIO.MUROS [45]
	                + "\n" + INICIO.MUROS [46]
	                + "\n" + INICIO.MUROS [47]

	                + "\n" + INICIO.Pincho
	                + "\n" + INICIO.PASS
	                + "\n" + INICIO.CamMov
	                + "\n" + INICIO.CamSPEED
	                + "\n" + INICIO.RAZA
	                + Relleno (540));
    }

    /// <summary>
    /// Restores state from one of the two stores. When Lecturas in PlayerPrefs is 1 or more, it
    /// reads the keys, and the resource counts only when Lecturas is 2 or more, a value Save never
    /// sets by itself. Otherwise it sets Lecturas to 1 and reads the file. That Lecturas is not
    /// stored there, so the next Save writes every key and later Loads use PlayerPrefs. A missing
    /// or malformed line makes a Parse call throw, leaving the state partly restored.
    /// </summary>
    public virtual void Load ()
    {
        // GetInt returns 0 for a missing key, so a fresh install or cleared prefs take the file
        // branch.
        INICIO.Lecturas = PlayerPrefs.GetInt ("INICIO.Lecturas");
        if (INICIO.Lecturas >= 1) {
            INICIO.Puntos = PlayerPrefs.GetInt ("INICIO.Puntos");
            // Gold, Wood, Baya, CENTROCIUDAD, Population, Iron and AlmacenGeneral are restored
            // only at Lecturas 2 or more. At 1 they keep the values they already held.
            if (INICIO.Lecturas >= 2) {
                INICIO.Gold = PlayerPrefs.GetInt ("INICIO.Gold");
                INICIO.Wood = PlayerPrefs.GetInt ("INICIO.Wood");
                INICIO.Baya = PlayerPrefs.GetInt ("INICIO.Baya");
                INICIO.CENTROCIUDAD = PlayerPrefs.GetInt ("INICIO.CENTROCIUDAD");
                INICIO.Population = PlayerPrefs.GetInt ("INICIO.Population");
                INICIO.Iron = PlayerPrefs.GetInt ("INICIO.Iron");
                INICIO.AlmacenGeneral = PlayerPrefs.GetInt ("INICIO.AlmacenGeneral");
            }

            INICIO.MiPlayerON = PlayerPrefs.GetString ("INICIO.MiPlayerON");
            INICIO.FLAG = PlayerPrefs.GetInt ("INICIO.FLAG");
            INICIO.NIVEL = PlayerPrefs.GetFloat ("INICIO.NIVEL");
            INICIO.Sword = PlayerPrefs.GetInt ("INICIO.Sword");
            INICIO.Arrow = PlayerPrefs.GetInt ("INICIO.Arrow");
            INICIO.Shield = PlayerPrefs.GetInt ("INICIO.Shield");
            INICIO.Arqueros = PlayerPrefs.GetInt ("INICIO.Arqueros");
            INICIO.Mago1 = PlayerPrefs.GetInt ("INICIO.Mago1");
            INICIO.Mago2 = PlayerPrefs.GetInt ("INICIO.Mago2");
            INICIO.Guerreros = PlayerPrefs.GetInt ("INICIO.Guerreros");
            INICIO.Pikeros = PlayerPrefs.GetInt ("INICIO.Pikeros");
            INICIO.Assasin = PlayerPrefs.GetInt ("INICIO.Assasin");
            INICIO.Caballero = PlayerPrefs.GetInt ("INICIO.Caballero");
            INICIO.Caballero2 = PlayerPrefs.GetInt ("INICIO.Caballero2");
            INICIO.Catapulta = PlayerPrefs.GetInt ("INICIO.Catapulta");
            INICIO.Cannon = PlayerPrefs.GetInt ("INICIO.Cannon");
            INICIO.RateCont = PlayerPrefs.GetInt ("INICIO.RateCont");
            INICIO.Minero = PlayerPrefs.GetInt ("INICIO.Minero");
            INICIO.Carpintero = PlayerPrefs.GetInt ("INICIO.Carpintero");
            INICIO.Recolector = PlayerPrefs.GetInt ("INICIO.Recolector");
            INICIO.ALMACEN = PlayerPrefs.GetInt ("INICIO.ALMACEN");
            INICIO.HERRERO = PlayerPrefs.GetInt ("INICIO.HERRERO");
            INICIO.CARPINTERO = PlayerPrefs.GetInt ("INICIO.CARPINTERO");
            // Any nonzero stored value reads back as true.
            INICIO.Archery = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.Archery") == 0);
            INICIO.Pikeman = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.Pikeman") == 0);
            INICIO.Wizar = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.Wizar") == 0);
            INICIO.CaballeroX = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.CaballeroX") == 0);
            INICIO.CatapultaX = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.CatapultaX") == 0);
            INICIO.CannonX = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.CannonX") == 0);
            INICIO.AssasinX = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.AssasinX") == 0);
            INICIO.Caballero2X = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.Caballero2X") == 0);
            INICIO.Mago2X = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.Mago2X") == 0);
            PositionMap.X = PlayerPrefs.GetFloat ("PositionMap.X");
            PositionMap.Y = PlayerPrefs.GetFloat ("PositionMap.Y");
            INICIO.TradeMejora = PlayerPrefs.GetInt ("INICIO.TradeMejora");
            INICIO.Tuto = PlayerPrefs.GetInt ("INICIO.Tuto");
            INICIO.TradeON = PlayerPrefs.GetInt ("INICIO.TradeON");
            INICIO.Abandonos = PlayerPrefs.GetInt ("INICIO.Abandonos");
            INICIO.Balistica = PlayerPrefs.GetInt ("INICIO.Balistica");
            INICIO.NAlm = PlayerPrefs.GetFloat ("INICIO.NAlm");
            INICIO.TORRE1 = PlayerPrefs.GetInt ("INICIO.TORRE1");
            INICIO.TORRE2 = PlayerPrefs.GetInt ("INICIO.TORRE2");
            INICIO.TORRE3 = PlayerPrefs.GetInt ("INICIO.TORRE3");
            INICIO.TOWER = PlayerPrefs.GetInt ("INICIO.TOWER");
            // Uses AlmacenGeneral as it stands now: just read when Lecturas is 2 or more,
            // otherwise left over from before Load.
            if (INICIO.AlmacenGeneral == 75)
                INICIO.NAlm = 0;
            INICIO.Abandonos2 = PlayerPrefs.GetInt ("INICIO.Abandonos2");
            INICIO.Magic = PlayerPrefs.GetInt ("INICIO.Magic");
            INICIO.GuerreroX = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.GuerreroX") == 0);
            INICIO.BARRACAS = PlayerPrefs.GetInt ("INICIO.BARRACAS");
            INICIO.TORRE4 = PlayerPrefs.GetInt ("INICIO.TORRE4");
            INICIO.TUTO = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.TUTO") == 0);
            INICIO.TERRENO = PlayerPrefs.GetInt ("INICIO.TERRENO");
            INICIO.ReseteoPuntos = PlayerPrefs.GetInt ("INICIO.ReseteoPuntos");
            INICIO.Cannon1 = PlayerPrefs.GetInt ("INICIO.Cannon1");
            INICIO.Cannon2 = PlayerPrefs.GetInt ("INICIO.Cannon2");
            INICIO.Cannon3 = PlayerPrefs.GetInt ("INICIO.Cannon3");
            INICIO.Cannon4 = PlayerPrefs.GetInt ("INICIO.Cannon4");
            INICIO.HorseX = !(UnityEngine.PlayerPrefs.GetInt ("INICIO.HorseX") == 0);
            INICIO.Horse = PlayerPrefs.GetInt ("INICIO.Horse");
            INICIO.CAPILLA = PlayerPrefs.GetInt ("INICIO.CAPILLA");
            INICIO.Titan = PlayerPrefs.GetInt ("INICIO.Titan");
            INICIO.TitanSelect = PlayerPrefs.GetInt ("INICIO.TitanSelect");
            INICIO.TitanOn = PlayerPrefs.GetInt ("INICIO.TitanOn");
            INICIO.NivelGeneral = PlayerPrefs.GetInt ("INICIO.NivelGeneral");
            INICIO.IDIOMA = PlayerPrefs.GetInt ("INICIO.IDIOMA");
            // Each stored wall value of 1 or more becomes 1. Values of 0 or below pass through
            // unchanged.
            for (int i = 0; i < 48; i++) {
                INICIO.MUROS [i] = PlayerPrefs.GetInt ("INICIO.MUROS" + i);
                if (INICIO.MUROS [i] >= 1)
                    INICIO.MUROS [i] = 1;
            }

            INICIO.Pincho = PlayerPrefs.GetInt ("INICIO.Pincho");
            INICIO.PASS = PlayerPrefs.GetString ("INICIO.PASS");
            INICIO.CamMov = PlayerPrefs.GetInt ("INICIO.CamMov");
            INICIO.CamSPEED = PlayerPrefs.GetFloat ("INICIO.CamSPEED");
            INICIO.RAZA = PlayerPrefs.GetInt ("INICIO.RAZA");
            // Each derived flag is set to 1 when its matching count is above 0. A count of 0
            // leaves the flag as it was.
            if (INICIO.CARPINTERO > 0)
                INICIO.Aserrx = 1;
            if (INICIO.HERRERO > 0)
                INICIO.Minax = 1;
            if (INICIO.ALMACEN > 0)
                INICIO.Almacx = 1;
            if (INICIO.BARRACAS > 0)
                INICIO.Barrax = 1;
            if (INICIO.CAPILLA > 0)
                INICIO.Capillax = 1;
            if (INICIO.TradeON > 0)
                INICIO.Mercax = 1;
        } else {
            // Set before the file check so that on a first run the Save below passes its Lecturas
            // gate and writes every PlayerPrefs key as well as the file.
            INICIO.Lecturas = 1;
            // On a first run with no save file there is nothing to read. Cargar is cleared before
            // Save, Save writes a fresh Potk9.sys from the current values, and the method returns
            // early, skipping the enabling steps below.
            if (!File.Exists (Ruta + "/Potk9.sys")) {
                Directory.CreateDirectory (Ruta);
                INICIO.Cargar = false;
                id = 9;
                Save ();
                return;
            }

            // Indices are counted from 0, the empty line before the filler.
            string[] FileTxt = File.ReadAllLines (Ruta + "/Potk9.sys");
            // The filler after the last value is 540 lines long, so a file whose last value sits
            // at index k has k + 541 lines. Length > k + 540 therefore means index k is present.
            // SERVER at 103 needs more than 643 lines, and the current layout has 700.
            if (FileTxt.Length > 643)
                INICIO.SERVER = bool.Parse (FileTxt [103]);
            // Indices 31–36 (NIVEL to Population), 53, 54, 57, 69, 72, 82–84, 90 and 105 are
            // written by Save but not read here, so those fields keep their earlier values. Every
            // line read from 37 to 81 is required.
            INICIO.Sword = int.Parse (FileTxt [37]);
            INICIO.Arrow = int.Parse (FileTxt [38]);
            INICIO.Shield = int.Parse (FileTxt [39]);
            INICIO.Arqueros = int.Parse (FileTxt [40]);
            INICIO.Mago1 = int.Parse (FileTxt [41]);
            INICIO.Mago2 = int.Parse (FileTxt [42]);
            INICIO.Guerreros = int.Parse (FileTxt [43]);
            INICIO.Pikeros = int.Parse (FileTxt [44]);
            INICIO.Assasin = int.Parse (FileTxt [45]);
            INICIO.Caballero = int.Parse (FileTxt [46]);
            INICIO.Caballero2 = int.Parse (FileTxt [47]);
            INICIO.Catapulta = int.Parse (FileTxt [48]);
            INICIO.Cannon = int.Parse (FileTxt [49]);
            INICIO.Minero = int.Parse (FileTxt [50]);
            INICIO.Carpintero = int.Parse (FileTxt [51]);
            INICIO.Recolector = int.Parse (FileTxt [52]);
            INICIO.ALMACEN = int.Parse (FileTxt [55]);
            INICIO.HERRERO = int.Parse (FileTxt [56]);
            // Save wrote these as True or False, which bool.Parse accepts regardless of case.
            INICIO.Archery = bool.Parse (FileTxt [58]);
            INICIO.Pikeman = bool.Parse (FileTxt [59]);
            INICIO.Wizar = bool.Parse (FileTxt [60]);
            INICIO.CaballeroX = bool.Parse (FileTxt [61]);
            INICIO.CatapultaX = bool.Parse (FileTxt [62]);
            INICIO.CannonX = bool.Parse (FileTxt [63]);
            INICIO.AssasinX = bool.Parse (FileTxt [64]);
            INICIO.Caballero2X = bool.Parse (FileTxt [65]);
            INICIO.Mago2X = bool.Parse (FileTxt [66]);
            // float.Parse uses the current culture, as did the concatenation in Save, so the
            // decimal separator matches only when the culture is the same at save and load.
            PositionMap.X = float.Parse (FileTxt [67]);
            PositionMap.Y = float.Parse (FileTxt [68]);
            INICIO.TradeMejora = int.Parse (FileTxt [70]);
            INICIO.Tuto = int.Parse (FileTxt [71]);
            INICIO.TradeON = int.Parse (FileTxt [73]);
            INICIO.Abandonos = int.Parse (FileTxt [74]);
            INICIO.Balistica = int.Parse (FileTxt [75]);
            INICIO.NAlm = float.Parse (FileTxt [76]);
            INICIO.TORRE1 = int.Parse (FileTxt [77]);
            INICIO.TORRE2 = int.Parse (FileTxt [78]);
            INICIO.TORRE3 = int.Parse (FileTxt [79]);
            INICIO.TOWER = int.Parse (FileTxt [80]);
            // AlmacenGeneral is not read from the file, so this tests the value it held before
            // Load.
            if (INICIO.AlmacenGeneral == 75)
                INICIO.NAlm = 0;
            INICIO.Abandonos2 = int.Parse (FileTxt [81]);
            // For example, a file whose last value is Magic at index 85 has 626 lines. 626 > 625
            // reads Magic, and the next check, 626 > 626, skips GuerreroX.
            if (FileTxt.Length > 625)
                INICIO.Magic = int.Parse (FileTxt [85]);
            if (FileTxt.Length > 626)
                INICIO.GuerreroX = bool.Parse (FileTxt [86]);
            if (FileTxt.Length > 627)
                INICIO.BARRACAS = int.Parse (FileTxt [87]);
            if (FileTxt.Length > 628)
                INICIO.TORRE4 = int.Parse (FileTxt [88]);
            if (FileTxt.Length > 629)
                INICIO.TUTO = bool.Parse (FileTxt [89]);
            // Index 90 is the empty line Save writes, so the checks jump from 629 to 631.
            if (FileTxt.Length > 631)
                INICIO.TERRENO = int.Parse (FileTxt [91]);
            if (FileTxt.Length > 632)
                INICIO.ReseteoPuntos = int.Parse (FileTxt [92]);
            if (FileTxt.Length > 633)
                INICIO.Cannon1 = int.Parse (FileTxt [93]);
            if (FileTxt.Length > 634)
                INICIO.Cannon2 = int.Parse (FileTxt [94]);
            if (FileTxt.Length > 635)
                INICIO.Cannon3 = int.Parse (FileTxt [95]);
            if (FileTxt.Length > 636)
                INICIO.Cannon4 = int.Parse (FileTxt [96]);
            if (FileTxt.Length > 637)
                INICIO.HorseX = bool.Parse (FileTxt [97]);
            if (FileTxt.Length > 638)
                INICIO.Horse = int.Parse (FileTxt [98]);
            if (FileTxt.Length > 639)
                INICIO.CAPILLA = int.Parse (FileTxt [99]);
            if (FileTxt.Length > 640)
                INICIO.Titan = int.Parse (FileTxt [100]);
            if (FileTxt.Length > 641)
                INICIO.TitanSelect = int.Parse (FileTxt [101]);
            if (FileTxt.Length > 642)
                INICIO.TitanOn = int.Parse (FileTxt [102]);
            // SERVER at 103 was already read at the top. Resultado at 105 is written but skipped,
            // so IDIOMA at 106 needs more than 646 lines.
            if (FileTxt.Length > 644)
                INICIO.NivelGeneral = int.Parse (FileTxt [104]);
            if (FileTxt.Length > 646)
                INICIO.IDIOMA = int.Parse (FileTxt [106]);
            // The 48 wall values fill indices 107–154, and 154 + 540 = 694, so either the whole
            // block is read or none of it is. Each value is then clamped to at most 1, as in the
            // PlayerPrefs branch.
            if (FileTxt.Length > 694) {
                for (int i = 0; i < 48; i++) {
                    INICIO.MUROS [i] = int.Parse (FileTxt [107 + i]);
                    if (INICIO.MUROS [i] >= 1)
                        INICIO.MUROS [i] = 1;
                }
            }
            if (FileTxt.Length > 695)
                INICIO.Pincho = int.Parse (FileTxt [155]);
            // PASS is taken as the raw line. A file too short to hold it gets "00" followed by a
            // 7- or 8-digit number from ClaveAleatoria; for example, 1234567 gives "001234567".
            // The new code stays in memory until the next Save writes it.
            if (FileTxt.Length > 696)
                INICIO.PASS = FileTxt [156];
            else if (FileTxt.Length <= 696)
                INICIO.PASS = "00" + ClaveAleatoria (1000000, 99999999);
            if (FileTxt.Length > 697)
                INICIO.CamMov = int.Parse (FileTxt [157]);
            if (FileTxt.Length > 698)
                INICIO.CamSPEED = float.Parse (FileTxt [158]);
            if (FileTxt.Length > 699)
                INICIO.RAZA = int.Parse (FileTxt [159]);
            // CARPINTERO is not read from the file, so Aserrx depends on the value CARPINTERO held
            // before Load.
            if (INICIO.CARPINTERO > 0)
                INICIO.Aserrx = 1;
            if (INICIO.HERRERO > 0)
                INICIO.Minax = 1;
            if (INICIO.ALMACEN > 0)
                INICIO.Almacx = 1;
            if (INICIO.BARRACAS > 0)
                INICIO.Barrax = 1;
            if (INICIO.CAPILLA > 0)
                INICIO.Capillax = 1;
            if (INICIO.TradeON > 0)
                INICIO.Mercax = 1;
        }

        INICIO.MurOn = true;
        // Ataques is enabled before the name check below, so it is already active if the
        // application is asked to quit.
        if (Ataques != null)
            Ataques.SetActive (true);

        // An exact match on this stored name asks the application to quit. Application.Quit
        // returns, so the rest of Load still runs in this call, and in the Editor the request is
        // ignored.
        if (INICIO.MiPlayerON == "Unkonw")
            Application.Quit ();
        
        // Cargar is cleared here as well, after all parsing has succeeded.
        INICIO.TorresGuardar = true;
        // Once any Load reaches this point, Carg stays true for the rest of the session.
        Carg = true;
        INICIO.Cargar = false;
        // Enabled last, so UPloader2 becomes active only after every value above is in place and
        // Carg is set.
        if (UPloader2 != null)
            UPloader2.SetActive (true);
    }

    public virtual void Main ()
    {
    }
}
