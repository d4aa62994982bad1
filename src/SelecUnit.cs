/*
 * Lifts the object to world height 30 at start. It disables its BoxCollider while any selection or
 * GenePlay flag is set, so physics and raycasts ignore it.
 */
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
		if (INICIO.SelecConst || INICIO.SelecUnity || INICIO.GenePlay || INICIO.GenePlay5 || INICIO.GenePlay2 || INICIO.GenePlay3 || INICIO.GenePlay4)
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
