/*
 * Replaces the label of the UI Text on the same GameObject, once, when Unity calls Start, with
 * either race-specific or Spanish wording. The choice depends on the GameObject's name and on two
 * static values read from INICIO: RAZA equal to 2 selects alternative unit names, and IDIOMA equal
 * to 2 selects Spanish strings. The race block runs first and the Spanish block second, so when
 * both apply the Spanish text wins. Objects whose names match nothing keep the text authored in
 * the scene. Update is empty, so later changes to either value do not reach a label that has
 * already started.
 */
using System;
using UnityEngine;

[Serializable]
public class Idiomas : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		
		// Race 2 renaming happens whatever the language is, so with any IDIOMA other than 2 these
		// names stay on screen. Each test is an independent if rather than an else-if, but an
		// object has only one name, so at most one of them fires. Every branch calls
		// GetComponent<UnityEngine.UI.Text>() again, so the object must carry a Text component or
		// the assignment fails.
		if (INICIO.RAZA == 2){
			if (this.gameObject.name == "Militia"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Satyr";
			}
			if (this.gameObject.name == "Arquero"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Goblin";
			}
			if (this.gameObject.name == "Pikero"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Aracnic";
			}
			if (this.gameObject.name == "Caballero"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Tauro";
			}
			if (this.gameObject.name == "Assasin"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Berkom";
			}
			if (this.gameObject.name == "Caballero2"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Bear-Man";
			}
		}
		
		// Spanish block. It runs after the race block, so for RAZA 2 and the name "Militia" the
		// text is first set to "Satyr" and then overwritten with "Sátiro". Names are compared with
		// C# string equality, which is case-sensitive, so "Titu" and "TITU" are treated as
		// different objects with different texts.
		if (INICIO.IDIOMA == 2){
			if (this.gameObject.name == "RateG"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Si te gustó Empire at War 2, puntúa 5 con estrellas!";
			}
			if (this.gameObject.name == "VideoR"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Consigue 50 de cada recurso viendo un anuncio.";
			}
			if (this.gameObject.name == "VideoR2"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Obtén 50 de cada recurso viendo un anuncio. Puedes acceder a esta opción desde el Botón de CONGIURACIÓN.";
			}
			if (this.gameObject.name == "NEWS"){ 
				GetComponent<UnityEngine.UI.Text>().text = "NOVEDADES";
			}
			
			// RAZA 0 and 1, and any negative value, share the base unit names. A RAZA above 2
			// matches neither this block nor the next one, so unit labels keep their scene text
			// even when IDIOMA is 2.
			if (INICIO.RAZA <= 1){
				if (this.gameObject.name == "Militia"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Milicia";
				}
				if (this.gameObject.name == "Arquero"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Arquero";
				}
				if (this.gameObject.name == "Pikero"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Pikero";
				}
				if (this.gameObject.name == "Caballero"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Caballero";
				}
				// "Horse" gets the same text here and in the race 2 block, so while IDIOMA is 2
				// its label is the same for both races.
				if (this.gameObject.name == "Horse"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Knight";
				}
				if (this.gameObject.name == "Catapulta"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Catapulta";
				}
				if (this.gameObject.name == "Mago1"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Mago";
				}
				if (this.gameObject.name == "Cañon"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Cañon";
				}
				if (this.gameObject.name == "Assasin"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Asesino";
				}
				if (this.gameObject.name == "Caballero2"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Paladín";
				}
				if (this.gameObject.name == "Mago2"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Monje";
				}
			}
		
			// Spanish names for race 2. "Assasin" stays "Berkom" and "Arquero" stays "Goblin" in
			// both languages, while the other race-specific names get Spanish forms.
			if (INICIO.RAZA == 2){
				if (this.gameObject.name == "Militia"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Sátiro";
				}
				if (this.gameObject.name == "Arquero"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Goblin";
				}
				if (this.gameObject.name == "Pikero"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Arácnido";
				}
				if (this.gameObject.name == "Caballero"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Tauro";
				}
				if (this.gameObject.name == "Horse"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Knight";
				}
				if (this.gameObject.name == "Catapulta"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Catapulta";
				}
				if (this.gameObject.name == "Mago1"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Mago";
				}
				if (this.gameObject.name == "Cañon"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Cañon";
				}
				if (this.gameObject.name == "Assasin"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Berkom";
				}
				if (this.gameObject.name == "Caballero2"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Hombre-Oso";
				}
				if (this.gameObject.name == "Mago2"){ 
					GetComponent<UnityEngine.UI.Text>().text = "Monje";
				}
			}
			
			// None of the remaining name checks depend on RAZA, so these labels are translated for
			// every race.
			if (this.gameObject.name == "Ratex"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Puntúa";
			}
			// "Load" and "Loading" are separate names with identical text. Both must stay listed
			// for either object to be translated.
			if (this.gameObject.name == "Load"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Cargando...";
			}
			if (this.gameObject.name == "Updating2"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¡No cierres! ¡Es solo un momento!";
			}
			if (this.gameObject.name == "Civi1"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Titanes";
			}
			if (this.gameObject.name == "Civi"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Elige Civilización";
			}
			
			if (this.gameObject.name == "CamSp"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Velocidad de la cámara";
			}
			
			if (this.gameObject.name == "CamMov"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Movimiento de la cámara";
			}
			
			if (this.gameObject.name == "Config"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Configuración";
			}	
			
			if (this.gameObject.name == "GODS"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Titán";
			}
			if (this.gameObject.name == "Human"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Humanos";
			}
			
			if (this.gameObject.name == "Beast"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Bestias";
			}
			
			if (this.gameObject.name == "Orcs"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Orcos";
			}
			
			if (this.gameObject.name == "Underworld"){ 
				
				GetComponent<UnityEngine.UI.Text>().text = "Inframundo";
			}
			
			if (this.gameObject.name == "TITU"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Elige tu Civilización!";
			}
			
			if (this.gameObject.name == "Atencion"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Atención!";
			}
			if (this.gameObject.name == "Trade"){ 
				GetComponent<UnityEngine.UI.Text>().text = "COMERCIO";
			}
			if (this.gameObject.name == "OK"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Misión Completa";
			}
			if (this.gameObject.name == "KO"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Has perdido!";
			}
			if (this.gameObject.name == "TITUBas"){ 
				GetComponent<UnityEngine.UI.Text>().text = "RECUERDA: Podrás cambiar de civilización más adelante!";
			}
			if (this.gameObject.name == "Atacks"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Atacar";
			}
			if (this.gameObject.name == "TUTO1"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Seleccione tu aldeano para recoger la madera.";
			}
			if (this.gameObject.name == "TUTO2"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Seleccione el recurso para recoger.";
			}
			if (this.gameObject.name == "TUTO3"){ 
				// The \n sequences are newlines that set the line breaks inside the Text box.
				// Rewording a message may mean moving them so the lines still fit.
				GetComponent<UnityEngine.UI.Text>().text = "Tienes suficientes unidades\n de madera!\nAbre el menú principal para \ndesarrollar el almacén.";
			}
			if (this.gameObject.name == "TUTO4"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Selecciona la tecnología a desarrollar.\nA continuación, elije el aldeano recolector\n y añádelo a la escena.";
			}
			if (this.gameObject.name == "TUTO5"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Tienes suficientes unidades de comida y madera!\nAbre el menú principal para \ndesarrollar la mina.";
			}
			if (this.gameObject.name == "TUTO6"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Selecciona la tecnología a desarrollar.\nA continuación, elije el aldeano minero\n y añádelo a la escena.";
			}
			if (this.gameObject.name == "TUTO7"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¡Tienes suficientes recursos\n para desarrollar guerreros! \nAbre el menú principal.";
			}
			if (this.gameObject.name == "TUTO8"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¡Construye un cuartel \ny selecciona a tus guerreros!";
			}
			if (this.gameObject.name == "TUTO9"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Para ATACAR solo tienes que seleccionar el Escudo y luego el objetivo a atacar!";
			}
			if (this.gameObject.name == "TUTO10"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Este es el tiempo que tienes antes de que aparezcan las tropas enemigas. \nSi atacas uno de tus edificios, \nel reloj contará más rápido. \nUna vez que termines con las unidades enemigas, \ntendrás un nuevo temporizador rojo, \nque indica el momento en que vendrán los refuerzos enemigos.";
			}
			// There are fourteen separate Level names, Level1 through Level14, each with its own
			// number. An object named Level15 would keep its scene text.
			if (this.gameObject.name == "Level1"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 1";
			}
			if (this.gameObject.name == "Level2"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 2";
			}
			if (this.gameObject.name == "Level3"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 3";
			}
			if (this.gameObject.name == "Level4"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 4";
			}
			if (this.gameObject.name == "Level5"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 5";
			}
			if (this.gameObject.name == "Level6"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 6";
			}
			if (this.gameObject.name == "Level7"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 7";
			}
			if (this.gameObject.name == "Level8"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 8";
			}
			if (this.gameObject.name == "Level9"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 9";
			}
			if (this.gameObject.name == "Level10"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 10";
			}
			if (this.gameObject.name == "Level11"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 11";
			}
			if (this.gameObject.name == "Level12"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 12";
			}
			if (this.gameObject.name == "Level13"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 13";
			}
			if (this.gameObject.name == "Level14"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad\nMejora a\n Nivel 14";
			}
			
			if (this.gameObject.name == "Reset"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Borrar Progresos?\nEliminarás todos los progresos\n del juego y empezarás de nuevo.";
			}
			
			if (this.gameObject.name == "Territorio1"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Abandonar Territorio?";
			}
			
			if (this.gameObject.name == "Territorio2"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Nivel de la ciudad";
			}
			
			if (this.gameObject.name == "Conect"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Conectando";
			}
			
			if (this.gameObject.name == "Loading"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Cargando...";
			}
			if (this.gameObject.name == "Pobl"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ciudad";
			}
			if (this.gameObject.name == "Titu"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Modo Historia";
			}
			if (this.gameObject.name == "Updating"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Actualizando partida...";
			}
			if (this.gameObject.name == "ModoH"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Modo Historia";
			}
			if (this.gameObject.name == "Buy"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Compra 20000 de cada recurso y juega sin plublicidad.";
			}
			if (this.gameObject.name == "Store"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Tienda";
			}
			if (this.gameObject.name == "WLeague"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Liga Mundial";
			}
			if (this.gameObject.name == "Subt"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Conquista de los Reinos Perdidos";
			}
			if (this.gameObject.name == "Welcom"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Bienvenido a la Liga Mundial";
			}
			if (this.gameObject.name == "MSG1"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Puedes atacar las ciudades de otros jugadores \nhaciendo clic en el botón: ATAQUE \nque verás a la derecha de cada jugador \ny obtendrás recursos y puntuación por cada victoria.";
			}
			if (this.gameObject.name == "MSG2"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Las ciudades que estén arrasadas no estarán disponibles.";
			}
			if (this.gameObject.name == "MSG3"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Necesitas estar por encima del nivel 4 \npara poder participar en la Liga Mundial.";
			}
			if (this.gameObject.name == "MSG4"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Te has quedado sin recursos\ny sin tropas?";
			}
			if (this.gameObject.name == "MSG5"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Ahora puedes obtener 250 de recursos \ny y a cambio pierdes 3 niveles.";
			}
			if (this.gameObject.name == "MSG6"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¡No tienes suficientes recursos!";
			}
			if (this.gameObject.name == "MSG7"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¡No tienes suficiente espacio para crear más unidades!";
			}
			if (this.gameObject.name == "MSG8"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¡No tienes suficiente espacio en el almacén!";
			}
			if (this.gameObject.name == "Ataque"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¡Atacan los enemigos!";
			}
			if (this.gameObject.name == "MSG10"){ 
				GetComponent<UnityEngine.UI.Text>().text = "¿Quieres rendirte?";
			}
			if (this.gameObject.name == "Atack"){ 
				GetComponent<UnityEngine.UI.Text>().text = "No puedes atacar ni visitar esta ciudad.\nTiene un escudo activo.";
			}
			// This only supplies the wording of the message. Whether and when the object is shown
			// is decided outside this method.
			if (this.gameObject.name == "MSGError"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Error de lectura:\nFichero manipulado.";
			}
			
			// Only the lead-in phrase is set here. Nothing in this method appends a name after it.
			if (this.gameObject.name == "TextoMensaje"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Has recibido un ataque de:";
			}
			// This test reads the current text rather than the name, so it translates any object
			// whose text is exactly "You Win!" at this point, whatever the object is called. It
			// runs after every name check, so if a name match above has already replaced the text,
			// this test no longer matches. The comparison is exact and case-sensitive, so "You
			// win!" would be left alone.
			if (GetComponent<UnityEngine.UI.Text>().text == "You Win!"){ 
				GetComponent<UnityEngine.UI.Text>().text = "Has ganado!";
			}
			
}



	}
	
	/// <summary>
	/// Update does nothing, so labels are set only once, in Start. Start is public, so other code
	/// could call it again to reapply the texts after the INICIO values change.
	/// </summary>
	public void Update () {
	}
}
