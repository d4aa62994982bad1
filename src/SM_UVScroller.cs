using UnityEngine;
[System.Serializable]
public class SM_UVScroller : MonoBehaviour {

	public int targetMaterialSlot; //Set this according to the inspector, zero in the example Blade_01_Mat_00 in the inspector is the first and only slot.
	public float speedY = 0.5f; //The scroll speed in this example;
	public float speedX;
	float timeWentX; //To store the time
	float timeWentY; //To store the time


	void Start () {		
	}


	void Update () {
		// Offsets grow without wrapping; at speedY 0.5 the texture moves one full tile every two
		// seconds.
		timeWentY += Time.deltaTime * speedY;
		timeWentX += Time.deltaTime * speedX;
		// targetMaterialSlot must be below the renderer's material count.
		GetComponent<Renderer>().materials[targetMaterialSlot].SetTextureOffset ("_MainTex", new Vector2(timeWentX,timeWentY));  //Changing the offset
	}//Update ends here.

}
