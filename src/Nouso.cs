/*
 * Has only empty Start and Main methods, so it adds no behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class Nouso : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Main()
	{
	}
}
