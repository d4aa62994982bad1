/*
 * Empty behaviour: Start and Update both have no body.
 */
using UnityEngine;
using System;

[Serializable]
public class PreciosB : MonoBehaviour
{
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}	
}
