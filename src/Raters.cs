/*
 * Shows Rate exactly while INICIO.Rat is true. Rat is raised once when NIVEL reaches 2 and again
 * at 4, with RateCont counting the prompts already fired.
 */
using System;
using UnityEngine;

[Serializable]
public class Raters : MonoBehaviour
{
	public GameObject Rate;

	public Raters()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (INICIO.Rat)
		{
			Rate.SetActive(true);
		}
		if (!INICIO.Rat)
		{
			Rate.SetActive(false);
		}
		if (INICIO.NIVEL >= 2 && INICIO.RateCont == 0)
		{
			INICIO.RateCont = 1;
			INICIO.Rat = true;
		}
		if (INICIO.NIVEL >= 4 && INICIO.RateCont == 1)
		{
			INICIO.RateCont = 2;
			INICIO.Rat = true;
		}
	}

	public virtual void RateOff()
	{
		INICIO.Rat = false;
		// Both handlers clear Rat and store RateCont in PlayerPrefs; RateON first opens the store
		// page.
		PlayerPrefs.SetInt("INICIO.RateCont", INICIO.RateCont);
	}

	public virtual void RateON()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		INICIO.Rat = false;
		PlayerPrefs.SetInt("INICIO.RateCont", INICIO.RateCont);
	}

	public virtual void Main()
	{
	}
}
