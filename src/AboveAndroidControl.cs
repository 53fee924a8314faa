/*
 * Runs the player in a tap-to-fly round. Before game over, each tap plays a clip, shows the score
 * text, hides the firstcount object, enables the spawner, switches gravity on and pushes the body
 * upward. A trigger tagged Score adds a point. A trigger tagged Death or a collision with Ground
 * ends the round, saves a new best to PlayerPrefs and messages the "Ads" object. OnGUI then shows
 * the best score with restart and leaderboard buttons.
 */
using UnityEngine;

[System.Serializable]
public class AboveAndroidControl : MonoBehaviour
{
	public int speed = 20;
	public int score;
	public int gscale = 2;
	public GameObject spawner;
	public Transform me;
	public TextMesh m;
	public Transform firstcount;
	public bool gameover;
	public GUIStyle rt;
	public GUIStyle hs;
	public int high;
	public GUIStyle ld;
	public AudioClip low;
	public AudioClip cha;
	public AudioClip shh;
	public virtual void Start()
	{
		// The best score is kept across sessions under "HighScore", and reads 0 on the first run.
		high = PlayerPrefs.GetInt("HighScore", 0);
		// With zero gravity the body hovers in place until the first tap.
		rigidbody2D.gravityScale = 0;
		m = (TextMesh) me.GetComponent(typeof(TextMesh));
	}

	public virtual void Update()
	{
		if (!gameover && Input.GetMouseButtonDown(0))
		{
			AudioSource.PlayClipAtPoint(shh, transform.position);
			me.active = true;
			firstcount.active = false;
			spawner.active = true;
			rigidbody2D.gravityScale = gscale;
			// The force adds to the current velocity instead of replacing it, so quick taps stack.
			rigidbody2D.AddForce(new Vector2(0, speed));
		}
		// This check runs even after game over.
		if (Input.GetKey(KeyCode.Escape)) Application.Quit();
	}

	public virtual void OnGUI()
	{
		if (gameover)
		{
			GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 50, 100, 100), "Highest: " + high, hs);
			// Reloading "Game" resets every field to its inspector value.
			if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 50, 100, 100), string.Empty, rt)) Application.LoadLevel("Game");
			if (GUI.Button(new Rect(Screen.width / 2 + 50, Screen.height / 2 + 50, 100, 100), string.Empty, ld))
			{
				GameObject.Find("Google").SendMessage("UpdateLeader", high);
				GameObject.Find("Google").SendMessage("ShowLeader");
				GameObject.Find("Google").SendMessage("Login");
			}
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (!gameover)
		{
			if (col.gameObject.tag == "Score")
			{
				AudioSource.PlayClipAtPoint(cha, transform.position);
				score++;
				// For example, a score of 3 displays as "3%".
				m.text = score + "%";
				// The trigger is destroyed so it cannot be counted twice.
				Destroy(col.gameObject);
			}
			if (col.gameObject.tag == "Death")
			{
				AudioSource.PlayClipAtPoint(low, transform.position);
				// The best score is replaced only when the new score is strictly higher.
				if (score > high)
				{
					high = score;
					PlayerPrefs.SetInt("HighScore", high);
				}
				gameover = true;
				GameObject.Find("Ads").SendMessage("ShowAd");
				Destroy(col.gameObject);
			}
		}
	}

	/// <summary>
	/// Ignored after gameover, so landing after a trigger death does not end the round twice.
	/// </summary>
	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		if (!gameover && col.gameObject.tag == "Ground")
		{
			AudioSource.PlayClipAtPoint(low, transform.position);
			GameObject.Find("Ads").SendMessage("ShowAd");
			if (score > high)
			{
				high = score;
				PlayerPrefs.SetInt("HighScore", high);
			}
			gameover = true;
		}
	}
}
