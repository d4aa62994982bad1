using UnityEngine;
using UnityEngine.UI;
using System;
[System.Serializable]
public class Adicionales : MonoBehaviour {

	public GameObject Aserra;

	public GameObject Mina;

	public GameObject Almacen;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}
}
