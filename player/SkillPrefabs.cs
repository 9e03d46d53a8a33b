// The skill prefabs SkillManager, SkillHadoken and EffectManager load: the magic bubble, the lane
// marker, the twelve skills' effects, the hadoken ball and the fire hand's bullet.
using UnityEngine;

namespace PlayerApp
{
	public static partial class Scenes
	{
		static partial void RegisterSkillResources()
		{
			// Above the lanes, in front of everything else that can be tapped.
			Prefab("Prefab/magicBubble", b => PlaceSkill(b, new Vector3(0, 3.5f, -30), new Vector3(1.5f, 1.5f, 1)), typeof(MagicBubble), typeof(BoxCollider));
			// The mid lane's marker; CreateSkillDirection moves and turns it for up and down.
			Prefab("Prefab/skillDirection", d => PlaceSkill(d, new Vector3(-5.524964f, -2.437208f, -20), Vector3.one), typeof(MeshRenderer));
			Prefab("Prefab/skillShield", s => PlaceSkill(s, new Vector3(SkillShield.position.x, SkillShield.position.y, -5), new Vector3(6.4f, 6.4f, 1)), typeof(SkillShield), typeof(MeshRenderer));
			Prefab("Prefab/skillTime", null, typeof(SkillSlow), typeof(MeshRenderer));
			Prefab("Prefab/skillFire", f => PlaceSkill(f, new Vector3(-4.5f, -1.5f, -5), Vector3.one), typeof(SkillFire), typeof(MeshRenderer));
			// A band of +-0.6 around its lane (SkillLightning's bounds are a tenth of the y scale).
			Prefab("Prefab/skillLightning", l => PlaceSkill(l, new Vector3(0, 0, -5), new Vector3(14, 6, 1)), typeof(SkillLightning), typeof(MeshRenderer));
			Prefab("Prefab/skillHeal", h => PlaceSkill(h, new Vector3(-5.5f, -2f, -5), Vector3.one), typeof(SkillHeal), typeof(MeshRenderer));
			// Between the hero's reach (HIT_X) and the shots: its right edge is at x 0.
			Prefab("Prefab/skillGolem", g => PlaceSkill(g, new Vector3(-1, 0, -5), new Vector3(2, 2, 1)), typeof(SkillGolem), typeof(MeshRenderer));
			Prefab("Prefab/skillVastExplosion", v =>
			{
				Child(v, "drop").AddComponent<MeshRenderer>();
				Child(v, "explosion").AddComponent<MeshRenderer>();
			}, typeof(SkillVastExplosion));
			Prefab("Prefab/skillHadoken", null, typeof(SkillHadoken));
			Prefab("Prefab/HadokenBall", null, typeof(HadokenBall), typeof(BoxCollider), typeof(MeshRenderer));
			// Starts at the mage and flies right to the tower.
			Prefab("Prefab/skillFreeDamage", f => PlaceSkill(f, new Vector3(-4, 0, -5), Vector3.one), typeof(SkillFreeDamage), typeof(MeshRenderer));
			Prefab("Prefab/skillSharpEye", e =>
			{
				Child(e, "sharpEyeIcon").AddComponent<MeshRenderer>();
				Child(e, "sharpEyeLine").AddComponent<MeshRenderer>();
			}, typeof(SkillSharpEye));
			Prefab("Prefab/fireBullet", f =>
			{
				var e = f.GetComponent<EffectFireBullet>();
				e.xTile = 4;
				e.yTile = 1;
				e.frameCount = 4;
			}, typeof(EffectFireBullet), typeof(MeshRenderer));
		}

		static void PlaceSkill(GameObject go, Vector3 position, Vector3 scale)
		{
			go.transform.position = position;
			go.transform.localScale = scale;
		}
	}
}
