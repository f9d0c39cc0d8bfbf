/*
 * Plays battle scenes through the Game helper and checks weapons, aiming, enemy hits, support
 * strikes, pause and scene changes by what the scene holds afterwards. Game.Battle starts the
 * Upgrades shop with the given prefs, clicks Play and waits half a second, so every battle begins
 * the way a player starts one. Game.Do then runs pointer, click, key and wait commands in order.
 * The asserts read objects back by name through Game.Get, Game.Held and GameObject.Find. Most
 * timed checks sit just before and just after an event, to pin down when it happens.
 */
using System.Reflection;
using Fabric;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BattleTests
{
	[Fact]
	public void LevelStartSetsGroundMinesButtonsAndGun()
	{
		// Game.Start parses each key=value pref to an int before the shop loads, so this battle
		// begins at level 3 with two mines and upgraded gun and launcher.
		Game.Battle("Level=3", "LineNum=2", "GunLevel=2", "LuncherLevel=1");
		Assert.True(GameObject.Find("ground1(Clone)"));
		Assert.Equal(new Vector3(-20.18f, -5.06f, 0), Game.Get<Transform>("GazaMan").position);
		// LineNum=2 places LineDef1 and LineDef2 but no third mine.
		Assert.True(GameObject.Find("LineDef2"));
		Assert.False(GameObject.Find("LineDef3"));
		Assert.Equal("3", Game.Get<Text>("Nums").text);
		Assert.Equal("AkPtn", Game.Get<Image>("TheGunBtn").overrideSprite.name);
		Assert.Equal("RpgPtn", Game.Get<Image>("TheLucherBtn").overrideSprite.name);
		// With no RocketLevel saved, the rocket button shows the NoImge sprite and is disabled.
		Assert.Equal("NoImge", Game.Get<Image>("TheRocketBtn").overrideSprite.name);
		Assert.False(Game.Get<Button>("TheRocketBtn").enabled);
		Assert.NotNull(Game.Held("AkPolt"));
		Assert.True(Game.Get<Renderer>("ArmWithAk").enabled);

		// Later levels change the ground: level 7 expects ground2, and with GunLevel=3 the gun in
		// hand is Qhool_Bullet instead of AkPolt.
		Game.Battle("Level=7", "GunLevel=3");
		Assert.True(GameObject.Find("ground2(Clone)"));
		Assert.NotNull(Game.Held("Qhool_Bullet"));
		// Level 11 uses ground3 and moves the player; with no LineNum pref, no LineDef1 is placed.
		Game.Battle("Level=11");
		Assert.True(GameObject.Find("ground3(Clone)"));
		Assert.Equal(new Vector3(-20.22f, -7.76f, 0), Game.Get<Transform>("GazaMan").position);
		Assert.False(GameObject.Find("LineDef1"));
	}

	[Fact]
	public void DraggingAimsAndLaunchesTowardThePointer()
	{
		Game.Battle("Level=1", "RocketLevel=1");
		// The dot product above 0.999 means the gun's up axis points at the pointer to within
		// about 2.6 degrees.
		Game.Do("down 5 -8", "drag 5 -7");
		Shooting gun = Game.Held("GunPolt");
		Vector3 toPointer = (new Vector3(5, -7, 0) - gun.transform.position).normalized;
		Assert.True(Vector3.Dot(gun.transform.up, toPointer) > 0.999f);
		float head = Game.Get<Transform>("Head").eulerAngles.z;
		// The head turns with the aim, to between 340 and 360 degrees.
		Assert.InRange(head, 340, 360);
		// On release the gun itself flies off at speed 30, along the same aim.
		Game.Do("up", "wait 0.1");
		Assert.True(gun.lunched);
		Assert.Equal(30, gun.rigidbody2D.velocity.magnitude, 1);
		Assert.True(Vector3.Dot(((Vector3)gun.rigidbody2D.velocity).normalized, toPointer) > 0.999f);

		// After the 1 s reload a fresh GunPolt is in hand. A shot into the sky is still flying 2.8
		// s later and is gone 0.3 s after that.
		Game.Do("wait 1.2");
		Shooting sky = Game.Held("GunPolt");
		Game.Do("down -5 15", "up", "wait 2.8");
		Assert.True(sky && sky.lunched);
		Game.Do("wait 0.3");
		// Assert.False on a component relies on Unity's destroyed-object test.
		Assert.False(sky);

		// The rocket button hands over a Graned, and its pointer press sets Force before release.
		Game.Do("click TheRocketBtn", "wait 0.1");
		Shooting graned = Game.Held("Graned");
		Game.Do("down 0 0");
		// Expected force is the distance from the grenade to (0, 0, -10), times its mass, times
		// 1.5. For example, a distance of 10 and a mass of 1 give 15.
		float force = (new Vector3(0, 0, -10) - graned.transform.position).magnitude * graned.rigidbody2D.mass * 1.5f;
		Assert.Equal(force, graned.Force, 2);
		Game.Do("up");
		// After release the speed must be force divided by mass, within 0.5: with 15 and mass 1,
		// anything from 14.5 to 15.5 passes.
		Assert.InRange(graned.rigidbody2D.velocity.magnitude, force / graned.rigidbody2D.mass - 0.5f, force / graned.rigidbody2D.mass + 0.5f);
		Assert.Equal(1, graned.rigidbody2D.gravityScale);
	}

	[Fact]
	public void AimIsClampedBehindThePlayer()
	{
		Game.Battle("Level=1");
		// A press far behind the player leaves the gun at 350 degrees, and a drag low behind it
		// leaves it at 220: the aim stops at these limits.
		Game.Do("down -40 5");
		Assert.Equal(350, Game.Held("GunPolt").transform.eulerAngles.z, 1);
		Game.Do("drag -30 -20");
		Assert.Equal(220, Game.Held("GunPolt").transform.eulerAngles.z, 1);
	}

	[Fact]
	public void PowerButtonFiresOnReleaseOrAtAFullBar()
	{
		Game.Battle("Level=1");
		Shooting gun = Game.Held("GunPolt");
		// Holding ContBtn for 1 s fills PowerLine to just under half, and release then fires with
		// a force of 35 to 36.
		Game.Do("press ContBtn", "wait 1");
		Assert.InRange(Game.Get<Transform>("PowerLine").localScale.x, 0.45f, 0.5f);
		Game.Do("release ContBtn");
		Assert.True(gun.lunched);
		Assert.InRange(gun.Force, 35f, 36f);

		// The shot times out after 3 s and reloads once more, so the gun is back in hand 1 s later.
		Game.Do("wait 4.3");
		gun = Game.Held("GunPolt");
		// Held for 2 s the bar is not yet full; by 2.2 s it has fired by itself at 66 to 68.
		Game.Do("press ContBtn", "wait 2");
		Assert.False(gun.lunched);
		Game.Do("wait 0.2");
		Assert.True(gun.lunched);
		Assert.InRange(gun.Force, 66f, 68f);

		// At 30 frames a second the bar fills in the same time, for the same force.
		Game.Battle("Level=1");
		// The frame rate is lowered only after the battle has loaded.
		Application.targetFrameRate = 30;
		gun = Game.Held("GunPolt");
		Game.Do("press ContBtn", "wait 2");
		Assert.False(gun.lunched);
		Game.Do("wait 0.2");
		Assert.True(gun.lunched);
		Assert.InRange(gun.Force, 66f, 68f);
	}

	[Fact]
	public void HitsDamageShakeAndCountKills()
	{
		Game.Battle("Level=1", "HownNum=1");
		waves w = Game.Get<waves>("waves");
		// A gun hit at (0, -8.6) on a soldier standing at (0, -8) logs Hit/Gun/Week and leaves it
		// at 50.
		simpleLife soldier = Game.Spawn(w.Solj1, 0, -8).GetComponent<simpleLife>();
		Game.Do("wait 0.1", "down 0 -8.6", "up", "wait 1");
		Assert.True(Game.Logged("Hit/Gun/Week"));
		Assert.Equal(50, soldier.life);

		simpleLife flyer = Game.Spawn(w.Znana, 0, 2).GetComponentInChildren<SinWave>().GetComponent<simpleLife>();
		Game.Do("wait 0.1");
		// Stopping the flyer keeps it at the point read for the aim on the next line. Its hit
		// leaves 80 and logs as Tank.
		flyer.GetComponentInParent<Moving>().Movingspeed = 0;
		Game.Do("down " + flyer.transform.position.x + " " + flyer.transform.position.y, "up", "wait 1");
		Assert.Equal(80, flyer.life);
		Assert.True(Game.Logged("Hit/Gun/Tank"));

		// A shot that waits before it goes off counts only the first body it touches.
		Object.Destroy(soldier.gameObject);
		simpleLife first = Game.Spawn(w.Solj1, 0, -8, "c").GetComponent<simpleLife>(), behind = Game.Spawn(w.Solj1, 0.8f, -8.2f, "d").GetComponent<simpleLife>();
		Game.Do("wait 1.1");
		// WaitForBoom is set on the gun in hand, which the 1.1 s wait has reloaded.
		Game.Held("GunPolt").WaitForBoom = 0.3f;
		Game.Do("down 0 -8.6", "up", "wait 1");
		// The first soldier drops to 50 while the one behind keeps all 100.
		Assert.Equal(50, first.life);
		Assert.Equal(100, behind.life);

		// Named apart, as waves.NewEnimy names its spawns.
		GameObject a = Game.Spawn(w.Solj1, 6, -8), b = Game.Spawn(w.Solj1, 7.2f, -8);
		a.name += "a";
		b.name += "b";
		// The strike aimed at 3.5 lands between a and b. Two seconds later the camera has left its
		// rest at (0, 0, -10), and it is back a second after that.
		Game.Do("wait 0.1", "click HownBtn", "down 3.5 -8", "up", "wait 2");
		Transform cam = Game.Get<Transform>("Main Camera");
		Assert.NotEqual(new Vector3(0, 0, -10), cam.position);
		Game.Do("wait 1");
		Assert.False(a.GetComponent<simpleLife>().life > 0 || b.GetComponent<simpleLife>().life > 0);
		int deads = Game.Get<TheGameNeeds>("TheGameNeeds").Deads;
		// The test accepts 2 to 6 kills in all. The DeadsConFx sprite is named X plus that count,
		// e.g. X3.
		Assert.InRange(deads, 2, 6);
		Assert.Equal("X" + deads, Game.Get<SpriteRenderer>("DeadsConFx(Clone)").sprite.name);
		Assert.True(GameObject.Find("Blood(Clone)"));
		// The blast also throws a's body.
		Assert.True(a.rigidbody2D.velocity.magnitude > 0);
		Assert.Equal(new Vector3(0, 0, -10), cam.position);
	}

	[Fact]
	public void BlastDamagesEachTargetByItsOwnDistance()
	{
		// waves names its spawns by time, so one name can hold another ("…3" in "…3.5").
		float[] lives = new float[2];
		// In run 0 the soldier behind is named with 3.5, which contains the near soldier's 3; in
		// run 1 it is named with 4.
		string[] behindNames = { "3.5", "4" };
		for (int i = 0; i < 2; i++)
		{
			Game.Battle("Level=1", "LuncherLevel=1");
			waves w = Game.Get<waves>("waves");
			Game.Do("click TheLucherBtn", "wait 0.1");
			Game.Spawn(w.Solj1, 0, -8, "d");
			simpleLife near = Game.Spawn(w.Solj1, 2.5f, -8, "3").GetComponent<simpleLife>();
			Game.Spawn(w.Solj1, 3.5f, -8, behindNames[i]);
			// The launcher shot aims at soldier d at x 0; near stands 2.5 away and the other
			// soldier 3.5 away.
			Game.Do("down 0 -8", "up", "wait 1.5");
			lives[i] = near.life;
		}
		Assert.True(lives[0] < 100);
		// Both runs must leave near with the same life, so the overlapping name must not change
		// its damage.
		Assert.Equal(lives[1], lives[0]);
	}

	[Fact]
	public void ReleaseWorksWithoutTheAimDot()
	{
		// TheShootAim.Start lets a scene go without aimDot (Aming, which also looks it up, throws).
		Game.Start("main");
		// Registers a scene that builds level 1 and then deactivates aimDot. Game.Start has
		// already reset the host and registered the other scenes.
		Host.Register("NoAimDot", () =>
		{
			// Scenes.Battle is non-public and static, so reflection calls it with a null target
			// and level 1.
			typeof(Scenes).GetMethod("Battle", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { 1 });
			GameObject.Find("aimDot").SetActive(false);
		});
		Host.Load("NoAimDot");
		Shooting gun = Game.Held("GunPolt");
		Game.Do("down 5 -8", "up");
		Assert.True(gun.lunched);
		Assert.False(Game.Logged("exception in TheShootAim"));
	}

	[Fact]
	public void ReloadBringsTheWeaponBackAndButtonsSwitchIt()
	{
		Game.Battle("Level=1", "RocketLevel=1", "LuncherLevel=2");
		// A shot upward takes the gun out of hand while TheGunLod shows. With the default 1 s gun
		// reload, the checks fall at 0.95 s and 1.05 s.
		Game.Do("down 0 10", "up");
		Assert.True(GameObject.Find("TheGunLod"));
		Assert.Null(Game.Held("GunPolt"));
		Game.Do("wait 0.95");
		Assert.True(GameObject.Find("TheGunLod"));
		Game.Do("wait 0.1");
		Assert.False(GameObject.Find("TheGunLod"));
		Assert.NotNull(Game.Held("GunPolt"));

		Game.Do("click TheRocketBtn", "wait 0.1");
		Assert.NotNull(Game.Held("Graned"));
		Assert.Null(Game.Held("GunPolt"));
		// The selected weapon's button grows to 1.2 while the others stay at 1.
		Assert.Equal(1.2f, Game.Get<Transform>("TheRocketBtn").localScale.x);
		Assert.Equal(1f, Game.Get<Transform>("TheGunBtn").localScale.x);
		// After firing the grenade, switching to the launcher puts Cornet in hand at once. Five
		// seconds later no Graned is held either.
		Game.Do("down 0 10", "up", "click TheLucherBtn", "wait 0.1");
		Assert.NotNull(Game.Held("Cornet"));
		Game.Do("wait 5");
		Assert.Null(Game.Held("Graned"));
		Game.Do("click TheGunBtn", "wait 0.1");
		Assert.NotNull(Game.Held("GunPolt"));
		Assert.Equal(1.2f, Game.Get<Transform>("TheGunBtn").localScale.x);
	}

	[Fact]
	public void ReloadTimesFollowWeaponAndReloadLevel()
	{
		string[][] cases = { new[] { "GunLevel=3", "GunReloadLevel=2" }, new[] { "RocketLevel=2", "RocketReloadLevel=0" }, new[] { "LuncherLevel=2", "LuncherReloadLevel=3" } };
		float[] expected = { 0.35f, 3.7f, 4f };
		for (int i = 0; i < cases.Length; i++)
		{
			Game.Battle("Level=1", cases[i][0], cases[i][1]);
			TheGameNeeds needs = Game.Get<TheGameNeeds>("TheGameNeeds");
			// Picking the time by i means case i checks only its own weapon's reload time.
			Assert.Equal(expected[i], new[] { needs.GunReloadTime, needs.RocketReloadTime, needs.LuncherReloadTime }[i], 3);
		}
		// The last battle set no gun levels, so GunReloadTime stays at 1.
		Assert.Equal(1f, Game.Get<TheGameNeeds>("TheGameNeeds").GunReloadTime);
	}

	[Fact]
	public void HownDropsOneStrikePerPress()
	{
		Game.Battle("Level=1", "HownNum=2");
		// One press and one tap drop a Hown above x 4, at a height of 11.5 to 12. The count drops
		// at once, but its text only updates a frame later.
		Game.Do("click HownBtn", "down 4 -8", "up");
		GameObject hown = GameObject.Find("Hown(Clone)");
		Assert.Equal(4, hown.transform.position.x, 1);
		Assert.InRange(hown.transform.position.y, 11.5f, 12f);
		Assert.Equal(1, Game.Get<TheGameNeeds>("TheGameNeeds").HownNum);
		Game.Do("wait 0.1");
		Assert.Equal("1", Game.Get<Text>("HownNum").text);
		// After 3 s the strike is gone, and a tap without HownBtn drops none.
		Game.Do("wait 3", "down 8 -8", "up", "wait 0.1");
		Assert.False(GameObject.Find("Hown(Clone)"));
		Game.Do("click HownBtn", "down 8 -8", "up", "wait 0.1");
		Assert.True(GameObject.Find("Hown(Clone)"));
		// Using the last strike disables HownBtn.
		Assert.False(Game.Get<Button>("HownBtn").enabled);

		// With a shot still in the air, the strike's release goes to the first weapon found, not
		// to the gun in hand.
		Game.Battle("Level=1", "HownNum=1");
		// The 1.1 s wait lets the 1 s reload bring a new gun while the sky shot, which lasts 3 s,
		// is still flying.
		Game.Do("down -5 15", "up", "wait 1.1");
		Shooting held = Game.Held("GunPolt");
		Game.Do("click HownBtn", "down 4 -8", "up");
		Assert.True(GameObject.Find("Hown(Clone)"));
		Assert.False(held.lunched);
	}

	[Fact]
	public void AbabelSendsOneEachTapWhileAnyLeft()
	{
		Game.Battle("Level=1", "AbabelNum=1");
		Game.Do("click AbabelBtn", "wait 0.1");
		Assert.True(GameObject.Find("Ababel(Clone)"));
		Assert.Equal(0, Game.Get<TheGameNeeds>("TheGameNeeds").AbabelNum);
		Assert.False(Game.Get<Button>("AbabelBtn").enabled);
		// After 3 s the Ababel is gone, and a click with none left sends no new one.
		Game.Do("wait 3", "click AbabelBtn", "wait 0.1");
		Assert.False(GameObject.Find("Ababel(Clone)"));
	}

	[Fact]
	public void PauseHoldsTheGameAndGameOverGoesOn()
	{
		Game.Battle("Level=1");
		Game.Do("wait 2");
		// Pausing must freeze this enemy, open ThePuaseMenu, put the music event into PauseSound
		// and show the 350x350 banner.
		Transform enemy = GameObject.FindWithTag("week").transform;
		Game.Do("click PuasePtn");
		Vector3 held = enemy.position;
		Game.Do("wait 2");
		Assert.Equal(held, enemy.position);
		Assert.True(GameObject.Find("ThePuaseMenu"));
		Assert.Equal(EventAction.PauseSound, EventManager.Instance.State("Music/5th on UIPanel"));
		Assert.True(Game.Logged("350x350 at Bottom shown"));
		// A second click resumes, so the enemy moves again and the menu closes.
		Game.Do("click PuasePtn", "wait 1");
		Assert.NotEqual(held, enemy.position);
		Assert.False(GameObject.Find("ThePuaseMenu"));

		// With GameOver set, the pause button loads the next scene, chosen by level: 15 goes to
		// Winner, 2 to UpgradeHelp and 3 to Upgrades.
		int[] levels = { 15, 2, 3 };
		string[] next = { "Winner", "UpgradeHelp", "Upgrades" };
		for (int i = 0; i < levels.Length; i++)
		{
			Game.Battle("Level=" + levels[i]);
			Game.Get<TheGameNeeds>("TheGameNeeds").GameOver = true;
			Game.Do("click PuasePtn");
			Assert.Equal(next[i], Application.loadedLevelName);
		}
	}

	[Fact]
	public void RestartAndHomeLoadTheirScenes()
	{
		Game.Start("GamePlay 2");
		// After 40 s without play, time has stopped and Restart_btn is showing.
		Game.Do("wait 40");
		Assert.Equal(0, Time.timeScale);
		Assert.True(GameObject.Find("Restart_btn"));
		Game.Do("click Restart_btn");
		Assert.Equal("GamePlay 2", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		// Restart and Home both load their scene with timeScale set back to 1.
		Game.Do("click PuasePtn", "click Home");
		Assert.Equal("main", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MiddleButtonPushesBodiesAwayFromTheBoom()
	{
		Game.Battle("Level=1");
		GameObject near = Game.Spawn(Game.Get<waves>("waves").Solj1, 12, -8);
		// The middle command throws the soldier at x 12 up and to the right, while the one at x 25
		// does not move.
		Game.Do("wait 0.1", "middle");
		Vector2 v = near.rigidbody2D.velocity;
		Assert.True(v.x > 0 && v.y > 0);
		GameObject far = Game.Spawn(Game.Get<waves>("waves").Solj1, 25, -8);
		Game.Do("wait 0.1", "middle");
		Assert.Equal(0, far.rigidbody2D.velocity.magnitude);
	}
}
