/*
 * Each frame, turns the shared INI.SalvarRank request into a single save. The flag is cleared, a
 * file named after the player is written under the persistent data folder, and 0.1 s later the
 * Uploader object is activated.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PuntoCRank : MonoBehaviour
{
	private string Ruta;

	public GameObject Uploader;

	public PuntoCRank()
	{
	}

	public virtual void Start()
	{
		Ruta = System.IO.Path.Combine(Application.persistentDataPath, "Raore2/");
	}

	public virtual void Update()
	{
		if (INI.SalvarRank)
		{
			INI.SalvarRank = false;
			StartCoroutine(Save());
		}
	}

	public virtual System.Collections.IEnumerator Save()
	{
		if (!System.IO.Directory.Exists(Ruta))
		{
			System.IO.Directory.CreateDirectory(Ruta);
		}
		// Overwrites the file with one line: {name|points_flag% followed by a newline.
		System.IO.File.WriteAllText(Ruta + "{" + INICIO.MiPlayerON + "}", RuntimeServices.op_Addition(RuntimeServices.op_Addition("{" + INICIO.MiPlayerON + "|", INICIO.Puntos) + "_", INICIO.FLAG) + "%" + "\n");
		yield return new WaitForSeconds(0.1f);
		Uploader.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
