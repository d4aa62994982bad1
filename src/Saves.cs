/*
 * Save only raises the shared INICIO.Salvar flag, leaving the work to whatever reads it.
 */
using System;

[Serializable]
public class Saves : UnityEngine.MonoBehaviour
{
	public Saves()
	{
	}

	public virtual void Save()
	{
		INICIO.Salvar = true;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
