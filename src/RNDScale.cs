/*
 * Draws one random float from 1 to 3.1 at start and writes it to x, y and z in turn. The scale
 * therefore stays uniform.
 */
using System;
using UnityEngine;

[Serializable]
public class RNDScale : MonoBehaviour
{
	public RNDScale()
	{
	}

	public virtual void Start()
	{
		float scale = UnityEngine.Random.Range(1, 3.1f);
		Vector3 localScale = transform.localScale;
		localScale.x = scale;
		transform.localScale = localScale;
		localScale = transform.localScale;
		localScale.y = scale;
		transform.localScale = localScale;
		localScale = transform.localScale;
		localScale.z = scale;
		transform.localScale = localScale;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
