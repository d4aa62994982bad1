/*
 * Each frame shows INICIO.Pos in this object's Text component.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class Pos : MonoBehaviour
{
	public virtual void Start () {
	}
	
	public virtual void Update () {
        this.GetComponent<Text>().text = INICIO.Pos +"";
	}	
}
