using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TCLevel : MonoBehaviour
{
	public TCLevel()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// IDIOMA 1 shows English and 2 Spanish; any other value leaves the text unchanged.
		if (INICIO.IDIOMA == 1)
		{
			GetComponent<Text>().text = RuntimeServices.op_Addition("Towncenter Level ", INICIO.CENTROCIUDAD);
		}
		if (INICIO.IDIOMA == 2)
		{
			GetComponent<Text>().text = RuntimeServices.op_Addition("Nivel de la Ciudad ", INICIO.CENTROCIUDAD);
		}
	}

	public virtual void Main()
	{
	}
}
