/*
 * Each frame, shows INICIO.MENSAJE in this object's UI Text, the value that Mensaje1 writes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Mensaje2 : MonoBehaviour {
	public virtual void Start(){
	}
	
	public virtual void Update(){
		GetComponent<Text>().text = INICIO.MENSAJE;
	}
	
	public virtual void Main(){
	}
	
}
