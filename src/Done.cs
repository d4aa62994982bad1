/*
 * Raises the pas flag once 0.4 seconds have passed after Start runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Done : MonoBehaviour 
{
	public bool pas; 
	// Use this for initialization
	public virtual IEnumerator Start () 
	{

	yield return new WaitForSeconds (0.4f);
	pas = true;
	}
	
	public virtual void Main(){}
}
