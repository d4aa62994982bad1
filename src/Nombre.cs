/*
 * Copies INICIO.MiPlayerON into the nameDisplay text every frame, so name changes show at once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Nombre : MonoBehaviour
{
	public Text nameDisplay;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		nameDisplay.text = INICIO.MiPlayerON;
	}

	public virtual void Main()
	{
	}
}
