/*
 * Start runs as a coroutine. After 0.3 s it activates b and then a, so b's OnEnable runs before
 * a's.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Temporiador : MonoBehaviour
{
	public GameObject a;

	public GameObject b;

	public Temporiador()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.3f);
		b.SetActive(true);
		a.SetActive(true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
