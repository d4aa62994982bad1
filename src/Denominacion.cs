/*
 * Empty component; Start and Update do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class Denominacion : MonoBehaviour
{

	public virtual void Start ()
	{

	}

	public virtual void Update ()
	{

	}

}
