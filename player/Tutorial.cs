// Scene 3, the tutorial battle, built as the scripts look it up: the shared battle without clock,
// missions and intro, the teacher, the hands, the warps and the HoloTower (which never loses hp).
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static GameObject tutorialHandPrefab, tutorialHandHoldPrefab;

		static partial void RegisterTutorialResources()
		{
			tutorialHandPrefab = Engine.Prefab(() => Sprite("tutorialHand", null, new Vector3(0, 0, -90), typeof(TutorialHand)));
			tutorialHandHoldPrefab = Engine.Prefab(() => Sprite("tutorialHandHold", null, new Vector3(-5.3f, 0.2f, -90), typeof(TutorialHandHold)));
		}

		/// <summary>The teacher with the bubble and its text picture (an atlas sprite), hidden.</summary>
		static GameObject Teacher()
		{
			GameObject teacher = Obj("TutorialObject", null, typeof(TutorialObject));
			foreach (string part in new[] { "teacher", "bubble", "text" }) Piece(teacher, part).SetActive(false);
			return teacher;
		}

		static void Tutorial()
		{
			BattleObjects b = BattleCommon();
			// The tower comes in through the warp; the hero and the mage stand ready.
			b.enemy.SetActive(false);

			var manager = Obj("TutorialManager", null, typeof(TutorialManager)).GetComponent<TutorialManager>();
			manager.tutorialObject = Teacher();
			manager.tutorialHand = tutorialHandPrefab;
			manager.tutorialHandHold = tutorialHandHoldPrefab;
			manager.shake = GameObject.Find("Main Camera").AddComponent<TutorialShakeScreen>();
			manager.exclamation = Sprite("exclamation", null, new Vector3(3, 3, -30));
			manager.charge1 = Sprite("charge1", b.gui, new Vector3(-1, 4.2f, -90));
			manager.charge2 = Sprite("charge2", b.gui, new Vector3(0, 4.2f, -90));
			manager.charge3 = Sprite("charge3", b.gui, new Vector3(1, 4.2f, -90));
			manager.EnemyWarp = Warp("EnemyWarp", b.enemy);
			manager.playerWarpOut = Warp("PlayerWarpOut", b.hero);
			manager.mageWarpOut = Warp("MageWarpOut", b.mage);
			manager.mageWarpOut.GetComponent<EnemyWarp>().enemy2 = b.ball;
			manager.playerWarpOut.GetComponent<EnemyWarp>().isReverse = true;
			manager.mageWarpOut.GetComponent<EnemyWarp>().isReverse = true;
			manager.arrowTutorial = Sprite("arrowTutorial", null, new Vector3(-3.5f, 1.25f, -5), typeof(ArrowTutorial));
			manager.earthquake = new AudioClip { name = "earthquake" };
			manager.warpClip = new AudioClip { name = "warp" };
			foreach (GameObject go in new[] { manager.exclamation, manager.arrowTutorial }) go.SetActive(false);
			Sprite("WizardTutorial", null, new Vector3(-6, 2, 0), typeof(WizardTutorial));
		}
	}
}
