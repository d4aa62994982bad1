/*
 * Each frame, copies INICIO.Set into the Terrenos animator's Estados integer, but only for 0 and
 * 1. Any other value leaves the parameter unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class SpriteTitan1 : MonoBehaviour
{
	public Animator Terrenos;

	public SpriteTitan1()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (INICIO.Set == 0)
		{
			Terrenos.SetInteger("Estados", 0);
		}
		if (INICIO.Set == 1)
		{
			Terrenos.SetInteger("Estados", 1);
		}
	}

	public virtual void Main()
	{
	}
}
