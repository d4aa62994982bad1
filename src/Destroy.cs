using UnityEngine;

[System.Serializable]
public class Destroy : MonoBehaviour 
{
public  GameObject FTPList ;
	// Use this for initialization
	public virtual void Start () 
	{
	}
	// Update is called once per frame
	public virtual void Update () 
	{
		// Once the referenced object is destroyed or never assigned, this object removes itself on
		// the next frame.
		if(FTPList == null)
		Destroy(gameObject);
	}
	public virtual void Main(){}
}
