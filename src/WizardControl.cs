/*
 * Drives the player mage. Each frame it raises a charge level from the combo count, animates a
 * sprite sheet by shifting texture offsets, shows the held magic ball while charged, and fires
 * timed skills for mages 2 and 3. Hit and ThrowBall reset the charge, and ThrowBall also clears
 * the combo. GameManager.MageNum selects the texture and the per-mage rules.
 */
using UnityEngine;

public class WizardControl : MonoBehaviour {
	public enum WizardState{
	idle,attack,hit,dead
	}
	
	public static WizardControl instance;
	
	public GameObject magicBall;
	public int currentChargeLevel{
		get;private set;
	}
	
	private const int maxChargeLevel = 5;
	private WizardState myState;
	
	/// <summary>
	/// The sheet is 8 columns by 3 rows. Each entry below is a {row, column} pair, and each frame
	/// lasts interval seconds.
	/// </summary>
	private int uvAnimationTileX = 8;
	private int uvAnimationTileY = 3;
	
	private float interval = 0.1f;
	private static int[,] ANIMATION_INDEX_IDLE={{0,0},{0,1},{0,2},{0,3}};
	private static int[,] ANIMATION_INDEX_CHARGE1={{0,4},{0,5},{0,6},{0,7}};
	private static int[,] ANIMATION_INDEX_CHARGE2 = {{1,0},{1,1},{1,2},{1,3}};
	private static int[,] ANIMATION_INDEX_CHARGE3 = {{1,4},{1,5},{1,6},{1,7}};
	
	private static int[,] ANIMATION_INDEX_ATTACK = {{2,0},{2,1},{2,2},{2,3}};
	private static int[,] ANIMATION_INDEX_HIT = {{2,4},{2,5}};
	private static int[,] ANIMATION_INDEX_DEAD = {{2,4},{2,5},{2,6},{2,7}};
	
	private float animationTimer=0f;
	private float specialMageTimer = 0f;
	
	private bool specialMage6 = false;
	
	void Awake(){
		instance = this;
	}
	// Use this for initialization
	void Start () {
		renderer.material.mainTexture = Resources.Load("Images/HeroMage/Mage"+GameManager.MageNum) as Texture2D;
		currentChargeLevel = 0;
		myState = WizardState.idle;
		specialMage6 = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(currentChargeLevel<maxChargeLevel){
			if(GameManager.MageNum == 4){
				// Mage 4 passes the level-4 threshold of 15 to ComboManager.UpgradeBall once the
				// combo reaches 10.
				if(ComboManager.instance.GetComboCount() >= 10){
					UpgradeBallToMax();
				}
			}
		// The bar fill is combo/15, so combo 9 gives 0.6.
		GameNGUI.instance.SetCharge(ComboManager.instance.GetComboCount()/15f);
		// The charge rises at most one level per frame. For example, combo 10 at level 0 reaches
		// level 2 over two frames, crossing thresholds 5 and then 9.
		if(ComboManager.instance.GetComboCount() >= GetNextLevelCombo()){
			currentChargeLevel++;
			if(GameManager.instance.isTutorial){
				TutorialManager.instance.ChargeLevel(currentChargeLevel);
			}
			SoundManager.instance.PlayCharge(currentChargeLevel);
			}
		}
		Animate();
		AnimateMagicBall();
		// Mage 3 fires a vast explosion every 20 seconds and mage 2 fires free damage every 30
		// seconds; the timer restarts after each.
		if(GameManager.MageNum == 2||GameManager.MageNum == 3){
		specialMageTimer +=Time.deltaTime;
			if(specialMageTimer >= 20f&&GameManager.MageNum == 3){
				SkillManager.instance.CreateSpecialVastExplosion();
				specialMageTimer = 0f;
			}
			if(specialMageTimer >= 30f&&GameManager.MageNum == 2){
				SkillManager.instance.CreateSpecialFreeDamage();
				specialMageTimer = 0f;
			}
		}
	}
	
	void Animate(){
		 animationTimer+=Time.deltaTime;
		 var animationIndexList = GetAnimationIndexList();
	     int animSize = animationIndexList.GetLength(0);
		// A four-frame list ends after 0.4 seconds. Dead holds its last frame by parking the timer
		// at 0.3, while attack and hit play once and then fall back to idle.
		if(animationTimer>= animSize * interval){
			if(myState == WizardState.dead){
				animationTimer = (animSize-1)*interval;
			}else{
				animationTimer = 0;
			}
			
			
			if(myState != WizardState.idle && myState != WizardState.dead){
				myState = WizardState.idle;
				
				animationIndexList = GetAnimationIndexList();
				animSize = animationIndexList.GetLength(0);
			}
		}
		 Vector2 size = new Vector2 (1.0f / uvAnimationTileX,1.0f / uvAnimationTileY);
		 var index = (int)(animationTimer/interval);
		 int column = animationIndexList[index,1];
		 int row = animationIndexList[index,0];
		 // Rows count from the top while UV y counts from the bottom, so row 1, column 2 gives
		 // offset (0.25, 0.333).
		 Vector2 offset = new Vector2 (column*size.x,1.0f-size.y-row*size.y);
		 renderer.material.SetTextureOffset ("_MainTex", offset);
  		 renderer.material.SetTextureScale ("_MainTex", size);
  		 
  		
	}
	
