/*
 * Deactivates the Objs object once, when this component starts.
 */
using UnityEngine;
using System;

[Serializable]
public class Desabled : MonoBehaviour
{


	public GameObject Objs;

	public virtual void Start ()
	{
		Objs.SetActive (false);
	}

}
