/*
 * Drives the game only through Game.Begin and Game.Play, then checks the stub's plain fields and
 * the returned status line. Each test calls Begin first because the scene and engine state are
 * static and shared, and PlayerPrefs is reset too, since its stored ints outlive Begin.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Looks the component up through the Transform, which shares the object's component list.
	/// </summary>
	static T Get<T>(string name) => (T) (object) GameObject.Find(name).transform.GetComponent(typeof(T));

	[Fact]
	public void TapBringsPipes()
	{
		Game.Begin();
		var body = Get<Rigidbody2D>("Player");
		Assert.Equal((854, 0f, "score 0%, pipes 0 "), (Screen.width, body.gravityScale, Game.Play("wait 100")));
		Assert.Equal(30, GameObject.Find("Ground").transform.position.x, 3);
		Game.Play("tap");
		Assert.Equal((2f, 20f, "score 0%, pipes 1 "), (body.gravityScale, body.force, Game.Play("wait 60")));
		var pipe = GameObject.scene.FindLast(o => o.name == "Pipes");
		Game.Play("wait 310");
		Assert.DoesNotContain(pipe, GameObject.scene);
	}

	[Fact]
	public void ScoreGameOverAndQuit()
	{
		PlayerPrefs.SetInt("HighScore", 0);
		Game.Begin();
		foreach (var step in new[] { "tap", "wait 60", "Score", "Score", "Death", "tap", "Ground", "click 500 300", "click 350 300" }) Game.Play(step);
		Assert.Equal((20f, 1, 1), (Get<Rigidbody2D>("Player").force, Get<Ads>("Ads").shown, Get<Google>("Google").best));
		Assert.Equal("score 0%, pipes 0 ", Game.Play("wait 1"));
		Assert.Equal("score 0%, pipes 0 Highest: 1", Game.Play("Ground"));
		Game.Play("esc");
		Assert.True(Application.quit);
	}
}
