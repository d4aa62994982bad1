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
		// One value for all three axes keeps the shape uniform; float Range includes both ends, 1
		// and 3.1.
		float num = UnityEngine.Random.Range(1, 3.1f);
		Vector3 localScale = transform.localScale;
		localScale.x = num;
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = num;
		transform.localScale = localScale2;
		Vector3 localScale3 = transform.localScale;
		localScale3.z = num;
		transform.localScale = localScale3;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
