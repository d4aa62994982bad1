/*
 * After a short delay, grants 20000 of storage, wood, iron, berries and gold, and sets INICIO.BUY.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Comprado : MonoBehaviour
{
	

	public virtual IEnumerator  Start ()
	{

		INICIO.AlmacenGeneral += 20000;
		yield return new WaitForSeconds (.1f);
		INICIO.Wood+=20000;
		INICIO.Iron+=20000;
		INICIO.Baya+=20000;
		INICIO.Gold+=20000;
        INICIO.BUY = 0.12873f;

    }
	
	public virtual void Update ()
	{
	}

}
