/*
 * One second after start, puts every child of Padding at the same y height. It then lowers by 0.1
 * each child whose tag equals the tag of any child of Updating. Updating's children are counted
 * again for each Padding child, so the pass uses whatever is under Updating after the one-second
 * wait.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ListarJugadores : MonoBehaviour {
	public GameObject Padding;
	public GameObject Updating;
	
	public virtual IEnumerator Start(){
		yield return new WaitForSeconds(1);
		float scale = Platform.sceneScale();
		float height = Screen.height;
		int entries = Padding.transform.childCount;
		GameObject entry = null;
		GameObject updated = null;
		for (int i = 0; i <= entries - 1; i++) {
			entry = Padding.transform.GetChild(i).gameObject;
			int updatedCount = Updating.transform.childCount;
			Vector3 position = entry.transform.position;
			// Every entry starts at height, the screen height in pixels, used here as a world y value.
			position.y = height;
			entry.transform.position = position;
			for (int e = 0; e <= updatedCount - 1; e++) {
				updated = Updating.transform.GetChild(e).gameObject;
				// When several Updating children share the entry's tag, the same y is set again,
				// so several matches end the same as one.
				if (updated.tag == entry.tag) {
					position = entry.transform.position;
					position.y = height - 0.1f;
					entry.transform.position = position;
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
