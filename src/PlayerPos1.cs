/*
 * Keeps a shared chat log: each frame shows INICIO.TextoChat in playtext, and AddText appends
 * Nuevotext's current text on a new line.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class PlayerPos1 : MonoBehaviour
{	
	
	private string Ruta;
	private string TEXTO;
	private WWW www;
	private string User;
	
	
    public GameObject playtext;
    public GameObject Nuevotext;

	
	public virtual void Start ()
	{
	    
	}
	
	public virtual void Update()
	{	
		playtext.GetComponent<Text>().text = INICIO.TextoChat;
    }
	
	public virtual void AddText()
	{
	    INICIO.TextoChat = INICIO.TextoChat + "\n" + Nuevotext.GetComponent<Text>().text;
	}
}
