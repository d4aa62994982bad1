/*
 * Pins this object to a world position each frame by overwriting its x, y and z.
 */
using System;
using UnityEngine;

[Serializable]
public class NoMove : MonoBehaviour
{
	public float x;

	public float y;

	public float z;

	public virtual void Start()
	{
		// A zero y counts as unset, so the current position is captured; a preset nonzero y keeps
		// the inspector values.
		if (y == 0)
		{
			x = transform.position.x;
			y = transform.position.y;
			z = transform.position.z;
		}
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.x = x;
		transform.position = position;
		position = transform.position;
		position.y = y;
		transform.position = position;
		position = transform.position;
		position.z = z;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
