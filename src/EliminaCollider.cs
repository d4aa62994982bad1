using UnityEngine;
using System.Collections;

[System.Serializable]
public class EliminaCollider : MonoBehaviour 
{
	// Use this for initialization
	public virtual IEnumerator Start () 
	{
	// Loops for the object's whole life, waking every 0.2 seconds without doing anything else.
	while(true)
	{
	yield return new WaitForSeconds(0.2f);
	}

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
	}
	public virtual void Main(){}
}
