using System;
using UnityEngine;

[Serializable]
public class Timps : MonoBehaviour
{
	public Timps()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Publishes this TextMesh's text and green channel for Tiempos every frame.
		INICIO.TIMERS = ((TextMesh)GetComponent(typeof(TextMesh))).text;
		INICIO.TIMERcol = ((TextMesh)GetComponent(typeof(TextMesh))).color.g;
	}

	public virtual void Main()
	{
	}
}
