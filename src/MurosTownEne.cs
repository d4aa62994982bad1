/*
 * After a 0.2 second delay, sets GeneraMuro.degene each frame while any of the 48 INICIO.MUROSene
 * slots equals 1.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MurosTownEne : MonoBehaviour
{
	public bool go;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.2f);
		go = true;
	}

	public virtual void Update()
	{
		if (go)
		{
			for (int i = 0; i < 48; i++)
			{
				if (INICIO.MUROSene[i] == 1)
				{
					i = 48;
					GeneraMuro.degene = true;
					return;
				}
			}
			// Once no slot equals 1, clearing go stops the checks.
			go = false;
		}
	}

	public virtual void Main()
	{
	}
}
