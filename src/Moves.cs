/*
 * Moves the BOLA transform in its local x and z by the touch stick's vector, scaled by INICIO's
 * camera settings. It skips this while CIUDADELA or CHATS is set, and the stick must be pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class Moves : MonoBehaviour {
	public Transform BOLA;
	
	private float vel = -100;
	
	public TouchController ctrl;
	
	[NonSerialized]
	public static int STICK_STICK = 0;
	
	public bool STOP;
	
	public float dis;

	static Moves(){
	}
	
	public virtual void Update(){
		if (INICIO.CIUDADELA)			return;
		if (INICIO.CHATS)			return;
		if (ctrl!=null) {
			TouchStick stick = ctrl.GetStick(STICK_STICK);
			if (stick.Pressed()) {
				Vector2 vec = stick.GetVec();
				float tilt = stick.GetTilt();
				float angle = stick.GetAngle();
				TouchStick.StickDir dir = stick.GetDigitalDir(true);
				Vector3 vec3d = stick.GetVec3d(false, 0);
				// The clamp to x from -148 to 174 and z from -17 to 278 runs before the move, so
				// BOLA can go past a bound by one frame's step.
				if (!(BOLA.transform.position.x >= -148)) {
					Vector3 position = BOLA.transform.position;
					position.x = -148;
					BOLA.transform.position = position;
				}
				if (!(BOLA.transform.position.z >= -17)) {
					Vector3 position = BOLA.transform.position;
					position.z = -17;
					BOLA.transform.position = position;
				}
				if (!(BOLA.transform.position.x <= 174)) {
					Vector3 position = BOLA.transform.position;
					position.x = 174;
					BOLA.transform.position = position;
				}
				if (!(BOLA.transform.position.z <= 278)) {
					Vector3 position = BOLA.transform.position;
					position.z = 278;
					BOLA.transform.position = position;
				}
				// The negative vel reverses the stick direction, and x moves at half the z rate.
				// For example, with vec (1,1), deltaTime 0.02, CamMov and CamSPEED 1 and X1 0, the
				// step is x -1 and z -2. With X1 1, the step is halved.
				BOLA.transform.Translate(vec.x * vel / 2 * Time.deltaTime * INICIO.CamMov * INICIO.CamSPEED / (INICIO.X1+1), 0, vec.y * vel * Time.deltaTime / (INICIO.X1+1) * INICIO.CamMov * INICIO.CamSPEED);
			}
		}
	}
	
	public virtual void Main(){
	}
	
}
