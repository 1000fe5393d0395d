/*
 * Checks the game by launching the player afresh in each test, typing its commands and asserting
 * on the loaded level, the scene's objects, PlayerPrefs and console output. The player, scene
 * list, clock, prefs and console are static, so tests run one at a time. The helpers reset prefs
 * and the network, then send commands and look up objects by name.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's jobs, each from a fresh launch of the player, driven through its typed commands.
/// </summary>
public class GameTests
{
	/// <summary>
	/// DeleteAll leaves the prefs dictionary non-null, so PlayerPrefs.txt is not read again and
	/// each test starts from empty prefs whatever the file holds.
	/// </summary>
	private static void Launch(NetworkReachability network = NetworkReachability.ReachableViaLocalAreaNetwork)
	{
		Application.internetReachability = network;
		PlayerPrefs.DeleteAll();
		Player.Launch();
	}

	private static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Player.Command(line);
		}
	}

	/// <summary>
	/// Returns the first match in creation order, or null, on which TextOf would throw.
	/// </summary>
	private static GameObject Find(string name)
	{
		return GameObject.scene.Find((GameObject obj) => obj.name == name);
	}

	private static string TextOf(string name)
	{
		return GameTests.Find(name).GetComponent<Text>().text;
	}

	[Fact]
	public void LaunchResetsTheClickTimeOnlyAtTimeZero()
	{
		// Launches without the helper so that timeforclick can be seeded first; the launch at time
		// 0 is checked to zero it, while re-entering main at time 1 keeps 30.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetFloat("timeforclick", 30f);
		Player.Launch();
		Assert.Equal("main", Application.loadedLevelName);
		Assert.Equal(0f, PlayerPrefs.GetFloat("timeforclick"));
		PlayerPrefs.SetFloat("timeforclick", 30f);
		GameTests.Run("wait 1", "leaderboard", "back");
		Assert.Equal(30f, PlayerPrefs.GetFloat("timeforclick"));
	}

	[Fact]
	public void PlayPastAMinuteShowsTheAdsInTurn()
	{
		// Captures the console so that the ad stubs' printed lines can be checked; it is cleared
		// each round.
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		GameTests.Launch();
		string[] ads = { "Unity Ads", "Chartboost", "AdColony", "Unity Ads" };
		// After each round's ad, adtoshow is expected to be 1, 2, 0 and 1.
		int[] next = { 1, 2, 0, 1 };
		for (int i = 0; i < ads.Length; i++)
		{
			output.GetStringBuilder().Clear();
			GameObject black = GameTests.Find("black");
			int loads = Application.levelsLoaded;
			// In the first round the Unity Ads stub reports Failed; the expected outcome is
			// otherwise the same.
			Advertisement.isSupported = i != 0;
			// Each round loads exactly one level, the scene; three hits and "menu" then rebuild
			// main, so "black" is looked up again.
			GameTests.Run("wait 61", "game");
			Assert.Contains(ads[i], output.ToString());
			Assert.Equal(ads[i] != "Chartboost", black.activeSelf);
			Assert.Equal("scene", Application.loadedLevelName);
			Assert.Equal(loads + 1, Application.levelsLoaded);
			Assert.Equal(next[i], PlayerPrefs.GetInt("adtoshow"));
			GameTests.Run("hit", "hit", "hit", "menu");
		}
	}

	[Fact]
	public void PlayWithoutAnAd()
	{
		GameTests.Launch();
		GameTests.Run("wait 61", "game", "hit", "hit", "hit", "menu", "wait 59", "game");
		Assert.Equal("scene", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("adtoshow"));

		// With no network the ping never completes.
		GameTests.Launch(NetworkReachability.NotReachable);
		GameTests.Run("wait 61", "game");
		Assert.Equal("scene", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("adtoshow"));

		GameTests.Launch();
		// Network is lost after launch: at 1 second "game" stays on main, at 61 it loads the
		// scene.
		Application.internetReachability = NetworkReachability.NotReachable;
		GameTests.Run("wait 1", "game");
		Assert.Equal("main", Application.loadedLevelName);
		GameTests.Run("wait 60", "game");
		Assert.Equal("scene", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("adtoshow"));
	}

	[Fact]
	public void TheLevelEndsWhenNoPointIsLeft()
	{
		GameTests.Launch();
		GameTests.Run("game", "wait 2");
		GameObject ball = GameTests.Find("ball");
		GameObject loading = GameTests.Find("loading");
		// The scene was loaded at time 0, so after waiting 2 both labels read 2.
		Assert.Equal("2", GameTests.TextOf("time"));
		Assert.Equal("2", GameTests.TextOf("time1"));
		GameTests.Run("hit");
		// Each hit takes one of the three points out of the active Points set.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Points").Length);
		GameTests.Run("hit", "hit");
		Assert.Equal(2f, PlayerPrefs.GetFloat("current"));
		Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
		Assert.True(loading.activeSelf);
		Assert.Equal("stats", Application.loadedLevelName);
	}

	[Fact]
	public void TheResultScreenKeepsTheBestTime()
	{
		GameTests.Launch();
		GameTests.Run("game", "hit", "hit", "wait 5", "hit");
		Assert.Equal(5f, PlayerPrefs.GetFloat("High"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("current"));
		Assert.True(GameTests.Find("new best").activeSelf);

		GameTests.Run("retry", "hit", "hit", "wait 3", "hit");
		Assert.Equal(3f, PlayerPrefs.GetFloat("High"));
		// After the second and third rounds, current is checked to be 0.
		Assert.Equal(0f, PlayerPrefs.GetFloat("current"));
		Assert.True(GameTests.Find("new best").activeSelf);

		GameTests.Run("retry", "hit", "hit", "wait 4", "hit");
		Assert.Equal(3f, PlayerPrefs.GetFloat("High"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("current"));
		Assert.False(GameTests.Find("new best").activeSelf);
	}

	[Fact]
	public void TheResultButtonsLoadTheMenuOrTheLevel()
	{
		GameTests.Launch();
		GameTests.Run("game", "hit", "hit", "hit");
		// Taken before "retry" destroys it; the destroyed object can still be read, and it is
		// checked to be shown.
		GameObject loading = GameTests.Find("loading");
		GameTests.Run("retry");
		Assert.True(loading.activeSelf);
		Assert.Equal("scene", Application.loadedLevelName);
		GameTests.Run("hit", "hit", "hit", "menu");
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void TheLeaderboardShowsTheBestTime()
	{
		GameTests.Launch();
		GameTests.Run("leaderboard");
		// With empty prefs the best time reads 0 Seconds.
		Assert.Equal("0 Seconds", GameTests.TextOf("best"));
		GameTests.Run("back", "game", "hit", "hit", "wait 4", "hit", "menu", "leaderboard");
		Assert.Equal("4 Seconds", GameTests.TextOf("best"));
		GameTests.Run("back");
		Assert.Equal("main", Application.loadedLevelName);
		// "exit" makes Command return false, since the game has quit.
		Assert.False(Player.Command("exit"));
	}

	[Fact]
	public void TheLayoutFollowsTheCanvas()
	{
		GameTests.Launch();
		Assert.Equal(new Vector2(770f, 1100f), GameTests.Find("background").GetComponent<RectTransform>().sizeDelta);
		Assert.Equal(new Vector2(160f, 100f), GameTests.Find("play").GetComponent<RectTransform>().sizeDelta);
		GameTests.Run("leaderboard");
		Assert.Equal(new Vector2(770f, 1100f), GameTests.Find("panel").GetComponent<RectTransform>().sizeDelta);
	}
}
