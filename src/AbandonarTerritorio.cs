/*
 * Handles a panel A and the actions behind its buttons, all working on static game state held in
 * INICIO. Update shows c only while NIVEL is nonzero. Os abandons the current level, with a
 * possible score penalty, and reloads the Ciudad scene. RESETEAR restores starting values and
 * reloads the same scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
[System.Serializable]
public class AbandonarTerritorio : MonoBehaviour {

	public GameObject A;
	public GameObject b;

	public GameObject c; 


	void Update () {
	 
		// c is optional; when it is not assigned, Update does nothing.
		if (c != null)
		{
			if (INICIO.NIVEL == 0)
				c.SetActive (false);
			else
				c.SetActive (true);
		}
	 		
	}

	public void As () {
	
		A.SetActive (true);

	} 

	public void Os () {

		A.SetActive (false);

		// The penalty of 20 per level is taken only if at least 1000 points would remain: at NIVEL
		// 3 the threshold is 1060, so 1100 points become 1040, while 1050 stay unchanged.
		if (INICIO.Puntos >= 1000 + 20 * INICIO.NIVEL)
			INICIO.Puntos = (int) (INICIO.Puntos - 20 * INICIO.NIVEL);

		// NIVEL drops only after the penalty, so the penalty uses the level being left.
		INICIO.NIVEL -= 1;
		INICIO.Abandonos += 1;
		INICIO.Bar = 5;

		// Every third abandon resets the counter and lowers CENTROCIUDAD by one, but only while it
		// is at least 1.
		if (INICIO.Abandonos >= 3)
		{
			INICIO.Abandonos = 0;
			if (INICIO.CENTROCIUDAD >= 1)
			INICIO.CENTROCIUDAD -= 1;
		}

		// These flags are set before LoadLevel, which replaces the current scene.
		EnergiaConstruccion.Atacado = false; 
		INICIO.Salvar = true;
		Application.LoadLevel ("Ciudad");
	
	}

	public void pAs () { 

		A.SetActive (false); 

	} 

	public void pAss () {

		Application.Quit ();

	} 

	public void YOUTUBE () {  
		
		Application.OpenURL ("https://youtu.be/EXAMPLE_VIDEO");

	}

	/// <summary>
	/// Most counts and flags go to zero or false, with exceptions such as Baya 15, Population 5,
	/// both carpenter values 1 and AlmacenGeneral 75.
	/// </summary>
	public void RESETEAR ()
	{
		INICIO.NIVEL = 0;
		INICIO.Gold = 0;
		INICIO.Wood = 0;
		INICIO.Iron = 0;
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
		INICIO.Salvar = true;

		A.SetActive (false);
		// MUROS must hold at least 48 entries; each of the first 48 is cleared.
		for (int i = 0; i < 48; i++)
			INICIO.MUROS [i] = 0;
		Application.LoadLevel ("Ciudad");
	
	}

}
