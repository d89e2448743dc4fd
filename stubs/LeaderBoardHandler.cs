// Stand-in for the game's Google Play Games leaderboards (sign-in service): keeps each board's
// best (highest) score and prints every call. Kept across scenes.
using System.Collections.Generic;
using UnityEngine;

public class LeaderBoardHandler : MonoBehaviour
{
	public static LeaderBoardHandler leaderBoardHandler;

	public Dictionary<string, int> bestScores = new Dictionary<string, int>();

	void Awake()
	{
		leaderBoardHandler = this;
		DontDestroyOnLoad(gameObject);
	}

	public void addScoreToLeaderBoard(string id, int score)
	{
		Debug.Log("LeaderBoardHandler: addScoreToLeaderBoard " + id + " " + score);
		int best;
		if (!bestScores.TryGetValue(id, out best) || score > best)
			bestScores[id] = score;
	}

	public void showLeaderBoardUI()
	{
		Debug.Log("LeaderBoardHandler: showLeaderBoardUI (" + bestScores.Count + " boards)");
		foreach (KeyValuePair<string, int> board in bestScores)
			Debug.Log("  " + board.Key + ": " + board.Value);
	}
}