	void AnimateMagicBall(){
		if(currentChargeLevel==0){
			magicBall.SetActive(false);
		}else{
			magicBall.SetActive(true);
		}
	}
	
	void ChangeState(WizardState newState){
		myState =newState;
		animationTimer = 0;
	}
	
	int[,] GetAnimationIndexList(){
		switch(myState){
		case WizardState.idle:
			switch(currentChargeLevel){
				case 0:
					return ANIMATION_INDEX_IDLE;
		     	case 1:
		    		return ANIMATION_INDEX_CHARGE1;
		    	case 2:
		    		return ANIMATION_INDEX_CHARGE2;
		    	case 3:
		    		return ANIMATION_INDEX_CHARGE3;
		    	case 4:
		    		return ANIMATION_INDEX_CHARGE3;
		    	case 5:
		    		return ANIMATION_INDEX_CHARGE3;
			}
			break;
		case WizardState.attack:
			return ANIMATION_INDEX_ATTACK;
		case WizardState.hit:
			return ANIMATION_INDEX_HIT;
		case WizardState.dead:
			return ANIMATION_INDEX_DEAD;
		}
		Debug.LogError("Cannot find animation for Mage with state : "+myState);
		return new int[0,0];
	}
	
	public void Hit(bool isDead){
		// Hits after death are ignored; any other hit drops the charge to zero.
		if(myState != WizardState.dead){
			animationTimer = 0;
		currentChargeLevel = 0;
		if(isDead){
			myState = WizardState.dead;
		}else{
			// Mage 6 alternates: the first non-fatal hit only shows miss text outside the tutorial
			// and keeps the state, while the next plays the hit animation.
			if(GameManager.MageNum == 6 && specialMage6 == false){
				specialMage6 = true;
				if(!GameManager.instance.isTutorial)MissText.MissMage();
			}else{
				specialMage6 = false;
				myState = WizardState.hit;
			}
		}
		}
		
	}
	
	public void ThrowBall(Vector3 direction){		
		if(GameManager.instance.isTutorial){
			TutorialManager.instance.ShootBall(currentChargeLevel);
		}		
		var ball = Instantiate(Resources.Load ("Prefab/mageball")) as GameObject;
		ball.GetComponent<MageBall>().Throw(direction,currentChargeLevel);
		magicBall.GetComponent<MageBall>().ToSmallest();
		// Clearing the combo keeps Update from raising the charge again straight away.
		currentChargeLevel = 0;
		ComboManager.instance.ClearCombo();
	}
	
	int GetNextLevelCombo(){
		return GetLevelCombo(currentChargeLevel);
	}
	
	/// <summary>
	/// Returns the combo needed to leave a level: 5, 9, 12, 14 and 15 for levels 0 to 4, and 0
	/// otherwise.
	/// </summary>
	int GetLevelCombo(int level){
		int combo = 0;
		switch(level){
			case 0:
				combo = 5;
				break;
			case 1:
				combo = 9;
				break;
			case 2:
				combo = 12;
				break;
			case 3:
				combo = 14;
				break;
			case 4:
				combo = 15;
				break;
		}
		return combo;
	}
	
	public void UpgradeBall(){
		int upLevel = PlayerPrefs.GetInt("up_level");
		if(upLevel ==0){
			Debug.LogError("Skill level 0 was used");
		}
		float percent = 0f;
		// Skill level 1 passes the current level's threshold, and higher levels pass the next one
		// capped at level 4; for example, level 2 at charge 2 passes 14.
		if(upLevel ==1 ){
			ComboManager.instance.UpgradeBall(GetLevelCombo(Mathf.Min(currentChargeLevel,4)));
		}else{
			ComboManager.instance.UpgradeBall(GetLevelCombo(Mathf.Min(currentChargeLevel+1,4)));
		}
		switch (upLevel){
			case 3: percent = 10f;
				break;
			case 4: percent = 15f;
				break;
			case 5: percent = 20f;
				break;
			case 6:
				percent = 25f;
				break;
		}
		
		// Skill levels 3 to 6 give a 10 to 25 percent chance of jumping to the top threshold;
		// other levels never do.
		if(Random.Range(0f,100f)<percent){
			UpgradeBallToMax();
		}
	}
	
	public void UpgradeBallToMax(){
		ComboManager.instance.UpgradeBall(GetLevelCombo(4));
	}

	/// <summary>
	/// Re-runs Start, which reloads the mage texture and resets the charge, the state and the mage
	/// 6 flag.
	/// </summary>
	public void RestartGame () {
		Start();
	}
	

}
