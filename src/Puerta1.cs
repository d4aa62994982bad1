/*
 * Drives the animator's Estados parameter from trigger contacts. It is 1 while a qualifying
 * Target- or Player-tagged collider stays inside and 0 whenever any collider leaves. A collider
 * qualifies only if its name is on neither exclusion list, so the listed wall, ballista and tower
 * clones never set it.
 */
using UnityEngine;
using System;

[Serializable]
public class Puerta1 : MonoBehaviour
{

	public Animator a;
	
	public virtual void Start () {
	
	}
	
	public virtual void OnTriggerStay(Collider c)
	{
		// Names are compared as exact strings, so only objects named exactly as listed, with the
		// "(Clone)" suffix Unity adds to instantiated prefabs, are skipped; a renamed copy still
		// counts.
		if(c.name != "CargaPlayers" && c.name != "Player Ballista1(Clone)" && c.name != "Player Ballista2(Clone)" && c.name != "Player Ballista3(Clone)" && c.name != "Player Ballista4(Clone)" && c.name != "TowerW2(Clone)" && c.name != "TowerW3(Clone)" && c.name != "TowerW4(Clone)" && c.name != "TowerW1(Clone)")
		if(c.tag == "Target" || c.tag == "Player")
		{
		    // Every clone from Muro 1 through Muro 48 is excluded, listed out of numeric order; a
		    // Muro 49 clone would set 1.
		    if(c.name != "Muro 1(Clone)"   && c.name != "Muro 6(Clone)"   && c.name != "Muro 11(Clone)"  && c.name != "Muro 16(Clone)" && c.name != "Muro 2(Clone)" && c.name != "Muro 7(Clone)"   && c.name != "Muro 12(Clone)"  && c.name != "Muro 17(Clone)" && c.name != "Muro 3(Clone)" && c.name != "Muro 8(Clone)" && c.name != "Muro 13(Clone)"  && c.name != "Muro 18(Clone)" && c.name != "Muro 4(Clone)" && c.name != "Muro 9(Clone)" && c.name != "Muro 14(Clone)" && c.name != "Muro 19(Clone)" && c.name != "Muro 5(Clone)" && c.name != "Muro 10(Clone)"  && c.name != "Muro 15(Clone)" && c.name != "Muro 20(Clone)" && c.name != "Muro 21(Clone)" && c.name != "Muro 26(Clone)" && c.name != "Muro 31(Clone)" && c.name != "Muro 36(Clone)" && c.name != "Muro 22(Clone)" && c.name != "Muro 27(Clone)" && c.name != "Muro 32(Clone)" && c.name != "Muro 37(Clone)" && c.name != "Muro 23(Clone)" && c.name != "Muro 28(Clone)" && c.name != "Muro 33(Clone)" && c.name != "Muro 38(Clone)" && c.name != "Muro 24(Clone)" && c.name != "Muro 29(Clone)" && c.name != "Muro 34(Clone)" && c.name != "Muro 39(Clone)" && c.name != "Muro 25(Clone)" && c.name != "Muro 30(Clone)" && c.name != "Muro 35(Clone)" && c.name != "Muro 40(Clone)" && c.name != "Muro 41(Clone)" && c.name != "Muro 43(Clone)" && c.name != "Muro 45(Clone)" && c.name != "Muro 47(Clone)" && c.name != "Muro 42(Clone)" && c.name != "Muro 44(Clone)" && c.name != "Muro 46(Clone)" && c.name != "Muro 48(Clone)")
		a.SetInteger("Estados",1);
		}
	}
	
	/// <summary>
	/// Any leaving collider resets to 0, even an excluded one or while another qualifying collider
	/// is still inside.
	/// </summary>
	public virtual void OnTriggerExit( Collider c)
	{
		a.SetInteger("Estados",0);
	}
}
