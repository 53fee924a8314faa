// Plain stand-ins for the ad service and the sign-in and leaderboard service.
using System;
using UnityEngine;

public class Ads : MonoBehaviour
{
	public int shown;
	public void ShowAd() => Console.WriteLine("ad " + ++shown);
}

public class Google : MonoBehaviour
{
	public int best;
	public void UpdateLeader(int score) => best = score;
	public void ShowLeader() => Console.WriteLine("leaderboard: " + best);
	public void Login() => Console.WriteLine("signed in");
}
