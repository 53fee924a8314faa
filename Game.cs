// The start: does the Unity engine's part, taking the player's steps from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Each input line is played and its status printed, until input ends or Application.Quit is
// called.
Game.Begin();
string step;
while (!Application.quit && (step = Console.ReadLine()) != null) Console.WriteLine(Game.Play(step));

public static class Game
{
	/// <summary>
	/// Objects already sent Start, so each gets it once.
	/// </summary>
	static HashSet<GameObject> started = new();
	static TextMesh text;

	/// <summary>
	/// Active, with an active or no direct parent; grandparents are not checked.
	/// </summary>
	static List<GameObject> InPlay => GameObject.scene.FindAll(o => o.active && o.parent?.active != false);

	public static void Begin()
	{
		Application.level = null;
		GameObject.scene.Clear();
		new GameObject("Boot", new SetRr());
		Frame();
		// A level requested via Application.LoadLevel in the first frame is built only when the
		// second frame starts.
		Frame();
	}

	public static string Play(string step)
	{
		var words = (step == "tap" ? "click 0 0" : step).Split(' ');
		var other = InPlay.Find(o => o.tag == step);
		if (words[0] == "click") Input.click = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
		if (step == "esc") Input.key = KeyCode.Escape;
		// A step naming an in-play tag makes the player touch that object: Ground arrives as a
		// collision, other tags as a trigger with the object's first non-Transform component.
		if (other != null) GameObject.Find("Player").SendMessage(step == "Ground" ? "OnCollisionEnter2D" : "OnTriggerEnter2D", step == "Ground" ? new Collision2D(other) : other.components[1]);
		// wait N runs N frames, so wait 0 runs none; any other step runs one.
		for (var frames = words[0] == "wait" ? int.Parse(words[1]) : 1; frames-- > 0;) Frame();
		return $"score {text.text}, pipes {InPlay.Count(o => o.name == "Pipes")} {string.Join(" ", GUI.labels)}";
	}

	static void Frame()
	{
		if (Application.level != null) Load();
		foreach (var o in InPlay.Where(started.Add)) o.SendMessage("Start");
		InPlay.ForEach(o => o.SendMessage("Update"));
		foreach (var part in InPlay.SelectMany(o => o.components.OfType<MonoBehaviour>()))
			if (part.invoke.method != null && (part.invoke.time -= 1 / 60f) < 0.001f)
			{
				part.invoke.time += part.invoke.rate;
				part.gameObject.SendMessage(part.invoke.method);
			}
		// Labels survive the end of the frame so Play can report what the last OnGUI drew.
		GUI.labels.Clear();
		InPlay.ForEach(o => o.SendMessage("OnGUI"));
		foreach (var o in InPlay.Where(o => o.transform.position.x < -10)) o.SendMessage("OnBecameInvisible");
		// Clicks and keys set by Play last exactly one frame.
		Input.click = null;
		Input.key = null;
	}

	static void Load()
	{
		Application.level = null;
		GameObject.scene.Clear();
		// The inactive Pipes template and its children stay out of play; only its copies, which
		// the stub makes active, take part.
		var pipes = new GameObject("Pipes", new MovingPipes()) { active = false };
		new GameObject("Gap", new Collider2D()) { tag = "Score", parent = pipes };
		new GameObject("Pipe", new Collider2D()) { tag = "Death", parent = pipes };
		new GameObject("Player", new Rigidbody2D(), new AboveAndroidControl
		{
			spawner = new GameObject("Spawner", new PipeSpawner { battery = new[] { pipes } }) { active = false },
			me = new GameObject("Score", text = new TextMesh { text = "0%" }) { active = false }.transform,
			firstcount = new GameObject("Counter").transform,
			low = new AudioClip("low"),
			cha = new AudioClip("cha"),
			shh = new AudioClip("shh")
		});
		new GameObject("Ground", new Collider2D(), new NeecheKaMove()) { tag = "Ground" };
		new GameObject("Google", new Google());
		new GameObject("Ads", new Ads());
	}
}
