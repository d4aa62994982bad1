/*
 * Gives the attached AudioSource a random pitch between 0.75 and 1.15 at start, so repeated sounds
 * differ.
 */
using System;
using UnityEngine;

[Serializable]
public class RNDAudio : MonoBehaviour
{
	public RNDAudio()
	{
	}

	public virtual void Start()
	{
		GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.75f, 1.15f);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
