/*
 * After 0.3 seconds, activates oq[0] through oq[INICIO.NIVEL]. For example, NIVEL 2 turns on three
 * entries, so oq needs at least NIVEL+1 elements.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Mapas : MonoBehaviour {
	public GameObject[] oq;
	
	public virtual IEnumerator Start(){
		yield return new WaitForSeconds(0.3f);
		
		for (int i = 0; i <= INICIO.NIVEL; i++)
			oq[i].SetActive(true);
	}
	
	public virtual void Update(){
	}
	
	public virtual void Main(){
	}
	
}
