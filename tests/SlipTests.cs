/*
 * Drives whole-game scenarios through the Game helper: each test starts a scene with preset values
 * and feeds it timed clicks, waits and pointer steps. It then checks scene objects, sound state,
 * log entries, on-screen text and stored points.
 */
using Fabric;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SlipTests
{
	[Fact]
	public void M75RocketReloadsAndIsBackInHand()
	{
		Game.Start("Upgrades", "Level=3", "RocketLevel=2");
		Game.Do("click Play", "wait 0.5", "click TheRocketBtn", "wait 0.1");
		// The rocket button must leave Rocket selected before the down/up pair below fires it.
		Assert.Equal("Rocket", Game.Get<TheGameNeeds>("TheGameNeeds").theSelected);
		Game.Do("down 0 10", "up");
		Assert.True(GameObject.Find("TheRocketLod"));
		Assert.Equal(EventAction.PlaySound, EventManager.Instance.State("M75/Lunch on Rocket_M75(Clone)"));
		Game.Do("wait 3.75");
		Assert.NotNull(Game.Held("Rocket_M75"));
	}

	[Fact]
	public void QhoolReloadsAsTheGunAndHitsAsABullet()
	{
		Game.Start("Upgrades", "Level=3", "GunLevel=3");
		Game.Do("click Play", "wait 0.5");
		// Spawns a Solj1 soldier at y -8, just above the point the pointer presses at -8.6.
		GameObject soldier = (GameObject)Object.Instantiate(Game.Get<waves>("waves").Solj1, new Vector3(0, -8, 0), Quaternion.identity);
		Game.Do("wait 0.1", "down 0 -8.6", "up");
		Assert.True(Game.Logged("ShootFx/Qhool"));
		Assert.True(GameObject.Find("TheGunLod"));
		Game.Do("wait 1");
		Assert.Equal(0, soldier.GetComponent<simpleLife>().life);
		Assert.True(Game.Logged("Hit/Gun/Week"));
		Assert.NotNull(Game.Held("Qhool_Bullet"));
	}

	[Fact]
	public void SecondRoundLossPaysForThatRoundOnly()
	{
		Game.Start("TheNewGameplay");
		Game.Defend(70);
		Object.Instantiate(Game.Get<waves>("waves").Solj1, new Vector3(-15.5f, -8, 0), Quaternion.identity);
		Game.Do("wait 3");
		// One lost round shows 12.
		Assert.Equal("12", Game.Get<Text>("NewXp").text);
		Game.Do("click Restart_btn", "wait 35");
		// The second lost round must show 4, its own amount, rather than a running total.
		Assert.Equal("4", Game.Get<Text>("NewXp").text);
	}

	[Fact]
	public void WinAfterALossAndRestartAddsToTheSavedTotal()
	{
		Game.Start("TheNewGameplay", "ExPoints=1000");
		Game.Do("wait 35", "click Restart_btn");
		Game.Defend(80);
		// The preloaded 1000 plus 404 from this run must show both on screen and in PlayerPrefs.
		Assert.Equal("1404", Game.Get<Text>("TotalXp").text);
		Assert.Equal(1404, PlayerPrefs.GetInt("ExPoints"));
	}
}
