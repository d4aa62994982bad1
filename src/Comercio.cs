/*
 * Runs a pausing trade panel that swaps gold for berries, iron and wood through the static INICIO
 * state. TradeGold is the shared trade size, which MasGold and MenosGold step by 100. Each buy or
 * sell checks two conditions in turn and shows NoMoney or NoSpace when one fails.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class Comercio : MonoBehaviour
{
    public GameObject NoMoney;
    public GameObject NoSpace;
    public GameObject GOLD;
 


	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		// Setting timeScale to 0 every frame keeps the game paused while this panel is active, and
		// the gold label is refreshed each frame.
		Time.timeScale = 0;






		GOLD.GetComponent<Text> ().text = INICIO.Gold + "";	

	}




	public virtual void CompraBaya ()              //BOTON QUE COMPRA "BAYA" 
	{



		// With TradeGold 100 and TradeMejora 0, Gold must be at least 200 and storage must hold
		// Baya plus 120; then Gold drops by 100 and Baya rises by 120.
		if (INICIO.Gold >= 100 + INICIO.TradeGold)
		{
			if (INICIO.AlmacenGeneral >= INICIO.Baya + 20  + INICIO.TradeMejora   + INICIO.TradeGold)
			{
                INICIO.Gold -= INICIO.TradeGold;
                INICIO.Baya = INICIO.Baya + 20 + INICIO.TradeMejora + INICIO.TradeGold;





			}
			else
			{
				NoSpace.SetActive (true);
			}
		}
		else
		{
			NoMoney.SetActive (true);
		}

	}


	public virtual void CompraIron ()           //BOTON QUE COMPRA "IRON"
	{


		if (INICIO.Gold >= 100 + INICIO.TradeGold)
		{
			if (INICIO.AlmacenGeneral >= INICIO.Iron + 20  + INICIO.TradeMejora  + INICIO.TradeGold )

			{
				
                INICIO.Gold -= INICIO.TradeGold;
                INICIO.Iron = INICIO.Iron + 20 + INICIO.TradeMejora + INICIO.TradeGold;




			}
			else
			{
				NoSpace.SetActive (true);
			}
		}
		else
		{
			NoMoney.SetActive (true);
		}

	}



	public virtual void CompraMadera ()           //BOTON QUE COMPRA "MADERA"
	{

		if (INICIO.Gold>=  100+ INICIO.TradeGold)
		{
			if (INICIO.AlmacenGeneral >= INICIO.Wood + 20 + INICIO.TradeMejora   + INICIO.TradeGold )
			{
				
                INICIO.Gold -= INICIO.TradeGold;
                INICIO.Wood = INICIO.Wood + 20 + INICIO.TradeMejora + INICIO.TradeGold;





			}
			else
			{
				NoSpace.SetActive (true);
			}
		}
		else
		{
			NoMoney.SetActive (true);
		}

	}


	public virtual void VendeBaya ()           //BOTON QUE VENDE "BAYA"
	{



		// With TradeGold 100 and TradeMejora 0, Baya must be at least 280 and storage must reach
		// Gold plus 200; then Baya drops by 280 and Gold rises by 100. A short resource shows
		// NoMoney.
		if (INICIO.Baya >= 180 - INICIO.TradeMejora + INICIO.TradeGold)
		{
			if (INICIO.AlmacenGeneral >= INICIO.Gold + 100 + INICIO.TradeGold)
			{
                INICIO.Gold += INICIO.TradeGold;
                INICIO.Baya = INICIO.Baya - 180 + INICIO.TradeMejora - INICIO.TradeGold;




			}
			else
			{
				NoSpace.SetActive (true);
			}
		}
		else
		{
			NoMoney.SetActive (true);
		}

	}


	public virtual void VendeIron ()           //BOTON QUE VENDE "IRON"
	{


		if (INICIO.Iron >= 180 - INICIO.TradeMejora + INICIO.TradeGold)
		{
			if (INICIO.AlmacenGeneral >= INICIO.Gold + 100 + INICIO.TradeGold)
			{
                INICIO.Gold += INICIO.TradeGold;
                INICIO.Iron = INICIO.Iron - 180 + INICIO.TradeMejora - INICIO.TradeGold;



			}
			else
			{
				NoSpace.SetActive (true);
			}
		}
		else
		{
			NoMoney.SetActive (true);
		}

	}


	public virtual void VendeMadera ()      //BOTON QUE VENDE "MADERA"
	{

		

		if (INICIO.Wood >= 180 - INICIO.TradeMejora + INICIO.TradeGold)
		{
			if (INICIO.AlmacenGeneral >= INICIO.Gold + 100 + INICIO.TradeGold)
			{
                INICIO.Gold += INICIO.TradeGold;
                INICIO.Wood = INICIO.Wood - 180 + INICIO.TradeMejora - INICIO.TradeGold;



			}
			else
			{
				NoSpace.SetActive (true);
			}
		}
		else
		{
			NoMoney.SetActive (true);
		}
	}


	public virtual void MasGold ()
	{

		// From 900 this reaches 1000 and then stops; MenosGold likewise stops once TradeGold is
		// 100.
		if (INICIO.TradeGold<1000)
		{
		
		INICIO.TradeGold+=100;

		}
	}


	public virtual void MenosGold ()
	{
		if (INICIO.TradeGold>100)
		{

		INICIO.TradeGold-=100;



		}
	}

}
