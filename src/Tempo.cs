/*
 * Start runs as a coroutine and activates a after 0.1 s.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tempo : MonoBehaviour
{
	public GameObject a;

	public Tempo()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		a.SetActive(true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
