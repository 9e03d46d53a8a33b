using UnityEngine;

public class EnemyFlyingBone : Enemy
{

	GameObject waypointObjects;

	float animationTimer = 0f;

	Vector3[] waypoints = new Vector3[]
	{
		Vector3.zero,
		new Vector3(-0.4334184f,-0.5770321f,0.0f),
		new Vector3(-0.3511542f,0.9316988f,0.0f),
		new Vector3(0.9802692f,0.7876558f,0.0f),
		new Vector3(0.6981933f,-0.6048700f,0.0f),
		Vector3.zero
	};

	int uvAnimationTileX = 4; // Here you can place the number of columns of your sheet.
	int uvAnimationTileY = 1; // Here you can place the number of rows of your sheet.
	
	float interval = 0.1f;

	void Awake()
	{
		hitSound = SoundManager.SoundType.attackBone;
		
		//Useful to use objects in the editor to create a preset path to give the enemy.
		//Simply create / move / rename or move the child of the waypoints to edit the path.
		//Adjust the path to adjust the position of the enemy. 
		waypointObjects = Resources.Load("Prefab/WayPointUpUp") as GameObject;
		int count = waypointObjects.transform.childCount;
		// Three slots beyond the child count: index 0 for the start and the last two for the end
		// and a point 2 units right of it. A prefab with 4 children gives 7 points.
		waypoints = new Vector3[count+3];
		for (int i = 0; i < count; i++)
		{
			// Children must be named wp1, wp2 and so on with no gaps, or Find returns null and
			// this line throws.
			waypoints[i+1] = waypointObjects.transform.Find("wp"+(i+1)).position;
		}

		//The start and the end are set at the last moment of initialisation depending on the lane or the boss side
	}
	
	public override void RandomLane(int lane)
	{
		base.RandomLane(lane);

		waypoints[0] = startPosition;
		// RandomLane fills the last two slots but MoveToBoss1 leaves them unchanged, so a boss
		// path ends wherever the array already held.
		waypoints[waypoints.Length-1] = endPosition;
		waypoints[waypoints.Length-2] = endPosition + new Vector3(2,0,0);
	}
	
	public override void MoveToBoss1(bool isLeft)
	{
		base.MoveToBoss1(isLeft);

		waypoints[0] = startPosition;
	}

	protected override void DoMove()
	{
		// The same slow factor is used for movement and animation so the path and the frame rate
		// slow together.
		timer += Time.deltaTime * ((
			SkillManager.instance.isUsingSkill(SkillManager.Skills.time)||
		    SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))
		    ?SkillSlow.NewTimeScale
		    	:1f);
		
		//This function take a gameobject and an array of Vector3, with a time value, to move an object along a path.
		iTween.PutOnPath(gameObject, waypoints, timer/timeSpeed);
	}

	override protected void Animate()
	{
		animationTimer += Time.deltaTime * ((
			SkillManager.instance.isUsingSkill(SkillManager.Skills.time)||
			SkillManager.instance.isUsingSkill(SkillManager.Skills.vastExplosion))
			?SkillSlow.NewTimeScale
			:1f);
		
		//Animating all four of bone animation in the Bone.png
		
		if(animationTimer>4*interval)
			animationTimer = 0f;
		
		int frame = (int)(animationTimer / interval);
		Vector2 uvAnimationTile = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		float column = frame;
		float row = 0;
		Vector2 uvOffset = new Vector2 (column * uvAnimationTile.x, 1.0f -
		                                uvAnimationTile.y - row * uvAnimationTile.y);
		renderer.material.SetTextureOffset ("_MainTex", uvOffset);
		renderer.material.SetTextureScale ("_MainTex", uvAnimationTile);
	}
}
