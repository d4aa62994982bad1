/*
 * Terrain toggles INICIO.Set between 0 and 1. Each TerrainN stores N in TERRENO, raises Carg and
 * Salvar, then shows sub. Update wraps any TERRENO beyond the Natural array back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Terrenos : MonoBehaviour
{
	public GameObject sub;

	public GameObject a;

	public Material[] Material;

	public int s;

	public GameObject[] Natural;

	public GameObject[] FX;

	public Terrenos()
	{
	}

	public virtual void Update()
	{
		// Example: if Natural holds 4 entries, TERRENO 4 or 5 resets to 0 on the next frame.
		// Terrain5 therefore needs at least six entries.
		if (INICIO.TERRENO > Natural.Length - 1)
		{
			INICIO.TERRENO = 0;
		}
	}

	public virtual void Terrain()
	{
		// Set values other than 0 or 1 stay as they are.
		if (INICIO.Set == 0)
		{
			INICIO.Set = 1;
		}
		else if (INICIO.Set == 1)
		{
			INICIO.Set = 0;
		}
	}

	public virtual void Terrain0()
	{
		INICIO.TERRENO = 0;
		INICIO.Carg = true;
		INICIO.Salvar = true;
		sub.SetActive(true);
	}

	public virtual void Terrain1()
	{
		INICIO.TERRENO = 1;
		INICIO.Carg = true;
		INICIO.Salvar = true;
		sub.SetActive(true);
	}

	public virtual void Terrain2()
	{
		INICIO.TERRENO = 2;
		INICIO.Carg = true;
		INICIO.Salvar = true;
		sub.SetActive(true);
	}

	public virtual void Terrain3()
	{
		INICIO.TERRENO = 3;
		INICIO.Carg = true;
		INICIO.Salvar = true;
		sub.SetActive(true);
	}

	public virtual void Terrain4()
	{
		INICIO.TERRENO = 4;
		INICIO.Carg = true;
		INICIO.Salvar = true;
		sub.SetActive(true);
	}

	public virtual void Terrain5()
	{
		INICIO.TERRENO = 5;
		INICIO.Carg = true;
		INICIO.Salvar = true;
		sub.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
