/*
 * Restores a saved map position after a delay and reports the current anchored position to
 * INICIO.PosicionMap each frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[Serializable]
public class PositionMap : MonoBehaviour
{
    public static float X;	
	public static float Y;
	
	public virtual IEnumerator Start () {
	    
		yield return new WaitForSeconds(0.4f);
		
		// A zero on either axis skips the restore.
		if(X != 0 && Y != 0)this.GetComponent<RectTransform>().anchoredPosition = new Vector2(X,Y);
	}
	
	public virtual void Update () {
        INICIO.PosicionMap = this.GetComponent<RectTransform>().anchoredPosition;
	}	
}
