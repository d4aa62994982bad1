/*
 * Each frame, copies this object's UI Text into INICIO.MENSAJE, the value that Mensaje2 displays.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Mensaje1 : MonoBehaviour {
	public virtual void Start(){
	}
	
	public virtual void Update(){
		INICIO.MENSAJE = GetComponent<Text>().text;
	}
	
	public virtual void Main(){
	}
	
}
