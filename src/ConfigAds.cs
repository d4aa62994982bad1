/*
 * Opens the settings window when Config is called.
 */
using UnityEngine;
using System;

[Serializable]
public class ConfigAds : MonoBehaviour
{

	public GameObject CONFIG;



	public virtual void Start ()
	{}



	public virtual void Update ()
	{


	}


	public virtual void Config ()
	{

		CONFIG.SetActive (true);

	}
}
