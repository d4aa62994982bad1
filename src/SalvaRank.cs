/*
 * Raises INI.SalvarRank on start; PuntoCRank clears it and writes the ranking file.
 */
using System;

[Serializable]
public class SalvaRank : UnityEngine.MonoBehaviour
{
	public SalvaRank()
	{
	}

	public virtual void Start()
	{
		INI.SalvarRank = true;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
