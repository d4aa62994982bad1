/*
 * Every frame, copies shared INICIO values into the attached Text, choosing the value by the
 * object's name. SCORE and Point show the player's points and PointENE shows the enemy's. Level
 * and LevelENE show the level value plus one after "Lv. ".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Puntos : MonoBehaviour
{
	public Puntos()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (gameObject.name == "SCORE")
		{
			GetComponent<Text>().text = RuntimeServices.op_Addition(INICIO.Puntos, string.Empty);
		}
		if (gameObject.name == "Point")
		{
			GetComponent<Text>().text = RuntimeServices.op_Addition(INICIO.Puntos, string.Empty);
		}
		if (gameObject.name == "Level")
		{
			// A NIVEL of 0 displays as Lv. 1. Objects with other names keep their text.
			GetComponent<Text>().text = RuntimeServices.op_Addition("Lv. ", INICIO.NIVEL + 1);
		}
		if (gameObject.name == "PointENE")
		{
			GetComponent<Text>().text = RuntimeServices.op_Addition(INICIO.PuntosENE, string.Empty);
		}
		if (gameObject.name == "LevelENE")
		{
			GetComponent<Text>().text = RuntimeServices.op_Addition("Lv. ", INICIO.NIVELENE + 1);
		}
	}

	public virtual void Main()
	{
	}
}
