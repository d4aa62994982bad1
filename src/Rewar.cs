/*
 * On start, grants 50 of each of four resources, caps each one at AlmacenGeneral, stores all four
 * in PlayerPrefs, zeroes sub and destroys its own object, so each instance grants only once.
 */
using UnityEngine;
[System.Serializable]
public class Rewar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		INICIO.Gold += 50;
		INICIO.Wood += 50;
		INICIO.Iron += 50;
		INICIO.Baya += 50;

		// Capping comes after the add: with AlmacenGeneral 75 and Gold 40, Gold becomes 90, then
		// 75.
		if (INICIO.Gold > INICIO.AlmacenGeneral)
			INICIO.Gold = INICIO.AlmacenGeneral;

		if (INICIO.Wood > INICIO.AlmacenGeneral)
			INICIO.Wood = INICIO.AlmacenGeneral;

		if (INICIO.Iron > INICIO.AlmacenGeneral)
			INICIO.Iron = INICIO.AlmacenGeneral;

		if (INICIO.Baya > INICIO.AlmacenGeneral)
			INICIO.Baya = INICIO.AlmacenGeneral;

		PlayerPrefs.SetInt("INICIO.Gold",INICIO.Gold);
		PlayerPrefs.SetInt("INICIO.Wood",INICIO.Wood);
		PlayerPrefs.SetInt("INICIO.Baya",INICIO.Baya);
		PlayerPrefs.SetInt("INICIO.Iron",INICIO.Iron);
		INICIO.sub=0;

		Destroy (gameObject);
	}
}
