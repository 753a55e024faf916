/*
 * Moves the character by clicking: a ray from the main camera to the clicked surface sets the
 * NavMeshAgent destination. Measured speed toggles the Animator's speed bool, and enemy contact
 * fires a damage trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class UnityChanController : MonoBehaviour
{
	private NavMeshAgent agent;

	private float velocity;

	private Vector3 lastPosition;

	private Animator anim;

	public UnityChanController()
	{
	}

	public virtual void Start()
	{
		agent = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
		anim = (Animator)GetComponent(typeof(Animator));
		lastPosition = base.transform.position;
	}

	public virtual void Update()
	{
		// Speed is the distance moved since the last frame divided by the frame time; for example,
		// 0.1 units in 0.02 s gives 5.
		velocity = (base.transform.position - lastPosition).magnitude / Time.deltaTime;
		lastPosition = base.transform.position;
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo))
			{
				agent.SetDestination(hitInfo.point);
			}
		}
		if (velocity <= 0f)
		{
			anim.SetBool("speed", value: false);
		}
		else
		{
			anim.SetBool("speed", value: true);
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Enemy")
		{
			anim.SetTrigger("damage");
		}
	}

	public virtual void Main()
	{
	}
}
