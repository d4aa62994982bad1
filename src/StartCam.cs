/*
 * Start runs as a coroutine. After 0.4 s it moves this object to CamINICIO's position.
 * GameObject.Find only finds active objects, so CamINICIO must be active by then.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class StartCam : MonoBehaviour
{
	public StartCam()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.4f);
		GameObject camInicio = GameObject.Find("CamINICIO");
		transform.position = camInicio.transform.position;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
