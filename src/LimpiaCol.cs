/*
 * When an object enters this trigger, waits 0.2 seconds and then destroys it if it has one of six
 * tags.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LimpiaCol : MonoBehaviour {
	public virtual IEnumerator Start(){
		yield return new WaitForSeconds(0.2f);
	}
	
	public virtual void Update(){
	}
	
	public virtual IEnumerator OnTriggerEnter( Collider c ){
		yield return new WaitForSeconds(0.2f);
		// Unity's null check returns false for a collider destroyed during the wait, so such a
		// collider is skipped.
		if (c != null)			if (c.tag == "Arbol" || c.tag == "Snow" || c.tag == "Bayas" || c.tag == "Madera" || c.tag == "Gold" || c.tag == "Gain")
				UnityEngine.Object.Destroy(c.gameObject);
	}
	
	public virtual void Main(){
	}
	
}
