/*
 * Each frame, hides the Image on the object named ALLs or the Text on AllText while
 * INICIO.CIUDADELA is true, and shows them again otherwise.
 */
using System;

using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class Interac : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (INICIO.CIUDADELA)
		{
			if (gameObject.name == "ALLs")
				GetComponent<Image>().enabled = false;
			if (gameObject.name == "AllText")
				GetComponent<UnityEngine.UI.Text>().enabled = false;
		}
		else
		{
			if (gameObject.name == "ALLs")
				GetComponent<Image>().enabled = true;
			if (gameObject.name == "AllText")
				GetComponent<UnityEngine.UI.Text>().enabled = true;
		}
	}

	public virtual void Main()
	{
	}

}
