/*
 * Polls a fixed web address, publishing the result in the static NETs flag. While the check
 * passes, bot is shown; when it fails, bot is hidden, ConMSG is shown and UPDATER appears two
 * seconds later.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Conexion : MonoBehaviour 
{
	[NonSerialized] public static bool NETs;
	[NonSerialized] public static bool Reini;
	public bool spe;
    bool con;
    public GameObject bot;
    public GameObject ConMSG;
    public GameObject UPDATER;
    public bool Juego;

	public virtual IEnumerator Start ()
	{


        yield return new WaitForSeconds(.5f);
        spe = true;
    }

    public virtual void Update ()
	{

		// Checks start only once Start has set spe after half a second.
		if (!spe) {
			return;
		}




        StartCoroutine (conect());
            // Reini, set by Conect, forces an extra check outside the normal cycle.
            if (Reini)
			{
                StartCoroutine (CheckForInternetConnection ());
                Reini = false;
			}



	}

    public virtual IEnumerator conect()
    {
        // The con flag lets only one check cycle run at a time, even though Update starts conect
        // every frame.
        if (con == false)
        {
            con = true;
            yield return StartCoroutine(CheckForInternetConnection());
            // The pause between checks is 1 second outside a game and 120 seconds when Juego is
            // set.
            if (Juego == false)
            {
                yield return new WaitForSeconds(1);
            }
            else
            {
                yield return new WaitForSeconds(120);
            }
            con = false;
        }
    }

    /// <summary>
    /// WWW waits for the answer without holding the frames. Any error at all counts as offline.
    /// </summary>
    public virtual IEnumerator CheckForInternetConnection ()
	{

        WWW www = new WWW("http://www.connectivity-check.example/ConectadoEAW2.dvs");
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            NETs = true;
            bot.SetActive(true);
           if (ConMSG != null)
            {
                ConMSG.SetActive(false);
            }

        }
        else
        {
            NETs = false;

            bot.SetActive(false);
            StartCoroutine(CONT());
            if (ConMSG != null)
            {
                ConMSG.SetActive(true);
            }

        }
    }
	




	public virtual void Conect ()
	{

		Reini = true;

	}

    public virtual IEnumerator CONT()
    {
        yield return new WaitForSeconds(2);

        if (UPDATER != null)
        {
            UPDATER.SetActive(true);
        }

    }
}
