/*
 * Fades a rim shader by lowering its _AllPower value each frame from startStr, with no lower
 * bound.
 */
using UnityEngine;
[System.Serializable]
public class SM_TransRimShaderFader : MonoBehaviour {

	public float startStr = 2;
	public float speed = 3.0f;
	float timeGoes = 0;
	float currStr;
	

	void Update () {
		
		// The value drops at speed times startStr per second: the defaults give 6, so 2 reaches 0
		// after a third of a second.
		timeGoes += Time.deltaTime * speed * startStr;

		currStr = startStr - timeGoes;

		GetComponent<Renderer>().material.SetFloat ("_AllPower", currStr);
	}
}
