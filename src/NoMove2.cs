/*
 * Pins this object's local position each frame, so it stays fixed relative to its parent even
 * while the parent moves.
 */
using System;
using UnityEngine;

[Serializable]
public class NoMove2 : MonoBehaviour
{
	public float x;

	public float y;

	public float z;

	public virtual void Start()
	{
		// With a y of 0, the starting local position is captured; a nonzero y keeps the assigned
		// x, y and z.
		if (y == 0)
		{
			x = transform.localPosition.x;
			y = transform.localPosition.y;
			z = transform.localPosition.z;
		}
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
