/*
 * Each frame, shows or hides entries of hz from static INICIO state; hz needs at least eight
 * entries, and indexes 2 to 7 are used.
 */
using UnityEngine;

[System.Serializable]
public class Ajusta : MonoBehaviour {
	
	public GameObject[] hz;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		// hz[7] shows while Recluta is on and Units exceeds Play3 by at most one, as with Units 5
		// and Play3 4.
		if ((INICIO.Recluta) && (INICIO.Units - INICIO.Play3 <= 1)  ) 
			hz[7].SetActive (true);
		else
			hz[7].SetActive (false);

		if (INICIO.CentroUrbano == null)
			
			hz [5].SetActive (false);
		else
			hz [5].SetActive (true);
	
		if (INICIO.Carp > 0 )
			hz [2].SetActive (true);
		else
			hz [2].SetActive (false);

		if (INICIO.Reco > 0 )
			hz [3].SetActive (true);
		else
			hz [3].SetActive (false);

	
		if (INICIO.Min > 0 ) {
			hz [4].SetActive (true);
			hz [6].SetActive (true);
		}
		else {
			hz [4].SetActive (false);
			hz [6].SetActive (false);
		}
	}

}
