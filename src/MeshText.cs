/*
 * Each frame, shows INICIO.MiPlayerONene in this object's TextMesh.
 */
using System;
using UnityEngine;

[Serializable]
public class MeshText : MonoBehaviour {
	public virtual void Update(){
		GetComponent<TextMesh>().text = INICIO.MiPlayerONene;
	}
	
	public virtual void Main(){
	}
	
}
