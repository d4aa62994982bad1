/*
 * Eases this object toward target1 on x and z each frame, leaving y untouched. It pauses whenever
 * Time.timeScale is below 1.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
	private float Mov;

	private Transform target;

	public Transform target1;

	public float smoothTime;

	private Transform thisTransform;

	private Vector3 velocity;

	public SmoothFollow2D()
	{
		Mov = 1f;
		smoothTime = 0.3f;
	}

	public virtual void Start()
	{
		target = target1;
		thisTransform = transform;
	}

	public virtual void Update()
	{
		// velocity carries each axis's speed between frames. smoothTime 0.3 is roughly the time
		// needed to close the gap. Mov scales the target position.
		if (!(Time.timeScale < 1f))
		{
			Vector3 position = thisTransform.position;
			position.x = Mathf.SmoothDamp(thisTransform.position.x, target.position.x * Mov, ref velocity.x, smoothTime);
			thisTransform.position = position;
			position = thisTransform.position;
			position.z = Mathf.SmoothDamp(thisTransform.position.z, target.position.z * Mov, ref velocity.z, smoothTime);
			thisTransform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
