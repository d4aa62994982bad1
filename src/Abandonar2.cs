using UnityEngine;
[System.Serializable]
public class Abandonar2 : MonoBehaviour {

	public GameObject a;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Shown only while the level is above zero, rechecked every frame.
		if (INICIO.NIVEL > 0)
			{	a.SetActive (true);
			}

			else 
			{	a.SetActive (false);
			}
	}
}
