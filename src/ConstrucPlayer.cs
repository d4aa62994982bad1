using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class ConstrucPlayer : MonoBehaviour
{

/// this script makes the "Towns" and "Walls" features (Edificio=> Town.  MURO => Wall)

public GameObject Barra;       
public GameObject BarraTodo;   /// This indicate the object "healt bar"

public GameObject EXPLO;        /// This is for saving the "Explotion" animation

public GameObject WacthTower;  /// Special Towns (from CENTRO=> Center)


public float Vel=5;
public float Energia=5;
            /// "Energia" its the amount of Healt of each building

private Animator Anix;

public int ID;

public GameObject MUROSs;

private int Obj;


private float EnergiaTemp=5;
private bool Corre;
private Quaternion rot=Quaternion.identity;

private int VelNul;

private int Distancia;  

private GameObject ObjTemp;



private bool Selec;


public bool MURO;              /// Indicate if its a wall 

public bool Edificio;          /// Indicate if its a town







        public virtual IEnumerator  Start ()
	{
	
        // An ID of N-1 is taken from the clone name "Muro N(Clone)". Any other name keeps the
        // inspector ID, and INICIO.MUROS is indexed with it when the wall is destroyed.
		                                /// each wall have a ID number for identify them
		if (gameObject.name == "Muro 1(Clone)") {
			ID=0;}
			
		if (gameObject.name == "Muro 2(Clone)") {
			ID=1;}
			
		if (gameObject.name == "Muro 3(Clone)") {
			ID=2;}
			
		if (gameObject.name == "Muro 4(Clone)") {
			ID=3;}
			
		if (gameObject.name == "Muro 5(Clone)") {
			ID=4;}
			
		if (gameObject.name == "Muro 6(Clone)") {
			ID=5;}
			
		if (gameObject.name == "Muro 7(Clone)") {
			ID=6;}
			
		if (gameObject.name == "Muro 8(Clone)") {
			ID=7;}
		
		if (gameObject.name == "Muro 9(Clone)") {
			ID=8;}
		
		if (gameObject.name == "Muro 10(Clone)") {
			ID=9;}
		
		if (gameObject.name == "Muro 11(Clone)") {
			ID=10;}
		
		if (gameObject.name == "Muro 12(Clone)") {
			ID=11;}
		
		if (gameObject.name == "Muro 13(Clone)") {
			ID=12;}
		
		if (gameObject.name == "Muro 14(Clone)") {
			ID=13;}
		
		if (gameObject.name == "Muro 15(Clone)") {
			ID=14;}
		
		if (gameObject.name == "Muro 16(Clone)") {
			ID=15;}
		
		if (gameObject.name == "Muro 17(Clone)") {
			ID=16;}
		
		if (gameObject.name == "Muro 18(Clone)") {
			ID=17;}
		
		if (gameObject.name == "Muro 19(Clone)") {
			ID=18;}
		
		if (gameObject.name == "Muro 20(Clone)") {
			ID=19;}
		
		if (gameObject.name == "Muro 21(Clone)") {
			ID=20;}
		
		if (gameObject.name == "Muro 22(Clone)") {
			ID=21;}
		
		if (gameObject.name == "Muro 23(Clone)") {
			ID=22;}
		
		if (gameObject.name == "Muro 24(Clone)") {
			ID=23;}
		
		if (gameObject.name == "Muro 25(Clone)") {
			ID=24;}
		
		if (gameObject.name == "Muro 26(Clone)") {
			ID=25;}
		
		if (gameObject.name == "Muro 27(Clone)") {
			ID=26;}
		
		if (gameObject.name == "Muro 28(Clone)") {
			ID=27;}
		
		if (gameObject.name == "Muro 29(Clone)") {
			ID=28;}
		
		if (gameObject.name == "Muro 30(Clone)") {
			ID=29;}
		
		if (gameObject.name == "Muro 31(Clone)") {
			ID=30;}
		
		if (gameObject.name == "Muro 32(Clone)") {
			ID=31;}
		
		if (gameObject.name == "Muro 33(Clone)") {
			ID=32;}
		
		if (gameObject.name == "Muro 34(Clone)") {
			ID=33;}
		
		if (gameObject.name == "Muro 35(Clone)") {
			ID=34;}
		
		if (gameObject.name == "Muro 36(Clone)") {
			ID=35;}
		
		if (gameObject.name == "Muro 37(Clone)") {
			ID=36;}
		
		if (gameObject.name == "Muro 38(Clone)") {
			ID=37;}
		
		if (gameObject.name == "Muro 39(Clone)") {
			ID=38;}
		
		if (gameObject.name == "Muro 40(Clone)") {
			ID=39;}
		
		if (gameObject.name == "Muro 41(Clone)") {
			ID=40;}
		
		if (gameObject.name == "Muro 42(Clone)") {
			ID=41;}
		
		if (gameObject.name == "Muro 43(Clone)") {
			ID=42;}
		
		if (gameObject.name == "Muro 44(Clone)") {
			ID=43;}
		
		if (gameObject.name == "Muro 45(Clone)") {
			ID=44;}
		
		if (gameObject.name == "Muro 46(Clone)") {
			ID=45;}
		
		if (gameObject.name == "Muro 47(Clone)") {
			ID=46;}
		
		if (gameObject.name == "Muro 48(Clone)") {
			ID=47;}



		if (!MURO)
		{
			
			Vector3 posicion = transform.position;     /////Normal buildings are '4.6'
			posicion.y = 4.6f;
			transform.position = posicion;		//////  in the 'Y' axis for they floar the ground

		}else
		{

			Vector3 posicion = transform.position;     /////walls are '5'
			posicion.y = 5;
			transform.position = posicion;	////// in the 'Y' axis

		}

		// Counts live structures. It is decremented again only when this object is destroyed by
		// damage.
		INICIO.Play21++;




		// Every object that is not Edificio, walls included, gets the larger 175-per-level bonus.
		// EnergiaTemp keeps the full health used for the bar ratio.
		if (Edificio)
		{
			Energia+= 25* (INICIO.CENTROCIUDAD+1);    /// the amount of healt depend of the level of the center building 
			EnergiaTemp=Energia;

		}else
		{
			Energia+= 175* (INICIO.CENTROCIUDAD+1);    /// only in Center (its so frange..??)
			EnergiaTemp=Energia;

		}




		if (MURO)
		{
			
			// For a wall, this adds to the bonus above. Example: base 5, CENTROCIUDAD 2 and Pincho
			// 1 gives 5 + 525 + 30 = 560.
			Energia+= 15* (INICIO.Pincho+1);					/// amount of healt in walls depend of the strehngth of the level of the Thorim (its soo frange..)
			EnergiaTemp=Energia;
						
		}



		
		BarraTodo.SetActive (false);



INICIO.DenominacionPlayer++;

		// MUROSs is switched on only after a 0.2 s delay.
		yield return new WaitForSeconds (.2f);

		if (MUROSs!=null){
						MUROSs.SetActive (true);

				}


				
    }



	public virtual void Update ()
	{

		// Only the object named CargaPlayers reads MEJOR, and it clears the flag, so the boost
		// applies once. EnergiaTemp rises too, keeping the bar ratio consistent.
		if (INICIO.MEJOR && gameObject.name=="CargaPlayers")   //// Statue of miracles
		{

			Energia+= 175* (INICIO.CENTROCIUDAD+1);    
			EnergiaTemp=Energia;

			INICIO.MEJOR=false;

		}

		if (INICIO.ENEMIGOS==0)
		{
			BarraTodo.SetActive(false);
		}

      // While resetting or destroyed, the watchtower step below is skipped.
      if (INICIO.Reset || Energia<=0)
		{
		return;
		}

      // The watchtower is switched on from center level 3 upward and is never switched off here.
      if (INICIO.CENTROCIUDAD>=3 && WacthTower!=null)
		{
			
			WacthTower.SetActive (true);
			
		}

    }


	public virtual void OnTriggerEnter (Collider c)
	{

       

		// Damage per hit is 1 for ARMAEne, 2 for ARMAEne2 and 11 for ARMABolaEXPene(Clone).
		if (c.name== "ARMAEne" || c.name=="ARMAEne2"  || c.name== "ARMABolaEXPene(Clone)") {
			if (c.name== "ARMAEne2") {
				Energia-=1;
			}
			if (c.name== "ARMABolaEXPene(Clone)") {   /// Its the amount of attack the enemies have

					Energia-=10;


			}				
			Energia-=1;
			BarraTodo.SetActive(true);
			// The bar width is current health over full health. Example: 280 of 560 gives half
			// width.
			Vector3 escala=Barra.transform.localScale;
			escala.x=Energia/EnergiaTemp;
			Barra.transform.localScale = escala;   /// This control the avaiable healt of buildings


			// In the Battle scene, each hit moves one unit of each resource the player still has
			// to the matching enemy counter.
			if (Application.loadedLevelName=="Battle")
			{

				if (INICIO.Baya>=1)
				{
					INICIO.BayaENE++;
					if (INICIO.Baya>0){INICIO.Baya--;}
				}

				
				if (INICIO.Wood>=1)
				{
					INICIO.WoodENE++;
					if (INICIO.Wood>0)	{INICIO.Wood--;}
				}
				
				
				if (INICIO.Gold>=1)
				{
					INICIO.GoldENE++;
					if (INICIO.Gold>0)	{INICIO.Gold--;}
				}
				

				
				if (INICIO.Iron>=1)
				{
					INICIO.IronENE++;
					if (INICIO.Iron>0)		{INICIO.Iron--;}
				}
			}
		

			
			if (Energia<=0)       /// if its a Building it will be destroyed, so the game need to know, so when the player 
			{					///get to the finish time, the player lose points. If its not a big deal..the player 
					/////win...

			if (gameObject.name== "AserraderoX") {
				INICIO.ASE=INICIO.CARPINTERO;
				INICIO.CARPINTERO=0;} 

			if (gameObject.name=="AlmacenX")
			{
				INICIO.ALM=INICIO.ALMACEN;
				INICIO.ALMACEN=0;
			}

		if (gameObject.name== "MinaX") {
			INICIO.MIN=INICIO.HERRERO;
			INICIO.HERRERO=0;}

		if (gameObject.name== "BarraX") {
			INICIO.BAR=INICIO.BARRACAS;
			INICIO.BARRACAS=0;}

		if (gameObject.name== "MercadoX") {
			INICIO.MER=INICIO.TradeON;
			INICIO.TradeON=0;}



					// Every destruction gives the enemy 50 points.
					INICIO.PuntosENE+=50;

				if (gameObject.name=="CargaPlayers")
				{
					INICIO.MisOk2=true;
				}

				GameObject explosion=Instantiate(EXPLO,gameObject.transform.position,rot);
                
				if (MURO)          /// this is for "tell" the system that the walls are destroyed, so when 
										///the player reach the finish time.... and he lose... the player will not be charged 
				{					      //for use walls (in the battle, the walls are normal because the centro building..

					// Clears this wall's slot using the ID taken from the clone name in Start.
					INICIO.MUROS[ID]=0;
				}
				INICIO.Play21--;
				Destroy (gameObject);      ///bye bye


				}
		}
        

		if (c.tag== "Bullet" && ObjTemp!=null && ObjTemp.name == "Estructura" ){     ///////// Animation when the player attack buildings

			ObjTemp=c.gameObject;
			transform.LookAt (ObjTemp.transform);
			Quaternion rotacion=transform.rotation;
			rotacion.x=0;
			transform.rotation=rotacion;
			rotacion=transform.rotation;			///Rotate the building so the player can see that hes attacking this (so smart)
			rotacion.z=0;
			transform.rotation=rotacion;
		}



	}



}
