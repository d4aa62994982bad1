/*
 * Each frame, hides both mas and menos while INICIO.Limpia is set. Otherwise mas shows only above
 * league 1, and menos only below TotalElementos / 25.
 */
using System;
using UnityEngine;

[Serializable]
public class Puntos1 : MonoBehaviour
{
	public GameObject mas;

	public GameObject menos;

	public Puntos1()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (INICIO.Limpia)
		{
			mas.SetActive(false);
			menos.SetActive(false);
		}
		else
		{
			if (INICIO.LIGA <= 1)
			{
				mas.SetActive(false);
			}
			else
			{
				mas.SetActive(true);
			}
			// This is integer division: with 130 elements the limit is 5.
			if (INICIO.LIGA >= INICIO.TotalElementos / 25)
			{
				menos.SetActive(false);
			}
			else
			{
				menos.SetActive(true);
			}
		}
	}

	public virtual void Main()
	{
	}
}
