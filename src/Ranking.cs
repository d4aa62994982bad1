/*
 * Every frame, shows INICIO.RankingPos in the attached Text by appending an empty string to it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Ranking : MonoBehaviour
{
	public Ranking()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GetComponent<Text>().text = RuntimeServices.op_Addition(INICIO.RankingPos, string.Empty);
	}

	public virtual void Main()
	{
	}
}
