/*
 * Each frame, copies INICIO.LIGA into this object's UI Text, the same way Liga does.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Liga1 : MonoBehaviour {
	public virtual void Start(){
	}
	
	public virtual void Update(){
		GetComponent<Text>().text = "" + INICIO.LIGA;
	}
	
	public virtual void Main(){
	}
	
}
