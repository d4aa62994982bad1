/*
 * Handles projectile impacts. A player weapon object entering a "Finish" trigger, or an enemy
 * weapon entering a "Target" trigger, spawns the Party prefab (if one is set) at its own position
 * and then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Deteccion : MonoBehaviour 
{
	public  GameObject Party;
	Quaternion rot;
	public bool d;
	public Deteccion()
	{
	rot = Quaternion.identity;
	}

	// Use this for initialization
	public virtual void Start () 
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
	
	}
	public virtual void OnTriggerEnter (Collider c)
	{

		// d is set once an effect has spawned, so any further trigger entries before destruction
		// takes effect do nothing.
		if(d == false)
		{
			if(c.tag == "Finish")
			if(gameObject.name == "ARMAFlechaT" || gameObject.name == "ARMAFlecha" || gameObject.name == "ARMAFlecha2" || gameObject.name == "ARMA" || gameObject.name == "ARMABola" )
			{
				if( Party != null )
				{
					GameObject par = Instantiate(Party , gameObject.transform.position , rot );
						d = true;
				}

			Destroy(gameObject);

			}

			if(c.tag == "Target")
			if(gameObject.name == "ARMAEne" || gameObject.name == "ARMAEne2" || gameObject.name == "ARMAEneBola")
			{
				if( Party != null )
				{
					GameObject par = Instantiate(Party , gameObject.transform.position , rot );
						d = true;
				}

			Destroy(gameObject);

			}
		}
	}
	public virtual void Main(){}
}
