/*
 * Each frame, turns this object to face the object named CAMVision and then zeroes the x and z
 * quaternion parts, so it keeps only the y and w parts of that rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class LookAt : MonoBehaviour {
	private GameObject CAM;
	
	public virtual void Start(){
		CAM = GameObject.Find("CAMVision");
		// Only an object with this exact name is moved to layer 1.
		if (this.gameObject.name == "BarraEnergia")			this.gameObject.layer = 1;
	}
	
	public virtual void Update(){
		this.transform.LookAt(this.CAM.transform);
		Quaternion rotation;
		
		rotation = this.transform.rotation;
		rotation.x = 0;
		this.transform.rotation = rotation;
		
		rotation = this.transform.rotation;
		rotation.z = 0;
		this.transform.rotation = rotation;
	}
	
	public virtual void Main(){
	}
	
}
