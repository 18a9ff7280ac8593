// Stand-in for the Google Play plug-in's GooglePlayManager: there is no device or sign-in here, so it keeps
// each leaderboard's best submitted score in memory and shows a board by printing its id and score.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayManager {
	public static readonly GooglePlayManager Instance = new GooglePlayManager ();
	private readonly Dictionary<string, long> best = new Dictionary<string, long> ();

	public void SubmitScoreById (string leaderboardId, long score) {
		best [leaderboardId] = Math.Max (score, bestscore (leaderboardId));
	}

	public void LoadLeaderBoards () {
		Debug.Log ("GooglePlayManager: leaderboards loaded");
	}

	public void ShowLeaderBoardById (string leaderboardId) {
		Debug.Log ("GooglePlayManager: leaderboard " + leaderboardId + " best " + bestscore (leaderboardId));
	}

	private long bestscore (string leaderboardId) {
		long score;
		best.TryGetValue (leaderboardId, out score);
		return score;
	}
}
