/*
 * Requests a fixed web address with WWW and, once the request finishes, activates FTPList.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class NET : MonoBehaviour
{
	public WWW www;

	public GameObject FTPList;

	public virtual IEnumerator Start()
	{
		www = new WWW("http://www.games.example/");
		// Suspends the coroutine until the download finishes.
		yield return www;
		FTPList.SetActive(true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
