/*
 * Hides the game-over text until GameOver is called. GameOver then shows the text, destroys every
 * Coin-tagged object and enables a Retry button drawn in OnGUI, which reloads the current scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class GameOverController : MonoBehaviour
{
	public Text text;

	private GameObject[] coins;

	private bool isGameOver;

	public GameOverController()
	{
	}

	public virtual void Start()
	{
		text.enabled = false;
		isGameOver = false;
	}

	public virtual void GameOver()
	{
		text.enabled = true;
		CoinDestroy();
		isGameOver = true;
	}

	public virtual void CoinDestroy()
	{
		coins = GameObject.FindGameObjectsWithTag("Coin");
		for (int i = 0; i < coins.Length; i++)
		{
			UnityEngine.Object.Destroy(coins[i]);
		}
	}

	public virtual void OnGUI()
	{
		// Because of the short-circuit, the button is not drawn at all before GameOver.
		if (isGameOver && GUI.Button(new Rect(100f, 100f, 100f, 100f), "Retry"))
		{
			Application.LoadLevel(Application.loadedLevel);
			isGameOver = false;
		}
	}

	public virtual void Main()
	{
	}
}
