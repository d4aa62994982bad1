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
		bool flag = true;
		// Scans only after the 0.1 s delay and only while MurOn is set; any wall slot equal to 1
		// keeps it set.
		if (INICIO.MurOn == flag && go == flag)
		{
			int num = 0;
			while (num < 48)
			{
				int index = num;
				if (INICIO.MUROS[index] == 1)
				{
					num = 48;
					INICIO.MurOnGEN = true;
					return;
				}
				num = index + 1;
			}
			// Reached only when none of the 48 slots equals 1, so the scan stops on later frames.
			INICIO.MurOn = false;
		}
	}

	public virtual void Main()
	{
	}
}
