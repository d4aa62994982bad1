/*
 * Each frame, tints a resource button chosen by object name. The button is faded white when its
 * counter (Carp, Reco or Min) is zero or less, or when its stock has reached AlmacenGeneral.
 * Otherwise it is green.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SelecAld : MonoBehaviour
{
	public SelecAld()
	{
	}

	public virtual void Start()
	{
		// Resets the shared TIMERcol to 1, which Tiempos uses as the timer text's green channel.
		INICIO.TIMERcol = 1f;
	}

	public virtual void Update()
	{
		if (gameObject.name == "WOOD")
		{
			if (INICIO.Carp <= 0 || INICIO.Wood >= INICIO.AlmacenGeneral)
			{
				// Vector4 converts implicitly to Color as (r, g, b, a). This is half-transparent
				// white, and the else branch is 75%-opaque green.
				GetComponent<Image>().color = new Vector4(1f, 1f, 1f, 0.5f);
			}
			else
			{
				GetComponent<Image>().color = new Vector4(0.3f, 1f, 0f, 0.75f);
			}
		}
		if (gameObject.name == "BAYA")
		{
			if (INICIO.Reco <= 0 || INICIO.Baya >= INICIO.AlmacenGeneral)
			{
				GetComponent<Image>().color = new Vector4(1f, 1f, 1f, 0.5f);
			}
			else
			{
				GetComponent<Image>().color = new Vector4(0.3f, 1f, 0f, 0.75f);
			}
		}
		if (gameObject.name == "GOLD")
		{
			if (INICIO.Min <= 0 || INICIO.Gold >= INICIO.AlmacenGeneral)
			{
				GetComponent<Image>().color = new Vector4(1f, 1f, 1f, 0.5f);
			}
			else
			{
				GetComponent<Image>().color = new Vector4(0.3f, 1f, 0f, 0.75f);
			}
		}
		// GOLD and IRON share the Min counter, so both fade together when it reaches zero.
		if (gameObject.name == "IRON")
		{
			if (INICIO.Min <= 0 || INICIO.Iron >= INICIO.AlmacenGeneral)
			{
				GetComponent<Image>().color = new Vector4(1f, 1f, 1f, 0.5f);
			}
			else
			{
				GetComponent<Image>().color = new Vector4(0.3f, 1f, 0f, 0.75f);
			}
		}
	}

	public virtual void Main()
	{
	}
}
