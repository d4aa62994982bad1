/*
 * Shows this object once: on the first start with a nonzero INICIO.NivelGeneral it sets the News
 * preference, and later starts destroy it.
 */
using System;
using UnityEngine;

[Serializable]
public class News : MonoBehaviour
{
	public virtual void Start()
	{
		// Level 0 destroys the object without recording the preference, so the first showing is
		// put off.
		if (INICIO.NivelGeneral == 0)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (PlayerPrefs.GetInt("News") >= 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			PlayerPrefs.SetInt("News", 1);
		}
	}

	public virtual void New()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
