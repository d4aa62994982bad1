/*
 * Each frame, publishes this TextMesh's text and green channel as INICIO.TIMERS and TIMERcol for
 * Tiempos.
 */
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
		INICIO.TIMERS = GetComponent<TextMesh>().text;
		INICIO.TIMERcol = GetComponent<TextMesh>().color.g;
	}

	public virtual void Main()
	{
	}
}
