using UnityEngine;

[System.Serializable]
public class DestruirContact : MonoBehaviour 
{

	// Use this for initialization
	public virtual void Start () 
	{
	
	}
	
	/// <summary>
	/// Empty hook kept so the component exposes the same members as the other scripts.
	/// </summary>
	public virtual void Main(){}
}
