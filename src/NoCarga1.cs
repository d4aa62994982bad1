/*
 * Unless INICIO.BUY equals 0.12873f, counts starts in INICIO.sub and activates a when the count
 * reaches 3.
 */
using System;
using UnityEngine;

[Serializable]
public class NoCarga1 : MonoBehaviour
{
	public GameObject a;

	public virtual void Start()
	{
		if (!(INICIO.BUY == 0.12873f))
		{
			if (INICIO.sub >= 3)
			{
				INICIO.sub = 0;
				a.SetActive(true);
			}
			// A reset leaves sub at 1, so later showings repeat every third start.
			INICIO.sub++;
		}
	}

	public virtual void Main()
	{
	}
}
