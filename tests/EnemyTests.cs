/*
 * Checks enemies from spawn to death: where waves place them, how damage shows, how bodies and
 * vehicles are removed, what mines and ground fire do, and what winning or losing saves. Enemies
 * come from the waves component's prefabs through Game.Spawn. The name suffix Spawn adds lets a
 * test find its own clone among the ones waves spawns. Damage is either set directly on simpleLife
 * or dealt through weapon commands. Xp, Child and FindClone read a UI text, a direct child and the
 * first live clone by name.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Common;
using Xunit;

public class EnemyTests
{
	static string Xp(string name) { return Game.Get<Text>(name).text; }

	[Fact]
	public void WavesSpawnAtTheRightEdgeAndWalkLeft()
	{
		// At level 3 a Znana2 appears at once near x 28 with speed 1.5. A soljer1 follows within
		// 14.6 s, on the ground at y -8.
		Game.Battle("Level=3");
		Transform flyer = FindClone("Znana2");
		Assert.InRange(flyer.position.x, 27.5f, 28);
		Assert.Contains(flyer.position.y, new[] { -1f, 0f, 1f, 2f });
		Assert.Equal(1.5f, flyer.GetComponent<Moving>().Movingspeed);
		Game.Do("wait 14.6");
		Transform soldier = FindClone("soljer1");
		Assert.Equal(-8, soldier.position.y);
		Assert.InRange(soldier.position.x, 20, 27.9f);

		// Level 8 starts with a helicopter at y 1. Level 10 has a faster Znana2 by 21.6 s, and
		// level 16 still sends soldiers.
		Game.Battle("Level=8");
		Assert.InRange(FindClone("helicopter").position.x, 27.5f, 28);
		Assert.Equal(1, FindClone("helicopter").position.y);
		Game.Battle("Level=10");
		Game.Do("wait 21.6");
		Assert.Equal(4, FindClone("Znana2").GetComponent<Moving>().Movingspeed);
		Game.Battle("Level=16");
		Assert.True(FindClone("soljer1"));
	}

	[Fact]
	public void EnemiesShowDamageDieAndBlowUp()
	{
		Game.Battle("Level=1");
		waves w = Game.Get<waves>("waves");
		GameObject soldier = Game.Spawn(w.Solj1, 10, -8, "a");
		Game.Do("wait 0.1");
		simpleLife life = soldier.GetComponent<simpleLife>();
		// With ohh at 50, the first lifeHit shows child sprite 2 in place of the body's own
		// renderer, and the second shows sprite 3.
		life.ohh = 50;
		life.lifeHit();
		Game.Do("wait 0.1");
		Assert.True(Child(soldier, "2").renderer.enabled);
		Assert.False(soldier.renderer.enabled);
		life.lifeHit();
		Game.Do("wait 0.1");
		Assert.True(Child(soldier, "3").renderer.enabled);
		// The second hit stops its walk, logs the die event under its name and spawns BoomFire.
		// The body stays for 1 s and is gone by 1.2 s.
		Assert.Equal(0, soldier.GetComponent<Moving>().Movingspeed);
		Assert.True(Game.Logged("Soljers/solj1/die on soljer1(Clone)a"));
		Assert.True(GameObject.Find("BoomFire(Clone)"));
		Game.Do("wait 1");
		Assert.True(soldier);
		Game.Do("wait 0.2");
		Assert.False(soldier);

		GameObject jeep = Game.Spawn(w.Jeep, 10, -8, "j");
		Game.Do("wait 0.1");
		jeep.GetComponent<simpleLife>().life = 0;
		// The wheel is fetched before the wait, because by the check the jeep is destroyed and its
		// motor turned off.
		WheelJoint2D wheel = jeep.GetComponentInChildren<WheelJoint2D>();
		Game.Do("wait 0.05");
		Assert.False(wheel.useMotor);
		Assert.False(jeep);

		GameObject shot = Game.Spawn(w.Znana, 10, 2, "f");
		Game.Do("wait 0.1");
		// The Znana's inner body goes within 0.05 s, and the whole group goes 1.3 s later.
		Child(shot, "Znana").GetComponent<simpleLife>().life = 0;
		Game.Do("wait 0.05");
		Assert.False(Child(shot, "Znana"));
		Game.Do("wait 1.3");
		Assert.False(shot);
		GameObject dust = new GameObject("DustBoom");
		// particalDestroy removes its own object within 0.1 s.
		dust.AddComponent<particalDestroy>();
		Game.Do("wait 0.1");
		Assert.False(dust);
		// Spawned at y -11, a Znana loses its body within 0.1 s and a Plan event is logged.
		GameObject falling = Game.Spawn(w.Znana, 10, -11, "g");
		Game.Do("wait 0.1");
		Assert.False(Child(falling, "Znana"));
		Assert.True(Game.Logged("Plan"));

		GameObject head = Game.Spawn(w.Solj1, 8, -8, "h");
		// A gun hit at the head point leaves 10 life and spawns HeadShootFx.
		Game.Do("wait 0.1", "down 7.5 -7.2", "up", "wait 1");
		Assert.Equal(10, head.GetComponent<simpleLife>().life);
		Assert.True(GameObject.Find("HeadShootFx(Clone)"));

		GameObject tilted = Game.Spawn(w.Solj1, 14, -8, "t"), beside = Game.Spawn(w.Solj1, 14.5f, -8, "u");
		// A soldier tilted to 45 degrees is still tilted at 2.9 s and upright by 3.2 s.
		tilted.transform.eulerAngles = new Vector3(0, 0, 45);
		Game.Do("wait 2.9");
		Assert.Equal(45, tilted.transform.eulerAngles.z, 1);
		Game.Do("wait 0.3");
		Assert.Equal(0, tilted.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void ParentDiesWithItsChildUnlessTheChildIsNotVip()
	{
		Game.Battle("Level=1");
		foreach (string childTag in new[] { "Untagged", "NotVIP" })
		{
			// Parent and child are built by hand, each with its own simpleLife, so the only
			// difference between the runs is the child's tag.
			GameObject parent = new GameObject("Armored" + childTag);
			parent.AddComponent<SpriteRenderer>();
			parent.AddComponent<Rigidbody2D>().gravityScale = 0;
			GameObject child = new GameObject("Gunner");
			child.tag = childTag;
			child.transform.parent = parent.transform;
			child.AddComponent<SpriteRenderer>();
			child.AddComponent<Rigidbody2D>().gravityScale = 0;
			simpleLife childLife = child.AddComponent<simpleLife>();
			simpleLife parentLife = parent.AddComponent<simpleLife>();
			Game.Do("wait 0.1");
			childLife.life = 0;
			Game.Do("wait 1.5");
			// The cast to bool uses Unity's destroyed-object test. The parent must be gone after
			// an Untagged child dies, but must remain with a NotVIP child.
			Assert.Equal(childTag == "NotVIP", (bool)parent);
		}
	}

	[Fact]
	public void MineBlowsOnceAndGroundFireBurns()
	{
		Game.Battle("Level=1", "LineNum=1", "RocketLevel=2");
		waves w = Game.Get<waves>("waves");
		// Soldier m stands on mine LineDef1 at x -6.4, while n stands farther off at x -4.
		GameObject first = Game.Spawn(w.Solj1, -6.4f, -8, "m"), second = Game.Spawn(w.Solj1, -4, -8, "n");
		Renderer light = Child(GameObject.Find("LineDef1"), "LineLight").renderer;
		Game.Do("wait 0.1");
		// The mine's light is on after one wait and off after the next. By 0.5 s LineBoom has
		// spawned, m is dead and the LineDef count is 0.
		Assert.True(light.enabled);
		Game.Do("wait 0.1");
		Assert.False(light.enabled);
		Game.Do("wait 0.3");
		Assert.True(GameObject.Find("LineBoom(Clone)"));
		Assert.Equal(0, first.GetComponent<simpleLife>().life);
		Assert.Equal(0, Game.Get<TheGameNeeds>("TheGameNeeds").LineDef);
		Game.Do("wait 2");
		// n survives, because the mine goes off only once.
		Assert.True(second.GetComponent<simpleLife>().life > 0);

		// The rocket goes off on the first thing it touches: out of its way, it reaches the ground.
		Object.Destroy(second);
		Game.Do("click TheRocketBtn", "wait 0.1", "down -2 -11", "up", "wait 1.5");
		Transform fire = GameObject.Find("GroundFlam(Clone)").transform;
		Assert.Equal(-11.27f, fire.position.y, 2);
		// A soldier standing in the flames loses 10 to 40 life in 1 s. Once at life 5, it dies by
		// fire and a fire event is logged.
		simpleLife burning = Game.Spawn(w.Solj1, fire.position.x, -8, "b").GetComponent<simpleLife>();
		Game.Do("wait 1");
		Assert.InRange(burning.life, 60, 90);
		burning.life = 5;
		Game.Do("wait 1");
		Assert.True(Game.Logged("Soljers/solj1/fire on soljer1(Clone)b"));
		Game.Do("wait 3");
		// The flames stop setting fire after 3 s and vanish 5 s later.
		Assert.False(fire.GetComponent<FlamCont>().SetOnFire);
		Game.Do("wait 5");
		Assert.False(fire);
	}

	[Fact]
	public void WinningAfterTheLastWaveSavesTheNextLevel()
	{
		Game.Battle("Level=1", "GunReloadLevel=2", "HownNum=1");
		// Defend kills every enemy once a second: 70 s is not enough to win, 80 s is.
		Game.Defend(70);
		Assert.False(Game.Logged("YouWin"));
		Game.Defend(10);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Game.Logged("YouWin"));
		// The panel shows old, new and total XP: 0 + 400 = 400. Level is saved as 2, while the gun
		// reload level and Hown count stay as they were.
		Assert.Equal(new[] { "0", "400", "400" }, new[] { Xp("OldXp"), Xp("NewXp"), Xp("TotalXp") });
		Assert.False(GameObject.Find("Restart_btn"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(2, PlayerPrefs.GetInt("GunReloadLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("HownNum"));
		Assert.False(GameObject.Find("TheGameNeeds"));
		// youWin has saved the win; an ending() after it saves nothing more.
		Game.Get<WinLose>("WinLose").ending();
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(400, PlayerPrefs.GetInt("ExPoints"));

		// A win at level 15 with 900 XP leaves ExPoints at 900 and saves Winner as 2.
		Game.Battle("Level=15", "ExPoints=900");
		Game.Defend(420);
		Assert.Equal(new[] { "900", "00", "900" }, new[] { Xp("OldXp"), Xp("NewXp"), Xp("TotalXp") });
		Assert.Equal(2, PlayerPrefs.GetInt("Winner"));
		Assert.Equal(900, PlayerPrefs.GetInt("ExPoints"));
	}

	[Fact]
	public void LosingPaysForTheTimeLastedAndShowsAnAdEveryFourthGame()
	{
		Game.Start("TheNewGameplay", "ExPoints=100", "GameCounter=3");
		// Left undefended, TheNewGameplay is lost within 35 s and pays 4 XP, 100 + 4 = 104. With
		// GameCounter at 3 beforehand, it is reset to 0.
		Game.Do("wait 35");
		Assert.Equal(0, Time.timeScale);
		Assert.True(GameObject.Find("lose"));
		Assert.Equal(new[] { "100", "4", "104" }, new[] { Xp("OldXp"), Xp("NewXp"), Xp("TotalXp") });
		Assert.Equal(104, PlayerPrefs.GetInt("ExPoints"));
		Assert.Equal(0, PlayerPrefs.GetInt("GameCounter"));

		// Advertisement.isSupported and StandInClient.LoadFails are static, so the finally block
		// restores them even when an assert fails.
		Advertisement.isSupported = false;
		StandInClient.LoadFails = true;
		try
		{
			Game.Battle("Level=5", "GameCounter=3");
			// After 130 s of defence, a soldier placed at x -15.5 ends the game. The pay is 72,
			// and GameCounter stays at 3.
			Game.Defend(130);
			Game.Spawn(Game.Get<waves>("waves").Solj1, -15.5f, -8, "z");
			Game.Do("wait 3");
			Assert.Equal("72", Xp("NewXp"));
			Assert.Equal(3, PlayerPrefs.GetInt("GameCounter"));
		}
		finally
		{
			Advertisement.isSupported = true;
			StandInClient.LoadFails = false;
		}
	}

	/// <summary>
	/// Searches direct children only, returns the first one with that name, and returns null when
	/// none matches.
	/// </summary>
	static GameObject Child(GameObject go, string name)
	{
		foreach (Transform t in go.transform) if (t.name == name) return t.gameObject;
		return null;
	}

	/// <summary>
	/// Matches by prefix, so clones carrying a suffix from Spawn or waves are still found. Returns
	/// null when no such clone is live.
	/// </summary>
	static Transform FindClone(string prefab)
	{
		foreach (GameObject go in Host.Live())
			if (go.name.StartsWith(prefab + "(Clone)")) return go.transform;
		return null;
	}
}
