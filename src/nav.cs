/*
 * Steers this object's NavMeshAgent toward target and repaths only when the target drifts more
 * than 1 unit from the stored destination.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

[Serializable]
public class nav : MonoBehaviour
{
	public Transform target;
	Vector3 destination;
	NavMeshAgent agent;

	public virtual void Start()
	{
		agent = GetComponent<NavMeshAgent>();
		destination = agent.destination;
	}

	public virtual void Update()
	{
		// Skipping small moves avoids resetting the agent's path every frame.
		if (!(Vector3.Distance(destination, target.position) <= 1f))
		{
			destination = target.position;
			agent.destination = destination;
		}
	}

	public virtual void Main()
	{
	}
}
