/*
 * Forces a 1280×720 fullscreen resolution once, when the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class RESOL : MonoBehaviour
{
	public RESOL()
	{
	}

	public virtual void Start()
	{
		Screen.SetResolution(1280, 720, true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
