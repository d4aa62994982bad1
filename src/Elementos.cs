/*
 * Copies the shared INICIO counters Gold, Wood, Iron and Baya into their matching UI Text labels
 * every frame, so the labels track any change made elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Elementos : MonoBehaviour 
{
	public GameObject GOLD;
	public GameObject WOOD;
	public GameObject IRON;
	public GameObject BAYA;
	public GameObject RESTO;
	public GameObject Alma;
	// Use this for initialization
	public virtual void Start () 
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// Concatenating with an empty string turns each counter into its text form.
		GOLD.GetComponent<Text>().text = ( INICIO.Gold + "" );
		WOOD.GetComponent<Text>().text = ( INICIO.Wood + "" );
		IRON.GetComponent<Text>().text = ( INICIO.Iron + "" );
		BAYA.GetComponent<Text>().text = ( INICIO.Baya + "" );
	}
	
	public virtual void Main(){}
}
