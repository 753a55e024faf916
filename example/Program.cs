// The host: plays the Unity engine's part for src/, and no more.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Set by Load and read by Frame and Play; every reload replaces them.
	/// </summary>
	public static GameObject player;
	public static Score score;
	public static GameOverController over;

	/// <summary>
	/// Every object made here gets a Collider, which is what Frame's proximity check looks for.
	/// </summary>
	static GameObject Make(string tag, float x, float z)
	{
		var o = new GameObject { tag = tag };
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<Collider>();
		return o;
	}

	/// <summary>
	/// Calls the public method named message on every component of the given objects by reflection,
	/// passing args, and skips components without one. The component list is copied first so a call
	/// that adds components does not break the loop.
	/// </summary>
	public static void Send(GameObject[] objects, string message, params object[] args)
	{
		foreach (var c in objects.SelectMany(o => o.components).ToArray())
		{
			c.GetType().GetMethod(message)?.Invoke(c, args);
		}
	}

	public static void Load()
	{
		// Clearing the registry drops the old scene, and resetting loading makes a requested
		// reload happen once. Time.time is not reset.
		GameObject.all.Clear();
		Application.loading = false;
		Time.deltaTime = 0.02f;
		player = Make("Player", 0, 0);
		player.AddComponent<NavMeshAgent>().speed = 5;
		player.AddComponent<Animator>();
		player.AddComponent<UnityChanController>();
		over = player.AddComponent<GameOverController>();
		over.text = player.AddComponent<Text>();
		var enemy = Make("Enemy", 0, -15);
		enemy.AddComponent<NavMeshAgent>().speed = 2;
		enemy.AddComponent<NavAgent>().target = player.transform;
		foreach (var (x, z) in new[] { (5, 0), (5, 5), (0, 5), (-5, 5), (-5, 0), (0, 15) })
		{
			Make("Coin", x, z).AddComponent<Coin>();
		}
		var hud = new GameObject();
		hud.AddComponent<Text>();
		score = hud.AddComponent<Score>();
		score.button = new GameObject();
		score.button.AddComponent<RestartController>();
		score.mainCamera = Camera.main = new GameObject().AddComponent<Camera>();
		Camera.main.transform.position = new Vector3(0, 5, -5);
		score.unityChanCamera = new GameObject().AddComponent<Camera>();
		score.clearText = new GameObject().AddComponent<Text>();
		// Start goes out only after the whole scene is built, so every object is registered when
		// any Start runs.
		Send(GameObject.all.ToArray(), "Start");
	}

	public static void Frame()
	{
		Time.time += Time.deltaTime;
		// Only objects active when the frame starts get Update and OnGUI.
		var scene = GameObject.all.Where(o => o.activeSelf).ToArray();
		Send(scene, "Update");
		foreach (var a in scene.Select(o => o.GetComponent(typeof(NavMeshAgent))).OfType<NavMeshAgent>())
		{
			// Moves each agent straight toward its destination by speed times deltaTime, clamped
			// so it never overshoots: at speed 5 the step is 0.1, and with 0.05 left the factor
			// Min(1, 2) is 1, landing exactly.
			var way = a.destination - a.transform.position;
			a.transform.position += way * MathF.Min(1, a.speed * Time.deltaTime / way.magnitude);
		}
		// Inactive objects count too: any collider within 1 unit of the player fires
		// OnTriggerEnter on both sides, each given the other's Collider, and again every frame
		// while they stay close.
		foreach (var o in GameObject.all.ToArray())
		{
			var col = (Collider)o.GetComponent(typeof(Collider));
			if (col != null && o != player && (o.transform.position - player.transform.position).magnitude < 1)
			{
				Send(new[] { player }, "OnTriggerEnter", col);
				Send(new[] { o }, "OnTriggerEnter", player.GetComponent(typeof(Collider)));
			}
		}
		// Remove both tests and consumes the damage trigger, so one SetTrigger yields one
		// GameOver.
		if (((Animator)player.GetComponent(typeof(Animator))).triggers.Remove("damage"))
		{
			Send(new[] { player }, "GameOver");
		}
		Send(scene, "OnGUI");
		// A GUI press lasts for a single OnGUI pass.
		GUI.pressed = null;
		// The reload waits until the frame has finished all its calls on the old scene.
		if (Application.loading)
		{
			Load();
		}
	}

	public static string Play(string line)
	{
		var xy = line.Split(' ');
		// retry presses Retry for the next OnGUI and also calls Restart directly, but only while
		// the button object is active.
		if (line == "retry")
		{
			GUI.pressed = "Retry";
			if (score.button.activeSelf)
			{
				Send(new[] { score.button }, "Restart");
			}
		}
		else if (xy.Length == 2 && float.TryParse(xy[0], out float x) && float.TryParse(xy[1], out float y))
		{
			// Two numbers make a click; the mouse stays down only for the first of the 50 frames,
			// so GetMouseButtonDown is true once.
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouseDown = true;
		}
		// Fifty frames of 0.02 make one second of game time per input line.
		for (int i = 0; i < 50; i++)
		{
			Frame();
			Input.mouseDown = false;
		}
		var at = player.transform.position;
		// Gives the score text, the player's x and z to one decimal, then CLEAR or GAME OVER when
		// those texts are enabled, e.g. "SCORE: 5 at -5.0 0.0 CLEAR".
		return $"{((Text)score.GetComponent(typeof(Text))).text} at {at.x:0.0} {at.z:0.0}{(score.clearText.enabled ? " CLEAR" : "")}{(over.text.enabled ? " GAME OVER" : "")}";
	}

	public static void Main()
	{
		Load();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Console.WriteLine(Play(line));
		}
	}
}
