using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ListarJugadores : MonoBehaviour {
	public GameObject Padding;
	public GameObject Updating;
	
	/// <summary>
	/// Waits one second before placing the entries, then moves every child of Padding to the
	/// screen-height y value.
	/// </summary>
	public virtual IEnumerator Start(){
		yield return new WaitForSeconds(1);
		float p = Platform.sceneScale();
		int l = Screen.height;
		float rt = l;
		int pu = Padding.transform.childCount;
		GameObject pi = null;
		GameObject ei = null;
		for (int i = 0; i <= pu - 1; i++) {
			pi = Padding.transform.GetChild(i).gameObject;
			int j = Updating.transform.childCount;
			int u = j;
			Vector3 p2 = pi.transform.position;
			// Every entry starts at rt, the screen height in pixels, used here as a world y value.
			p2.y = rt;
			pi.transform.position = p2;
			for (int e = 0; e <= j - 1; e++) {
				ei = Updating.transform.GetChild(e).gameObject;
				// An entry whose tag matches any child of Updating is lowered by 0.1, so matched
				// entries sit just below unmatched ones.
				if (ei.tag == pi.tag) {
					p2 = pi.transform.position;
					p2.y = rt - 0.1f;
					pi.transform.position = p2;
				}
			}
		}
	}
	
	public virtual void Update(){
	}
	
	public virtual void Actualizar(){
	}
	
	public virtual void Main(){
	}
	
}
