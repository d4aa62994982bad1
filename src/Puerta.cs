/*
 * Sets the animator's Estados to 1 while a Finish-tagged collider stays in the trigger, except on
 * the two named wall objects; any exit sets it to 0.
 */
using UnityEngine;
using System;

[Serializable]
public class Puerta : MonoBehaviour
{

	public Animator a;
	
	public virtual void Start () {
	
	}
	
	public virtual void OnTriggerStay(Collider c){
		
		if(c.tag == "Finish")
		if(gameObject.name != "Enemigo WallDoor" && gameObject.name != "Enemigo WallDoor2")a.SetInteger("Estados",1);
	}
	
	public virtual void OnTriggerExit( Collider c)
	{
		a.SetInteger("Estados",0);
	}
}
