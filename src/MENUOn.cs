/*
 * Sets up the start menu by INICIO.MiPlayerON. While it equals "-", the names panel is shown and
 * the start buttons are hidden. Otherwise the buttons are shown and Carg loads Town. The checks
 * begin in Start after two 0.1 s waits, and Update repeats them every frame once bet is set.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MENUOn : MonoBehaviour {
	public GameObject StartBTN;
	
	public GameObject StartINI;
	
	public GameObject Names;
	
	/// <summary>
	/// Becomes true on the first Carg call, so the Town load starts only once.
	/// </summary>
	public bool cargas;
	
	public GameObject FTPList;
	
	public bool bet;

	public virtual IEnumerator Start(){
		INICIO.Cargar = true;
		yield return new WaitForSeconds(0.1f);
		if (INICIO.MiPlayerON == "-")			FTPList.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		bet = true;
		if (INICIO.MiPlayerON == "-") {
			Names.SetActive(true);
			StartBTN.SetActive(false);
			StartINI.SetActive(false);
		}
		else {
			Names.SetActive(false);
			StartBTN.SetActive(true);
			StartINI.SetActive(true);
			StartCoroutine(Carg());
		}
	}
	
	public virtual void Update(){
		// MiPlayerON can change later, for example after a name is entered, and Update then
		// switches the panels and starts Carg. The cargas flag turns the repeat calls in later
		// frames into no-ops.
		if (bet)			if (INICIO.MiPlayerON == "-") {
				Names.SetActive(true);
				StartBTN.SetActive(false);
				StartINI.SetActive(false);
			}
			else {
				Names.SetActive(false);
				StartBTN.SetActive(true);
				StartINI.SetActive(true);
				StartCoroutine(Carg());
			}
	}
	
	public virtual IEnumerator Carg(){
		if (!cargas) {
			cargas = true;
			INICIO.Carg = true;
			yield return new WaitForSeconds(0.1f);
			INICIO.async = Application.LoadLevelAsync("Town");
		}
	}
	
	public virtual void Main(){
	}
	
}
