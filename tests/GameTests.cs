/*
 * Drives the game the way the console does: each test calls Program.Load, then feeds click or
 * retry lines to Program.Play and checks the returned summary and the scene. All state is static
 * in Program, GameObject.all and Time, so each test relies on Load rebuilding the scene first.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	static Animator Anim => (Animator)Program.player.GetComponent(typeof(Animator));

	[Fact]
	public void CoinsSpinAndClicksWalkThePlayerToThem()
	{
		Program.Load();
		Time.time = 2.23f;
		Program.Frame();
		Assert.Equal(90, GameObject.FindGameObjectsWithTag("Coin")[0].transform.eulerAngles.y, 2);
		// The ray from the camera at (0,5,-5) with direction (0,-0.25,1) meets y = 0 at t = 20,
		// i.e. (0,0,15). At speed 5 over 50 frames of 0.02 the player covers 5 units, stopping at
		// z = 5 on the coin there.
		Assert.Equal("SCORE: 1 at 0.0 5.0", Program.Play("0 -0.25"));
		Assert.Equal(5, GameObject.FindGameObjectsWithTag("Coin").Length);
		Assert.True(Anim.bools["speed"]);
		// Direction y is +1, so t = -5 and Raycast fails; the player keeps heading for z = 15.
		Assert.Equal("SCORE: 1 at 0.0 10.0", Program.Play("0 1"));
		Program.Play("");
		Program.Play("");
		Assert.False(Anim.bools["speed"]);
	}

	[Fact]
	public void EnemyChasesAndItsTouchEndsTheGame()
	{
		Program.Load();
		Program.Play("1 -1");
		Assert.Equal("SCORE: 1 at 5.0 0.0", Program.Play("retry"));
		var enemy = GameObject.FindGameObjectsWithTag("Enemy")[0];
		Assert.Equal(5, ((NavMeshAgent)enemy.GetComponent(typeof(NavMeshAgent))).destination.x, 2);
		for (int i = 0; i < 10; i++)
		{
			Program.Play("");
		}
		Assert.True(Program.over.text.enabled);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Coin"));
		Assert.Equal("SCORE: 0 at 0.0 0.0", Program.Play("retry"));
		Assert.Equal(6, GameObject.FindGameObjectsWithTag("Coin").Length);
	}

	[Fact]
	public void FiveCoinsClearTheStageAndRestartBeginsAgain()
	{
		Program.Load();
		foreach (var click in new[] { "1 -1", "0.5 -0.5", "0 -0.5", "-0.5 -0.5" })
		{
			Program.Play(click);
		}
		Assert.False(Program.score.button.activeSelf || Program.score.clearText.enabled);
		Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Equal("SCORE: 5 at -5.0 0.0 CLEAR", Program.Play("-1 -1"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.True(Program.score.button.activeSelf && Program.score.unityChanCamera.enabled && !Program.score.mainCamera.enabled);
		Assert.Equal("SCORE: 0 at 0.0 0.0", Program.Play("retry"));
	}
}
