using UnityEngine;
[System.Serializable]
public class ActivaImagen : MonoBehaviour {

	bool b = true;
	public GameObject a;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	
		// b stays true, so this shows while any SelecUnity2-4 flag is set.
		if (INICIO.SelecUnity2 == b || INICIO.SelecUnity3 == b || INICIO.SelecUnity4 == b )
	
				a.SetActive (true);
			else
			{
				a.SetActive (false);
			
			}
	
	}
}
