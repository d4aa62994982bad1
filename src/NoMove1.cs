/*
 * Holds this object at local position (0, 0, 0) relative to its parent, resetting it every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class NoMove1 : MonoBehaviour
{
	public float x;

	public float y;

	public float z;

	public virtual void Start()
	{
		// Overwrites any inspector values, so the object is pinned to the parent's origin.
		x = 0;
		y = 0;
		z = 0;
	}

	public virtual void Update()
	{
		Vector3 localPosition = transform.localPosition;
		localPosition.x = x;
		transform.localPosition = localPosition;
		localPosition = transform.localPosition;
		localPosition.y = y;
		transform.localPosition = localPosition;
		localPosition = transform.localPosition;
		localPosition.z = z;
		transform.localPosition = localPosition;
	}

	public virtual void Main()
	{
	}
}
