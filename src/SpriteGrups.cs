/*
 * Picks the sprite at start from INICIO.GRUPOS, counted from one: GRUPOS 1 selects Sprites[0].
 */
using System;
using UnityEngine;

[Serializable]
public class SpriteGrups : MonoBehaviour
{
	public Sprite[] Sprites;

	public SpriteGrups()
	{
	}

	public virtual void Start()
	{
		GetComponent<SpriteRenderer>().sprite = Sprites[INICIO.GRUPOS - 1];
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
