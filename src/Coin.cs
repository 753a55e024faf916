/*
 * Spins the pickup; a Player-tagged collider entering its trigger adds one to the shared score and
 * destroys the pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class Coin : MonoBehaviour
{
	public Coin()
	{
	}

	public virtual void Update()
	{
		Vector3 eulerAngles = base.transform.eulerAngles;
		// This gives one full turn per second: at 2.25 s, 0.25 × 360 gives 90°.
		eulerAngles.y = Mathf.Repeat(Time.time, 1f) * 360f;
		base.transform.eulerAngles = eulerAngles;
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			Score.point++;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
