/*
 * Exposes a Materl material array for the inspector; Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class RNDMaterial : MonoBehaviour
{
	public Material[] Materl;

	public RNDMaterial()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
