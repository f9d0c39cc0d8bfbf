// The host's part of the scene data: builds in code each scene that the scripts load, with the
// objects they look up, the prefabs and the UI wiring (shared/SCENES.md). Art is a named blank Sprite.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code when Host loads it. RegisterAll maps each scene name to a
/// builder, and Main calls it before the first Host.Load.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The battle scene names in level order: index i is registered to Battle(i + 1), so "GamePlay
	/// 3" builds level 3.
	/// </summary>
	public static readonly string[] GamePlay = { "TheNewGameplay", "GamePlay 2", "GamePlay 3", "GamePlay 4", "GamePlay 5", "GamePlay 6", "GamePlay 7", "GamePlay 8" };

	public static void RegisterAll()
	{
		Host.Register("main", MainMenu);
		Host.Register("Levels", Levels);
		Host.Register("Help", () => { Backer(); Obj("Help").AddComponent<AutoToLevel1>(); });
		Host.Register("story", Story);
		// NewWepon reuses or makes TheGameNeeds and adds a Next object that loads TheNewGameplay
		// with After 0. UpgradeHelp's Next goes to Upgrades with After 6.
		Host.Register("NewWepon", () => { Needs(); Backer(); Next("Next", "TheNewGameplay", 0); });
		Host.Register("UpgradeHelp", () => { Backer(); Next("Next", "Upgrades", 6); });
		Host.Register("Upgrades", Upgrades);
		for (int i = 0; i < GamePlay.Length; i++)
		{
			// The copy gives each lambda its own value. A for loop's i is one shared variable, so
			// lambdas capturing it would all read 8 after the loop and build Battle(9).
			int level = i + 1;
			Host.Register(GamePlay[i], () => Battle(level));
		}
		// Winner and About both get a back handler and a Timer object carrying ToMainMenu. Winner
		// also shows WinnerArt with winnerAbout.
		Host.Register("Winner", () => { Backer(); Art("WinnerArt", 0, 0).AddComponent<winnerAbout>(); Obj("Timer").AddComponent<ToMainMenu>(); });
		Host.Register("About", () => { Backer(); Obj("Timer").AddComponent<ToMainMenu>(); });
	}

	// ---- helpers ----

	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		// Parenting comes first and position is then set in world space. So x and y are world
		// coordinates even for children: Body at (-20.18, -5.06) stands there, not offset from
		// GazaMan.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static GameObject Art(string name, float x, float y, GameObject parent = null, bool visible = true)
	{
		GameObject go = Obj(name, x, y, parent);
		SpriteRenderer r = go.AddComponent<SpriteRenderer>();
		r.sprite = new Sprite(name);
		r.enabled = visible;
		return go;
	}

	static T Box<T>(GameObject go, float w, float h, bool trigger = false) where T : Collider2D, new()
	{
		// The size is applied only when T is BoxCollider2D; for other colliders w and h are
		// ignored. Repeated calls add extra colliders to one object, as Ground and the soldiers'
		// heads show.
		T c = go.AddComponent<T>();
		c.isTrigger = trigger;
		BoxCollider2D b = c as BoxCollider2D;
		if (b != null) b.size = new Vector2(w, h);
		return c;
	}

	static GameObject Btn(string name, GameObject parent, params Action[] onClick)
	{
		GameObject go = Obj(name, 0, 0, parent);
		go.AddComponent<Image>().sprite = new Sprite(name);
		Button b = go.AddComponent<Button>();
		// Listeners are added in argument order. The shop and weapon buttons below pass their
		// action first and any follow-up second.
		foreach (Action a in onClick) b.onClick.AddListener(a);
		return go;
	}

	static Text Txt(string name, GameObject parent)
	{
		return Obj(name, 0, 0, parent).AddComponent<Text>();
	}

	static Image Img(string name, GameObject parent)
	{
		Image i = Obj(name, 0, 0, parent).AddComponent<Image>();
		i.sprite = new Sprite(name);
		return i;
	}

	static Sprite S(string name) { return new Sprite(name); }

	static void Backer() { Obj("Backer").AddComponent<Backer>(); }

	static TheGameNeeds Needs()
	{
		// A TheGameNeeds object kept from an earlier scene is found by name and reused, so a later
		// scene does not add a second one. Only when none is found is a new one made.
		GameObject kept = GameObject.Find("TheGameNeeds");
		if (kept) return kept.GetComponent<TheGameNeeds>();
		return Obj("TheGameNeeds").AddComponent<TheGameNeeds>();
	}

	static void First() { Obj("1St").AddComponent<DontDestroyOnLoad>(); }

	static FromeHelpTo Next(string name, string to, float after)
	{
		GameObject go = Obj(name);
		// The 4 × 2 box gives the object a collider to be tapped. ToThis receives the target scene
		// name, and After receives the given number.
		Box<BoxCollider2D>(go, 4, 2);
		FromeHelpTo f = go.AddComponent<FromeHelpTo>();
		f.ToThis = to;
		f.After = after;
		return f;
	}

	static GameCont Cont(GameObject go, Image sound)
	{
		// Each GameCont made here gets its own mute and Unmute sprites but shares the sound Image
		// passed in.
		GameCont c = go.AddComponent<GameCont>();
		c.sound = sound;
		c.mute = S("mute");
		c.Unmute = S("Unmute");
		return c;
	}

	// ---- menus ----

	static void MainMenu()
	{
		Backer();
		clicksSound clicks = Obj("Clicks").AddComponent<clicksSound>();
		GameObject setting = Obj("Setting");
		// The Sound button lives under Setting, which starts hidden. The Settings button's
		// listeners play the click through clicks.celect and then activate Setting.
		GameObject soundBtn = Btn("Sound", setting);
		GameObject play = Obj("PLay", 0, 2);
		Box<BoxCollider2D>(play, 4, 1.5f);
		// PLay's GameCont holds the Sound button's Image, and the Sound button's Mute listener
		// acts on that same GameCont.
		GameCont playCont = Cont(play, soundBtn.GetComponent<Image>());
		soundBtn.GetComponent<Button>().onClick.AddListener(clicks.celect);
		soundBtn.GetComponent<Button>().onClick.AddListener(playCont.Mute);
		setting.SetActive(false);
		Btn("Settings", null, clicks.celect, () => setting.SetActive(true));
		GameObject exit = Obj("Exit", 0, -2);
		Box<BoxCollider2D>(exit, 4, 1.5f);
		// Exit gets its own GameCont, given the same sound Image as PLay's.
		Cont(exit, playCont.sound);
		First();
		AdMobe banner = Obj("Banner").AddComponent<AdMobe>();
		banner.AndroidAdId = "menu-banner";
		banner.inTop = true;
		Next("Story", "story", 0);
	}

	static void Levels()
	{
		Backer();
		GameObject icon = Obj("sound");
		Image sound = icon.AddComponent<Image>();
		// All eight level objects share this sound Image, which sits on an inactive object.
		icon.SetActive(false);
		for (int i = 1; i <= 8; i++)
		{
			// Level i sits at x = -14 + 3i: Level1 at -11 and Level8 at 10, each with a 2 × 2 box.
			GameObject level = Obj("Level" + i, -14 + i * 3, 0);
			Box<BoxCollider2D>(level, 2, 2);
			Cont(level, sound);
		}
	}

	static void Story()
	{
		Backer();
		// Skip leads to Upgrades. The 36 × 20 board holds toGame, which is handed Skip's object.
		FromeHelpTo skip = Next("Skip", "Upgrades", 0);
		GameObject board = Obj("StoryBoard");
		Box<BoxCollider2D>(board, 36, 20);
		board.AddComponent<toGame>().Skip = skip.gameObject;
	}

	// ---- the shop ----

	static void Upgrades()
	{
		// Upgrades reuses TheGameNeeds when a scene before it kept one.
		Needs();
		First();
		Backer();
		GameObject canvas = Obj("Canvas");
		UiSetUp ui = canvas.AddComponent<UiSetUp>();
		// Each field of UiSetUp gets its own Text or Image child of the canvas, named as the field
		// or close to it.
		ui.Points = Txt("XP", canvas);
		ui.Level = Txt("LEVEL", canvas);
		ui.HownNum = Txt("HownNum", canvas);
		ui.AbabelNum = Txt("AbabelNum", canvas);
		ui.LineNum = Txt("LineNum", canvas);
		ui.GunReload1 = Img("GunReload1", canvas); ui.GunReload2 = Img("GunReload2", canvas); ui.GunReload3 = Img("GunReload3", canvas);
		ui.RocketReload1 = Img("RocketReload1", canvas); ui.RocketReload2 = Img("RocketReload2", canvas); ui.RocketReload3 = Img("RocketReload3", canvas);
		ui.LuncherReload1 = Img("LuncherReload1", canvas); ui.LuncherReload2 = Img("LuncherReload2", canvas); ui.LuncherReload3 = Img("LuncherReload3", canvas);
		ui.NoImge = S("NoImge"); ui.RockPt = S("RockPt"); ui.RpgPt = S("RpgPt");
		ui.GunPtn = S("GunPtn"); ui.AkPtn = S("AkPtn"); ui.GhoolPtn = S("GhoolPtn");
		ui.RockPtn = S("RockPtn"); ui.M75Ptn = S("M75Ptn"); ui.R200Ptn = S("R200Ptn");
		ui.RpgPtn = S("RpgPtn"); ui.CornetPtn = S("CornetPtn");
		ui.AbabelPtn = S("AbabelPtn"); ui.HownPtn = S("HownPtn"); ui.LinePtn = S("LinePtn");
		ui.TheSelected = Img("TheSelected", canvas);
		ui.TheSelectedText = Txt("TheSelectedText", canvas);
		ui.PriceText = Txt("Price", canvas);

		GameObject shop = Obj("Upgrade");
		upgrade up = shop.AddComponent<upgrade>();
		// Prices rise with the tier, on the scale of the level rewards (400 for level 1 up to 6000).
		up.toAk = 1500; up.toGhool = 4000;
		up.toRock = 800; up.toM75 = 2500; up.toR200 = 5000;
		up.toRpg = 1200; up.toCornet = 3500;
		up.LinePls = 300; up.AbabelPls = 250; up.HownPls = 350;
		up.Gun1St = 100; up.Gun2ed = 200; up.Gun3rd = 300;
		up.Ak1St = 400; up.Ak2ed = 600; up.Ak3rd = 800;
		up.Ghol1St = 1000; up.Ghol2ed = 1300; up.Ghol3rd = 1600;
		up.Rock1St = 300; up.Rock2ed = 450; up.Rock3rd = 600;
		up.M751St = 800; up.M752ed = 1000; up.M753rd = 1200;
		up.R2001St = 1500; up.R2002ed = 1800; up.R2003rd = 2100;
		up.Rpg1St = 500; up.Rpg2ed = 700; up.Rpg3rd = 900;
		up.Cornet1St = 1200; up.Cornet2ed = 1500; up.Cornet3rd = 1800;
		Transform[] pos = new Transform[7];
		// pos1 to pos7 lie at y = 4 with x = -12 + 4i, from -12 to 12.
		for (int i = 0; i < 7; i++) pos[i] = Obj("pos" + (i + 1), -12 + i * 4, 4).transform;
		up.pos1 = pos[0]; up.pos2 = pos[1]; up.pos3 = pos[2]; up.pos4 = pos[3]; up.pos5 = pos[4]; up.pos6 = pos[5]; up.pos7 = pos[6];
		GameObject spark = Obj("Spark");
		spark.AddComponent<ParticleSystem>();
		spark.AddComponent<Sparks>();
		spark.AddComponent<Destroy>().DestroyAfter = 1;
		// The spark is assembled in the scene with a particle system, Sparks and Destroy
		// (DestroyAfter 1), then passed to Host.Prefab. The result is stored in up.Spark.
		up.Spark = Host.Prefab(spark);

		// refresh is ui.UIsetUp. It is added as the second listener of each selection, Pay and
		// Reset button, after that button's upgrade action.
		Action refresh = ui.UIsetUp;
		ui.GunsPtn = Btn("Guns", canvas, up.GunsSelect, refresh);
		ui.RocketsPtn = Btn("Rockets", canvas, up.RocketsSelect, refresh);
		ui.LunchersPtn = Btn("Lunchers", canvas, up.LunchersSelect, refresh);
		Btn("GunsRe", canvas, up.GunsReSelect, refresh);
		Btn("RocketsRe", canvas, up.RocketsReSelect, refresh);
		Btn("LunchersRe", canvas, up.LunchersReSelect, refresh);
		Btn("Ababel", canvas, up.AbabelSelect, refresh);
		Btn("Hown", canvas, up.HownSelect, refresh);
		Btn("Line", canvas, up.LineSelect, refresh);
		Btn("Pay", canvas, up.PayIt, refresh);
		Btn("Reset", canvas, up.ResetToSaved, refresh);
		// Delete and Play get no refresh listener.
		Btn("Delete", canvas, up.DeletAllSavedData);
		Btn("Play", canvas, up.ToGame);

		AdsReword reward = Obj("AdsReword").AddComponent<AdsReword>();
		reward.UpgradeOpj = shop;
		reward.Canvas = canvas;
		// The ad button's listener is reward.ShowAds, and its label is a Text child of that
		// button.
		reward.TheAdShower = Btn("AdButton", canvas, reward.ShowAds).GetComponent<Button>();
		reward.TheAdText = Txt("AdText", reward.TheAdShower.gameObject);
		AdMobeFull full = Obj("AdmobManger").AddComponent<AdMobeFull>();
		full.AndroidAdId = "shop-interstitial";
		full.ShowerOn = true;
		// The shop's full-screen ad manager is switched on with ShowAfter 30.
		full.ShowAfter = 30;
	}

	// ---- the battle ----

	static GameObject Prefab(GameObject go) { return Host.Prefab(go); }

	static GameObject Effect(string name, float life)
	{
		GameObject go = Obj(name);
		// life becomes the particle start lifetime, and particalDestroy goes on the same object.
		go.AddComponent<ParticleSystem>().startLifetime = life;
		go.AddComponent<particalDestroy>();
		return Prefab(go);
	}

	static GameObject Fx(string name, float life)
	{
		GameObject go = Art(name, 0, 0);
		// A sprite prefab whose Destroy has DestroyAfter set to life.
		go.AddComponent<Destroy>().DestroyAfter = life;
		return Prefab(go);
	}

	static GameObject Weapon(string name, string tag, bool gravity, float mass, float fireSpeed, float power, float radius, float force, bool groundFire, GameObject[] hits)
	{
		GameObject go = Art(name, 0, 0);
		go.tag = tag;
		Rigidbody2D rb = go.AddComponent<Rigidbody2D>();
		rb.mass = mass;
		// gravityScale depends on the tag alone: 1 for Power, 0 otherwise. The gravity argument
		// only reaches Shooting.gravaty.
		rb.gravityScale = tag == "Power" ? 1 : 0;
		go.AddComponent<CircleCollider2D>().radius = 0.25f;
		Shooting s = go.AddComponent<Shooting>();
		s.gravaty = gravity;
		s.FireSpeed = fireSpeed;
		s.boomPower = power;
		s.boomRadius = radius;
		s.boomForce = force;
		s.upBoom = 0.3f;
		// Only weapons with a blast radius above 1 shake; the three bullet types, with radius 1,
		// get Shaker 0.
		s.Shaker = radius > 1 ? 0.3f : 0;
		s.ShakerTime = 0.4f;
		s.GroundFire = groundFire;
		// hits is read by index: 0 RocketBoom_Pref, 1 Blood_Pref, 2 DeadsConFx, 3 GroundFlam. It
		// therefore needs at least four entries.
		s.GroundFlam = hits[3];
		s.RocketBoom_Pref = hits[0];
		s.Blood_Pref = hits[1];
		s.DeadsConFx = hits[2];
		return Prefab(go);
	}

	static GameObject Enemy(string name, string tag, float life, float speed, float w, float h, GameObject boomFire, GameObject headShot)
	{
		GameObject go = Art(name, 0, 0);
		go.tag = tag;
		// Each enemy carries two hidden sprite children named "2" and "3".
		Art("2", 0, 0, go, false);
		Art("3", 0, 0, go, false);
		Rigidbody2D rb = go.AddComponent<Rigidbody2D>();
		rb.gravityScale = 0;
		// Tank-tagged enemies are kinematic and BoomAble; week ones are neither.
		rb.isKinematic = tag == "tank";
		Box<BoxCollider2D>(go, w, h);
		simpleLife life2 = go.AddComponent<simpleLife>();
		life2.OrgLife = life;
		life2.BoomAble = tag == "tank";
		life2.BoomFire_Pref = boomFire;
		life2.HeadShootFx = headShot;
		go.AddComponent<Moving>().Movingspeed = speed;
		if (tag == "week")
		{
			BoxCollider2D head = Box<BoxCollider2D>(go, 0.6f, 0.6f, true);
			// The trigger box sits at the top of the body: offset y = h / 2 - 0.3. For h = 2 that
			// is 0.7, so its top edge is at 1.0, the body's top.
			head.offset = new Vector2(0, h / 2 - 0.3f);
		}
		else
		{
			// Enemies that are not week get two WheelJoint2D children, at (-1, -1) and (1, -1).
			Obj("wheel1", -1, -1, go).AddComponent<WheelJoint2D>();
			Obj("wheel2", 1, -1, go).AddComponent<WheelJoint2D>();
		}
		return Prefab(go);
	}

	static GameObject Flyer(string name, string child, float life, float speed, float height, GameObject boomFire)
	{
		// The root is invisible and kinematic and carries Moving. Its simpleLife keeps default
		// values; the life and boom prefab go to the child's simpleLife.
		GameObject go = Art(name, 0, 0, null, false);
		go.AddComponent<Rigidbody2D>().isKinematic = true;
		go.AddComponent<simpleLife>();
		go.AddComponent<Moving>().Movingspeed = speed;
		GameObject plan = Art(child, 0, 0, go);
		plan.tag = "Plan";
		Rigidbody2D rb = plan.AddComponent<Rigidbody2D>();
		rb.isKinematic = true;
		Box<BoxCollider2D>(plan, 2, 1);
		SinWave wave = plan.AddComponent<SinWave>();
		wave.bobHeight = height;
		// zananaDown is a hidden sprite child of the plane named child + "Down", given to SinWave
		// together with bobHeight.
		wave.zananaDown = Art(child + "Down", 0, 0, plan, false).transform;
		Art("2", 0, 0, plan, false);
		Art("3", 0, 0, plan, false);
		simpleLife life2 = plan.AddComponent<simpleLife>();
		life2.OrgLife = life;
		life2.BoomFire_Pref = boomFire;
		return Prefab(go);
	}

	static void Battle(int level)
	{
		TheGameNeeds needs = Needs();
		// Level 1 leaves needs.Level as it was; higher levels overwrite it.
		if (level > 1) needs.Level = level;

		GameObject cam = Obj("Main Camera");
		// The camera stands at z = -10, so everything built at z 0 or -1 lies in front of it.
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraMovment>();
		GameObject audio = Obj("AudioManger");
		audio.AddComponent<AudioManger>().TheSoundPos = Obj("TheSoundPos", 0, 0, audio);
		Obj("TheBack").AddComponent<TheAds>();
		GameObject admob = Obj("AdmobManger");
		admob.AddComponent<AdMobeFull>().AndroidAdId = "game-interstitial";
		AdMobeCustom pauseBanner = admob.AddComponent<AdMobeCustom>();
		pauseBanner.AndroidAdId = "pause-banner";
		pauseBanner.inPause = true;
		Backer();
		MassExplosion mass = Obj("MassExplosion").AddComponent<MassExplosion>();
		// MassExplosion's blast point is at (10, -8), with radius 12, force 10 and upBoom 3.
		mass.boomPos = Obj("boomPos", 10, -8).transform;
		mass.boomRadius = 12;
		mass.boomForce = 10;
		mass.upBoom = 3;

		// The player: GazaMan carries the legs and the body; the head and the arms turn with the body.
		GameObject gaza = Art("GazaMan", -20.18f, -5.06f);
		Art("Legs", 0, 0, gaza); Art("Legs2", 0, 0, gaza); Art("Legs3", 0, 0, gaza);
		GameObject body = Art("Body", -20.18f, -5.06f, gaza);
		// Body, Head, Aimer and TheCntr each get an Aming; only Body's RotationZ is set, to 90.
		body.AddComponent<Aming>().RotationZ = 90;
		GameObject head = Art("Head", -20.18f, -3.56f, body);
		head.AddComponent<Aming>();
		// Head carries the Qhool and the two gun arms; the rest of the parts hang from Body.
		foreach (string part in new[] { "Qhool", "ArmWithGun", "ArmWithAk" }) Art(part, -19.6f, -3.6f, head);
		foreach (string part in new[] { "BackHand", "FrontHand", "HandRight", "ArmRight", "Rpg_Luncher", "CornetLuncher", "CornetLuncherBas", "ArmWithGraned", "M75Luncher", "M75LucherStek", "HownLuncher", "Calling" })
			Art(part, -19.6f, -3.9f, body);
		Obj("TheGunPos", -18.9f, -3.6f, head);
		Obj("TheAkPos", -18.8f, -3.6f, head);
		Obj("TheQhoolPos", -18.8f, -3.5f, head);
		Obj("RockPos", -18.9f, -3.4f, body);
		Obj("CornetPos", -18.9f, -3.4f, body);
		Obj("M75LuncherPos", -19.2f, -3.4f, body);
		Obj("Aimer", -18.9f, -3.6f).AddComponent<Aming>();
		Obj("TheCntr", -18.9f, -3.6f).AddComponent<Aming>();

		// The aim area lies in front of the field; it is built before aimDot, so its Update runs first.
		GameObject aim = Obj("Aim", 0, 0);
		aim.transform.position = new Vector3(0, 0, -1);
		Box<BoxCollider2D>(aim, 80, 40, true);
		aim.AddComponent<TheShootAim>();
		Art("aimDot", 0, 0).AddComponent<AimDot>();

		GameObject ground = Art("Ground", 4, -11);
		ground.tag = "Ground";
		Box<BoxCollider2D>(ground, 90, 3);
		// Ground gets two 90 × 3 boxes of the same size, one solid and one trigger.
		Box<BoxCollider2D>(ground, 90, 3, true);

		GameObject flame = Obj("GroundFlam");
		flame.tag = "fire";
		Box<BoxCollider2D>(flame, 3, 8, true);
		flame.AddComponent<FlamCont>();
		foreach (string f in new[] { "Flame1", "Flame2" })
		{
			GameObject e = Obj(f, 0, 0, flame);
			e.AddComponent<ParticleEmitter>();
			e.AddComponent<ParticleSystemRenderer>();
		}
		Prefab(flame);
		// hits[2] starts null and is filled once DeadsConFx is built. The Weapon calls that read
		// hits come after that step.
		GameObject[] hits = { Effect("RocketBoom", 1), Effect("Blood", 3), null, flame };
		GameObject deads = Art("DeadsConFx", 0, 0);
		spritrChanger changer = deads.AddComponent<spritrChanger>();
		changer.X2 = S("X2"); changer.X3 = S("X3"); changer.X4 = S("X4"); changer.X5 = S("X5"); changer.X6 = S("X6");
		deads.AddComponent<Destroy>().DestroyAfter = 2;
		hits[2] = Prefab(deads);

		// Art's object passes through Prefab first; BoomDie and DoShake are then added to the
		// object Prefab returned.
		GameObject lineBoom = Prefab(Art("LineBoom", 0, 0));
		lineBoom.AddComponent<BoomDie>();
		DoShake shake = lineBoom.AddComponent<DoShake>();
		shake.Shaker = 0.3f;
		shake.ShakerTime = 0.5f;
		for (int i = 1; i <= 3; i++)
		{
			// The three mines sit at x = -10 + 3i (-7, -4 and -1) at y -9.2. Each has its own
			// hidden LineLight 0.2 above it.
			GameObject mine = Art("LineDef" + i, -10 + i * 3, -9.2f);
			Box<BoxCollider2D>(mine, 1, 0.6f, true);
			definceLine line = mine.AddComponent<definceLine>();
			line.LineBoom2 = lineBoom;
			line.LineLight = Art("LineLight", -10 + i * 3, -9f, mine, false);
		}

		// The left edge that enemies must not reach, and the panel that ends the game.
		GameObject edge = Obj("WinLose", -17, -4);
		// The edge is a 1 × 30 trigger at x -17, left of the player at -20.18.
		Box<BoxCollider2D>(edge, 1, 30, true);
		WinLose winLose = edge.AddComponent<WinLose>();
		winLose.Aim = aim;
		winLose.BlackBack = Art("BlackBack", 0, 0, edge);
		winLose.win = Art("win", 0, 0, edge);
		winLose.lose = Art("lose", 0, 0, edge);
		GameObject menu = Obj("menu", 0, 0, edge);
		Txt("OldXp", menu); Txt("NewXp", menu); Txt("TotalXp", menu);

		// The pause menu's buttons act on ContBtn's GameCont, whose sound Image is the sound button's.
		// ContBtn is built before UIPanel: its Start sets up TheGameNeeds, which UIControl.Start reads.
		GameObject cont = Obj("ContBtn");
		GameCont gc = cont.AddComponent<GameCont>();
		GameObject panel = Obj("UIPanel");
		UIControl ui = panel.AddComponent<UIControl>();
		GameObject pauseMenu = Obj("ThePuaseMenu", 0, 0, panel);
		GameObject soundBtn = Btn("Sound", pauseMenu);
		gc.sound = soundBtn.GetComponent<Image>();
		gc.mute = S("mute");
		gc.Unmute = S("Unmute");
		soundBtn.GetComponent<Button>().onClick.AddListener(gc.Mute);
		Btn("Home", pauseMenu, gc.ToHome);
		GameObject restart = Obj("Restart_btn", 0, -3, menu);
		Box<BoxCollider2D>(restart, 3, 1.5f);
		// Its GameCont only answers taps (by name); disabled, it starts nothing when the menu shows.
		Cont(restart, soundBtn.GetComponent<Image>()).enabled = false;
		winLose.restartPtn = restart;
		winLose.menu = menu;
		// The end-game art, the menu and the pause menu are hidden once they are all wired.
		winLose.BlackBack.SetActive(false); winLose.win.SetActive(false); winLose.lose.SetActive(false); menu.SetActive(false);
		pauseMenu.SetActive(false);

		gc.GazaMan = gaza.transform;
		gc.ground1 = Prefab(Art("ground1", 0, 0)).transform;
		gc.ground2 = Prefab(Art("ground2", 0, 0)).transform;
		gc.ground3 = Prefab(Art("ground3", 0, 0)).transform;
		// The Weapon arguments in order are tag, gravity, mass, FireSpeed, boomPower, boomRadius,
		// boomForce and GroundFire. Thrown and dropped weapons get FireSpeed 0.
		gc.GunPolt_Pref = Weapon("GunPolt", "weapon", false, 1, 30, 50, 1, 5, false, hits);
		gc.AKPolt_Pref = Weapon("AkPolt", "weapon", false, 1, 35, 70, 1, 5, false, hits);
		gc.Qhool_Pref = Weapon("Qhool_Bullet", "weapon", false, 1, 40, 100, 1, 6, false, hits);
		gc.Graned_Pref = Weapon("Graned", "weapon", true, 1, 0, 200, 3, 12, false, hits);
		gc.Rocket_M75_Pref = Weapon("Rocket_M75", "weapon", true, 1, 0, 300, 4, 14, true, hits);
		gc.Rocket_R200_Pref = Weapon("Rocket_R200", "weapon", true, 1, 0, 400, 5, 16, true, hits);
		gc.Rpg_Pref = Weapon("Rpg", "weapon", false, 1, 25, 300, 4, 15, false, hits);
		gc.Cornet_Pref = Weapon("Cornet", "weapon", false, 1, 30, 450, 5, 18, true, hits);
		gc.Hown_Pref = Weapon("Hown", "Power", true, 2, 0, 800, 6, 20, true, hits);
		gc.Ababel_Pref = Weapon("Ababel", "Power", true, 1, 0, 400, 4, 12, false, hits);
		// Only Ababel's prefab starts with a velocity set, (14, 4).
		gc.Ababel_Pref.GetComponent<Rigidbody2D>().velocity = new Vector2(14, 4);
		Obj("PowerLine", 0, 0, panel);

		ui.Nums = Obj("Nums", 0, 0, panel).AddComponent<Text>().gameObject;
		ui.NoImge = S("NoImge");
		ui.GunPtn = S("GunPtn"); ui.AkPtn = S("AkPtn"); ui.GhoolPtn = S("GhoolPtn");
		ui.GranedPtn = S("GranedPtn"); ui.M75Ptn = S("M75Ptn"); ui.R200Ptn = S("R200Ptn");
		ui.RpgPtn = S("RpgPtn"); ui.CorrnetPtn = S("CorrnetPtn");
		ui.GunLodPtn = S("GunLodPtn"); ui.AkLodPtn = S("AkLodPtn"); ui.GhoolLodPtn = S("GhoolLodPtn");
		ui.GranedLodPtn = S("GranedLodPtn"); ui.M75LodPtn = S("M75LodPtn"); ui.R200LodPtn = S("R200LodPtn");
		ui.RpgLodPtn = S("RpgLodPtn"); ui.CorrnetLodPtn = S("CorrnetLodPtn");
		ui.PlayPtn = S("PlayPtn"); ui.PuasePtn2 = S("PuasePtn2");
		ui.ThePuaseMenu = pauseMenu;
		ui.AimUnderThePtns = Obj("AimUnderThePtns", 0, 0, panel);
		// Each weapon-group button calls ZeroOutTheBarts first and then the group's own method.
		Btn("TheGunBtn", panel, gc.ZeroOutTheBarts, gc.AllGunE);
		Btn("TheRocketBtn", panel, gc.ZeroOutTheBarts, gc.AllRocketE);
		Btn("TheLucherBtn", panel, gc.ZeroOutTheBarts, gc.AllLuncherE);
		Btn("AbabelBtn", panel, gc.AbabelE);
		// Find picks the button just built by name, so its counter Text becomes that button's
		// child.
		Txt("AbabelNum", GameObject.Find("AbabelBtn"));
		Btn("HownBtn", panel, aim.GetComponent<TheShootAim>().HownPowerCh);
		Txt("HownNum", GameObject.Find("HownBtn"));
		ui.TheGunLodOpj = Btn("TheGunLod", panel);
		ui.TheRocketLodOpj = Btn("TheRocketLod", panel);
		ui.TheLucherLodOpj = Btn("TheLucherLod", panel);
		ui.AbabelLodOpj = Btn("AbabelLod", panel);
		ui.HownLodOpj = Btn("HownLod", panel);
		// The pause button calls ui.Pause and then the pause banner's ShowBanner.
		ui.PuasePtn = Btn("PuasePtn", panel, ui.Pause, pauseBanner.ShowBanner);

		// The enemies: soldiers walk on the ground at -8, the flyers come in the air.
		GameObject boom = Effect("BoomFire", 1.2f);
		GameObject headShot = Fx("HeadShootFx", 0.5f);
		GameObject heliDie = Art("helicopterDie", 0, 0);
		heliDie.AddComponent<Rigidbody2D>();
		Box<BoxCollider2D>(heliDie, 2, 1);
		BoomAudio fall = heliDie.AddComponent<BoomAudio>();
		fall.theHitAudio = "Holecapter/Fall";
		heliDie.AddComponent<Destroy>().DestroyAfter = 4;
		// The falling helicopter is made a prefab here and used below as the helicopter's boom
		// prefab.
		Prefab(heliDie);
		waves w = Obj("waves").AddComponent<waves>();
		// The Enemy arguments in order are tag, life, speed, then box width and height; soldiers
		// are week, vehicles are tank.
		w.Solj1 = Enemy("soljer1", "week", 100, 1.5f, 1, 2, boom, headShot);
		w.Solj2 = Enemy("soljer2", "week", 140, 1.8f, 1, 2, boom, headShot);
		w.Solj3 = Enemy("soljer3", "week", 180, 2.1f, 1, 2, boom, headShot);
		w.SoljTank = Enemy("SoljTank", "week", 300, 1.2f, 1.4f, 2.4f, boom, headShot);
		w.Jeep = Enemy("Jeep", "tank", 250, 3, 4, 2, boom, headShot);
		w.JeepFast = Enemy("JeepFast", "tank", 250, 4.5f, 4, 2, boom, headShot);
		w.Tank = Enemy("Tank", "tank", 600, 1, 5, 2.5f, boom, headShot);
		w.Znana = Flyer("Znana2", "Znana", 100, 1.5f, 1.5f, boom);
		// Both flyers take a child name, life, speed and bob height. Znana2 uses the shared boom,
		// and the helicopter uses helicopterDie.
		w.Hulecapter = Flyer("helicopter", "helicopterBody", 300, 2.5f, 0.5f, heliDie);
	}
}
