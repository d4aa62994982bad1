using System;
using UnityEngine;

[Serializable]
public class RNDBattle : MonoBehaviour
{
	public GameObject A;

	public GameObject B;

	public RNDBattle()
	{
	}

	public virtual void Start()
	{
		// A and B go to opposite sides, z 70 and -70, chosen by a coin flip.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			Vector3 localPosition = A.transform.localPosition;
			localPosition.z = 70f;
			A.transform.localPosition = localPosition;
			Vector3 localPosition2 = B.transform.localPosition;
			localPosition2.z = -70f;
			B.transform.localPosition = localPosition2;
			// Integer Range excludes the max, so offsets run from -90 to 89 and from -30 to 29,
			// applied in local space.
			A.transform.Translate(UnityEngine.Random.Range(-90, 90), 0f, UnityEngine.Random.Range(-30, 30));
			B.transform.Translate(UnityEngine.Random.Range(-90, 90), 0f, UnityEngine.Random.Range(-30, 30));
		}
		else
		{
			Vector3 localPosition3 = A.transform.localPosition;
			localPosition3.z = -70f;
			A.transform.localPosition = localPosition3;
			Vector3 localPosition4 = B.transform.localPosition;
			localPosition4.z = 70f;
			B.transform.localPosition = localPosition4;
			B.transform.Translate(UnityEngine.Random.Range(-90, 90), 0f, UnityEngine.Random.Range(-30, 30));
			A.transform.Translate(UnityEngine.Random.Range(-90, 90), 0f, UnityEngine.Random.Range(-30, 30));
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
