using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class GameOverController : MonoBehaviour
{
	public Text text;

	private GameObject[] coins;

	private bool flag;

	public GameOverController()
	{
	}

	public virtual void Start()
	{
		text.enabled = false;
		flag = false;
	}

	public virtual void GameOver()
	{
		text.enabled = true;
		// Removing the coins stops the score from rising after the game is over.
		CoinDestroy();
		flag = true;
	}

	public virtual void CoinDestroy()
	{
		// This only finds active objects tagged "Coin" at the moment of the call.
		coins = GameObject.FindGameObjectsWithTag("Coin");
		for (int i = 0; i < Extensions.get_length((Array)(object)coins); i++)
		{
			UnityEngine.Object.Destroy(coins[i]);
		}
	}

	public virtual void OnGUI()
	{
		bool flag = true;
		// The Retry button is drawn only after GameOver has set the flag. OnGUI can run several
		// times per frame.
		if (this.flag == flag && GUI.Button(new Rect(100f, 100f, 100f, 100f), "Retry"))
		{
			Application.LoadLevel(Application.loadedLevel);
			this.flag = false;
		}
	}

	public virtual void Main()
	{
	}
}
