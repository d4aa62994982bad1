/*
 * Holds one GameObject reference, and both methods have empty bodies.
 */
using UnityEngine;
using System;

[Serializable]
public class Pos1 : MonoBehaviour
{
     public GameObject a;
	 
	public virtual void Start () {
	}
	
	public virtual void Sube()
	{
	    
	}
}
