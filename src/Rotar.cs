/*
 * At start, writes -0.414 directly into the y component of the rotation quaternion, keeping x, z
 * and w.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotar : MonoBehaviour
{
	public Rotar()
	{
	}

	public virtual void Start()
	{
		Quaternion rotation = transform.rotation;
		rotation.y = -0.414f;
		transform.rotation = rotation;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
