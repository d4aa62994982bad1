using UnityEngine;
[System.Serializable]
public class ActivaImagen : MonoBehaviour {

	public GameObject a;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	
		// Shows while any SelecUnity2-4 flag is set.
		if (INICIO.SelecUnity2 || INICIO.SelecUnity3 || INICIO.SelecUnity4 )
	
				a.SetActive (true);
			else
			{
				a.SetActive (false);
			
			}
	
	}
}
