using PlayerApp;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	// Menu -> Play loads level 3; the intro lines, the warp and the step 0 demo, up to step 1's prompt.
	const string Intro = "wait 1;tap button;wait 5;tap t;tap t;tap t;tap t;tap t;tap t;wait 3.7;tap t;tap t;wait 3.3";
	// Steps 1-3: hide the prompt, parry the shot of each lane as it comes.
	const string Parries = "tap t;wait 5;swipe up;wait 2.1;tap t;wait 5;swipe right;wait 2.1;tap t;wait 5;swipe down;wait 0.1";
	// Step 4: five parries charge level 1.
	const string Charge = "tap t;wait 5.25;swipe up;wait 1.45;swipe up;wait 1.45;swipe up;wait 1.95;swipe right;wait 1.95;swipe right;wait 0.1";
	// Step 5 throws the ball; step 6 taps the lightning bubble.
	const string ThrowAndBubble = "hold mageball;release;wait 0.3;tap magicBubble(Clone);wait 0.1";

	static void Play(string commands)
	{
		foreach (string c in commands.Split(';')) Assert.Equal("", Player.Run(c.Replace("tap t", "tap TutorialObject")));
	}

	static int Step { get { return TutorialManager.instance.GetTutorialStep(); } }
	static float Bar(string name) { return GameObject.Find("GUI/" + name).transform.localScale.x; }

	static void Start()
	{
		Player.Start(1, null);
		Engine.errors = 0;
		Play(Intro);
		Assert.Equal(3, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Enemy"));
		Assert.Equal(1, Step);
	}

	[Fact]
	public void PlaysTheTutorialThroughToTheBattle()
	{
		Start();
		Play(Parries);
		Assert.Equal(4, Step);
		Play(Charge);
		Assert.Equal(5, Step);
		Play(ThrowAndBubble);
		Assert.Equal(7, Step);
		float towerHp = Bar("hpenemy");
		// Step 7: one parry fills the charge to level 5; step 8 throws it; then the ending.
		Play("tap t;wait 5.25;swipe up;wait 0.2;hold mageball;release;wait 1");
		Assert.Equal(9, Step);
		Assert.Equal(towerHp, Bar("hpenemy"));
		Play("tap t;wait 5.2");
		Assert.Equal(new Vector3(0, 0, -101), GameObject.Find("Main Camera").transform.position);
		Play("tap t;tap t;wait 2.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void TheHeroCannotDieAndTapsDoNotParry()
	{
		Start();
		Play("tap t;wait 70;tap t;tap t");
		Assert.Equal(1, Step);
		Assert.InRange(Bar("hpplayer"), 0.1f, 3.9f);
		Assert.False(GameManager.instance.isGameEnd);
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void OnlyAParryInTheShownLaneMovesOn()
	{
		Start();
		Play("tap t;wait 5;swipe down;swipe right");
		Assert.Equal(1, Step);
		Play("swipe up");
		Assert.Equal(2, Step);
	}
}
