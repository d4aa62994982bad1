/*
 * Each frame rewrites the buy or sell caption with the current INICIO.TradeGold amount, in English
 * when IDIOMA is 1 and in Spanish when it is 2; any other language value or object name leaves the
 * text as it is.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class PRICESTrade : MonoBehaviour
{
	public virtual void Start () {
	}
	
	public virtual void Update (){
		if(INICIO.IDIOMA == 1)
		{
			if(gameObject.name == "BuyTitulo")this.GetComponent<Text>().text = "Buy for " + INICIO.TradeGold + "\nGold units.";
	        if(gameObject.name == "ShellTitulo")this.GetComponent<Text>().text = "Sell for "+ INICIO.TradeGold +"\nGold units.";
		}
		
		if(INICIO.IDIOMA == 2)
		{
			if(gameObject.name == "BuyTitulo")this.GetComponent<Text>().text = "Compra por " + INICIO.TradeGold + "\nUnidades de Oro.";
	        if(gameObject.name == "ShellTitulo")this.GetComponent<Text>().text = "Vende por "+ INICIO.TradeGold +"\nUnidades de Oro.";
		}
	}
}
