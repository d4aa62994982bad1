/*
 * Start runs as a coroutine: it waits Times seconds, 1 by default, then activates OBJ once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class ActivaAnaliti : MonoBehaviour {

	public GameObject OBJ;
	public float Times = 1;
	// Use this for initialization
	IEnumerator Start () {
		
		yield return new WaitForSeconds (Times);
		OBJ.SetActive (true);


	}

	void Update () {

	}

}
