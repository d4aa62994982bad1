/*
 * Each frame, copies the TextMesh text of a onto this object's TextMesh.
 */
using UnityEngine;
using System;

[Serializable]
public class CopiaTexto : MonoBehaviour
{

	public GameObject a;



	public virtual void Start ()
	{
	
	}


	public virtual void Update ()
	{

		GetComponent<TextMesh>().text= a.GetComponent<TextMesh>().text;
	
	}

   
}
