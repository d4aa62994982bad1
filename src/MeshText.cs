using System;
using UnityEngine;

[Serializable]
public class MeshText : MonoBehaviour {
	/// <summary>
	/// Shows INICIO.MiPlayerONene every frame.
	/// </summary>
	public virtual void Update(){
		((TextMesh)this.GetComponent(typeof(TextMesh))).text = INICIO.MiPlayerONene;
	}
	
	public virtual void Main(){
	}
	
}
