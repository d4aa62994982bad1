/*
 * Each frame, shows object a while INICIO.CARG is true and hides it otherwise, so a must be
 * assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class LimpiaCol1 : MonoBehaviour {
	public GameObject a;
	
	public virtual void Start(){
		
	}
	
	public virtual void Update(){
		if (INICIO.CARG)			a.SetActive(true);
		else			a.SetActive(false);
	}
	
	public virtual void OnTriggerEnter( Collider c ){
	}
	
	public LimpiaCol1(){
	}
	
	public virtual void Main(){
	}
	
}
