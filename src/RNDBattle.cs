/*
 * At start, places objects A and B on opposite sides along local z. A coin flip decides which one
 * gets +70 and which gets -70. Each is then shifted by a random offset in its own local space.
 */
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
		// The int overload of Range excludes its upper bound, so this is an even choice between 0
		// and 1.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			Vector3 localPositionA = A.transform.localPosition;
			localPositionA.z = 70f;
			A.transform.localPosition = localPositionA;
			Vector3 localPositionB = B.transform.localPosition;
			localPositionB.z = -70f;
			B.transform.localPosition = localPositionB;
			// Translate uses local space by default. The integer offsets run from -90 to 89 on x
			// and from -30 to 29 on z.
			A.transform.Translate(UnityEngine.Random.Range(-90, 90), 0f, UnityEngine.Random.Range(-30, 30));
			B.transform.Translate(UnityEngine.Random.Range(-90, 90), 0f, UnityEngine.Random.Range(-30, 30));
		}
		else
		{
			Vector3 localPositionA = A.transform.localPosition;
			localPositionA.z = -70f;
			A.transform.localPosition = localPositionA;
			Vector3 localPositionB = B.transform.localPosition;
			localPositionB.z = 70f;
			B.transform.localPosition = localPositionB;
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
