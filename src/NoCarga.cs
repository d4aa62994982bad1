/*
 * On start, hides the assigned object a by deactivating it.
 */
using System;
using UnityEngine;

[Serializable]
public class NoCarga : MonoBehaviour
{
	public GameObject a;

	public virtual void Start()
	{
		a.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
