// Stand-in for the NGUI plug-in: UITweener and the tweens TweenScale, TweenPosition, TweenAlpha (played once, in real time).
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;

	float mFactor;
	bool mForward = true;
	bool mStarted;
	float mLastTime;
	int mLastFrame;
	internal readonly List<Action> finished = new List<Action>();

	public void Play(bool forward)
	{
		Begin(forward, false);
	}

	// Back to the start of the current direction.
	public void Reset()
	{
		mStarted = false;
		mFactor = mForward ? 0f : 1f;
		Sample(mFactor);
	}

	internal void Begin(bool forward, bool reset)
	{
		mForward = forward;
		if (reset) Reset();
		enabled = true;
		Update();
	}

	void Update()
	{
		// real time (NGUI ignores timeScale); counted from the frame it starts or comes back after a pause
		float now = Time.realtimeSinceStartup;
		if (!mStarted || Time.frameCount > mLastFrame + 1)
		{
			mStarted = true;
			mLastTime = now;
		}
		float step = duration > 0f ? (now - mLastTime) / duration : 0f;
		mLastTime = now;
		mLastFrame = Time.frameCount;
		mFactor += mForward ? step : -step;
		bool done = duration <= 0f || mFactor > 1f || mFactor < 0f;
		if (duration <= 0f) mFactor = mForward ? 1f : 0f;
		mFactor = Mathf.Clamp01(mFactor);
		Sample(mFactor);
		if (!done) return;
		enabled = false;
		Action[] calls = finished.ToArray();
		finished.Clear();
		foreach (Action call in calls) call();
	}

	internal abstract void Sample(float factor);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	// Left unset, the tween keeps the object's own scale (as the editor sets it when the tween is added).
	void Awake()
	{
		if (from == Vector3.one && to == Vector3.one) from = to = transform.localScale;
	}

	internal override void Sample(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	// Left unset, the tween keeps the object where it is (as the editor sets it when the tween is added).
	void Awake()
	{
		if (from == Vector3.zero && to == Vector3.zero) from = to = transform.localPosition;
	}

	internal override void Sample(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	// Fades the widget on the same object, if there is one.
	internal override void Sample(float factor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null) widget.alpha = Mathf.Lerp(from, to, factor);
	}
}
