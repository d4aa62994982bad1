/*
 * Drives a settings window: it shows a or b by the camera mode, links a scrollbar to camera speed,
 * and toggles CamMov.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class Config : MonoBehaviour {

public GameObject a;
public GameObject b;
public GameObject c;
public GameObject Compra;

private Quaternion rot=Quaternion.identity;



	public virtual void Start ()
	{

		c.GetComponent<Scrollbar> ().value = INICIO.CamSPEED / 2;
	}


	public virtual void Update ()
	{


		if (INICIO.CamMov >= 1)
		{
		
		a.SetActive (true);
		b.SetActive (false);
		}
		if (INICIO.CamMov <= -1)
		{

		a.SetActive (false);
		b.SetActive (true);
		}




		// The scrollbar's 0 to 1 range maps to a speed of 0 to 2, matching the halving in Start.
		INICIO.CamSPEED = c.GetComponent<Scrollbar> ().value * 2;


	}




	public virtual void Cam ()
	{
		// Only 1 or more and -1 or less are flipped; a CamMov between them stays unchanged.
		if (INICIO.CamMov >= 1)
		{
			INICIO.CamMov = -1;
		}
		else if (INICIO.CamMov <= -1)
		{
			INICIO.CamMov = 1;

		
		}


	}

	public virtual void Cerrar ()   // BORON "X" CLOSE CONFIG WINDOW
	{

		gameObject.SetActive (false);
	}




	public virtual void Comprados ()
	{

		Instantiate (Compra, gameObject.transform.position, rot);


	}
}
