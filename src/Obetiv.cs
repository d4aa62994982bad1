/*
 * Each frame writes INICIO.ObjetivoEnemigos as text into this object's Text component and also
 * logs it to the console.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;

[Serializable]
public class Obetiv : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GetComponent<Text>().text = RuntimeServices.op_Addition(string.Empty, INICIO.ObjetivoEnemigos);
		print(INICIO.ObjetivoEnemigos);
	}

	public virtual void Main()
	{
	}
}
