/*
 * MENU sets INICIO.Carg and loads the Town scene asynchronously after half a second, storing the
 * operation in INICIO.async. Act opens a fixed web address.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menus : MonoBehaviour {
	public virtual void Start(){
	}
	
	public virtual IEnumerator Carg(){
		yield return new WaitForSeconds(0.5f);
		INICIO.async = Application.LoadLevelAsync("Town");
	}
	
	public virtual void MENU(){
		INICIO.Carg = true;
		StartCoroutine(Carg());
	}
	
	public virtual void Act(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	
	public virtual void Main(){
	}
	
}
