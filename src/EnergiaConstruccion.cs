/*
 * Gives a building, wall or resource node hit points, reacts to weapon and gathering hits, and,
 * for a mission objective, runs a countdown that then spawns enemy waves. Start configures the
 * object once: it scales Energia by level and, for objectives, picks spawn totals by the loaded
 * scene name. Each frame Update syncs colliders and markers with the selection flags, draws the
 * timer text and starts the Tiempo or GENERAR coroutine; their Tiemp2 and Pas flags let only one
 * run be pending at a time. OnTriggerEnter subtracts Energia, pays out resources and destroys the
 * object once Energia is gone. The static min, seg and Atacado are shared by all instances, so
 * changing them on one object changes them for every object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[Serializable]
public class EnergiaConstruccion : MonoBehaviour
{
	/// <summary>
	/// Marks the mission objective. Only such an object picks wave totals in Start, runs the
	/// countdown in Tiempo and sets INICIO.MisOk when destroyed.
	/// </summary>
	public bool OBJETIVOMision;
	/// <summary>
	/// Enemy count for the objective, set per scene in Start and capped at 54. Update copies it
	/// back into INICIO.ObjetivoEnemigos and MaximoGenerado whenever that count reaches zero.
	/// </summary>
	int TotalSoldados;
	/// <summary>
	/// Selects the GENERAR branch that spawns the exact roster counted in INICIO, and lifts the
	/// limit of 50 counted constructions on spawning.
	/// </summary>
	public bool BATTLE;
	/// <summary>
	/// Hit points. Start scales them once, OnTriggerEnter lowers them, and the object dies when
	/// they are no longer above zero.
	/// </summary>
	public float Energia;
	/// <summary>
	/// These four flags mark resource nodes. Combat weapons do not damage them; instead each
	/// matching gathering hit yields a resource.
	/// </summary>
	public bool MinaOro;
	public bool MinaHierro;
	public bool Arbusto;
	public bool Madera;
	public bool Edificio;
	/// <summary>
	/// Set 0.4 seconds into Start for resource nodes; until then Update leaves their collider
	/// height alone.
	/// </summary>
	bool Now;
	public bool WALL;
	public bool GENERADOR;
	/// <summary>
	/// Shared by all instances: a hit on any building sets it, which tints every timer, shortens
	/// countdown ticks and lets Update enable ARMAS.
	/// </summary>
	[System.NonSerialized]
	public static bool Atacado;
	/// <summary>
	/// Per instance, and true only once this object is the objective and has been hit. It selects
	/// the fastest countdown tick and the darkest timer tint.
	/// </summary>
	bool AtacadoPpal;
	/// <summary>
	/// Countdown minutes, shared by all instances and kept across scene loads because it is static.
	/// Start sets it per scene, and Update restores it after each wave.
	/// </summary>
	[System.NonSerialized]
	public static int min = 2;
	/// <summary>
	/// Countdown seconds, also shared. Tiempo counts it down from 59 and Update zeroes it after
	/// each wave.
	/// </summary>
	[System.NonSerialized]
	public static int seg;
	/// <summary>
	/// Seconds that GENERAR waits after a spawn before the next one may start. Start derives it
	/// from the level, and any BATTLE spawn sets it to 0.
	/// </summary>
	public float TiempoGenerado = 10;
	/// <summary>
	/// Spawns left for this generator. GENERAR subtracts one per call and clears GENERADOR at zero;
	/// on death, the remainder is taken off INICIO.ObjetivoEnemigos.
	/// </summary>
	public float MaximoGenerado = 10;
	/// <summary>
	/// Guards GENERAR, so the call Update starts every frame does nothing while an earlier spawn is
	/// still waiting out TiempoGenerado.
	/// </summary>
	bool Pas; 
	/// <summary>
	/// Set when the countdown runs out and cleared at each wave reset.
	/// </summary>
	bool INIS;
	/// <summary>
	/// Enemy prefabs. The scene branch of GENERAR picks an index below Maximus, while the BATTLE
	/// branch uses the fixed slots 0 to 14.
	/// </summary>
	public GameObject [] SoldadoENE;
	public GameObject ZOOM;
	public GameObject ARMAS;
	/// <summary>
	/// Its x scale shows the share of hit points left, Energia divided by EnergiaTemp.
	/// </summary>
	public GameObject Barra;
	/// <summary>
	/// Health bar parent. It is hidden in Start and shown by the first hit that reaches a damage or
	/// gathering branch.
	/// </summary>
	public GameObject BarraTodo;
	public GameObject EXPLO;
	Quaternion rot = Quaternion.identity;
	bool Corre;
	/// <summary>
	/// Stump spawned where a Madera node dies.
	/// </summary>
	public GameObject Tocon;
	/// <summary>
	/// Marker whose visibility and collider height follow the matching INICIO selection flag.
	/// </summary>
	public GameObject OBJETIVO;
	/// <summary>
	/// TextMesh that shows min:seg during the countdown and is cleared while waves spawn.
	/// </summary>
	public GameObject Timer;
	public bool Muro;
	/// <summary>
	/// Set on death, so a second trigger in the same frame, before Destroy takes effect, runs no
	/// second payout or explosion.
	/// </summary>
	bool Muerto;
	/// <summary>
	/// Guards Tiempo so only one tick is pending, even though Update starts the coroutine every
	/// frame.
	/// </summary>
	bool Tiemp2;
	/// <summary>
	/// Full hit points after the scaling in Start, used as the bar's divisor. It stays 5 if no
	/// scaling branch ran.
	/// </summary>
	float EnergiaTemp=5;
	int TotalEnemTemp;
	/// <summary>
	/// Extra count added to TotalSoldados in Start from Escena8 onward.
	/// </summary>
	int EneSMap;
	/// <summary>
	/// Exclusive upper bound for the random SoldadoENE index in the scene branch of GENERAR, so it
	/// must not exceed the array length. A value of 1 always picks slot 0.
	/// </summary>
	int Maximus;
	bool Refor;
	public bool ROTA0;
	/// <summary>
	/// How many of each unit type the BATTLE branch has spawned. Each is compared against its
	/// INICIO total and reset with each new wave in the Battle scene.
	/// </summary>
	int Sol1,Sol2,Sol3,Sol4,Sol5,Sol6,Sol7,Sol8,Sol9, Sol10,Sol11, Sol12;
	int ID;
	/// <summary>
	/// Integer copy of MaximoGenerado, taken in Start and at every wave reset but not updated as
	/// GENERAR spawns.
	/// </summary>
	public int MAXGEX;
	/// <summary>
	/// Sets height 5 instead of 4.6 and adds hit points based on INICIO.PinchoEne. It is a separate
	/// flag from Muro and WALL.
	/// </summary>
	public bool MURO;
 
	/// <summary>
	/// Unity runs this as a coroutine, so the waits inside delay only the remaining setup while
	/// Update already runs every frame.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// The ID comes from the clone name: "Muro n(Clone)" gives n for 1 to 47, "Muro 48(Clone)"
		// gives 0, and any other name leaves 0.
		if(this.gameObject.name == "Muro 1(Clone)") ID =1;
		if(this.gameObject.name == "Muro 2(Clone)") ID =2;
		if(this.gameObject.name == "Muro 3(Clone)") ID =3;
		if(this.gameObject.name == "Muro 4(Clone)") ID =4;
		if(this.gameObject.name == "Muro 5(Clone)") ID =5;
		if(this.gameObject.name == "Muro 6(Clone)") ID =6;
		if(this.gameObject.name == "Muro 7(Clone)") ID =7;
		if(this.gameObject.name == "Muro 8(Clone)") ID =8;
		if(this.gameObject.name == "Muro 9(Clone)") ID =9;
		if(this.gameObject.name == "Muro 10(Clone)") ID =10;
		if(this.gameObject.name == "Muro 11(Clone)") ID =11;
		if(this.gameObject.name == "Muro 12(Clone)") ID =12;
		if(this.gameObject.name == "Muro 13(Clone)") ID =13;
		if(this.gameObject.name == "Muro 14(Clone)") ID =14;
		if(this.gameObject.name == "Muro 15(Clone)") ID =15;
		if(this.gameObject.name == "Muro 16(Clone)") ID =16;
		if(this.gameObject.name == "Muro 17(Clone)") ID =17;
		if(this.gameObject.name == "Muro 18(Clone)") ID =18;
		if(this.gameObject.name == "Muro 19(Clone)") ID =19;
		if(this.gameObject.name == "Muro 20(Clone)") ID =20;
		if(this.gameObject.name == "Muro 21(Clone)") ID =21;
		if(this.gameObject.name == "Muro 22(Clone)") ID =22;
		if(this.gameObject.name == "Muro 23(Clone)") ID =23;
		if(this.gameObject.name == "Muro 24(Clone)") ID =24;
		if(this.gameObject.name == "Muro 25(Clone)") ID =25;
		if(this.gameObject.name == "Muro 26(Clone)") ID =26;
		if(this.gameObject.name == "Muro 27(Clone)") ID =27;
		if(this.gameObject.name == "Muro 28(Clone)") ID =28;
		if(this.gameObject.name == "Muro 29(Clone)") ID =29;
		if(this.gameObject.name == "Muro 30(Clone)") ID =30;
		if(this.gameObject.name == "Muro 31(Clone)") ID =31;
		if(this.gameObject.name == "Muro 32(Clone)") ID =32;
		if(this.gameObject.name == "Muro 33(Clone)") ID =33;
		if(this.gameObject.name == "Muro 34(Clone)") ID =34;
		if(this.gameObject.name == "Muro 35(Clone)") ID =35;
		if(this.gameObject.name == "Muro 36(Clone)") ID =36;
		if(this.gameObject.name == "Muro 37(Clone)") ID =37;
		if(this.gameObject.name == "Muro 38(Clone)") ID =38;
		if(this.gameObject.name == "Muro 39(Clone)") ID =39;
		if(this.gameObject.name == "Muro 40(Clone)") ID =40;
		if(this.gameObject.name == "Muro 41(Clone)") ID =41;
		if(this.gameObject.name == "Muro 42(Clone)") ID =42;
		if(this.gameObject.name == "Muro 43(Clone)") ID =43;
		if(this.gameObject.name == "Muro 44(Clone)") ID =44;
		if(this.gameObject.name == "Muro 45(Clone)") ID =45;
		if(this.gameObject.name == "Muro 46(Clone)") ID =46;
		if(this.gameObject.name == "Muro 47(Clone)") ID =47;
		if(this.gameObject.name == "Muro 48(Clone)") ID =0;


		// Pins the object to a fixed height, 5 for MURO and 4.6 otherwise, whatever height it was
		// created at.
		if(!MURO) this.transform.position = new Vector3(transform.position.x,4.6f,transform.position.z);
		else this.transform.position = new Vector3(transform.position.x,5,transform.position.z);
		// The spawn interval shrinks with level and is clamped at one second. For example, NIVEL 6
		// gives 7 seconds, and NIVEL 20 gives 0, which is raised to 1.
		TiempoGenerado = 10 - INICIO.NIVEL/2;
		if(!(TiempoGenerado>1)) TiempoGenerado =1;
		if(ROTA0) this.transform.rotation = Quaternion.Euler(new Vector3(90,0,135));
		// Resource nodes wait here, so the rest of Start, including their Energia scaling, happens
		// 0.4 seconds after creation.
		if(MinaOro || MinaHierro || Arbusto || Madera)
		{
			yield return new WaitForSeconds(0.4f);
			Now = true;
		}
		// Objective setup picks values by loaded scene name. A scene not listed keeps
		// TotalSoldados at 0, which the check below raises to an objective count of 1.
		if(OBJETIVOMision)
		{
			if(Application.loadedLevelName == "Escena1")
			{
				// Each scene branch sets the enemy total, the wave size MaximoGenerado, the
				// starting minutes, INICIO.CAMP, MAXGEX and Maximus. Scenes 1 to 10 also hide
				// ARMAS.
				TotalSoldados=1; EneSMap = 0; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados; min=10; INICIO.CAMP=0; MAXGEX = (int)MaximoGenerado;
				Maximus = 1; ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena2")
			{
				TotalSoldados=2; EneSMap = 0; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados; min=10; INICIO.CAMP=0; MAXGEX = (int)MaximoGenerado;
				Maximus = 1;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena3")
			{
				TotalSoldados=3; EneSMap = 0; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados; min=10; INICIO.CAMP=1;MAXGEX = (int)MaximoGenerado;
				Maximus = 2;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena4")
			{
				TotalSoldados=4; EneSMap = 0; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados; min=10; INICIO.CAMP=1;MAXGEX = (int)MaximoGenerado;
				Maximus = 2;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena5")
			{
				TotalSoldados=8; EneSMap = 0; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados; min=10; INICIO.CAMP=1;MAXGEX = (int)MaximoGenerado;
				Maximus = 2;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena6")
			{
				TotalSoldados=8; EneSMap = 0; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados; min=10; INICIO.CAMP=2;MAXGEX = (int)MaximoGenerado;
				Maximus = 3;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena7")
			{
				TotalSoldados=10; EneSMap = 0; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados; min=10; INICIO.CAMP=2;MAXGEX = (int)MaximoGenerado;
				Maximus = 3;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena8")
			{
				// From here on, EneSMap is added and part of the sum is subtracted again for the
				// wave size. In Escena8, TotalSoldados becomes 15 and MaximoGenerado 10.
				TotalSoldados=10; EneSMap = 5; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-5; min=10; INICIO.CAMP=3;MAXGEX = (int)MaximoGenerado;
				Maximus = 3;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena9")
			{
				TotalSoldados=12; EneSMap = 10; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-20; min=10; MAXGEX = (int)MaximoGenerado;
				Maximus = 3; INICIO.CAMP=3;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena10")
			{
				TotalSoldados=12; EneSMap = 10; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-25; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 3; INICIO.CAMP=3;ARMAS.SetActive(false);
			}
			if(Application.loadedLevelName == "Escena11")
			{
				TotalSoldados=12; EneSMap = 10; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-25; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 3; INICIO.CAMP=4;
			}
			if(Application.loadedLevelName == "Escena12")
			{
				TotalSoldados=16; EneSMap = 10; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-30; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 3; INICIO.CAMP=4;
			} 
			if(Application.loadedLevelName == "Escena13")
			{
				TotalSoldados=16; EneSMap = 15; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-35; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 3; INICIO.CAMP=4;
			}
			if(Application.loadedLevelName == "Escena14")
			{
				TotalSoldados=16; EneSMap = 15; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-15; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 3; INICIO.CAMP=5;
			}
			if(Application.loadedLevelName == "Escena15")
			{
				TotalSoldados=24; EneSMap = 15; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-15; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 4; INICIO.CAMP=5;
			}
			if(Application.loadedLevelName == "Escena16")
			{
				TotalSoldados=32; EneSMap = 15; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-15; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 4; INICIO.CAMP=5;
			}
			if(Application.loadedLevelName == "Escena17")
			{
				TotalSoldados=48; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-20; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 4; INICIO.CAMP=5;
			}
			if(Application.loadedLevelName == "Escena18")
			{
				// Escena18 gives TotalSoldados 57 + 20 = 77 and MaximoGenerado 37. The cap below
				// then lowers TotalSoldados to 54 but leaves MaximoGenerado at 37.
				TotalSoldados=57; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-40; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 5; INICIO.CAMP=5;
			}
			if(Application.loadedLevelName == "Escena19")
			{
				TotalSoldados=65; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-40; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 5; INICIO.CAMP=5;
			}
			if(Application.loadedLevelName == "Escena20")
			{
				TotalSoldados=75; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-40; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 5; INICIO.CAMP=6;
			}
			if(Application.loadedLevelName == "Escena21")
			{
				TotalSoldados=90; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-50; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 5; INICIO.CAMP=6;
			}
			if(Application.loadedLevelName == "Escena22")
			{
				TotalSoldados=110; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 6; INICIO.CAMP=6;
			}
			if(Application.loadedLevelName == "Escena23")
			{
				TotalSoldados=120; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 6; INICIO.CAMP=6;
			}
			if(Application.loadedLevelName == "Escena24")
			{
				TotalSoldados=120; EneSMap = 20; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 6; INICIO.CAMP=6;
			}
			if(Application.loadedLevelName == "Escena25")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 6; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena26")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 7; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena27")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 7; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena28")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 7; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena29")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 8; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena30")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 8; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena31")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 8; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena32")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 9; INICIO.CAMP=7;
			}
			if(Application.loadedLevelName == "Escena33")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 9; INICIO.CAMP=8; 
			}
			if(Application.loadedLevelName == "Escena34")
			{
				TotalSoldados=120; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=10;MAXGEX = (int)MaximoGenerado;
				Maximus = 9; INICIO.CAMP=8;
			}
			if(Application.loadedLevelName == "Escena35")
			{
				// Starting minutes fall in later scenes, from 10 to 8 here, then 7, 6, 5 and 4,
				// which shortens the first countdown.
				TotalSoldados=140; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=8;MAXGEX = (int)MaximoGenerado;
				Maximus = 9; INICIO.CAMP=8;
			}
			if(Application.loadedLevelName == "Escena36")
			{
				TotalSoldados=140; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=8;MAXGEX = (int)MaximoGenerado;
				Maximus = 10; INICIO.CAMP=8;
			} 
			if(Application.loadedLevelName == "Escena37")
			{
				TotalSoldados=140; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=8;MAXGEX = (int)MaximoGenerado;
				Maximus = 10; INICIO.CAMP=8;
			}
			if(Application.loadedLevelName == "Escena38")
			{
				TotalSoldados=140; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=8;MAXGEX = (int)MaximoGenerado;
				Maximus = 10; INICIO.CAMP=8;
			}
			if(Application.loadedLevelName == "Escena39")
			{
				TotalSoldados=140; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=8;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=8;
			}
			if(Application.loadedLevelName == "Escena40")
			{
				TotalSoldados=150; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=8;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=8;
			}
			if(Application.loadedLevelName == "Escena41")
			{
				TotalSoldados=150; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=7;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=9;
			}
			if(Application.loadedLevelName == "Escena42")
			{
				TotalSoldados=150; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=7;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=9;
			}
			if(Application.loadedLevelName == "Escena43")
			{
				TotalSoldados=150; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=7;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=9;
			}
			if(Application.loadedLevelName == "Escena44")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=6;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=9;
			}
			if(Application.loadedLevelName == "Escena45")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=6;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=9;
			}
			if(Application.loadedLevelName == "Escena46")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=6;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=9;
			}
			if(Application.loadedLevelName == "Escena47")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=6;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=10;
			}
			if(Application.loadedLevelName == "Escena48")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=6;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=10;
			}
			if(Application.loadedLevelName == "Escena49")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=6;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=10;
			}
			if(Application.loadedLevelName == "Escena50")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=6;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=10;
			}
			if(Application.loadedLevelName == "Escena51")
			{
				TotalSoldados=150; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=10;
			}
			if(Application.loadedLevelName == "Escena52")
			{
				TotalSoldados=150; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=10;
			}
			if(Application.loadedLevelName == "Escena53")
			{
				TotalSoldados=150; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 11; INICIO.CAMP=11;
			}
			if(Application.loadedLevelName == "Escena54")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=11;
			}
			if(Application.loadedLevelName == "Escena55")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=11;
			}
			if(Application.loadedLevelName == "Escena56")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=11;
			}
			if(Application.loadedLevelName == "Escena57")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=12;
			}
			if(Application.loadedLevelName == "Escena58")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=5;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=12;
			}
			if(Application.loadedLevelName == "Escena59")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=4;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=12;
			}
			if(Application.loadedLevelName == "Escena60")
			{
				TotalSoldados=170; EneSMap = 23; TotalSoldados+= EneSMap; MaximoGenerado = TotalSoldados-60; min=4;MAXGEX = (int)MaximoGenerado;
				Maximus = 12; INICIO.CAMP=12;
			}
			if(Application.loadedLevelName == "Battle") // Escena Pelea
			{
				// In Battle the unit counts are summed only after this 0.3 second wait, and the
				// clock starts at 0:10.
				yield return new WaitForSeconds(0.3f);
				TotalSoldados = INICIO.HorseENE + INICIO.ArquerosENE + INICIO.GuerrerosENE + INICIO.Mago1ENE + INICIO.Mago2ENE + INICIO.TitanENE + INICIO.PikerosENE + INICIO.AssasinENE + INICIO.CaballeroENE + INICIO.Caballero2ENE + INICIO.CatapultaENE + INICIO.CannonENE;
				MaximoGenerado = TotalSoldados;
				min=0;seg = 10;INICIO.CAMP = 0; MAXGEX = (int)MaximoGenerado;
				Maximus = 9;
			}

			// Caps the objective count at 54; for example, 77 becomes 54.
			if(TotalSoldados >= 54) TotalSoldados = 54;
			INICIO.ObjetivoEnemigos = TotalSoldados;
			// Vision is reset here and set to 1000 by any combat weapon hit on an object that is
			// not a WALL.
			INICIO.Vision = 0;
			// Raising a zero count to 1 keeps Update's reset check, which fires at zero or below,
			// from running on the first frame. Maximus 9 widens the prefab pick.
			if(INICIO.ObjetivoEnemigos<=0) 
			{
				INICIO.ObjetivoEnemigos=1; Maximus = 9;
			}
		}
		// Visita starts the clock at 0 minutes.
		if(Application.loadedLevelName == "Visita")
			min=0;
		// Every construction adds one to INICIO.ENEMIGOSRestar. The tag "Muerto" path in Update
		// takes it back, and GENERAR stops at 50 outside BATTLE.
		if(this.gameObject.tag == "Construction")
		INICIO.ENEMIGOSRestar++;
		if(Edificio)
		{
			// Buildings scale by NIVEL/3 + 1, so at NIVEL 6 a base of 100 becomes 300. EnergiaTemp
			// records the result as the bar's full value.
			Energia *= ((INICIO.NIVEL/3) + 1);
			EnergiaTemp = Energia;
		}
		if(MinaOro || MinaHierro || Arbusto || Madera) 
		{
			// Resource nodes scale more slowly, by NIVEL/4 + 1, so at NIVEL 8 a base of 50 becomes
			// 150.
			Energia *= ((INICIO.NIVEL/4) + 1);
			EnergiaTemp = Energia;
		}
		if(OBJETIVOMision && Application.loadedLevelName == "Battle") 
		{
			// The Battle objective gains 25 × (INICIO.CENTROCIUDADENE + 1); a value of 2 adds 75.
			Energia += 25*(INICIO.CENTROCIUDADENE+1);
			EnergiaTemp = Energia;
		}
		
		if(MURO)
		{
			// MURO gains 35 × (INICIO.PinchoEne + 1); a value of 1 adds 70.
			Energia += 35*(INICIO.PinchoEne + 1);
			EnergiaTemp = Energia;
		}
		
		TotalEnemTemp = min;
		// Adds one to INICIO.Denominacion, which only the tag "Muerto" path in Update takes back.
		INICIO.Denominacion ++;
		BarraTodo.SetActive(false);
		// INICIO.AnalizaEnemigos is raised last, one short wait after setup, so it comes only once
		// this object's values are in place.
		yield return new WaitForSeconds(0.04f);
		INICIO.AnalizaEnemigos = true;
	}

	public virtual void Update ()
	{
		// Deactivating the object also ends its Update calls, so nothing in this script turns it
		// back on.
		if(INICIO.STOPTodo) this.gameObject.SetActive(false);
		else
		{
		if(Now)
		{
			// For each resource type, the collider is 3 tall while its INICIO.SelecUnity flag is
			// set and 0.5 otherwise. Each else pairs with the inner if, so other types are
			// untouched. The flags map as MinaHierro 5, MinaOro 4, Arbusto 3 and Madera 2, the
			// same map the marker code below uses.
			if(MinaHierro) if(INICIO.SelecUnity5) { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 3; box.size = size; } else { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 0.5f; box.size = size; }
			if(MinaOro) if(INICIO.SelecUnity4) { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 3; box.size = size; } else { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 0.5f; box.size = size; }
			if(Arbusto) if(INICIO.SelecUnity3) { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 3; box.size = size; } else { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 0.5f; box.size = size; }
			if(Madera) if(INICIO.SelecUnity2) { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 3; box.size = size; } else { BoxCollider box = GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 0.5f; box.size = size; }
		}
		// The zoom object is shown only when INICIO.ZoomXs is exactly 70.
		if(ZOOM != null)
		if(INICIO.ZoomXs == 70) ZOOM.SetActive(true);
		else ZOOM.SetActive(false);

		// The objective marker's collider is 6 tall while INICIO.SelecUnity is set and 2
		// otherwise.
		if(OBJETIVO != null && OBJETIVO.GetComponent<BoxCollider>() != null){ if(INICIO.SelecUnity) { BoxCollider box = OBJETIVO.GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 6; box.size = size; } else { BoxCollider box = OBJETIVO.GetComponent<BoxCollider>(); Vector3 size = box.size; size.y = 2; box.size = size; }}
		
		INICIO.MINIT = min;
		// A wave is over once INICIO.ObjetivoEnemigos falls to zero or below, and STATES 0 returns
		// everything to the countdown. MaximoGenerado is refilled from TotalSoldados rather than
		// the smaller scene value, so in Escena8 later waves allow 15 spawns instead of 10.
		if(OBJETIVOMision && INICIO.ObjetivoEnemigos <= 0)
		{
			Tiemp2 = false;
			Pas = false;
			INICIO.ObjetivoEnemigos = TotalSoldados;
			Atacado = false;
			MaximoGenerado = TotalSoldados;
			min=10;
			if(Application.loadedLevelName == "Battle")
			{
				// Battle restarts at one minute and clears the per-type counters, so GENERAR can
				// spawn the full roster again.
				min=1;
				Sol1 =0;Sol2 =0;Sol3 =0;Sol4 =0;Sol5 =0;Sol6 =0;Sol7 =0;Sol8 =0;Sol9 =0;Sol10=0;Sol11=0;Sol12=0;
			}
			// With min 10, seg 0 shows 10:00, and the first tick turns it into 9:59.
			seg = 0;
			INIS = false;
			INICIO.STATES = 0;
			MAXGEX = (int)MaximoGenerado;
			Tiemp2 = false;
			AtacadoPpal = false;
		}
		if(Timer != null)
		{
			// STATES 0 is the countdown, and 1 is the spawning phase that Tiempo sets.
			if(INICIO.STATES == 0)
			{
				// The nested ifs give green 0.1 when this objective was hit, 0.6 when the attack
				// was elsewhere and 1 with no attack. Only the green channel changes.
				if(Atacado) if(AtacadoPpal) { Color col = Timer.GetComponent<TextMesh>().color; col.g = 0.1f; Timer.GetComponent<TextMesh>().color = col; }
				else
				{ Color col = Timer.GetComponent<TextMesh>().color; col.g = 0.6f; Timer.GetComponent<TextMesh>().color = col; }
				else
					{ Color col = Timer.GetComponent<TextMesh>().color; col.g = 1; Timer.GetComponent<TextMesh>().color = col; }

				// Seconds under 10 get a leading zero, so min 1 and seg 5 read 1:05.
				if(seg >= 10 ) Timer.GetComponent<TextMesh>().text = min+":"+seg;
				if(seg < 10) Timer.GetComponent<TextMesh>().text = min+":0"+seg;
				// Started every frame, but Tiemp2 makes every call except the pending tick return
				// at once.
				StartCoroutine(Tiempo());
			}
			else if(INICIO.STATES == 1)
			{
				 // The text is cleared while waves spawn. Only objects with GENERADOR set start
				 // GENERAR, and its Pas flag again lets only one spawn wait at a time.
				 Timer.GetComponent<TextMesh>().text = string.Empty;
				if(GENERADOR)
				StartCoroutine(GENERAR());
			}
		}
		
		// Weapons appear on attack only above NIVEL 5, and nothing here hides them again.
		if(Atacado &&  ARMAS != null &&  !(INICIO.NIVEL <= 5)) ARMAS.SetActive(true);

		// Each resource type shows OBJETIVO only while its own selection flag is set, with the
		// same else pairing as the collider code.
		if(Madera &&  OBJETIVO != null) if(INICIO.SelecUnity2) OBJETIVO.SetActive(true); else OBJETIVO.SetActive(false);
		if(Arbusto &&  OBJETIVO != null) if(INICIO.SelecUnity3) OBJETIVO.SetActive(true); else OBJETIVO.SetActive(false);
		if(MinaHierro &&  OBJETIVO != null) if(INICIO.SelecUnity5) OBJETIVO.SetActive(true); else OBJETIVO.SetActive(false);
		if(MinaOro &&  OBJETIVO != null) if(INICIO.SelecUnity4) OBJETIVO.SetActive(true); else OBJETIVO.SetActive(false);
		// Buildings and walls follow INICIO.SelecUnity and need OBJETIVO assigned, since this line
		// uses it without a null check.
		if(Edificio || WALL) if(INICIO.SelecUnity) OBJETIVO.SetActive(true); else OBJETIVO.SetActive(false);


		// Removal by tag: a Madera node leaves a stump, and both counters added in Start are taken
		// back. There is no explosion, score or MisOk here, unlike the Energia path in
		// OnTriggerEnter.
		if(this.gameObject.tag == "Muerto")
		{
			if(Madera) Instantiate(Tocon, this.gameObject.transform.position, rot);
			INICIO.Denominacion --;
			INICIO.ENEMIGOSRestar --;
			Destroy(this.gameObject);
		}}
	}

	public virtual void OnTriggerEnter (Collider c)
	{
		// A combat weapon hit raises INICIO.Vision unless the object is a WALL. A hit on a
		// building sets the shared Atacado, and also AtacadoPpal when it is the objective.
		if(c.name == "ARMA" || c.name == "ARMABola" || c.name == "ARMAFlecha2" || c.name == "ARMAFlecha" || c.name == "ARMABolaEXP(Clone)")
		{
			if(!WALL)
			INICIO.Vision = 1000;
			if(Edificio) if(OBJETIVOMision) {AtacadoPpal = true; Atacado = true;}else Atacado = true;
		}
		// Colliders tagged Snow, Bayas, Madera, Gold or Gain that touch this object are destroyed
		// unless named "Select", whatever this object's own type.
		if(c.tag == "Snow" || c.tag == "Bayas" || c.tag == "Madera" || c.tag == "Gold" || c.tag == "Gain")  if(c.name != "Select") Destroy(c.gameObject);
		
		// Combat weapons pass only for non-resource objects, while the gathering tools ARMAG,
		// ARMAM and ARMAR pass for any object; && binding before || gives this grouping. Muerto
		// stops a dead object from processing again.
		if((c.name == "ARMA" ||c.name == "ARMAG" ||c.name == "ARMAR" ||c.name == "ARMAM" || c.name == "ARMABolaEXP(Clone)" || c.name == "ARMAFlecha" || c.name == "ARMAFlecha2") )
		if(!Muerto) if((c.name == "ARMA" ||c.name == "ARMAFlecha2" ||c.name == "ARMAFlecha" || c.name == "ARMABolaEXP(Clone)") && (!MinaOro && !MinaHierro && !Madera && !Arbusto) || (c.name == "ARMAG" ||c.name == "ARMAM" ||c.name == "ARMAR") )
		{
			
			// Damage per hit: ARMA costs 1 + INICIO.Sword, ARMAFlecha 1 + INICIO.Arrow,
			// ARMAFlecha2 2 + INICIO.Magic and the explosion a flat 20. With Sword 2, an ARMA hit
			// costs 3.
			if(c.name == "ARMA" && (!MinaOro && !MinaHierro && !Madera && !Arbusto))
			{
				Energia = Energia-1 - INICIO.Sword; BarraTodo.SetActive(true);
			}
			if(c.name == "ARMAFlecha" && (!MinaOro && !MinaHierro && !Madera && !Arbusto))
			{
				Energia = Energia-1 - INICIO.Arrow; BarraTodo.SetActive(true);
			}
			if(c.name == "ARMAFlecha2" && (!MinaOro && !MinaHierro && !Madera && !Arbusto))
			{
				Energia = Energia-2 - INICIO.Magic; BarraTodo.SetActive(true);
			}
			if(c.name == "ARMABolaEXP(Clone)" && (!MinaOro && !MinaHierro && !Madera)) 
			{	Energia -= 20; BarraTodo.SetActive(true);
				}
			// Gathering yields 1 plus a bonus, only from the matching tool and node type while the
			// stock is below INICIO.AlmacenGeneral, and costs the node 1 point. The check comes
			// before the add, so stock 99 with limit 100 and bonus 2 ends at 102. At or over the
			// limit the node loses nothing, and a tool on a building changes no Energia.
			if(MinaOro && c.name == "ARMAG" && INICIO.Gold < INICIO.AlmacenGeneral){ INICIO.Gold +=1 + INICIO.HERRERO; Energia -= 1; INICIO.GoldTemp+=1 + INICIO.HERRERO; BarraTodo.SetActive(true);}
			else if(MinaHierro && c.name == "ARMAG" && INICIO.Iron < INICIO.AlmacenGeneral){ INICIO.Iron +=1 + INICIO.HERRERO; Energia -= 1; INICIO.IronTemp+=1 + INICIO.HERRERO; BarraTodo.SetActive(true);}
			else if(Madera && c.name == "ARMAM" && INICIO.Wood < INICIO.AlmacenGeneral){ INICIO.Wood +=1 + INICIO.CARPINTERO; Energia -= 1; INICIO.WoodTemp+=1 + INICIO.CARPINTERO; BarraTodo.SetActive(true);}
			else if(Arbusto && c.name == "ARMAR" && INICIO.Baya < INICIO.AlmacenGeneral){ INICIO.Baya += 1 + INICIO.ALMACEN ; Energia -= 1; INICIO.BayaTemp += 1 + INICIO.ALMACEN; BarraTodo.SetActive(true);}
			// Energia 60 of EnergiaTemp 100 gives an x scale of 0.6. This runs on every hit that
			// passes, even one that changed nothing.
			Vector3 scale = this.Barra.transform.localScale; scale.x = Energia/EnergiaTemp; this.Barra.transform.localScale = scale;
			// In Battle, each hit that passes moves one unit of each non-empty enemy stock to the
			// player. The enemy unit is spent even when the player's stock is full.
			if(Application.loadedLevelName == "Battle")
			{ 
				if(INICIO.BayaENE > 0) {INICIO.BayaENE--; if(INICIO.Baya < INICIO.AlmacenGeneral)INICIO.Baya ++;}
				if(INICIO.WoodENE > 0) {INICIO.WoodENE--; if(INICIO.Wood < INICIO.AlmacenGeneral)INICIO.Wood ++;}
				if(INICIO.GoldENE > 0) {INICIO.GoldENE--; if(INICIO.Gold < INICIO.AlmacenGeneral)INICIO.Gold ++;}
				if(INICIO.IronENE > 0) {INICIO.IronENE--; if(INICIO.Iron < INICIO.AlmacenGeneral)INICIO.Iron ++;}
			}
			// Death happens at zero or below: Energia is clamped to 0 and INICIO.ENEMIGOS goes
			// down by one.
			if(!(Energia >0))
			{
				Energia = 0;
				Muerto = true;
				if(Madera) Instantiate(Tocon, this.gameObject.transform.position, rot);
				Instantiate(EXPLO, this.gameObject.transform.position, rot);
				INICIO.ENEMIGOS --;

				if(OBJETIVOMision) INICIO.MisOk = true;
				// A generator that dies with spawns left takes them off the objective count; 15
				// with 6 left gives 9. Reaching zero triggers the wave reset in Update.
				if(!(MaximoGenerado <=0))
				if(GENERADOR) INICIO.ObjetivoEnemigos = (int)(INICIO.ObjetivoEnemigos - MaximoGenerado);
				// Random.Range with ints excludes the upper end, so the score gain is 25 × 1..29 ×
				// INICIO.NoPuntua. A roll of 4 with NoPuntua 1 gives 100.
				INICIO.Puntos += 25*UnityEngine.Random.Range(1,30) * INICIO.NoPuntua;
				Destroy(this.gameObject);
			}
		}
	}
	public virtual IEnumerator GENERAR ()
	{
		// Outside BATTLE nothing spawns while 50 or more constructions are counted, and the call
		// ends without touching Pas.
		if(INICIO.ENEMIGOSRestar >= 50 && !BATTLE) yield break;
		// Pas is set before the spawn and cleared only after the wait at the end, so calls that
		// Update starts in the meantime do nothing.
		if(!Pas)
		{
			Pas = true;
			if(BATTLE)
			{
					// Each call spawns at most one of each unit type whose counter is still below
					// its INICIO total, at a random offset of -9 to 8 on x and z. Any spawn makes
					// the final wait zero seconds, and it stays zero afterwards because nothing
					// here restores it.
					if(INICIO.GuerrerosENE > 0 && Sol1 < INICIO.GuerrerosENE){ Sol1++;
						GameObject objeto = Instantiate(SoldadoENE[0], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
					if(INICIO.ArquerosENE > 0 && Sol2 < INICIO.ArquerosENE){ Sol2++;
						GameObject objeto = Instantiate(SoldadoENE[1], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
					if(INICIO.PikerosENE > 0 && Sol3 < INICIO.PikerosENE){ Sol3++;
						GameObject objeto = Instantiate(SoldadoENE[2], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}

				if(INICIO.HorseENE > 0 && Sol11 < INICIO.HorseENE){ Sol11++;
				GameObject objeto = Instantiate(SoldadoENE[3], this.gameObject.transform.position, rot);
				objeto.SetActive(true);
				objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}


					if(INICIO.CaballeroENE > 0 && Sol4 < INICIO.CaballeroENE){ Sol4++;
						GameObject objeto = Instantiate(SoldadoENE[4], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}

					if(INICIO.CatapultaENE > 0 && Sol5 < INICIO.CatapultaENE){ Sol5++;
						GameObject objeto = Instantiate(SoldadoENE[5], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
					if(INICIO.Mago1ENE > 0 && Sol6 < INICIO.Mago1ENE){ Sol6++;
						GameObject objeto = Instantiate(SoldadoENE[6], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}

					if(INICIO.Caballero2ENE > 0 && Sol7 < INICIO.Caballero2ENE){ Sol7++;
						GameObject objeto = Instantiate(SoldadoENE[7], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}

					if(INICIO.CannonENE > 0 && Sol8 < INICIO.CannonENE){ Sol8++;
						GameObject objeto = Instantiate(SoldadoENE[8], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
					if(INICIO.AssasinENE > 0 && Sol9 < INICIO.AssasinENE){ Sol9++;
						GameObject objeto = Instantiate(SoldadoENE[9], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}

					if(INICIO.Mago2ENE > 0 && Sol10 < INICIO.Mago2ENE){ Sol10++;
						GameObject objeto = Instantiate(SoldadoENE[10], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(UnityEngine.Random.Range(-9,9),0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}

					// Titans count against Sol12 whatever INICIO.TitanOnENE holds. Values 0 to 3
					// pick slots 11 to 14, any other value spawns nothing, and titans are offset
					// -12 on x.
					if(INICIO.TitanENE > 0 && Sol12 < INICIO.TitanENE){ Sol12++; 
						if(INICIO.TitanOnENE == 0) {
						GameObject objeto = Instantiate(SoldadoENE[11], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(-12,0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
						if(INICIO.TitanOnENE == 1) {
						GameObject objeto = Instantiate(SoldadoENE[12], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(-12,0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
						if(INICIO.TitanOnENE == 2) {
						GameObject objeto = Instantiate(SoldadoENE[13], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(-12,0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
						if(INICIO.TitanOnENE == 3) {
						GameObject objeto = Instantiate(SoldadoENE[14], this.gameObject.transform.position, rot);
						objeto.SetActive(true);
						objeto.transform.Translate(-12,0, UnityEngine.Random.Range(-9,9)); TiempoGenerado = 0;}
					}
			}
			else { GameObject objeto = Instantiate(SoldadoENE[UnityEngine.Random.Range(0, Maximus)], this.gameObject.transform.position , rot);
				// The scene branch spawns one prefab from the slots below Maximus. Placement rolls
				// Random.Range(1,5) afresh for each test, so the -z, +x, +z and -x offsets of 12
				// occur with chances of 1/4, 3/16, 9/64 and 27/64.
				if(UnityEngine.Random.Range(1,5) == 1) objeto.transform.Translate(UnityEngine.Random.Range(-9,9), 0, -12); else if(UnityEngine.Random.Range(1,5) == 2) objeto.transform.Translate(12, 0, UnityEngine.Random.Range(-9,9)); else if(UnityEngine.Random.Range(1,5) == 3)objeto.transform.Translate(UnityEngine.Random.Range(-9,9), 0, 12); else objeto.transform.Translate(-12, 0, UnityEngine.Random.Range(-9,9));}
			// One count per call, however many units the BATTLE branch spawned, even none.
			INICIO.ENEMIGOS ++;
			// When MaximoGenerado reaches zero, GENERADOR is cleared and Update stops starting
			// GENERAR. If it was already 0 or below, this call is the only spawn.
			MaximoGenerado -= 1;
			if(!(MaximoGenerado > 0))
			GENERADOR = false;
			// Both INICIO flags are raised after every call that gets past the guards.
			INICIO.Reseteo = true;
			INICIO.Reset = true;
			
				yield return new WaitForSeconds(TiempoGenerado);
				Pas = false;
		}
	}

	public virtual IEnumerator Tiempo ()
	{

		// Only the objective runs the clock. Because min and seg are static, every objective
		// instance that runs Tiempo ticks the same clock.
		if(!OBJETIVOMision) yield break;
		if(!Tiemp2)
		{
			Tiemp2 = true;
			// The seconds are decremented before the check, so a reading of 0 wraps on the next
			// tick. For example, min 2 and seg 0 become min 1 and seg 59.
			seg --;
			if(seg < 0) {min --; seg = 59;}
			// When the minutes go below zero the countdown ends: STATES 1 clears the timer and
			// makes Update start GENERAR on objects with GENERADOR set, which this one now is.
			// From 0:00 the next tick gives -1:59, so 0:00 is the last time shown.
			if(min < 0)
			{
				
				Tiemp2 = false;
				INIS = true;
				INICIO.STATES = 1;
				INICIO.Ataque = true;
				GENERADOR = true;
				yield break;
			}
			// Tick length is 0.5 s in Battle, 1 s with no attack, 0.01 s once this objective is
			// hit and 0.9 s when the attack was elsewhere.
			if(Application.loadedLevelName == "Battle") yield return new WaitForSeconds (0.5f);
			else if(Atacado == false)
				yield return new WaitForSeconds (1);
			else if(AtacadoPpal) yield return new WaitForSeconds (0.01f);
			else yield return new WaitForSeconds (0.9f);

			// Clearing Tiemp2 after the wait lets the next frame's call run the next tick.
			Tiemp2 = false;
		}
	}
	public virtual void Main (){
	}
}
