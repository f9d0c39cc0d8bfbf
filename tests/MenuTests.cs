/*
 * Walks the menus and the screens between games: main menu, level select, settings, the back key
 * and timed screens. Each step checks which scene loads after a click, key or wait. Every case
 * starts its scene through Game.Start with only the prefs it needs, so the expected scene follows
 * from that start alone.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuAndLevelSelectLoadTheirScenes()
	{
		Game.Start("main");
		Game.Do("click PLay");
		Assert.Equal("Levels", Application.loadedLevelName);
		Game.Do("click Level1");
		Assert.Equal("Help", Application.loadedLevelName);
		Game.Start("Levels");
		Game.Do("click Level3");
		Assert.Equal("GamePlay 3", Application.loadedLevelName);
		Game.Start("main");
		Game.Do("click Exit");
		// Exit only sets Host.Quit, which the assert reads.
		Assert.True(Host.Quit);
	}

	[Fact]
	public void SoundButtonTogglesAndTheNextStartKeepsIt()
	{
		Game.Start("main");
		// Sound mutes the listener and saves Audio as 1. A new start with Audio=1 stays muted, and
		// pressing Sound again saves 2 and restores full volume.
		Game.Do("click Settings", "click Sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("Audio"));
		Game.Start("main", "Audio=1");
		Assert.Equal(0, AudioListener.volume);
		Game.Do("click Settings");
		Assert.Equal("mute", Game.Get<Image>("Sound").overrideSprite.name);
		Game.Do("click Sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Unmute", Game.Get<Image>("Sound").overrideSprite.name);
		Assert.Equal(2, PlayerPrefs.GetInt("Audio"));
	}

	[Fact]
	public void BackButtonDependsOnTheScene()
	{
		Game.Start("main");
		// The first escape closes Setting without quitting, and the next one quits.
		Game.Do("click Settings", "key escape");
		Assert.False(GameObject.Find("Setting"));
		Assert.False(Host.Quit);
		Game.Do("key escape");
		Assert.True(Host.Quit);

		Game.Start("TheNewGameplay");
		Game.Do("key escape");
		Assert.Equal(0, Time.timeScale);

		// Each case gives a start scene, a saved pref and the scene expected after escape. Story
		// at level 1 stays where it is.
		string[][] cases = { new[] { "story", "Level=3", "Upgrades" }, new[] { "story", "Level=2", "UpgradeHelp" }, new[] { "story", "Level=1", "story" }, new[] { "Winner", "Level=1", "About" }, new[] { "Help", "Level=1", "main" } };
		foreach (string[] c in cases)
		{
			Game.Start(c[0], c[1]);
			Game.Do("key escape");
			Assert.Equal(c[2], Application.loadedLevelName);
		}
	}

	[Fact]
	public void ScreensBetweenGamesGoOnAfterTheirDelays()
	{
		Game.Start("Help");
		// Help moves on between 7.9 s and 8.1 s.
		Game.Do("wait 7.9");
		Assert.Equal("Help", Application.loadedLevelName);
		Game.Do("wait 0.2");
		Assert.Equal("TheNewGameplay", Application.loadedLevelName);

		Game.Start("story", "Level=1");
		Assert.False(GameObject.Find("Skip"));
		Game.Do("wait 19.6");
		Assert.Equal("NewWepon", Application.loadedLevelName);
		// Next does nothing 5 s into NewWepon, but works 0.4 s later.
		Game.Do("wait 5", "click Next");
		Assert.Equal("NewWepon", Application.loadedLevelName);
		Game.Do("wait 0.4", "click Next");
		Assert.Equal("TheNewGameplay", Application.loadedLevelName);

		Game.Start("story", "Level=0");
		Game.Do("wait 0.1", "click Skip");
		Assert.Equal("story", Application.loadedLevelName);
		Game.Start("story", "Level=3");
		Game.Do("wait 0.1", "click Skip");
		Assert.Equal("Upgrades", Application.loadedLevelName);
		Game.Start("story", "Level=2");
		Game.Do("wait 0.1", "click StoryBoard");
		Assert.Equal("UpgradeHelp", Application.loadedLevelName);

		Game.Start("Winner", "Winner=2");
		Assert.False(Game.Get<SpriteRenderer>("WinnerArt").enabled);
		Game.Do("wait 40.1");
		Assert.Equal("main", Application.loadedLevelName);

		Game.Do("click PLay", "key escape");
		Assert.Equal("main", Application.loadedLevelName);
		// Returning to main leaves exactly one 1St object alive.
		Assert.Single(Host.Live().FindAll(go => go.name == "1St"));
	}
}
