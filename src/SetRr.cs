/*
 * Switches to fullscreen at 854 by 480 at startup, then loads "Game".
 */
using UnityEngine;

[System.Serializable]
public class SetRr : MonoBehaviour
{
	public virtual void Start()
	{
		Screen.SetResolution(854, 480, true);
		Application.LoadLevel("Game");
	}

	public virtual void Update()
	{
	}
}
