/*
 * Start removes this object when INICIO.BUY equals one exact value; otherwise RATE opens the app's
 * store page.
 */
using UnityEngine;
[System.Serializable]
public class Rate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (INICIO.BUY == 0.12873f)
			Destroy (gameObject);
	}
	public void RATE()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}
}
