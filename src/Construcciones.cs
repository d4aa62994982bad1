/*
 * Holds two inspector-set object arrays; it has no behaviour.
 */
using UnityEngine;
using System;

[Serializable]
public class Construcciones : MonoBehaviour
{
	public GameObject[] iz;
	public GameObject[] ConstruccionesImag;
}
