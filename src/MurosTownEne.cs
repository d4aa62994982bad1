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
		bool flag = true;
		// Waits 0.2 s after start, then scans every frame until no enemy wall slot equals 1.
		if (go == flag)
		{
			int num = 0;
			while (num < 48)
			{
				int index = num;
				if (INICIO.MUROSene[index] == 1)
				{
					num = 48;
					// Sets degene and returns early while a slot equals 1, so go stays true and
					// the scan repeats.
					GeneraMuro.degene = true;
					return;
				}
				num = index + 1;
			}
			// No enemy slot equals 1, so the scan stops for good.
			go = false;
		}
	}

	public virtual void Main()
	{
	}
}
