/*
 * Each frame, reflects the chosen race INICIO.RAZA. Each assigned object a to d is active only for
 * its own race. When Pic has entries, the attached Image takes the matching sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Razas : MonoBehaviour
{
	public Sprite[] Pic;

	public GameObject a;

	public GameObject b;

	public GameObject c;

	public GameObject d;

	public Razas()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (a != null)
		{
			// RAZA values of 0 and below count as race 1 here, so they select a and Pic[0].
			if (INICIO.RAZA <= 1)
			{
				a.SetActive(true);
			}
			else
			{
				a.SetActive(false);
			}
		}
		if (b != null)
		{
			if (INICIO.RAZA == 2)
			{
				b.SetActive(true);
			}
			else
			{
				b.SetActive(false);
			}
		}
		if (c != null)
		{
			if (INICIO.RAZA == 3)
			{
				c.SetActive(true);
			}
			else
			{
				c.SetActive(false);
			}
		}
		if (d != null)
		{
			if (INICIO.RAZA == 4)
			{
				d.SetActive(true);
			}
			else
			{
				d.SetActive(false);
			}
		}
		// Race 4 needs Pic to hold at least four entries. RAZA values above 4 leave the sprite
		// unchanged.
		if (Pic.Length > 0)
		{
			if (INICIO.RAZA <= 1)
			{
				GetComponent<Image>().sprite = Pic[0];
			}
			if (INICIO.RAZA == 2)
			{
				GetComponent<Image>().sprite = Pic[1];
			}
			if (INICIO.RAZA == 3)
			{
				GetComponent<Image>().sprite = Pic[2];
			}
			if (INICIO.RAZA == 4)
			{
				GetComponent<Image>().sprite = Pic[3];
			}
		}
	}

	public virtual void Main()
	{
	}
}
