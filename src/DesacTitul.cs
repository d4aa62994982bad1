/*
 * Empty component; Start and Update do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class DesacTitul : MonoBehaviour
{




	public virtual void Start ()
	{
	}


	public virtual void Update ()
	{

    }
}
