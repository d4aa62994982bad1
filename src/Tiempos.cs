/*
 * When STATES is 1, shows ObjetivoEnemigos in a and clears its own text. It then starts BeC's
 * animator once and destroys BeC three seconds later. Otherwise it shows TIMERS with green taken
 * from TIMERcol, and enables its own Animator once TIMERcol drops below 0.8.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Tiempos : MonoBehaviour
{
	public GameObject a;

	public GameObject BeC;

	public bool COT;

	public Tiempos()
	{
	}

	public virtual void Start()
	{
		INICIO.TIMERcol = 1f;
		// COT set beforehand schedules the removal here and also stops Update from starting BeC's
		// animator.
		if (COT && BeC != null)
		{
			StartCoroutine(Destro());
		}
	}

	public virtual void Update()
	{
		if (a != null && INICIO.STATES == 1)
		{
			a.SetActive(true);
			a.GetComponent<Text>().text = RuntimeServices.op_Addition(string.Empty, INICIO.ObjetivoEnemigos);
			GetComponent<Text>().text = string.Empty;
			if (!COT)
			{
				COT = true;
				BeC.GetComponent<Animator>().enabled = true;
				StartCoroutine(Destro());
			}
		}
		if (a != null && INICIO.STATES != 1)
		{
			a.SetActive(false);
			a.GetComponent<Text>().text = string.Empty;
			GetComponent<Text>().text = string.Empty + INICIO.TIMERS;
			Color color = GetComponent<Text>().color;
			color.g = INICIO.TIMERcol;
			GetComponent<Text>().color = color;
			if (!(INICIO.TIMERcol >= 0.8f))
			{
				GetComponent<Animator>().enabled = true;
			}
		}
	}

	public virtual IEnumerator Destro()
	{
		yield return new WaitForSeconds(3f);
		UnityEngine.Object.Destroy(BeC);
	}

	public virtual void Main()
	{
	}
}
