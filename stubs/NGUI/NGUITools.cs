// Stand-in for the NGUI plug-in: NGUITools (activation with NGUI's rule for children, one-shot UI sounds, global UI volume).
using UnityEngine;

public static class NGUITools
{
	static float mVolume = 1f;
	static AudioListener mListener;

	public static float soundVolume
	{
		get { return mVolume; }
		set { mVolume = value; }
	}

	public static AudioSource PlaySound(AudioClip clip)
	{
		return PlaySound(clip, 1f, 1f);
	}

	public static AudioSource PlaySound(AudioClip clip, float volume)
	{
		return PlaySound(clip, volume, 1f);
	}

	// Plays the clip once on the scene's listener, scaled by soundVolume; nothing when muted or without a listener.
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		volume *= mVolume;
		if (clip == null || volume <= 0.01f) return null;
		if (mListener == null || !mListener.gameObject.activeInHierarchy) mListener = Object.FindObjectOfType<AudioListener>();
		if (mListener == null || !mListener.enabled) return null;
		AudioSource source = mListener.GetComponent<AudioSource>();
		if (source == null) source = mListener.gameObject.AddComponent<AudioSource>();
		source.pitch = pitch;
		source.PlayOneShot(clip, volume);
		return source;
	}

	// NGUI's rule: activating an object whose children are all inactive activates them too (and so on down).
	public static void SetActive(GameObject go, bool state)
	{
		if (go == null) return;
		if (state) Activate(go.transform);
		else go.SetActive(false);
	}

	static void Activate(Transform t)
	{
		t.gameObject.SetActive(true);
		if (t.childCount == 0) return;
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf) return;
		for (int i = 0; i < t.childCount; i++)
			Activate(t.GetChild(i));
	}
}
