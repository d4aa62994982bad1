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
		bool A = true;
		// The camera does not pan while the citadel or chat is open.
		if (INICIO.CIUDADELA == A)			return;
		if (INICIO.CHATS == A)			return;
		if (ctrl!=null) {
			TouchStick B = ctrl.GetStick(STICK_STICK);
			if (B.Pressed()) {
				Vector2 C = B.GetVec();
				float D = B.GetTilt();
				float E = B.GetAngle();
				TouchStick.StickDir F = B.GetDigitalDir(true);
				Vector3 G = B.GetVec3d(false, 0);
				// Before each move, BOLA is held to x from -148 to 174 and z from -17 to 278; the
				// move happens after the checks, so one frame can end just outside these bounds.
				if (!(BOLA.transform.position.x >= -148)) {
					int H = -148;
					Vector3 I;
					float J;
					Vector3 K;
					
					I = BOLA.transform.position;
					J = I.x = H;
					BOLA.transform.position = K = I;
				}
				if (!(BOLA.transform.position.z >= -17)) {
					int L = -17;
					Vector3 M;
					float N;
					Vector3 O;
					
					M = BOLA.transform.position;
					N = M.z = L;
					BOLA.transform.position = O = M;
				}
				if (!(BOLA.transform.position.x <= 174)) {
					int P = 174;
					Vector3 Q;
					float R;
					Vector3 S;
					
					Q = BOLA.transform.position;
					R = Q.x = P;
					BOLA.transform.position = S = Q;
				}
				if (!(BOLA.transform.position.z <= 278)) {
					int T = 278;
					Vector3 U;
					float V;
					Vector3 W;
					
					U = BOLA.transform.position;
					V = U.z = T;
					BOLA.transform.position = W = U;
				}
				// The horizontal stick axis moves at half the speed of the vertical one; vel is
				// negative, so the movement is opposite to the stick direction. Speed scales with
				// CamMov and CamSPEED and is divided by X1 plus 1; for example, X1 equal to 1
				// halves it.
				BOLA.transform.Translate(C.x * vel / 2 * Time.deltaTime * INICIO.CamMov * INICIO.CamSPEED / (INICIO.X1+1), 0, C.y * vel * Time.deltaTime / (INICIO.X1+1) * INICIO.CamMov * INICIO.CamSPEED);
			}
		}
	}
	
	public virtual void Main(){
	}
	
}
