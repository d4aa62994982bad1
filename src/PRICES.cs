/*
 * Each frame shows a price in this object's Text, with the formula picked by the object's name;
 * other names change nothing.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class PRICES : MonoBehaviour
{
	public virtual void Start () {
	}
	
	public virtual void Update () {
	    if(gameObject.name == "Price")
		{
	    this.GetComponent<Text>().text = (20+INICIO.TradeMejora+INICIO.TradeGold) +"";
		}
		
		if(gameObject.name == "PriceS")
		{
	    // With TradeMejora 5 and TradeGold 10, Price shows 35 and PriceS shows -185.
	    this.GetComponent<Text>().text = (-180+INICIO.TradeMejora-INICIO.TradeGold) +"";
		}
	}
}
