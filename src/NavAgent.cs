/*
 * Each frame, steers the attached NavMeshAgent toward the target's current position, so it keeps
 * following a moving target.
 */
using System;
using UnityEngine;

[Serializable]
public class NavAgent : MonoBehaviour
{
	public Transform target;

	private NavMeshAgent nav;

	public NavAgent()
	{
	}

	public virtual void Start()
	{
		nav = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
	}

	public virtual void Update()
	{
		nav.SetDestination(target.position);
	}

	public virtual void Main()
	{
	}
}
