/*
 * Holds the shared state of a city-building and battle game in static fields and drives the
 * in-game HUD from one MonoBehaviour. Start sizes the target arrays from Denominacion, scans the
 * scene for tagged objects, starts Lect and copies the stored unit counts into the in-battle *T
 * counters. Update runs every frame: it caps resources at the storage limit, keeps counters from
 * going below zero, adds up the fielded units, refreshes labels and buttons, and reruns the scans
 * when their flags are set. Ciudad ends a battle with EstadoBatalla 2 and MissionOKs ends it with
 * EstadoBatalla 1; both fold the surviving unit objects back into the stored counts, reset the
 * per-battle state, pause, and call Loader to load the next scene. The fields are static, so they
 * keep their values across scene loads and are shared with other scripts such as
 * EnergiaConstruccion and GeneraMuro.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using Boo.Lang;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class INICIO : MonoBehaviour
{
	/// <summary>
	/// Score. MissionOKs adds 100 per win. Ciudad subtracts 20 × NIVEL only when the score is at
	/// least 1000 + 20 × NIVEL. Update sets it to 0 every frame while MiPlayerON is one of three
	/// placeholder names.
	/// </summary>
	[System.NonSerialized]
	public static int Puntos;
	
	[System.NonSerialized]
	public static int PuntosTemp;
	
	[System.NonSerialized]
	public static int sub;
	
	/// <summary>
	/// Set to true by both battle-ending methods, Ciudad and MissionOKs.
	/// </summary>
	[System.NonSerialized]
	public static bool FINs;
	
	[System.NonSerialized]
	public static int PuntosENE;
	
	[System.NonSerialized]
	public static int FLAGRanking;
	
	[System.NonSerialized]
	public static float TotalElementos;
	
	[System.NonSerialized]
	public static float Elementos;
	
	[System.NonSerialized]
	public static int BarraLoad;
	
	[System.NonSerialized]
	public static bool Rat;
	
	[System.NonSerialized]
	public static int RateCont;
	
	[System.NonSerialized]
	public static int Lecturas;
	
	[System.NonSerialized]
	public static int RAZA;
	
	[System.NonSerialized]
	public static int RAZAene;
	
	/// <summary>
	/// Copy of Puntos taken when Start runs, so it holds the score as it was before this scene's
	/// changes.
	/// </summary>
	[System.NonSerialized]
	public static int PuntosRef;
	
	[System.NonSerialized]
	public static int FLAG;
	
	[System.NonSerialized]
	public static int RankingPos;
	
	[System.NonSerialized]
	public static bool TODOOK;
	
	[System.NonSerialized]
	public static bool CARGALIST;
	
	/// <summary>
	/// Raised when a battle ends and cleared by Loader once its 1.5 s wait has passed.
	/// </summary>
	[System.NonSerialized]
	public static bool STOPTodo;
	
	[System.NonSerialized]
	public static bool CHATS;
	
	[System.NonSerialized]
	public static int NewVersion;
	
	[System.NonSerialized]
	public static int TERRENO;
	
	[System.NonSerialized]
	public static int TERRENOene;
	
	public GameObject FOG;
	
	public GameObject LigaBattle;
	
	[System.NonSerialized]
	public static int Set;
	
	[System.NonSerialized]
	public static bool SalvarName;
	
	[System.NonSerialized]
	public static int PuntosServer;
	
	[System.NonSerialized]
	public static int TitanOn;
	
	[System.NonSerialized]
	public static int TitanOnENE;
	
	[System.NonSerialized]
	public static string TextoChat;
	
	[System.NonSerialized]
	public static string TextoChatINI;
	
	[System.NonSerialized]
	public static string Resultado;
	
	[System.NonSerialized]
	public static string[] a = new String[]{ "162345", "000000000000000000", "3456345", "gh2333g", "2342y2432422", "1111111111111", "True,False,False,True,True,False,True", "$123123º", "@51511", "%€#@~€", "|#@~€||g", "gsdfgd", "wertwee", "·-`´`´ñ", "´THFFDFV", "a232", "262543453", "734652345_", "j00000000000000000000000000", "kysfdggdf", "l3233332322343", "ñhsdfgsdfg", "02222220", "11º231º24121", "4323452345", "dfghdfgh7", "8cvbnfgj", "9565564", "[234234", "234234]", "(234234", "52345234)", "Sintaxys", "Error", "Plot", "Command", "Insomnia", "PelreDor" };
	
	[System.NonSerialized]
	public static int MiLIGA;
	
	/// <summary>
	/// Used as the divisor for the resource reward in MissionOKs when the scene is Battle, so it
	/// must not be zero there.
	/// </summary>
	[System.NonSerialized]
	public static int LIGA;
	
	[System.NonSerialized]
	public static int NivelGeneral;
	
	[System.NonSerialized]
	public static float TIMERcol = 1;
	
	[System.NonSerialized]
	public static string PASSene;
	
	[System.NonSerialized]
	public static string PASS;
	
	[System.NonSerialized]
	public static string PASSServer;
	
	[System.NonSerialized]
	public static int LIGASup;
	
	[System.NonSerialized]
	public static bool ERROR3;
	
	[System.NonSerialized]
	public static bool ERROR4;
	
	[System.NonSerialized]
	public static bool Limpia;
	
	[System.NonSerialized]
	public static bool ChatSube;
	
	/// <summary>
	/// Records how the last battle ended: MissionOKs writes 1 and Ciudad writes 2.
	/// </summary>
	[System.NonSerialized]
	public static int EstadoBatalla;
	
	[System.NonSerialized]
	public static int IDIOMA;
	
	[System.NonSerialized]
	public static int Pos;
	
	[System.NonSerialized]
	public static int TIMER;
	
	[System.NonSerialized]
	public static int EdifEne1;
	
	[System.NonSerialized]
	public static int EdifEne2;
	
	[System.NonSerialized]
	public static int EdifEne3;
	
	[System.NonSerialized]
	public static int EdifEne4;
	
	[System.NonSerialized]
	public static int EdifEne5;
	
	[System.NonSerialized]
	public static int EdifEne6;
	
	[System.NonSerialized]
	public static int TIMERIni;
	
	[System.NonSerialized]
	public static int TIMERMax;
	
	/// <summary>
	/// Number of enemy objects for this scene. Start sizes Objetivo to this plus 900 and each
	/// resource array to this plus 50, then copies it into ENEMIGOS. Both battle-ending methods set
	/// it back to 0.
	/// </summary>
	[System.NonSerialized]
	public static int Denominacion;
	
	/// <summary>
	/// Start replaces the initial 100 with Denominacion.
	/// </summary>
	[System.NonSerialized]
	public static int ENEMIGOS = 100;
	
	[System.NonSerialized]
	public static bool Reset;
	
	[System.NonSerialized]
	public static bool ERROR;
	
	[System.NonSerialized]
	public static int TitanSelect;
	
	[System.NonSerialized]
	public static int TitanSelectENE;
	
	[System.NonSerialized]
	public static bool TITANSCENE;
	
	[System.NonSerialized]
	public static bool ATACADO;
	
	[System.NonSerialized]
	public static bool Ataque;
	
	[System.NonSerialized]
	public static bool Seleccion;
	
	[System.NonSerialized]
	public static bool AnalizaEnemigos;
	
	[System.NonSerialized]
	public static bool AnalisisPlay;
	
	[System.NonSerialized]
	public static bool AnalizaPlayers;
	
	[System.NonSerialized]
	public static bool SERVER;
	
	/// <summary>
	/// Filled by Analisis, one scene object per slot. Slots past the last object found stay null.
	/// </summary>
	[System.NonSerialized]
	public static GameObject[] Objetivo;
	
	[System.NonSerialized]
	public static GameObject[] ObjetivoRecursos;
	
	/// <summary>
	/// Fixed at 900 slots, while the loops in AnalisisPlayers, Ciudad and MissionOKs index it up to
	/// DenominacionPlayer. DenominacionPlayer must therefore stay at or below 900.
	/// </summary>
	[System.NonSerialized]
	public static GameObject[] ObjetivoPlayer = new GameObject[900];
	
	[System.NonSerialized]
	public static GameObject[] ObjetivoRecursos2;
	
	[System.NonSerialized]
	public static GameObject[] ObjetivoRecursos3;
	
	[System.NonSerialized]
	public static GameObject[] ObjetivoRecursos4;
	
	public GameObject[] CantidadUnidades;
	
	public GameObject[] CAMARAS;
	
	public int ZOOMx;
	
	[System.NonSerialized]
	public static bool ZOOM;
	
	public GameObject ZoomMas;
	
	public GameObject ZoomMenos;
	
	public GameObject HuirX;
	
	public GameObject Reclutas;
	
	[System.NonSerialized]
	public static int ObjetivoEnemigos;
	
	[System.NonSerialized]
	public static float NAlm;
	
	[System.NonSerialized]
	public static bool NoReclutar;
	
	[System.NonSerialized]
	public static Vector2 PosicionMap;
	
	[System.NonSerialized]
	public static bool MisOk;
	
	[System.NonSerialized]
	public static bool MisOk2;
	
	[System.NonSerialized]
	public static int[] MUROS = new int[48];
	
	[System.NonSerialized]
	public static int[] MUROSene = new int[48];
	
	[System.NonSerialized]
	public static string DESTRUIDO = string.Empty;
	
	[System.NonSerialized]
	public static int TradeGold = 100;
	
	[System.NonSerialized]
	public static int Pincho = 1;
	
	[System.NonSerialized]
	public static int PinchoEne = 1;
	
	[System.NonSerialized]
	public static int CamMov = 1;
	
	[System.NonSerialized]
	public static float CamSPEED = 1;
	
	[System.NonSerialized]
	public static int CamMovENE = 1;
	
	[System.NonSerialized]
	public static float CamSPEEDENE = 1;
	
	[System.NonSerialized]
	public static string USER = "-";
	
	[System.NonSerialized]
	public static string UserVenga = "-";
	
	/// <summary>
	/// Camera zoom step, cycled through 20, 40 and 70 by the two zoom buttons and reset to 20 when
	/// a battle ends. Any other value leaves both buttons with no effect.
	/// </summary>
	[System.NonSerialized]
	public static float ZoomXs = 20;
	
	[System.NonSerialized]
	public static int NoPuntua = 1;
	
	[System.NonSerialized]
	public static int GRUPOS = 1;
	
	[System.NonSerialized]
	public static bool GruposON = true;
	
	[System.NonSerialized]
	public static bool HD;
	
	[System.NonSerialized]
	public static bool SelecUnity;
	
	[System.NonSerialized]
	public static bool SelecUnity2;
	
	[System.NonSerialized]
	public static bool SelecUnity3;
	
	[System.NonSerialized]
	public static bool SelecUnity4;
	
	[System.NonSerialized]
	public static bool SelecUnity5;
	
	[System.NonSerialized]
	public static bool Carg;
	
	[System.NonSerialized]
	public static bool GrupoPausa1;
	
	[System.NonSerialized]
	public static bool GrupoPausa2;
	
	[System.NonSerialized]
	public static bool GrupoPausa3;
	
	[System.NonSerialized]
	public static bool GrupoPausa4;
	
	[System.NonSerialized]
	public static bool SelecConst;
	
	[System.NonSerialized]
	public static bool AldeanoMIN = true;
	
	[System.NonSerialized]
	public static int Aserrx = 1;
	
	/// <summary>
	/// Storage cap for all four resources. Update clamps Gold, Wood, Iron and Baya to it every
	/// frame, so Gold 90 with a cap of 75 shows as 75 on the next frame.
	/// </summary>
	[System.NonSerialized]
	public static int AlmacenGeneral = 75;
	
	[System.NonSerialized]
	public static int AlmacenGeneralENE = 75;
	
	[System.NonSerialized]
	public static bool Centros;
	
	[System.NonSerialized]
	public static bool CARG;
	
	[System.NonSerialized]
	public static bool HUIRs;
	
	[System.NonSerialized]
	public static bool HUIRstop;
	
	[System.NonSerialized]
	public static int MINIT;
	
	[System.NonSerialized]
	public static int STATES;
	
	[System.NonSerialized]
	public static int TORRE1;
	
	[System.NonSerialized]
	public static int TORRE2;
	
	[System.NonSerialized]
	public static int TORRE3;
	
	[System.NonSerialized]
	public static int TORRE4;
	
	[System.NonSerialized]
	public static int Cannon1;
	
	[System.NonSerialized]
	public static int Cannon2;
	
	[System.NonSerialized]
	public static int Cannon3;
	
	[System.NonSerialized]
	public static int Cannon4;
	
	[System.NonSerialized]
	public static int TORRE1ene;
	
	[System.NonSerialized]
	public static int TORRE2ene;
	
	[System.NonSerialized]
	public static int TORRE3ene;
	
	[System.NonSerialized]
	public static int TORRE4ene;
	
	[System.NonSerialized]
	public static int Cannon1ene;
	
	[System.NonSerialized]
	public static int Cannon2ene;
	
	[System.NonSerialized]
	public static int Cannon3ene;
	
	[System.NonSerialized]
	public static int Cannon4ene;
	
	[System.NonSerialized]
	public static int Almacx;
	
	[System.NonSerialized]
	public static int Minax;
	
	[System.NonSerialized]
	public static int Barrax;
	
	[System.NonSerialized]
	public static int Mercax;
	
	[System.NonSerialized]
	public static int Capillax;
	
	[System.NonSerialized]
	public static int PuntosT;
	
	[System.NonSerialized]
	public static float BUY;
	
	[System.NonSerialized]
	public static int TOWER;
	
	[System.NonSerialized]
	public static bool GeneTOWER;
	
	[System.NonSerialized]
	public static bool GeneTOWER2;
	
	[System.NonSerialized]
	public static bool GeneTOWER3;
	
	[System.NonSerialized]
	public static bool TorresGuardar;
	
	[System.NonSerialized]
	public static bool GeneTOWERene;
	
	[System.NonSerialized]
	public static bool GeneTOWER2ene;
	
	[System.NonSerialized]
	public static bool GeneTOWER3ene;
	
	[System.NonSerialized]
	public static int TOWERene;
	
	[System.NonSerialized]
	public static float NIVEL;
	
	[System.NonSerialized]
	public static float NIVELENE;
	
	[System.NonSerialized]
	public static int Gold;
	
	[System.NonSerialized]
	public static int Wood;
	
	[System.NonSerialized]
	public static int Iron;
	
	[System.NonSerialized]
	public static int GoldENE;
	
	[System.NonSerialized]
	public static int WoodENE;
	
	[System.NonSerialized]
	public static int IronENE;
	
	[System.NonSerialized]
	public static int BayaENE;
	
	[System.NonSerialized]
	public static int GoldENEt;
	
	[System.NonSerialized]
	public static int WoodENEt;
	
	[System.NonSerialized]
	public static int IronENEt;
	
	[System.NonSerialized]
	public static int BayaENEt;
	
	[System.NonSerialized]
	public static int ALM;
	
	[System.NonSerialized]
	public static int ASE;
	
	[System.NonSerialized]
	public static int MIN;
	
	[System.NonSerialized]
	public static int BAR;
	
	[System.NonSerialized]
	public static int MER;
	
	[System.NonSerialized]
	public static int CAP;
	
	/// <summary>
	/// Game-speed toggle, either 0 or 1. Time.timeScale is set to 1 + X1, so normal speed is 1 and
	/// fast speed is 2.
	/// </summary>
	[System.NonSerialized]
	public static int X1;
	
	[System.NonSerialized]
	public static int Contar;
	
	[System.NonSerialized]
	public static int Abandonos;
	
	[System.NonSerialized]
	public static int Abandonos2;
	
	[System.NonSerialized]
	public static int GoldTemp;
	
	[System.NonSerialized]
	public static int WoodTemp;
	
	[System.NonSerialized]
	public static int IronTemp;
	
	[System.NonSerialized]
	public static int BayaTemp;
	
	[System.NonSerialized]
	public static int Sword;
	
	[System.NonSerialized]
	public static int Arrow;
	
	[System.NonSerialized]
	public static int Arrow2;
	
	[System.NonSerialized]
	public static int Shield;
	
	[System.NonSerialized]
	public static int Balistica;
	
	[System.NonSerialized]
	public static int Magic;
	
	[System.NonSerialized]
	public static int Baya = 15;
	
	[System.NonSerialized]
	public static int VeloWood;
	
	/// <summary>
	/// Recruit charges. RECLUTAR spends one at a time and refuses at 0. Both battle-ending methods
	/// refill it to 5.
	/// </summary>
	[System.NonSerialized]
	public static int Bar = 5;
	
	[System.NonSerialized]
	public static int Tuto;
	
	[System.NonSerialized]
	public static bool TUTO;
	
	/// <summary>
	/// Update turns a value of 0 into -1 on the next frame.
	/// </summary>
	[System.NonSerialized]
	public static int ReseteoPuntos = -1;
	
	[System.NonSerialized]
	public static string MENSAJE = string.Empty;
	
	[System.NonSerialized]
	public static string Chartxt = string.Empty;
	
	/// <summary>
	/// Starts at 1 and is counted in Units. Its label and button in Update show this stored value.
	/// </summary>
	[System.NonSerialized]
	public static int Carpintero = 1;
	
	/// <summary>
	/// Fielded-unit total, recomputed each frame in Update from Play3, the *T counters and the
	/// three worker counters, then clamped.
	/// </summary>
	[System.NonSerialized]
	public static int Units;
	
	[System.NonSerialized]
	public static int GuerrerosENE;
	
	[System.NonSerialized]
	public static int ArquerosENE;
	
	[System.NonSerialized]
	public static int TitanENE;
	
	[System.NonSerialized]
	public static int Mago1ENE;
	
	[System.NonSerialized]
	public static int Mago2ENE;
	
	[System.NonSerialized]
	public static int PikerosENE;
	
	[System.NonSerialized]
	public static int AssasinENE;
	
	[System.NonSerialized]
	public static int CaballeroENE;
	
	[System.NonSerialized]
	public static int Caballero2ENE;
	
	[System.NonSerialized]
	public static int CatapultaENE;
	
	[System.NonSerialized]
	public static int CannonENE;
	
	[System.NonSerialized]
	public static int HorseENE;
	
	[System.NonSerialized]
	public static int CENTROCIUDADENE;
	
	[System.NonSerialized]
	public static int FLAGENE;
	
	/// <summary>
	/// Stored unit counts. The labels and button visibility in Update read these, and the
	/// battle-ending methods add surviving units back into them.
	/// </summary>
	[System.NonSerialized]
	public static int Horse;
	
	[System.NonSerialized]
	public static int Arqueros;
	
	[System.NonSerialized]
	public static int Titan;
	
	[System.NonSerialized]
	public static int Mago1;
	
	[System.NonSerialized]
	public static int Mago2;
	
	[System.NonSerialized]
	public static int Guerreros;
	
	[System.NonSerialized]
	public static int Pikeros;
	
	[System.NonSerialized]
	public static int Assasin;
	
	[System.NonSerialized]
	public static int Caballero;
	
	[System.NonSerialized]
	public static int Caballero2;
	
	[System.NonSerialized]
	public static int Catapulta;
	
	[System.NonSerialized]
	public static int Cannon;
	
	/// <summary>
	/// Starts at 1. At 0, Update clears SelecUnity2. Lect only honours Aserrx while this is at
	/// least 1.
	/// </summary>
	[System.NonSerialized]
	public static int CARPINTERO = 1;
	
	[System.NonSerialized]
	public static int ALMACENPROVISIONAL = 1;
	
	/// <summary>
	/// In-battle copies of the stored counts, taken by Start. Update keeps them at zero or above
	/// and adds them into Units.
	/// </summary>
	[System.NonSerialized]
	public static int TitanT;
	
	[System.NonSerialized]
	public static int ArquerosT;
	
	[System.NonSerialized]
	public static int HorseT;
	
	[System.NonSerialized]
	public static int Mago1T;
	
	[System.NonSerialized]
	public static int Mago2T;
	
	[System.NonSerialized]
	public static int GuerrerosT;
	
	[System.NonSerialized]
	public static int PikerosT;
	
	[System.NonSerialized]
	public static int AssasinT;
	
	[System.NonSerialized]
	public static int CaballeroT;
	
	[System.NonSerialized]
	public static int Caballero2T;
	
	[System.NonSerialized]
	public static int CatapultaT;
	
	[System.NonSerialized]
	public static int CannonT;
	
	[System.NonSerialized]
	public static int Reco;
	
	[System.NonSerialized]
	public static int Carp;
	
	[System.NonSerialized]
	public static int Min;
	
	[System.NonSerialized]
	public static int UNIDADESCons;
	
	[System.NonSerialized]
	public static bool Archery;
	
	[System.NonSerialized]
	public static bool Pikeman;
	
	[System.NonSerialized]
	public static bool Wizar;
	
	[System.NonSerialized]
	public static bool CaballeroX;
	
	[System.NonSerialized]
	public static bool CatapultaX;
	
	[System.NonSerialized]
	public static bool CannonX;
	
	[System.NonSerialized]
	public static bool AssasinX;
	
	[System.NonSerialized]
	public static bool Caballero2X;
	
	[System.NonSerialized]
	public static bool Mago2X;
	
	[System.NonSerialized]
	public static bool GuerreroX;
	
	[System.NonSerialized]
	public static bool HorseX;
	
	[System.NonSerialized]
	public static bool TitanX;
	
	[System.NonSerialized]
	public static bool MEJOR;
	
	[System.NonSerialized]
	public static bool START;
	
	/// <summary>
	/// Unit cap. Update clamps it to 54, and the HUD shows Units against it. The battle-ending
	/// methods stop reclaiming units once the stored total reaches it.
	/// </summary>
	[System.NonSerialized]
	public static int Population = 5;
	
	/// <summary>
	/// Set by RECLUTAR and cleared only by the battle-ending methods here, so each battle allows
	/// one recruit through this path.
	/// </summary>
	[System.NonSerialized]
	public static bool Recluta;
	
	[System.NonSerialized]
	public static GameObject ObjetivoTemporal1;
	
	[System.NonSerialized]
	public static GameObject ObjetivoTemporal2;
	
	[System.NonSerialized]
	public static GameObject ArbolTemporal;
	
	[System.NonSerialized]
	public static GameObject ArbolTemporal2;
	
	[System.NonSerialized]
	public static GameObject ArbolTemporal3;
	
	[System.NonSerialized]
	public static GameObject ArbolTemporal4;
	
	/// <summary>
	/// Found by the name "CargaPlayers" in Start. HUIR points the four ArbolTemporal targets at it.
	/// </summary>
	[System.NonSerialized]
	public static GameObject CentroUrbano;
	
	public GameObject TRADE;
	
	public GameObject TRADEbtn;
	
	[System.NonSerialized]
	public static int Minero;
	
	[System.NonSerialized]
	public static int Recolector;
	
	[System.NonSerialized]
	public static float CENTROCIUDAD;
	
	[System.NonSerialized]
	public static int UNIDADES;
	
	[System.NonSerialized]
	public static int FORJA;
	
	[System.NonSerialized]
	public static int BARRACAS;
	
	[System.NonSerialized]
	public static int BARRACASene;
	
	[System.NonSerialized]
	public static int TradeMejora;
	
	/// <summary>
	/// Building level. At 1 or more Lect honours Capillax, above 0 TitanX can be set, and at 2 or
	/// more the RazasBtn is shown.
	/// </summary>
	[System.NonSerialized]
	public static int CAPILLA;
	
	[System.NonSerialized]
	public static int CAPILLAene;
	
	[System.NonSerialized]
	public static int HERRERO;
	
	[System.NonSerialized]
	public static int ALMACEN;
	
	[System.NonSerialized]
	public static int Vision;
	
	/// <summary>
	/// Holds the scene-load operation started by Loader.
	/// </summary>
	[System.NonSerialized]
	public static AsyncOperation async;
	
	[System.NonSerialized]
	public static bool DetenGrupo = false;
	
	[System.NonSerialized]
	public static int CARPINTEROene = 0;
	
	[System.NonSerialized]
	public static int HERREROene = 0;
	
	[System.NonSerialized]
	public static int ALMACENene = 0;
	
	[System.NonSerialized]
	public static string TIMERS;
	
	[System.NonSerialized]
	public static bool MurOnGEN;
	
	[System.NonSerialized]
	public static bool MurOn;
	
	[System.NonSerialized]
	public static bool GenePlay = false;
	
	[System.NonSerialized]
	public static bool GenePlay2 = false;
	
	[System.NonSerialized]
	public static bool GenePlay3 = false;
	
	[System.NonSerialized]
	public static bool GenePlay4 = false;
	
	[System.NonSerialized]
	public static bool GenePlay5 = false;
	
	[System.NonSerialized]
	public static bool Refuerzos;
	
	[System.NonSerialized]
	public static int Play1;
	
	[System.NonSerialized]
	public static int Play21;
	
	[System.NonSerialized]
	public static int Play3;
	
	[System.NonSerialized]
	public static float EnergiaTitan;
	
	[System.NonSerialized]
	public static bool CIUDADELA = false;
	
	[System.NonSerialized]
	public static bool CURSOR = false;
	
	[System.NonSerialized]
	public static bool Reseteo;
	
	[System.NonSerialized]
	public static bool Salvar;
	
	[System.NonSerialized]
	public static bool Cargar;
	
	[System.NonSerialized]
	public static bool Cursor;
	
	public GameObject[] BotonesUnit;
	
	[System.NonSerialized]
	public static int ENEMIGOSRestar;
	
	[System.NonSerialized]
	public static int CAMP;
	
	/// <summary>
	/// At 1 or more the trade button is shown and Lect honours Mercax.
	/// </summary>
	[System.NonSerialized]
	public static int TradeON;
	
	[System.NonSerialized]
	public static int TradeONene;
	
	[System.NonSerialized]
	public static string MiPlayerON = "-";
	
	[System.NonSerialized]
	public static string MiPlayerONene = "-";
	
	public GameObject MejorasCentroCiudad;
	
	public GameObject MejorasUnidades;
	
	public GameObject MejorasCuarteles;
	
	public GameObject MejorasAserra;
	
	public GameObject MejorasMina;
	
	public GameObject MejorasAlmacen;
	
	[System.NonSerialized]
	public static bool Resetx;
	
	public GameObject ArquerosF;
	
	public GameObject GOLD;
	
	public GameObject WOOD;
	
	public GameObject IRON;
	
	public GameObject BAYA;
	
	public GameObject RESTO;
	
	public GameObject Alma;
	
	public GameObject MisionOK;
	
	public GameObject MisionKO;
	
	public GameObject SalirPartida;
	
	public GameObject Ciudadela;
	
	public GameObject BtnCiudadela;
	
	public GameObject CONFIG;
	
	public GameObject RazasOn;
	
	public GameObject RazasBtn;
	
	[System.NonSerialized]
	public static int DenominacionPlayer;
	
	private int INI;
	
	public int FIN = 0;

	/// <summary>
	/// The 0.1 s waits use scaled time, so this coroutine would not resume while Time.timeScale is
	/// 0.
	/// </summary>
	public virtual IEnumerator Start()
	{
		TITANSCENE = false;
		PuntosRef = Puntos;
		X1 = 0;
		Carg = false;
		// The negated test also catches NaN, so both a negative and a NaN level become 0.
		if(!(NIVEL >= 0))
		{
			NIVEL = 0;
		}
		this.Ciudadela.SetActive(false);
		CentroUrbano = GameObject.Find("CargaPlayers");
		// Arrays are rebuilt on every scene start, so references left from a previous scene are
		// dropped.
		Objetivo = new GameObject[Denominacion + 900];
		ObjetivoRecursos = new GameObject[Denominacion + 50];
		ObjetivoRecursos2 = new GameObject[Denominacion + 50];
		ObjetivoRecursos3 = new GameObject[Denominacion + 50];
		ObjetivoRecursos4 = new GameObject[Denominacion + 50];
		yield return new WaitForSeconds(0.1f);
		GeneraMuro.deg = false;
		// Analisis runs only after the first wait, so objects that appear in that 0.1 s are
		// included in the scan.
		this.Analisis();
		StartCoroutine(Lect());
		ENEMIGOS = Denominacion;
		yield return new WaitForSeconds(0.1f);
		// Each counter is copied separately. Later changes to the *T values in battle do not touch
		// the stored counts.
		TitanT = Titan;
		ArquerosT = Arqueros;
		Mago1T = Mago1;
		Mago2T = Mago2;
		GuerrerosT = Guerreros;
		PikerosT = Pikeros;
		AssasinT = Assasin;
		CaballeroT = Caballero;
		Caballero2T = Caballero2;
		CatapultaT = Catapulta;
		CannonT = Cannon;
		HorseT = Horse;
		// LigaBattle is shown only in the scene named "Battle". It is never hidden here.
		if(Application.loadedLevelName == "Battle")
		{
			LigaBattle.SetActive(true);
		}
		FOG.SetActive(true);
		X1 = 0;
	}

	public virtual void Update()
	{
		if(CAPILLA >= 2)
		{
			RazasBtn.SetActive(true);
		}
		else
		{
			RazasBtn.SetActive(false);
		}
		// While MiPlayerON holds any of these three values, every resource, the level and the
		// score are zeroed each frame, so any gain is wiped on the next Update.
		if(MiPlayerON == "Unkonw")
		{
			NIVEL = 0;
			Gold = 0;
			CENTROCIUDAD = 0;
			Baya = 0;
			Wood = 0;
			Iron = 0;
			Puntos = 0;
		}
		if(MiPlayerON == "Maestro")
		{
			NIVEL = 0;
			Gold = 0;
			CENTROCIUDAD = 0;
			Baya = 0;
			Wood = 0;
			Iron = 0;
			Puntos = 0;
		}
		if(MiPlayerON == "-")
		{
			NIVEL = 0;
			Gold = 0;
			CENTROCIUDAD = 0;
			Baya = 0;
			Wood = 0;
			Iron = 0;
			Puntos = 0;
		}
		if(!(NivelGeneral < NIVEL))
		{
			NoPuntua = 0;
		}
		else
		{
			NoPuntua = 1;
		}
		NoPuntua = 1;
		// The titan option is offered only when a chapel exists, no titan is fielded and the titan
		// scene is not active.
		if(CAPILLA > 0 && TitanT < 1 && !TITANSCENE)
		{
			TitanX = true;
		}
		else
		{
			TitanX = false;
		}
		if(ReseteoPuntos == 0)
		{
			ReseteoPuntos = -1;
		}
		if(Gold > AlmacenGeneral)
		{
			Gold = AlmacenGeneral;
		}
		if(Wood > AlmacenGeneral)
		{
			Wood = AlmacenGeneral;
		}
		if(Iron > AlmacenGeneral)
		{
			Iron = AlmacenGeneral;
		}
		if(Baya > AlmacenGeneral)
		{
			Baya = AlmacenGeneral;
		}
		// Counters here are pushed back up to 0 if other code drives them negative. Only the
		// counters listed are clamped this way.
		if(Play1 <= 0)
		{
			Play1 = 0;
		}
		if(Play3 <= 0)
		{
			Play3 = 0;
		}
		if(TitanT <= 0)
		{
			TitanT = 0;
		}
		if(ArquerosT <= 0)
		{
			ArquerosT = 0;
		}
		if(Caballero2T <= 0)
		{
			Caballero2T = 0;
		}
		if(HorseT <= 0)
		{
			HorseT = 0;
		}
		if(AssasinT <= 0)
		{
			AssasinT = 0;
		}
		if(CaballeroT <= 0)
		{
			CaballeroT = 0;
		}
		if(GuerrerosT <= 0)
		{
			GuerrerosT = 0;
		}
		if(Mago1T <= 0)
		{
			Mago1T = 0;
		}
		if(Mago2T <= 0)
		{
			Mago2T = 0;
		}
		if(PikerosT <= 0)
		{
			PikerosT = 0;
		}
		if(CatapultaT <= 0)
		{
			CatapultaT = 0;
		}
		if(Carpintero <= 0)
		{
			Carpintero = 0;
		}
		if(Minero <= 0)
		{
			Minero = 0;
		}
		if(Recolector <= 0)
		{
			Recolector = 0;
		}
		if(CannonT <= 0)
		{
			CannonT = 0;
		}
		// A selection mode is cancelled whenever the building it needs is missing.
		if(CARPINTERO == 0)
		{
			SelecUnity2 = false;
		}
		if(HERRERO == 0)
		{
			SelecUnity4 = false;
			SelecUnity5 = false;
		}
		if(ALMACEN == 0)
		{
			SelecUnity3 = false;
		}
		if(TradeON >= 1)
		{
			TRADEbtn.SetActive(true);
		}
		else
		{
			TRADEbtn.SetActive(false);
		}
		// For example, Play3 2, GuerrerosT 3, Minero 1, Carpintero 1 and the rest 0 gives Units 7.
		// The sum is then capped at 54.
		Units = Play3 + HorseT + TitanT + ArquerosT + AssasinT + Mago1T + Mago2T + GuerrerosT + PikerosT + CaballeroT + Caballero2T + CatapultaT + Minero + Carpintero + Recolector + CannonT;
		if(Units >= 54)
		{
			Units = 54;
		}
		if(Population >= 54)
		{
			Population = 54;
		}
		// HuirX, BtnCiudadela and RESTO are null-checked and may be left unassigned. Alma, the
		// resource labels, CantidadUnidades and BotonesUnit are not checked, so every scene using
		// this component must assign them.
		if(HuirX != null)
		{
			if(Play3 > 0)
			{
				HuirX.SetActive(true);
			}
			else
			{
				HuirX.SetActive(false);
			}
		}
		if(BtnCiudadela != null)
		{
			if(CIUDADELA)
			{
				// The citadel panel and its button are shown in turn: exactly one of the two is
				// active each frame.
				this.Ciudadela.SetActive(true);
				BtnCiudadela.SetActive(false);
			}
			else
			{
				this.Ciudadela.SetActive(false);
				BtnCiudadela.SetActive(true);
			}
		}
		Alma.GetComponent<Text>().text = AlmacenGeneral + string.Empty;
		GOLD.GetComponent<Text>().text = Gold + string.Empty;
		WOOD.GetComponent<Text>().text = Wood + string.Empty;
		IRON.GetComponent<Text>().text = Iron + string.Empty;
		BAYA.GetComponent<Text>().text = Baya + string.Empty;
		// Units is clamped to 0 through Population before display. Units 12 with Population 10
		// shows "10/10".
		if(RESTO != null)
		{
			if(Units <= 0)
			{
				Units = 0;
			}
			if(Units > Population)
			{
				Units = Population;
			}
			RESTO.GetComponent<Text>().text = (Units + "/") + Population;
		}
		// Label slots do not follow field order: 8 is Minero, 9 Carpintero, 10 Catapulta, 11
		// Recolector, 12 Cannon and 13 Horse. The array needs at least 14 entries.
		CantidadUnidades[0].GetComponent<Text>().text = string.Empty + Arqueros;
		CantidadUnidades[1].GetComponent<Text>().text = string.Empty + Mago1;
		CantidadUnidades[2].GetComponent<Text>().text = string.Empty + Mago2;
		CantidadUnidades[3].GetComponent<Text>().text = string.Empty + Guerreros;
		CantidadUnidades[4].GetComponent<Text>().text = string.Empty + Pikeros;
		CantidadUnidades[5].GetComponent<Text>().text = string.Empty + Assasin;
		CantidadUnidades[6].GetComponent<Text>().text = string.Empty + Caballero;
		CantidadUnidades[7].GetComponent<Text>().text = string.Empty + Caballero2;
		CantidadUnidades[10].GetComponent<Text>().text = string.Empty + Catapulta;
		CantidadUnidades[12].GetComponent<Text>().text = string.Empty + Cannon;
		CantidadUnidades[13].GetComponent<Text>().text = string.Empty + Horse;
		CantidadUnidades[8].GetComponent<Text>().text = string.Empty + Minero;
		CantidadUnidades[9].GetComponent<Text>().text = string.Empty + Carpintero;
		CantidadUnidades[11].GetComponent<Text>().text = string.Empty + Recolector;
		// Each unit button is hidden at a count of 0 or less. BotonesUnit needs 15 entries, with
		// index 14 for Titan.
		if(Arqueros <= 0)
		{
			BotonesUnit[0].SetActive(false);
		}
		else
		{
			BotonesUnit[0].SetActive(true);
		}
		if(Mago1 <= 0)
		{
			BotonesUnit[1].SetActive(false);
		}
		else
		{
			BotonesUnit[1].SetActive(true);
		}
		if(Mago2 <= 0)
		{
			BotonesUnit[2].SetActive(false);
		}
		else
		{
			BotonesUnit[2].SetActive(true);
		}
		if(Guerreros <= 0)
		{
			BotonesUnit[3].SetActive(false);
		}
		else
		{
			BotonesUnit[3].SetActive(true);
		}
		if(Pikeros <= 0)
		{
			BotonesUnit[4].SetActive(false);
		}
		else
		{
			BotonesUnit[4].SetActive(true);
		}
		if(Assasin <= 0)
		{
			BotonesUnit[5].SetActive(false);
		}
		else
		{
			BotonesUnit[5].SetActive(true);
		}
		if(Caballero <= 0)
		{
			BotonesUnit[6].SetActive(false);
		}
		else
		{
			BotonesUnit[6].SetActive(true);
		}
		if(Caballero2 <= 0)
		{
			BotonesUnit[7].SetActive(false);
		}
		else
		{
			BotonesUnit[7].SetActive(true);
		}
		if(Minero <= 0)
		{
			BotonesUnit[8].SetActive(false);
		}
		else
		{
			BotonesUnit[8].SetActive(true);
		}
		if(Carpintero <= 0)
		{
			BotonesUnit[9].SetActive(false);
		}
		else
		{
			BotonesUnit[9].SetActive(true);
		}
		if(Catapulta <= 0)
		{
			BotonesUnit[10].SetActive(false);
		}
		else
		{
			BotonesUnit[10].SetActive(true);
		}
		if(Recolector <= 0)
		{
			BotonesUnit[11].SetActive(false);
		}
		else
		{
			BotonesUnit[11].SetActive(true);
		}
		if(Cannon <= 0)
		{
			BotonesUnit[12].SetActive(false);
		}
		else
		{
			BotonesUnit[12].SetActive(true);
		}
		if(Horse <= 0)
		{
			BotonesUnit[13].SetActive(false);
		}
		else
		{
			BotonesUnit[13].SetActive(true);
		}
		if(Titan <= 0)
		{
			BotonesUnit[14].SetActive(false);
		}
		else
		{
			BotonesUnit[14].SetActive(true);
		}
		// The guard flags skip a rescan while one is marked as in progress. Analisis itself sets
		// AnalisisPlay, so AnalisisPlayers follows it on the next frame.
		if(Reset && !analizando)
		{
			this.Analisis();
		}
		if(AnalisisPlay && !analizandoPlayers)
		{
			AnalisisPlayers();
		}
		// Each completion flag is consumed once, and the matching panel appears one second later.
		if(MisionOK != null && MisOk)
		{
			MisOk = false;
			StartCoroutine(Miss());
		}
		if(MisionKO != null && MisOk2)
		{
			MisOk2 = false;
			StartCoroutine(Miss2());
		}
	}

	private bool analizando;

	private bool analizandoPlayers;

	/// <summary>
	/// Collects objects by retagging. FindWithTag returns one object with the tag, and renaming
	/// that tag makes the next call find another. Each loop fills its array until nothing is left
	/// and stores null in the remaining slots. A pass without Reseteo therefore finds only objects
	/// that still carry the original tags.
	/// </summary>
	public virtual void Analisis()
	{
		analizando = true;
		// On a reset, up to Denominacion objects already marked "Finish" are turned back to
		// "Construction", so the loop below collects them again.
		if(Reseteo)
		{
			for(int i = 0; i < Denominacion; i++)
			{
				Objetivo[i] = GameObject.FindWithTag("Finish");
				if(Objetivo[i] != null)
				{
					Objetivo[i].tag = "Construction";
				}
			}
		}
		for(int i = 0; i < Objetivo.Length; i++)
		{
			Objetivo[i] = GameObject.FindWithTag("Construction");
			if(Objetivo[i] != null)
			{
				Objetivo[i].tag = "Finish";
			}
		}
		// Resource nodes are only gathered on a pass without a reset; a reset pass leaves the four
		// resource arrays as they were.
		if(!Reseteo)
		{
			for(int i = 0; i < ObjetivoRecursos.Length; i++)
			{
				ObjetivoRecursos[i] = GameObject.FindWithTag("Rubble");
				if(ObjetivoRecursos[i] != null)
				{
					ObjetivoRecursos[i].tag = "Gain";
				}
			}
			for(int i = 0; i < ObjetivoRecursos4.Length; i++)
			{
				ObjetivoRecursos4[i] = GameObject.FindWithTag("Oro");
				if(ObjetivoRecursos4[i] != null)
				{
					ObjetivoRecursos4[i].tag = "Gold";
				}
			}
			for(int i = 0; i < ObjetivoRecursos2.Length; i++)
			{
				ObjetivoRecursos2[i] = GameObject.FindWithTag("Arbol");
				if(ObjetivoRecursos2[i] != null)
				{
					ObjetivoRecursos2[i].tag = "Madera";
				}
			}
			for(int i = 0; i < ObjetivoRecursos3.Length; i++)
			{
				ObjetivoRecursos3[i] = GameObject.FindWithTag("Bush");
				if(ObjetivoRecursos3[i] != null)
				{
					ObjetivoRecursos3[i].tag = "Bayas";
				}
			}
		}
		// Clearing Reset stops Update from calling this again. AnalisisPlay hands off to the
		// player scan.
		Reseteo = false;
		analizando = false;
		AnalisisPlay = true;
		Reset = false;
		START = true;
	}

	/// <summary>
	/// Only empty slots are refilled, so references already held are kept. A destroyed object
	/// compares equal to null in Unity, so its slot is filled again with the next "Player"-tagged
	/// object, which is retagged "Target".
	/// </summary>
	public virtual void AnalisisPlayers()
	{
		analizandoPlayers = true;
		for(int i = 0; i < DenominacionPlayer; i++)
		{
			if(ObjetivoPlayer[i] == null)
			{
				ObjetivoPlayer[i] = GameObject.FindWithTag("Player");
				if(ObjetivoPlayer[i] != null)
				{
					ObjetivoPlayer[i].tag = "Target";
				}
			}
		}
		AnalisisPlay = false;
		analizandoPlayers = false;
	}

	public virtual void CentroDeGobierno()
	{
	}

	public virtual void Establos()
	{
	}

	/// <summary>
	/// Ends a battle as a loss or withdrawal. For NIVEL 5 the threshold is 1100 and the penalty is
	/// 100: Puntos 1200 becomes 1100, while Puntos 1050 is left unchanged.
	/// </summary>
	public virtual void Ciudad()
	{
		FINs = true;
		if(!(Puntos < 1000 + 20 * NIVEL))
		{
			Puntos = (int)(Puntos - 20 * NIVEL);
		}
		// The game is frozen here; Loader restores the time scale before its wait.
		Time.timeScale = 0;
		STOPTodo = true;
		ZoomXs = 20;
		EstadoBatalla = 2;
		// Surviving unit objects are added back to the stored counts. Each matched object is
		// renamed "0" so no other name test, and no later pass, counts it again. The cap test runs
		// once per object, so Population 10 with a stored total of 8 reclaims at most 2 units.
		for(int i = 0; i < DenominacionPlayer; i++)
		{
			if(ObjetivoPlayer[i] != null && Population > Assasin + Titan + Arqueros + Mago1 + Mago2 + Guerreros + Pikeros + Caballero + Caballero2 + Catapulta + Minero + Carpintero + Recolector + Cannon)
			{
				// The four titan variants all count as Titan, and "Player Ballista" counts as
				// Cannon.
				if(ObjetivoPlayer[i].name == "Player TITAN(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player TITAN2(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player TITAN3(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player TITAN4(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Archer(Clone)")
				{
					Arqueros++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player ArmoredKnight(Clone)")
				{
					Caballero2++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Assasin(Clone)")
				{
					Assasin++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Caballero(Clone)")
				{
					Caballero++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Guerrero(Clone)")
				{
					Guerreros++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Mago(Clone)")
				{
					Mago1++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Mago2(Clone)")
				{
					Mago2++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Pikero(Clone)")
				{
					Pikeros++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Catapult(Clone)")
				{
					Catapulta++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Aldeano Carpintero(Clone)")
				{
					Carpintero++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Aldeano Mina(Clone)")
				{
					Minero++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Aldeano Recolector(Clone)")
				{
					Recolector++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Ballista(Clone)")
				{
					Cannon++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Horse(Clone)")
				{
					Horse++;
					ObjetivoPlayer[i].name = "0";
				}
			}
		}
		// Abandonos2 and Contar count losses. MissionOKs resets Abandonos2 but never Contar.
		Abandonos2++;
		Bar = 5;
		Recluta = false;
		NivelGeneral = (int)NIVEL;
		Ataque = false;
		// The construction timer is rearmed at 10 minutes and 0 seconds for the next session.
		EnergiaConstruccion.Atacado = false;
		EnergiaConstruccion.min = 10;
		EnergiaConstruccion.seg = 0;
		STATES = 0;
		BayaTemp = 0;
		IronTemp = 0;
		GoldTemp = 0;
		Bar = 5;
		WoodTemp = 0;
		ZOOM = false;
		if(!(NIVEL <= 0) && !(CENTROCIUDAD < 1))
		{
			EnergiaConstruccion.Atacado = false;
		}
		Contar++;
		ENEMIGOSRestar = 0;
		Tuto = 10;
		Min = 0;
		Reco = 0;
		Carp = 0;
		Play1 = 0;
		Play3 = 0;
		Play21 = 0;
		SelecConst = false;
		SelecUnity4 = false;
		SelecUnity = false;
		GenePlay = false;
		GenePlay2 = false;
		GenePlay3 = false;
		GenePlay5 = false;
		GenePlay4 = false;
		// Zeroing the counts makes the next scene's Start allocate the arrays at their base sizes
		// until new counts are set.
		Denominacion = 0;
		DenominacionPlayer = 0;
		StartCoroutine(Loader());
	}

	/// <summary>
	/// Each press toggles the retreat. The first press points the four ArbolTemporal targets at the
	/// town centre. The second press clears them and raises HUIRstop, which is not lowered here.
	/// </summary>
	public virtual void HUIR()
	{
		if(!HUIRs)
		{
			HUIRs = true;
			ArbolTemporal = CentroUrbano;
			ArbolTemporal4 = CentroUrbano;
			ArbolTemporal2 = CentroUrbano;
			ArbolTemporal3 = CentroUrbano;
		}
		else if(HUIRs)
		{
			HUIRstop = true;
			HUIRs = false;
			ArbolTemporal = null;
			ArbolTemporal2 = null;
			ArbolTemporal4 = null;
			ArbolTemporal3 = null;
		}
	}

	public virtual void Config()
	{
		CONFIG.SetActive(true);
	}

	public virtual void Razas()
	{
		RazasOn.SetActive(true);
	}

	/// <summary>
	/// Cancels every pending selection, then switches between speeds 1 and 2. If X1 holds any value
	/// other than 0 or 1, the speed is left unchanged.
	/// </summary>
	public virtual void x1()
	{
		SelecConst = false;
		SelecUnity2 = false;
		SelecUnity3 = false;
		SelecUnity4 = false;
		SelecUnity5 = false;
		SelecUnity = false;
		GenePlay = false;
		GenePlay2 = false;
		GenePlay3 = false;
		GenePlay5 = false;
		GenePlay4 = false;
		if(X1 == 0)
		{
			X1 = 1;
			Time.timeScale = 1 + X1;
		}
		else if(X1 == 1)
		{
			X1 = 0;
			Time.timeScale = 1 + X1;
		}
	}

	/// <summary>
	/// Opening the citadel cancels selections and pauses with a time scale of 0. CiudadelaOff
	/// restores 1 + X1, so the chosen speed survives the pause.
	/// </summary>
	public virtual void CiudadelaOn()
	{
		SelecConst = false;
		SelecUnity4 = false;
		SelecUnity = false;
		GenePlay = false;
		GenePlay2 = false;
		GenePlay3 = false;
		GenePlay5 = false;
		GenePlay4 = false;
		CIUDADELA = true;
		Time.timeScale = 0;
		this.Ciudadela.SetActive(true);
	}

	public virtual void CiudadelaOff()
	{
		CIUDADELA = false;
		Time.timeScale = 1 + X1;
		this.Ciudadela.SetActive(false);
	}

	public virtual void ArqueroOn()
	{
		ArquerosF.SetActive(true);
	}

	public virtual void ArqueroOff()
	{
		ArquerosF.SetActive(false);
	}

	public virtual void MejorasUnidadesOn()
	{
		MejorasUnidades.SetActive(true);
	}

	public virtual void MejorasUnidadesOff()
	{
		MejorasUnidades.SetActive(false);
	}

	public virtual void MejorasCentroCiudadOn()
	{
		MejorasCentroCiudad.SetActive(true);
	}

	public virtual void MejorasCentroCiudadOff()
	{
		MejorasCentroCiudad.SetActive(false);
	}

	public virtual void MejorasCuartelesOn()
	{
		MejorasCuarteles.SetActive(true);
	}

	public virtual void MejorasCuartelesOff()
	{
		MejorasCuarteles.SetActive(false);
	}

	public virtual void MejorasAserraOn()
	{
		MejorasAserra.SetActive(true);
	}

	public virtual void MejorasAserraOff()
	{
		MejorasAserra.SetActive(false);
	}

	public virtual void MejorasMinaOn()
	{
		MejorasMina.SetActive(true);
	}

	public virtual void MejorasMinaOff()
	{
		MejorasMina.SetActive(false);
	}

	public virtual void MejorasAlmacenOn()
	{
		MejorasAlmacen.SetActive(true);
	}

	public virtual void MejorasAlmacenOff()
	{
		MejorasAlmacen.SetActive(false);
	}

	public virtual void Exit()
	{
		Application.Quit();
	}

	/// <summary>
	/// Pauses while the leave-match dialog is open. SalidaPartOff restores the current speed.
	/// </summary>
	public virtual void SalidaPartOn()
	{
		Time.timeScale = 0;
		SalirPartida.SetActive(true);
	}

	public virtual void SalidaPartOff()
	{
		Time.timeScale = 1 + X1;
		SalirPartida.SetActive(false);
	}

	public virtual void TradesOn()
	{
		TRADE.SetActive(true);
	}

	public virtual void TradesOff()
	{
		TRADE.SetActive(false);
	}

	/// <summary>
	/// CAMARAS needs four entries. Indices 0 and 2 form the city view and 1 and 3 the map view, and
	/// the two methods switch between the pairs.
	/// </summary>
	public virtual void MapasCam()
	{
		CAMARAS[0].SetActive(false);
		CAMARAS[1].SetActive(true);
		CAMARAS[2].SetActive(false);
		CAMARAS[3].SetActive(true);
	}

	public virtual void CityCam()
	{
		CAMARAS[0].SetActive(true);
		CAMARAS[1].SetActive(false);
		CAMARAS[2].SetActive(true);
		CAMARAS[3].SetActive(false);
	}

	/// <summary>
	/// Spends one Bar charge and raises Recluta. It does nothing while Recluta is already set or
	/// when no charges remain.
	/// </summary>
	public virtual void RECLUTAR()
	{
		if(!Recluta)
		{
			if(Bar <= 0)
			{
				return ;
			}
			Recluta = true;
			Bar--;
			if(Recluta)
			{
			}
		}
	}

	/// <summary>
	/// Ends a battle as a win. It reclaims surviving units the same way Ciudad does, then grants
	/// the level or the battle reward. The score always gains 100.
	/// </summary>
	public virtual void MissionOKs()
	{
		FINs = true;
		Time.timeScale = 0;
		STOPTodo = true;
		ZoomXs = 20;
		EstadoBatalla = 1;
		for(int i = 0; i < DenominacionPlayer; i++)
		{
			if(ObjetivoPlayer[i] != null && Population > Assasin + Titan + Arqueros + Mago1 + Mago2 + Guerreros + Pikeros + Caballero + Caballero2 + Catapulta + Minero + Carpintero + Recolector + Cannon)
			{
				if(ObjetivoPlayer[i].name == "Player TITAN(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player TITAN2(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player TITAN3(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player TITAN4(Clone)")
				{
					Titan++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Archer(Clone)")
				{
					Arqueros++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player ArmoredKnight(Clone)")
				{
					Caballero2++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Assasin(Clone)")
				{
					Assasin++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Caballero(Clone)")
				{
					Caballero++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Guerrero(Clone)")
				{
					Guerreros++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Mago(Clone)")
				{
					Mago1++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Mago2(Clone)")
				{
					Mago2++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Pikero(Clone)")
				{
					Pikeros++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Catapult(Clone)")
				{
					Catapulta++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Aldeano Carpintero(Clone)")
				{
					Carpintero++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Aldeano Mina(Clone)")
				{
					Minero++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Aldeano Recolector(Clone)")
				{
					Recolector++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Ballista(Clone)")
				{
					Cannon++;
					ObjetivoPlayer[i].name = "0";
				}
				if(ObjetivoPlayer[i].name == "Player Horse(Clone)")
				{
					Horse++;
					ObjetivoPlayer[i].name = "0";
				}
			}
		}
		// In scenes other than Battle the level rises by 1. In Battle the win is recorded through
		// ATACADO and resources instead.
		if(Application.loadedLevelName != "Battle")
		{
			NIVEL += 1;
		}
		else
		{
			ATACADO = true;
		}
		if(Application.loadedLevelName == "Battle")
		{
			// The integer reward 1000 / LIGA goes to each of the four resources, each capped at
			// storage. LIGA 4 gives 250, which is cut to 75 with the default cap; LIGA 3 gives
			// 333.
			Gold += 1000 / LIGA;
			if(Gold >= AlmacenGeneral)
			{
				Gold = AlmacenGeneral;
			}
			Wood += 1000 / LIGA;
			if(Wood >= AlmacenGeneral)
			{
				Wood = AlmacenGeneral;
			}
			Baya += 1000 / LIGA;
			if(Baya >= AlmacenGeneral)
			{
				Baya = AlmacenGeneral;
			}
			Iron += 1000 / LIGA;
			if(Iron >= AlmacenGeneral)
			{
				Iron = AlmacenGeneral;
			}
		}
		NivelGeneral = (int)NIVEL;
		Ataque = false;
		Denominacion = 0;
		DenominacionPlayer = 0;
		Min = 0;
		Reco = 0;
		Carp = 0;
		Play21 = 0;
		Play1 = 0;
		Play3 = 0;
		BayaTemp = 0;
		ENEMIGOSRestar = 0;
		IronTemp = 0;
		Abandonos = 0;
		Abandonos2 = 0;
		GoldTemp = 0;
		WoodTemp = 0;
		// Unlike Ciudad, this path also resets the speed toggle and both abandon counters.
		X1 = 0;
		ZOOM = false;
		Bar = 5;
		Recluta = false;
		SelecConst = false;
		EnergiaConstruccion.Atacado = false;
		EnergiaConstruccion.min = 10;
		EnergiaConstruccion.seg = 0;
		STATES = 0;
		SelecUnity4 = false;
		SelecUnity = false;
		GenePlay = false;
		GenePlay2 = false;
		GenePlay3 = false;
		GenePlay5 = false;
		GenePlay4 = false;
		Puntos += 100;
		Denominacion = 0;
		DenominacionPlayer = 0;
		EnergiaConstruccion.Atacado = false;
		StartCoroutine(Loader());
	}

	/// <summary>
	/// Widens the zoom one step, from 20 to 40 to 70, and stays at 70.
	/// </summary>
	public virtual void ZOOMxxMenos()
	{
		if(ZoomXs == 20)
		{
			ZoomXs = 40;
		}
		else if(ZoomXs == 40)
		{
			ZoomXs = 70;
		}
	}

	/// <summary>
	/// Narrows the zoom one step, from 70 to 40 to 20, and stays at 20.
	/// </summary>
	public virtual void ZOOMxxMas()
	{
		if(ZoomXs == 70)
		{
			ZoomXs = 40;
		}
		else if(ZoomXs == 40)
		{
			ZoomXs = 20;
		}
	}

	/// <summary>
	/// Time.timeScale must be 1 before the wait. Both callers set it to 0, and WaitForSeconds
	/// counts scaled time, so it would never finish otherwise. After 1.5 s, Battle leads to "List"
	/// and every other scene leads to "Ciudad".
	/// </summary>
	public virtual IEnumerator Loader()
	{
		STATES = 0;
		Time.timeScale = 1;
		Salvar = true;
		Carg = true;
		yield return new WaitForSeconds(1.5f);
		STOPTodo = false;
		if(Application.loadedLevelName == "Battle")
		{
			async = Application.LoadLevelAsync("List");
		}
		else
		{
			async = Application.LoadLevelAsync("Ciudad");
		}
	}

	/// <summary>
	/// The one-second delay runs before the pause, so the mission panel appears and the game then
	/// stops.
	/// </summary>
	public virtual IEnumerator Miss()
	{
		yield return new WaitForSeconds(1);
		MisionOK.SetActive(true);
		Time.timeScale = 0;
	}

	public virtual IEnumerator Miss2()
	{
		yield return new WaitForSeconds(1);
		MisionKO.SetActive(true);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Consumes one-shot build flags once, from Start. A flag equal to 1 is cleared and raises
	/// GeneTOWER for towers, GeneTOWER3 for cannons, or GeneTOWER2 for buildings. Building flags
	/// are honoured only when that building exists, so Almacx 1 with ALMACEN 0 stays 1 and raises
	/// nothing. The short waits spread the checks over several frames.
	/// </summary>
	public virtual IEnumerator Lect()
	{
		if(TORRE1 == 1)
		{
			TORRE1 = 0;
			GeneTOWER = true;
		}
		yield return new WaitForSeconds(0.01f);
		if(TORRE2 == 1)
		{
			TORRE2 = 0;
			GeneTOWER = true;
		}
		yield return new WaitForSeconds(0.01f);
		if(TORRE3 == 1)
		{
			TORRE3 = 0;
			GeneTOWER = true;
		}
		yield return new WaitForSeconds(0.01f);
		if(TORRE4 == 1)
		{
			TORRE4 = 0;
			GeneTOWER = true;
		}
		yield return new WaitForSeconds(0.01f);
		// Aserrx starts at 1, so this run raises GeneTOWER2 whenever CARPINTERO is at least 1.
		if(Almacx == 1 && ALMACEN >= 1)
		{
			Almacx = 0;
			GeneTOWER2 = true;
		}
		yield return new WaitForSeconds(0.02f);
		if(Aserrx == 1 && CARPINTERO >= 1)
		{
			Aserrx = 0;
			GeneTOWER2 = true;
		}
		yield return new WaitForSeconds(0.02f);
		if(Minax == 1 && HERRERO >= 1)
		{
			Minax = 0;
			GeneTOWER2 = true;
		}
		yield return new WaitForSeconds(0.02f);
		if(Barrax == 1 && BARRACAS >= 1)
		{
			Barrax = 0;
			GeneTOWER2 = true;
		}
		yield return new WaitForSeconds(0.02f);
		if(Mercax == 1 && TradeON >= 1)
		{
			Mercax = 0;
			GeneTOWER2 = true;
		}
		yield return new WaitForSeconds(0.02f);
		if(Capillax == 1 && CAPILLA >= 1)
		{
			Capillax = 0;
			GeneTOWER2 = true;
		}
		yield return new WaitForSeconds(0.02f);
		if(Cannon1 == 1)
		{
			Cannon1 = 0;
			GeneTOWER3 = true;
		}
		yield return new WaitForSeconds(0.01f);
		if(Cannon2 == 1)
		{
			Cannon2 = 0;
			GeneTOWER3 = true;
		}
		yield return new WaitForSeconds(0.01f);
		if(Cannon3 == 1)
		{
			Cannon3 = 0;
			GeneTOWER3 = true;
		}
		yield return new WaitForSeconds(0.01f);
		if(Cannon4 == 1)
		{
			Cannon4 = 0;
			GeneTOWER3 = true;
		}
		yield return new WaitForSeconds(0.01f);
	}

	public virtual void Main()
	{
	}
}
