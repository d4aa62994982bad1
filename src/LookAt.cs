using System;
using UnityEngine;

[Serializable]
public class LookAt : MonoBehaviour {
	private GameObject CAM;
	
	public virtual void Start(){
		CAM = GameObject.Find("CAMVision");
		// An object named BarraEnergia is moved to layer 1.
		if (this.gameObject.name == "BarraEnergia")			this.gameObject.layer = 1;
	}
	
	/// <summary>
	/// Faces the CAMVision object, then zeroes the rotation's x and z quaternion components so the
	/// object mostly turns about its vertical axis.
	/// </summary>
	public virtual void Update(){
		this.transform.LookAt(this.CAM.transform);
		int A = 0;
		Quaternion B;
		int C;
		float D;
		Quaternion E;
		
		B = this.transform.rotation;
		D = C = A;
		B.x = D;
		this.transform.rotation = E = B;
		
		C = 0;
		B = this.transform.rotation;
		D = B.z = C;
		this.transform.rotation = E = B;
	}
	
	public virtual void Main(){
	}
	
}
