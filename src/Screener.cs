/*
 * A sleepTimeout of -1 (SleepTimeout.NeverSleep) keeps the screen from dimming while this runs.
 */
using System;
using UnityEngine;

[Serializable]
public class Screener : MonoBehaviour
{
	public Screener()
	{
	}

	public virtual void Start()
	{
		Screen.sleepTimeout = -1;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
