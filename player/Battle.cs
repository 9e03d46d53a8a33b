// Scene 2, the battle, built as the scripts look it up. BattleCommon is the part scene 3 (the
// tutorial battle) shares; the battle's prefabs, effects and placeholder art are registered here.
using System;
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		/// <summary>The objects of BattleCommon that each battle scene wires or hides in its own way.</summary>
		public class BattleObjects
		{
			/// <summary>
			/// Filled by BattleCommon and read back by Battle, which wires hero, mage, ball and
			/// enemy into the intro and then hides them; gui holds the HUD root that BattleHUD
			/// returns.
			/// </summary>
			public GameObject hero, mage, ball, enemy, gui;
		}

		/// <summary>
		/// Built once in RegisterBattleResources and handed to managers each time a battle scene is
		/// built; they get no Resources path, so scripts reach them only through the fields set
		/// here.
		/// </summary>
		static GameObject leafPrefab, resumeNumberPrefab, coinPlusPrefab;

		/// <summary>
		/// Each name becomes a blank AudioClip under "Sound/&lt;name&gt;", named after itself, so
		/// that loading any of these paths finds a clip.
		/// </summary>
		static readonly string[] sounds = {
			"humanhit", "humanhit2", "bullethit", "arrowHit", "attackMiss", "attackBone", "chargeHit",
			"charge1", "charge2", "charge3", "charge4", "charge5", "towerHit", "towerHitBig", "towerDie",
			"towerShoot", "towerShootArrow", "skillSharpEye", "skillBarrier", "skillLightning1", "skillLightning2",
			"skillGolem", "skillGolem2", "skillFire", "skillHeal", "skillTime", "skillVast",
			"punchLow", "punchMid", "punchHigh" };

		static partial void RegisterBattleResources()
		{
			// Blank names each placeholder after the last path segment, so "images/GUI/fight"
			// gives a texture named "fight".
			Blank<Texture2D>("Images/HoloTower", "Images/Tower1", "Images/Tower2", "Images/Tower3", "Images/Tower4", "images/GUI/fight");
			// i runs from 0 to 6 inclusive, giving seven pairs: Hero0 to Hero6 and Mage0 to Mage6.
			for (int i = 0; i <= 6; i++) Blank<Texture2D>("Images/HeroMage/Hero" + i, "Images/HeroMage/Mage" + i);
			foreach (string s in sounds) Blank<AudioClip>("Sound/" + s);

			// Shots start at the guns (x 3) and fly to the hero (x -2.5); lane 1 ends at y 0.3, so a
			// shot must be taller than 0.6 for its lower edge to pass the hit line y 0.
			Shot("Prefab/enemyCannon", typeof(Enemy), 4f);
			Shot("Prefab/enemyRocket", typeof(EnemyRocket), 4f);
			// Only the arrow gets 1.2; every other shot here uses 4.
			Shot("Prefab/enemyArrow", typeof(EnemyArrow), 1.2f);
			Shot("Prefab/enemyDevil", typeof(EnemyDevil), 4f);
			Shot("Prefab/enemyFlyingBone", typeof(EnemyFlyingBone), 4f);
			Shot("Prefab/enemyHadouken", typeof(EnemyHadouken), 4f);
			Shot("Prefab/enemyHead", typeof(EnemyHead), 4f);
			Shot("Prefab/enemyBody", typeof(EnemyBody), 4f);
			// The flying bone's loop above the lanes, between the guns and the hero's reach.
			Prefab("Prefab/WayPointUpUp", w =>
			{
				// The three waypoints are children of the prefab root, set at world positions and
				// created in order wp1, wp2, wp3.
				Obj("wp1", w).transform.position = new Vector3(2f, 3f, 0);
				Obj("wp2", w).transform.position = new Vector3(0.5f, 2f, 0);
				Obj("wp3", w).transform.position = new Vector3(1.5f, -0.5f, 0);
			});

			// jetFire is the only continuous effect; the rest play once. EffectPrefab gives each
			// of them the same 4 by 1 frame sheet.
			EffectPrefab("Prefab/jetFire", typeof(Effect), true);
			EffectPrefab("Prefab/bombEffect", typeof(Effect), false);
			EffectPrefab("Prefab/gunSmoke", typeof(Effect), false);
			EffectPrefab("Prefab/smashEffect", typeof(Effect), false);
			// EffectPrefab returns the prefab root, so its position can be set here: just in front
			// of the tower, which stands near x 4.95, y 0.85 at z 1.
			EffectPrefab("Prefab/towerHitSmoke", typeof(Effect), false).transform.position = new Vector3(4.9f, 0.8f, -5);
			EffectPrefab("Prefab/towerHitEffect", typeof(Effect), false);
			// There is no build step, so this prefab is only an object holding an AudioSource.
			Prefab("Prefab/soundsource", null, typeof(AudioSource));
			Prefab("Prefab/mageball", null, typeof(MageBall), typeof(MeshRenderer));

			// Engine.Prefab builds this outside the scene without a Resources path;
			// LeafManager.leaf receives it in BattleCommon.
			leafPrefab = Engine.Prefab(() => Obj("leaf", null, typeof(Leaf), typeof(MeshRenderer)));
			// At z -60 the number is nearer the camera (z -101) than the white overlay at -50, but
			// farther than the HUD bars at -90.
			resumeNumberPrefab = Engine.Prefab(() => Sprite("resumenumber", null, new Vector3(0, 0, -60), typeof(ResumeNumber)));
			coinPlusPrefab = Engine.Prefab(() =>
			{
				// The coin pop-up is one CoinPlus root with four coin sprites and an icon, all at
				// the origin; CoinManager.coinPlus receives it.
				GameObject plus = Obj("coinPlus", null, typeof(CoinPlus));
				foreach (string part in new[] { "coin0", "coin1", "coin2", "coin3", "icon" }) Sprite(part, plus, Vector3.zero);
				return plus;
			});
		}

		/// <summary>
		/// Registers a shot prefab scaled to 0.8 and stores timeSpeed on its shot component. The
		/// type must be Enemy or derive from it, because GetComponent(type) is cast to Enemy.
		/// </summary>
		static void Shot(string path, Type type, float timeSpeed)
		{
			Prefab(path, s =>
			{
				s.transform.localScale = new Vector3(0.8f, 0.8f, 1);
				((Enemy)s.GetComponent(type)).timeSpeed = timeSpeed;
			}, type, typeof(MeshRenderer));
		}

		/// <summary>
		/// Effects are sprite-sheet animations, and continuous chooses between looping and a single
		/// pass. The root is returned so that a caller can adjust it further, as towerHitSmoke's
		/// position shows.
		/// </summary>
		static GameObject EffectPrefab(string path, Type type, bool continuous)
		{
			return Prefab(path, e =>
			{
				var effect = (Effect)e.GetComponent(type);
				effect.isContinuous = continuous;
				// The sheet has 4 columns and 1 row, and frameCount 4 uses every tile.
				effect.xTile = 4;
				effect.yTile = 1;
				effect.frameCount = 4;
			}, type, typeof(MeshRenderer));
		}

		/// <summary>An object drawn with a renderer, at a world position.</summary>
		static GameObject Sprite(string name, GameObject parent, Vector3 position, params Type[] components)
		{
			// The components are added first, then MeshRenderer, then the position. The position
			// is in world space even under a parent, because transform.position is set after
			// parenting.
			GameObject go = Obj(name, parent, components);
			go.AddComponent<MeshRenderer>();
			go.transform.position = position;
			return go;
		}

		/// <summary>A HUD piece: an NGUI sprite named after its atlas piece.</summary>
		static GameObject Piece(GameObject parent, string name)
		{
			// Child reuses an existing child of that name, so calling Piece on an existing object
			// adds a UISprite to it rather than making a second object.
			GameObject go = Child(parent, name);
			go.AddComponent<UISprite>().spriteName = name;
			return go;
		}

		/// <summary>
		/// Blank clips are named by name plus index, so Clips("melody", 15) gives melody0 up to
		/// melody14.
		/// </summary>
		static AudioClip[] Clips(string name, int count)
		{
			var clips = new AudioClip[count];
			for (int i = 0; i < count; i++) clips[i] = new AudioClip { name = name + i };
			return clips;
		}

		static void Battle()
		{
			// BattleCommon runs first, because the intro below needs the hero, mage, ball and
			// enemy it makes.
			BattleObjects b = BattleCommon();

			var countDown = Obj("CountDownManager", null, typeof(CountDownManager)).GetComponent<CountDownManager>();
			countDown.CountDownTimer = Obj("CountDownTimer");
			// The clock is three digit sprites under CountDownTimer, all at (0, 4.3, -20).
			foreach (string digit in new[] { "timeL", "timeM", "timeR" }) Sprite(digit, countDown.CountDownTimer, new Vector3(0, 4.3f, -20));
			// The MissionManager object is not kept; only its equip clip is set.
			Obj("MissionManager", null, typeof(MissionManager)).GetComponent<MissionManager>().equip = new AudioClip { name = "equip" };

			// The intro of the first battle: the teacher's lines, then the units warp in; later
			// battles switch the units on at once. Either way "readyfight" starts the fight.
			GameObject ready = Sprite("readyfight", null, new Vector3(0, 0, -40), typeof(Ready));
			// The intro manager is given every object it switches on: the TutorialObject of
			// Teacher(), the witch's tutorial sprite, one warp for each unit, the units themselves
			// and Ready.
			var intro = Obj("InGameTutorialManager", null, typeof(InGameTutorialManager)).GetComponent<InGameTutorialManager>();
			intro.tuObject = Teacher().GetComponent<TutorialObject>();
			intro.witchTutorial = Sprite("WitchTutorial", null, new Vector3(3, 1.5f, 0), typeof(WitchTutorial)).GetComponent<WitchTutorial>();
			intro.characterWarp = Warp("CharacterWarp", b.hero);
			intro.mageWarp = Warp("MageWarp", b.mage);
			intro.enemyWarp = Warp("EnemyWarp", b.enemy);
			intro.enemy = b.enemy;
			intro.character = b.hero;
			intro.mage = b.mage;
			intro.magicBall = b.ball;
			intro.readyfight = ready;
			intro.warpClip = new AudioClip { name = "warp" };
			// These are hidden last, after every field above holds them; Warp has already hidden
			// the warps.
			foreach (GameObject go in new[] { ready, b.hero, b.mage, b.ball, b.enemy }) go.SetActive(false);
		}

		/// <summary>
		/// A warp sprite one unit nearer the camera than its unit: the hero at (-3.2, -1.4, 0) gets
		/// a warp at (-3.2, -1.4, -1). EnemyWarp.enemy is set for the hero and the mage as well,
		/// not only the tower, and the warp starts hidden.
		/// </summary>
		static GameObject Warp(string name, GameObject unit)
		{
			GameObject warp = Sprite(name, null, unit.transform.position + new Vector3(0, 0, -1), typeof(EnemyWarp));
			warp.GetComponent<EnemyWarp>().enemy = unit;
			warp.SetActive(false);
			return warp;
		}

		/// <summary>
		/// The battle without the clock, the missions, Ready and the intro: managers, camera, hero,
		/// mage and ball, the tower with its guns and boss parts, combo, score, sound, coins and the HUD.
		/// </summary>
		static BattleObjects BattleCommon()
		{
			var b = new BattleObjects();
			// GameManager is kept so that BattleHUD can write timesUp into it.
			var game = Obj("GameManager", null, typeof(GameManager)).GetComponent<GameManager>();
			Obj("InputManager", null, typeof(InputManager));
			// The camera sits at z -101, in front of everything built here; the nearest pieces,
			// the save-me countdown and the HUD bars, are at z -95 and -90.
			Obj("Main Camera", null, typeof(Camera), typeof(ScreenShakeManager), typeof(AudioListener)).transform.position = new Vector3(0, 0, -101);

			b.hero = Sprite("Hero", null, new Vector3(-3.2f, -1.4f, 0), typeof(CharacterControl));
			b.hero.GetComponent<CharacterControl>().darkLaugh = new AudioClip { name = "darkLaugh" };
			// The attack effect is a child of the hero but is placed at world x -2, one unit
			// nearer the camera in z.
			Sprite("atksfx", b.hero, new Vector3(-2f, -1.4f, -1), typeof(AttackEffect));
			b.mage = Sprite("Mage", null, new Vector3(-5.3f, -1.2f, 0), typeof(WizardControl));
			// The ball gets a BoxCollider so that Player's tap and hold commands, which search
			// collider objects first, hit it.
			b.ball = Tappable(Sprite("mageball", null, new Vector3(-5.3f, 0.4f, -10), typeof(MageBall)));
			b.ball.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			b.mage.GetComponent<WizardControl>().magicBall = b.ball;

			// The tower (and each boss in turn: Death, Dragon and Witch draw on its renderer).
			b.enemy = Sprite("Enemy", null, new Vector3(4.951726f, 0.8453422f, 1), typeof(EnemyControl), typeof(Death), typeof(Dragon), typeof(Witch));
			// The guns start at the positions Enemy exposes as static fields.
			Sprite("gunup", b.enemy, Enemy.startUp);
			Sprite("gunmid", b.enemy, Enemy.startMid);
			Sprite("gundown", b.enemy, Enemy.startDown);
			Sprite("ghost", b.enemy, new Vector3(5, 2.5f, 0)).SetActive(false);
			var control = b.enemy.GetComponent<EnemyControl>();
			// A white sprite at z -50 with alpha 0 stays invisible until the alpha of its colour
			// is raised.
			control.white = Sprite("white", null, new Vector3(0, 0, -50));
			control.white.renderer.material.color = new Color(1, 1, 1, 0);
			control.BackgroundGroup = Obj("BackgroundGroup");
			// Four background layers, all at z 50, lie behind the units at z 0 to 1 and the cloud
			// at z 40.
			foreach (string layer in new[] { "BGBack", "BGBG", "BGMid", "BGFront" }) Sprite(layer, control.BackgroundGroup, new Vector3(0, 0, 50));
			control.DeathTower = Sprite("DeathTower", null, new Vector3(5.5f, 0, 2));
			control.DragonHead = Obj("DragonHead");
			// Three heads, each with its own DragonHead component, hang under one DragonHead root
			// that both Dragon and EnemyControl hold.
			foreach (string head in new[] { "up", "mid", "down" }) Sprite(head, control.DragonHead, Vector3.zero, typeof(DragonHead));
			control.WitchStone = Sprite("WitchStone", null, new Vector3(3.5f, 2.5f, 0), typeof(WitchStone));
			b.enemy.GetComponent<Dragon>().DragonHead = control.DragonHead;
			var witch = b.enemy.GetComponent<Witch>();
			witch.witchStone = control.WitchStone.GetComponent<WitchStone>();
			// These loads read prefabs registered by RegisterBossResources. Scenes.Register runs
			// all resource registration before level 0 loads, so the prefabs exist by the time a
			// battle is built. A missing prefab, or an object of another type, would leave the
			// field null through the as cast.
			witch.witchIce = Resources.Load("Prefab/witchIce") as GameObject;
			witch.barrier = Resources.Load("Prefab/barrier") as GameObject;
			witch.witchMeteor = Resources.Load("Prefab/witchMeteor") as GameObject;
			witch.witchWarp = Resources.Load("Prefab/witchWarp") as GameObject;
			// The boss pieces start hidden, so only the tower shows at first.
			foreach (GameObject part in new[] { control.DeathTower, control.DragonHead, control.WitchStone }) part.SetActive(false);

			Obj("EnemyManager", null, typeof(EnemyManager));
			Obj("BossManager", null, typeof(BossManager));
			Obj("SkillManager", null, typeof(SkillManager));
			Obj("EffectManager", null, typeof(EffectManager));
			var combo = Obj("ComboManager", null, typeof(ComboManager)).GetComponent<ComboManager>();
			combo.comboSystem = Obj("ComboSystem");
			// The four combo sprites sit at (-4, 3, -20) under ComboSystem.
			foreach (string part in new[] { "comboL", "comboM", "comboR", "comboText" }) Sprite(part, combo.comboSystem, new Vector3(-4, 3, -20));
			combo.melodiesClips = Clips("melody", 15);
			Obj("ScoreManager", null, typeof(ScoreManager)).GetComponent<ScoreManager>().scoreText = Obj("ScoreText", null, typeof(GUIText)).GetComponent<GUIText>();
			var sound = Obj("SoundManager", null, typeof(SoundManager)).GetComponent<SoundManager>();
			// Each music track is a child AudioSource named after its clip, so it can be found by
			// name under SoundManager. Every track loops except gameover.
			foreach (string music in new[] { "gameplay1", "gameplay2", "gameplay3", "gameover", "boss" })
			{
				var source = Obj(music, sound.gameObject, typeof(AudioSource)).GetComponent<AudioSource>();
				source.clip = new AudioClip { name = music };
				source.loop = music != "gameover";
			}
			// The first background's music plays on awake.
			sound.transform.Find("gameplay1").GetComponent<AudioSource>().Play();
			// Six clips for each hit height: heroUp0 to heroUp5, and likewise for mid and low.
			sound.heroUpClips = Clips("heroUp", 6);
			sound.heroMidClips = Clips("heroMid", 6);
			sound.heroLowClips = Clips("heroLow", 6);
			var coin = Obj("CoinManager", null, typeof(CoinManager)).GetComponent<CoinManager>();
			coin.coinPlus = coinPlusPrefab;
			// CoinGUI carries a TextMesh, which Player's show command prints as text.
			coin.coinGUIGO = Obj("CoinGUI", null, typeof(CoinGUI), typeof(TextMesh));

			// BattleHUD also writes game.timesUp and control.Heart, so both managers must be built
			// before it runs.
			b.gui = BattleHUD(game, control);
			Sprite("Parry", null, new Vector3(-2.5f, -1.4f, -5), typeof(Parry));
			// There are two miss texts; isMissHero marks the hero's, and the mage's keeps the
			// default.
			Sprite("MissHero", null, Vector3.zero, typeof(MissText)).GetComponent<MissText>().isMissHero = true;
			Sprite("MissMage", null, Vector3.zero, typeof(MissText));
			Sprite("Cloud", null, new Vector3(0, 3.5f, 40), typeof(Background)).GetComponent<Background>().speed = 0.3f;
			Obj("LeafManager", null, typeof(LeafManager)).GetComponent<LeafManager>().leaf = leafPrefab;
			return b;
		}

		/// <summary>The HUD: bars, pause, the save-me offer, mission pop-ups, the lose panel with its reward.</summary>
		static GameObject BattleHUD(GameManager game, EnemyControl control)
		{
			// Everything in the HUD hangs under this root, which Battle receives as
			// BattleObjects.gui.
			GameObject gui = Obj("GUI", null, typeof(GameNGUI));
			var hud = gui.GetComponent<GameNGUI>();
			hud.resumeNumber = resumeNumberPrefab;
			// Each bar is scaled to 4 by 0.2. When show is given a named path it prints
			// localScale.x as the width, so a full bar reads 4.00.
			foreach (string bar in new[] { "hpplayer", "hpenemy", "charge" }) Sprite(bar, gui, new Vector3(0, 4.5f, -90)).transform.localScale = new Vector3(4, 0.2f, 1);
			// The pause piece sends Pause to GameNGUI; the resume, restart and main menu buttons
			// below do the same for their own handlers.
			Button(Piece(gui, "pause"), hud, "Pause");
			var towers = Piece(gui, "towercounter").AddComponent<TowerCounter>();
			// The label sits on the same object as TowerCounter.
			towers.towerText = towers.gameObject.AddComponent<UILabel>();
			// timesUp and Heart are HUD pieces, but they are stored on GameManager and
			// EnemyControl.
			game.timesUp = Piece(gui, "timesup");
			control.Heart = Piece(gui, "heart");
			// Heart is given a TweenScale of 1 second.
			control.Heart.AddComponent<TweenScale>().duration = 1f;

			GameObject pause = Piece(gui, "PauseGUI");
			Button(Piece(pause, "resumebutton"), hud, "Resume");
			Button(Piece(pause, "restartbutton"), hud, "Restart");
			Button(Piece(pause, "mainmenubutton"), hud, "MainMenu");
			GameObject saveMe = Piece(gui, "savemegroup");
			// The save-me countdown sits at z -95, nearer the camera than the bars at -90.
			Sprite("countdown", saveMe, new Vector3(0, 0, -95));
			Button(Piece(saveMe, "yesbutton"), hud, "SaveMeYes");
			Button(Piece(saveMe, "nobutton"), hud, "SaveMeNo");
			GameObject detail = Piece(gui, "missiondetail");
			// No field keeps the mission text label; it exists only as a child named missiontext.
			Child(detail, "missiontext").AddComponent<UILabel>();
			GameObject unlocked = Piece(gui, "missionbg");

			GameObject lose = Piece(gui, "LoseGUI");
			var reward = lose.AddComponent<RewardManager>();
			reward.currentTower = Child(lose, "tower").AddComponent<UILabel>();
			reward.currentCombo = Child(lose, "combo").AddComponent<UILabel>();
			reward.currentScore = Child(lose, "score").AddComponent<UILabel>();
			reward.currentCoin = Child(lose, "coin").AddComponent<UILabel>();
			reward.allCoin = Child(lose, "allcoin").AddComponent<UILabel>();
			// This label is created but not stored; its name matches the menu's wallet label.
			Child(lose, "FixBarCoinWallet").AddComponent<UILabel>();
			// The counting sound is a looping AudioSource on the lose panel; the end sound is a
			// separate clip.
			reward.countMoneyClip = lose.AddComponent<AudioSource>();
			reward.countMoneyClip.clip = new AudioClip { name = "countMoney" };
			reward.countMoneyClip.loop = true;
			reward.endCountMoneyClip = new AudioClip { name = "endCountMoney" };
			// Play again sends Restart, the same handler as the pause panel's restart button.
			Button(Piece(lose, "playagainbutton"), hud, "Restart");
			Button(Piece(lose, "mainmenubutton2"), hud, "MainMenu");
			// All seven start hidden, and while they are hidden Player's show command skips them
			// and all their children.
			foreach (GameObject go in new[] { game.timesUp, control.Heart, pause, saveMe, detail, unlocked, lose }) go.SetActive(false);
			return gui;
		}
	}
}
