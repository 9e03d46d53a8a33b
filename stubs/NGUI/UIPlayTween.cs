// Stand-in for the NGUI plug-in: UIPlayTween (plays the tweens of a target object) and the AnimationOrTween enums.
using UnityEngine;
using AnimationOrTween;

namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Forward = 1 }

	public enum EnableCondition { DoNothing = 0, EnableThenPlay = 1 }

	/// <summary>
	/// NGUI's DisableCondition also has DisableAfterReverse; this stub has only these two, so
	/// Finish disables the target only after a forward play.
	/// </summary>
	public enum DisableCondition { DoNotDisable = 0, DisableAfterForward = 1 }
}

public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public Direction playDirection = Direction.Forward;
	public bool resetOnPlay;
	public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
	public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;

	GameObject mTarget;
	bool mForward;
	int mActive;

	public void Play(bool forward)
	{
		mTarget = tweenTarget != null ? tweenTarget : gameObject;
		if (mTarget == null) return;
		if (!mTarget.activeInHierarchy)
		{
			if (ifDisabledOnPlay != EnableCondition.EnableThenPlay) return;
			NGUITools.SetActive(mTarget, true);
		}
		mForward = playDirection == Direction.Reverse ? !forward : forward;
		UITweener[] tweens = mTarget.GetComponents<UITweener>();
		if (tweens.Length == 0)
		{
			Finish();
			return;
		}
		mActive = tweens.Length;
		foreach (UITweener tween in tweens)
		{
			tween.finished.Add(OnFinished);
			tween.Begin(mForward, resetOnPlay);
		}
	}

	void OnFinished()
	{
		if (--mActive <= 0) Finish();
	}

	void Finish()
	{
		if (disableWhenFinished == DisableCondition.DisableAfterForward && mForward) NGUITools.SetActive(mTarget, false);
	}
}
