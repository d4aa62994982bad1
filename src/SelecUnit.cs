using System;
using UnityEngine;

[Serializable]
public class SelecUnit : MonoBehaviour
{
	public SelecUnit()
	{
	}

	public virtual void Start()
	{
		Vector3 position = transform.position;
		position.y = 30f;
		transform.position = position;
	}

	public virtual void Update()
	{
		object obj = true;
		// The collider is off while any selection or GenePlay mode is active, so clicks cannot
		// reach this object.
		if (INICIO.SelecConst == (bool)obj || INICIO.SelecUnity == (bool)obj || INICIO.GenePlay == (bool)obj || INICIO.GenePlay5 == (bool)obj || INICIO.GenePlay2 == (bool)obj || INICIO.GenePlay3 == (bool)obj || INICIO.GenePlay4 == (bool)obj)
		{
			GetComponent<BoxCollider>().enabled = false;
		}
		else
		{
			GetComponent<BoxCollider>().enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
