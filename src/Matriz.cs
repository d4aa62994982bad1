/*
 * Sets up a new player profile and switches scenes. ANALISIS copies the new name from INI into
 * INICIO, gives the profile a random numeric password, and resets resources, units, buildings,
 * unlock flags, map position, towers and wall entries to their starting values. It sets
 * INICIO.Salvar last. Lista and RNDPuntos each replace the current scene with a named one.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Matriz : UnityEngine.MonoBehaviour
{
    private int CambiaPlayer;

    public UnityEngine.GameObject ErrorName;

    public UnityEngine.GameObject Uploader;

    public virtual void Start()
    {
        INI.CargarName = true;
    }

    /// <summary>
    /// Returns a value in [min, max) by taking four random bytes from the cryptographic generator
    /// as an unsigned integer and reducing it modulo the span. max must exceed min, because a zero
    /// span would divide by zero.
    /// </summary>
    private static int SecureRange(int min, int max)
    {
        using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
        {
            byte[] bytes = new byte[4];
            rng.GetBytes(bytes);
            uint value = BitConverter.ToUInt32(bytes, 0);
            // Example: with 1000000 and 99999999 the span is 98999999, so results run from 1000000
            // to 99999998.
            return min + (int)(value % (uint)(max - min));
        }
    }

    public virtual void ANALISIS()
    {
        INICIO.MiPlayerON = INI.MiPlayerNew;
        // The password is "00" followed by a seven- or eight-digit number, which gives 9 or 10
        // characters.
        INICIO.PASS = RuntimeServices.op_Addition("00", SecureRange(1000000, 99999999));
        INICIO.NIVEL = 0;
        INICIO.Gold = 0;
        INICIO.Wood = 0;
        INICIO.Iron = 0;
        // Starting stock is 15 Baya, 5 Population, one Carpintero worker, one CARPINTERO building,
        // 5 Bar and 75 general storage. Every other count starts at zero.
        INICIO.Baya = 15;
        INICIO.Population = 5;
        INICIO.Sword = 0;
        INICIO.Arrow = 0;
        INICIO.Shield = 0;
        INICIO.Magic = 0;
        INICIO.Arqueros = 0;
        INICIO.Mago1 = 0;
        INICIO.Mago2 = 0;
        INICIO.Guerreros = 0;
        INICIO.Pikeros = 0;
        INICIO.Assasin = 0;
        INICIO.Caballero = 0;
        INICIO.Caballero2 = 0;
        INICIO.Catapulta = 0;
        INICIO.Cannon = 0;
        INICIO.Horse = 0;
        INICIO.Titan = 0;
        INICIO.Minero = 0;
        INICIO.Carpintero = 1;
        INICIO.Recolector = 0;
        INICIO.AlmacenGeneral = 75;
        INICIO.CENTROCIUDAD = 0;
        INICIO.ALMACEN = 0;
        INICIO.HERRERO = 0;
        INICIO.BARRACAS = 0;
        INICIO.CARPINTERO = 1;
        INICIO.Puntos = 0;
        INICIO.RAZA = 0;
        INICIO.Archery = false;
        INICIO.Pikeman = false;
        INICIO.Wizar = false;
        INICIO.CaballeroX = false;
        INICIO.CatapultaX = false;
        INICIO.CannonX = false;
        INICIO.HorseX = false;
        INICIO.AssasinX = false;
        INICIO.Caballero2X = false;
        INICIO.GuerreroX = false;
        INICIO.Mago2X = false;
        PositionMap.X = 0;
        INICIO.Cannon1 = 0;
        INICIO.Cannon2 = 0;
        INICIO.Cannon3 = 0;
        INICIO.Cannon4 = 0;
        INICIO.CAPILLA = 0;
        PositionMap.Y = 0;
        EnergiaConstruccion.Atacado = false;
        INICIO.TradeMejora = -10;
        INICIO.TradeON = 0;
        INICIO.Tuto = 0;
        INICIO.TradeMejora = 0;
        INICIO.Mercax = 0;
        INICIO.Tuto = 0;
        INICIO.Bar = 5;
        INICIO.Abandonos2 = 0;
        INICIO.Abandonos = 0;
        INICIO.X1 = 0;
        INICIO.Pincho = 0;
        INICIO.TradeON = 0;
        INICIO.NAlm = 0;
        INICIO.TOWER = 0;
        INICIO.TORRE1 = 0;
        INICIO.TORRE2 = 0;
        INICIO.TORRE3 = 0;
        INICIO.TORRE4 = 0;
        {
            // Zeroes the first 48 MUROS entries. The array must hold at least 48 elements, or this
            // throws.
            for (int i = 0; 48 > i; i++) INICIO.MUROS[i] = 0;
        }
        // Raised only after every field above has its starting value.
        INICIO.Salvar = true;
    }

    public virtual void Lista()
    {
        // LoadLevel unloads the current scene, including this component, and loads the scene named
        // "List".
        UnityEngine.Application.LoadLevel("List");
    }

    public virtual void RNDPuntos()
    {
        // Loads the scene named "RNDPuntos" in place of the current one.
        UnityEngine.Application.LoadLevel("RNDPuntos");
    }

    public virtual void Main()
    {
    }
}
