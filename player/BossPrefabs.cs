// The boss prefabs: death's waves and scythe and dragon's fires (loaded by EnemyManager), the witch's
// ice, barrier, meteor and warp stone (Witch's inspector fields, set from these in the battle scene)
// and the boss sheets EnemyControl loads.
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static partial void RegisterBossResources()
		{
			Blank<Texture2D>("Images/Boss/Robot", "Images/Boss/Death", "Images/Boss/Dragon", "Images/Boss/Witch");
			Prefab("Prefab/deathWave", null, typeof(Enemy), typeof(MeshRenderer));
			Prefab("Prefab/deathWaveTop", null, typeof(Enemy), typeof(MeshRenderer));
			// Four ground waves stepping toward the hero, woken one after another by DeathLow.
			Prefab("Prefab/deathLow", d =>
			{
				var low = d.GetComponent<DeathLow>();
				GameObject[] waves = new GameObject[4];
				for (int i = 0; i < 4; i++)
				{
					waves[i] = Obj("wave" + (i + 1), d, typeof(MeshRenderer));
					waves[i].transform.position = new Vector3(2f - 1.5f * i, -1.5f, 0);
					waves[i].SetActive(false);
				}
				low.wave1 = waves[0];
				low.wave2 = waves[1];
				low.wave3 = waves[2];
				low.wave4 = waves[3];
			}, typeof(DeathLow));
			Prefab("Prefab/deathSythe", null, typeof(DeathSythe), typeof(MeshRenderer));
			Prefab("Prefab/DragonFire", null, typeof(DragonFire), typeof(MeshRenderer));
			Prefab("Prefab/DragonFirePurple", null, typeof(DragonFire), typeof(MeshRenderer));
			// An arc shot: a short flight, as the towers' arrows.
			Prefab("Prefab/DragonFireTop", f => f.GetComponent<DragonFireTop>().timeSpeed = 1.2f, typeof(DragonFireTop), typeof(MeshRenderer));
			Prefab("Prefab/witchIce", null, typeof(WitchIce), typeof(MeshRenderer));
			Prefab("Prefab/barrier", b => b.transform.position = new Vector3(4.951726f, 0.8453422f, 0), typeof(WitchBarrier), typeof(MeshRenderer));
			Prefab("Prefab/witchMeteor", null, typeof(WitchMeteor), typeof(MeshRenderer));
			Prefab("Prefab/witchWarp", null, typeof(WitchWarp), typeof(MeshRenderer));
		}
	}
}
