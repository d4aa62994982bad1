/*
 * Picks a random entry from Sprites at start and, when RNDGir is set, randomizes the horizontal
 * flip.
 */
using System;
using UnityEngine;

[Serializable]
public class RNDSprite : MonoBehaviour
{
	public Sprite[] Sprites;

	public bool RNDGir;

	public RNDSprite()
	{
	}

	public virtual void Start()
	{
		GetComponent<SpriteRenderer>().sprite = Sprites[UnityEngine.Random.Range(0, Sprites.Length)];
		if (RNDGir)
		{
			// The two draws are independent. The second sets flipX true half the time; otherwise
			// flipX is false only if the first draw was 0.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				GetComponent<SpriteRenderer>().flipX = false;
			}
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				GetComponent<SpriteRenderer>().flipX = true;
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
