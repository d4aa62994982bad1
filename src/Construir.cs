/*
 * Sets up scene-dependent UI. In the Town scene it flags INICIO.Cargar after 0.3 seconds, shows
 * MSG and UNIENE only in the Battle scene, and enables the zoom buttons mas and menos by
 * INICIO.ZoomXs.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Construir : MonoBehaviour 
{
public GameObject UNIENE;
public GameObject MSG;
public GameObject mas;
public GameObject menos;


	public virtual IEnumerator  Start ()

	{


		if (Application.loadedLevelName == "Town")
					{


							yield return new WaitForSeconds (.3f);
							INICIO.Cargar = true;



		                                    
							                
						}
	}

public virtual void CENTRO ()
	{
	}



	public virtual void Update ()
	{

		if (MSG != null)
					{
						if (Application.loadedLevelName == "Battle")
						{

							MSG.SetActive (true);

						}else{
						
							MSG.SetActive (false);
						
						}

				}


		if (UNIENE != null)
		{
			if (Application.loadedLevelName == "Battle")
			{
				
				UNIENE.SetActive (true);
				
			}else{
				
				UNIENE.SetActive (false);
				
			}
			
		}



		if (mas != null)
		{
			// At zoom 20 only menos shows, at 70 only mas shows, and at 40 both show; any other
			// value leaves them as they were.
			if (INICIO.ZoomXs == 20)
			{
				mas.SetActive (false);
				menos.SetActive (true);
			}

		  else if (INICIO.ZoomXs == 40)
			{
				mas.SetActive (true);
				menos.SetActive (true);
			}

		  else if (INICIO.ZoomXs == 70)
			{
				mas.SetActive (true);
				menos.SetActive (false);
			}
			
		}

	}


}
