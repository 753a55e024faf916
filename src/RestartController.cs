/*
 * Restart reloads the currently loaded scene by its index, resetting the level.
 */
using System;
using UnityEngine;

[Serializable]
public class RestartController : MonoBehaviour
{
	public RestartController()
	{
	}

	public virtual void Restart()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void Main()
	{
	}
}
