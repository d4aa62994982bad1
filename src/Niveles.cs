/*
 * Each frame, once INICIO.NIVEL is above zero, destroys this object when its name matches a
 * counter threshold. Abandonar6 down to Abandonar1 vanish as INICIO.Abandonos2 reaches 1 to 6, and
 * Image (3) to Image (1) vanish as INICIO.Abandonos reaches 1 to 3.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Niveles : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// At NIVEL 0 or below, nothing is removed.
		if (!(INICIO.NIVEL <= 0))
		{
			string name = gameObject.name;
			// For example, an Abandonos2 of 2 removes Abandonar6 and Abandonar5 and leaves
			// Abandonar4 to Abandonar1.
			if ((INICIO.Abandonos2 >= 1) && (name == "Abandonar6"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos2 >= 2) && (name == "Abandonar5"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos2 >= 3) && (name == "Abandonar4"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos2 >= 4) && (name == "Abandonar3"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos2 >= 5) && (name == "Abandonar2"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos2 >= 6) && (name == "Abandonar1"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos >= 1) && (name == "Image (3)"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos >= 2) && (name == "Image (2)"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if ((INICIO.Abandonos >= 3) && (name == "Image (1)"))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void Main()
	{
	}
}
