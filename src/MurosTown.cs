/*
 * Each frame after a short start delay, scans the 48 INICIO.MUROS slots while INICIO.MurOn is set.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MurosTown : MonoBehaviour
{
	public bool go;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		go = true;
	}

	public virtual void Update()
	{
		if (INICIO.MurOn && go)
		{
			for (int i = 0; i < 48; i++)
			{
				if (INICIO.MUROS[i] == 1)
				{
					i = 48;
					INICIO.MurOnGEN = true;
					return;
				}
			}
			// Reached only when no slot equals 1; clearing MurOn stops further scans until it is
			// set again.
			INICIO.MurOn = false;
		}
	}

	public virtual void Main()
	{
	}
}
