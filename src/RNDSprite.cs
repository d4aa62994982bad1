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
		object obj = true;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Sprites[UnityEngine.Random.Range(0, Sprites.Length)];
		// The two flips are separate rolls, so a quarter of the time neither runs and flipX keeps
		// its value.
		if (RNDGir == (bool)obj)
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).flipX = false;
			}
			if (UnityEngine.Random.Range(0, 2) == 1)
			{
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).flipX = true;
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
