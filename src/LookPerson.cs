/*
 * Chooses a random target from INICIO.ObjetivoPlayer and, while it is within Vision, faces it,
 * runs the Animator and can fire copies of Objetivo at it. When the target is gone or too far
 * away, a new random target is chosen.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class LookPerson : MonoBehaviour {
	/// <summary>
	/// Index into INICIO.ObjetivoPlayer, taken from Random.Range(0, DenominacionPlayer), so it
	/// ranges from 0 to DenominacionPlayer-1.
	/// </summary>
	private int Obj;
	
	private GameObject ObjTemp;
	
	public bool Espera;
	
	public int Vision = 35;
	
	public GameObject Objetivo;
	
	private Quaternion rot = Quaternion.identity;
	
	public bool lanza;
	
	public bool Shot;
	
	public bool FijaX;
	
	public GameObject MiraX;

	public virtual void Start(){
		this.Analisis();
	}
	
	public virtual void Update(){
		// Analisis clears the shared flag, so only the first LookPerson to update in that frame
		// sees it set.
		if (INICIO.AnalizaEnemigos) {
			this.GetComponent<Animator>().enabled = false;
			this.Analisis();
		}
		else			if (ObjTemp == null) {
				this.Analisis();
				this.GetComponent<Animator>().enabled = false;
			}
			else				if (!(Vector3.Distance(ObjTemp.transform.position, this.transform.position) > Vision)) {
					this.transform.LookAt(ObjTemp.transform);
					if (FijaX) {
						Quaternion rotacion = this.transform.rotation;
						rotacion.x = 0;
						this.transform.rotation = rotacion;
						
						rotacion = this.transform.rotation;
						rotacion.z = 0;
						this.transform.rotation = rotacion;
					}
					this.GetComponent<Animator>().enabled = true;
					if (Shot)						StartCoroutine(Lanzando());
				}
				else {
					// Chooses again at random, so the same out-of-range target can come back.
					Obj = Random.Range(0, INICIO.DenominacionPlayer);
					ObjTemp = INICIO.ObjetivoPlayer[Obj];
				}
	}
	
	public virtual void Analisis(){
		Obj = Random.Range(0, INICIO.DenominacionPlayer);
		ObjTemp = INICIO.ObjetivoPlayer[Obj];
		if (INICIO.AnalizaEnemigos)			StartCoroutine(EsperaDistancia());
		INICIO.AnalizaEnemigos = false;
	}
	
	public virtual IEnumerator EsperaDistancia(){
		// Espera is set before the wait and is not cleared here, so later calls skip the retarget.
		if (!this.Espera) {
			this.Espera = true;
			// Integer Random.Range excludes the max value, so the wait is 5 to 14 whole seconds.
			yield return new WaitForSeconds(Random.Range(5, 15));
			Obj = Random.Range(0, INICIO.DenominacionPlayer);
			ObjTemp = INICIO.ObjetivoPlayer[Obj];
		}
	}
	
	public virtual IEnumerator Lanzando(){
		// lanza gates firing: only one projectile per 0.8 s for ARMA2, or per 1.3 s for any other
		// name, even though Update may start this every frame.
		if (!lanza) {
			lanza = true;
			GameObject proyectil = UnityEngine.Object.Instantiate(Objetivo, this.gameObject.transform.position, rot);
			proyectil.transform.LookAt(ObjTemp.transform);
			if (this.gameObject.name == "ARMA2")				yield return new WaitForSeconds(0.8f);
			else				yield return new WaitForSeconds(1.3f);
			lanza = false;
		}
	}
	
	public virtual void Main(){
	}
	
}
