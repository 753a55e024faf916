/*
 * Shows the shared point counter each frame. Once the counter reaches five, it destroys every
 * Enemy-tagged object, swaps to the second camera and reveals the clear text and button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Score : MonoBehaviour
{
	[NonSerialized]
	public static int point;

	public GameObject button;

	private Text text;

	private GameObject[] enemies;

	public Camera mainCamera;

	public Camera unityChanCamera;

	public Text clearText;

	public Score()
	{
	}

	public virtual void Start()
	{
		button.SetActive(false);
		mainCamera.enabled = true;
		unityChanCamera.enabled = false;
		// The counter is static, so it is reset here; otherwise a scene reload keeps the earlier
		// count.
		point = 0;
		text = (Text)GetComponent(typeof(Text));
		clearText.enabled = false;
	}

	public virtual void Update()
	{
		text.text = $"SCORE: {point}";
		// This block runs again every frame while point stays at five or more.
		if (point >= 5)
		{
			EnemyDestroy();
			button.SetActive(true);
			mainCamera.enabled = false;
			unityChanCamera.enabled = true;
			clearText.enabled = true;
		}
	}

	public virtual void EnemyDestroy()
	{
		enemies = GameObject.FindGameObjectsWithTag("Enemy");
		for (int i = 0; i < enemies.Length; i++)
		{
			UnityEngine.Object.Destroy(enemies[i]);
		}
	}

	public virtual void Main()
	{
	}
}
