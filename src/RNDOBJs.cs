/*
 * Scatters copies of random Obj prefabs across the area spanned by this object's scale, then
 * removes itself once Cantidad copies exist. Each try moves the object to a random local x and z.
 * About half the tries spawn a copy at that spot.
 */
using System;
using UnityEngine;

[Serializable]
public class RNDOBJs : MonoBehaviour
{
	public GameObject[] Obj;

	private Quaternion rot;

	private float X;

	private float Z;

	public int Cantidad;

	public RNDOBJs()
	{
		rot = Quaternion.identity;
		Cantidad = 200;
	}

	public virtual void Start()
	{
		X = gameObject.transform.localScale.x / 2f;
		Z = gameObject.transform.localScale.z / 2f;
		// There are at most 5000 tries. With Cantidad 200 and a one-in-two chance per try, the
		// quota takes about 400 tries on average.
		for (int i = 0; i < 5000; i++)
		{
			Vector3 localPosition = transform.localPosition;
			localPosition.x = UnityEngine.Random.Range(X * -1f, X);
			transform.localPosition = localPosition;
			localPosition = transform.localPosition;
			localPosition.z = UnityEngine.Random.Range(Z * -1f, Z);
			transform.localPosition = localPosition;
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				UnityEngine.Object.Instantiate(Obj[UnityEngine.Random.Range(0, Obj.Length)], gameObject.transform.position, rot);
				Cantidad--;
				if (Cantidad <= 0)
				{
					UnityEngine.Object.Destroy(gameObject);
					break;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
