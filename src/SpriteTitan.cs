/*
 * Each frame, shows the sprite for the current race: RAZA 1 maps to Sprites[0]. RAZA 0 or below
 * leaves the sprite unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SpriteTitan : MonoBehaviour
{
	public Sprite[] Sprites;

	public SpriteTitan()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (INICIO.RAZA > 0)
		{
			GetComponent<Image>().sprite = Sprites[INICIO.RAZA - 1];
		}
	}

	public virtual void Main()
	{
	}
}
