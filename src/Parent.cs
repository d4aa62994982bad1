/*
 * On start, reparents this object under newParent, keeping its world position.
 */
using System;
using UnityEngine;

[Serializable]
public class Parent : MonoBehaviour
{
	public GameObject newParent;

	public virtual void Start()
	{
		transform.parent = newParent.transform;
	}

	public virtual void Main()
	{
	}
}
