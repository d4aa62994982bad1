/*
 * Button handlers on the map menu that set INICIO's shared options for the next match and load the
 * chosen scene. Each handler stores the scene name in casta and starts castar, which waits 0.1
 * seconds and then begins the async load into INICIO.async. Mapa1 to Mapa61 and BATALLA also reset
 * ENEMIGOS to 1 and Refuerzos to false. LISTAR, CIUDAD and Town do not reset these and keep their
 * earlier values. LISTAR first checks INICIO.NIVEL.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MAPASBtn : MonoBehaviour {
	/// <summary>
	/// Scene name that castar reads after its delay, so the value set last is the one loaded.
	/// </summary>
	public string casta;
	
	/// <summary>
	/// Panel shown by LISTAR when the level is too low.
	/// </summary>
	public GameObject Error;
	
	/// <summary>
	/// Sets INICIO.Cargar on and INICIO.Carg off when the menu opens, and each handler turns Carg
	/// back on just before it loads a scene.
	/// </summary>
	public virtual void Start(){
		INICIO.Cargar = true;
		INICIO.Carg = false;
	}
	
	public virtual void Update(){
	}
	
	/// <summary>
	/// Loads the Battle scene with the same shared settings that the numbered map handlers use.
	/// </summary>
	public virtual void BATALLA(){
		// Every handler that starts a match sets the enemy count to 1 and reinforcements off, so
		// values from a previous match never carry over into these scenes.
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Battle";
		StartCoroutine(castar());
	}
	
	/// <summary>
	/// Pattern for each numbered handler: MapaN loads the scene EscenaN. For example, Mapa1 loads
	/// Escena1 and Mapa61 loads Escena61. To change the shared settings, every one of the 61
	/// handlers and BATALLA must be edited.
	/// </summary>
	public virtual void Mapa1(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		// The scene name must match a scene included in the build, or LoadLevelAsync cannot load
		// it.
		casta = "Escena1";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa2(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena2";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa3(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena3";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa4(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena4";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa5(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena5";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa6(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena6";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa7(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena7";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa8(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena8";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa9(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena9";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa10(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena10";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa11(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena11";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa12(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena12";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa13(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena13";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa14(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena14";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa15(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena15";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa16(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena16";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa17(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena17";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa18(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena18";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa19(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena19";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa20(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena20";
		StartCoroutine(castar());
	}
	
	/// <summary>
	/// The handlers have no state beyond casta, so calling one twice only starts a second castar,
	/// which loads the same scene.
	/// </summary>
	public virtual void Mapa21(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena21";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa22(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena22";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa23(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena23";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa24(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena24";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa25(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena25";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa26(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena26";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa27(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena27";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa28(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena28";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa29(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena29";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa30(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena30";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa31(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena31";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa32(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena32";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa33(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena33";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa34(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena34";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa35(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena35";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa36(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena36";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa37(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena37";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa38(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena38";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa39(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena39";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa40(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena40";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa41(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena41";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa42(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena42";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa43(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena43";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa44(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena44";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa45(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena45";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa46(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena46";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa47(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena47";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa48(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena48";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa49(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena49";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa50(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena50";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa51(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena51";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa52(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena52";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa53(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena53";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa54(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena54";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa55(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena55";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa56(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena56";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa57(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena57";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa58(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena58";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa59(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena59";
		StartCoroutine(castar());
	}
	
	public virtual void Mapa60(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena60";
		StartCoroutine(castar());
	}
	
	/// <summary>
	/// Last numbered handler. The numbers continue without gaps from Mapa1, so adding a map means
	/// adding a method and pointing its button at it.
	/// </summary>
	public virtual void Mapa61(){
		INICIO.ENEMIGOS = 1;
		INICIO.Refuerzos = false;
		INICIO.Carg = true;
		casta = "Escena61";
		StartCoroutine(castar());
	}
	
	/// <summary>
	/// The short wait comes before the load starts. If another button changes casta during that 0.1
	/// s, both coroutines load the later scene.
	/// </summary>
	public virtual IEnumerator castar(){
		yield return new WaitForSeconds(0.1f);
		// The AsyncOperation is stored in INICIO.async so other code can follow the load. A later
		// call overwrites the earlier one.
		INICIO.async = Application.LoadLevelAsync(casta);
	}
	
	/// <summary>
	/// Gates the List scene on player level. For example, NIVEL 3 sets INICIO.ERROR4 and shows
	/// Error, while NIVEL 4 or higher loads List.
	/// </summary>
	public virtual void LISTAR(){
		if (INICIO.NIVEL < 4) {
			INICIO.ERROR4 = true;
			Error.SetActive(true);
		}
		else {
			INICIO.Carg = true;
			casta = "List";
			StartCoroutine(castar());
		}
	}
	
	/// <summary>
	/// Loads the Ciudad scene without changing ENEMIGOS or Refuerzos.
	/// </summary>
	public virtual void CIUDAD(){
		INICIO.Carg = true;
		casta = "Ciudad";
		StartCoroutine(castar());
	}
	
	/// <summary>
	/// Loads the Town scene and leaves ENEMIGOS and Refuerzos as they were.
	/// </summary>
	public virtual void Town(){
		INICIO.Carg = true;
		casta = "Town";
		StartCoroutine(castar());
	}
	
	public virtual void Main(){
	}
	
}
