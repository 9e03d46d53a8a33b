/*
 * Checks the engine emulation the game runs on: the menu scene loading shortly after start,
 * deferred destruction, Awake, Start and Update order for new objects, time scaling, scene changes
 * and preferences kept in a file. Each test restarts the player with Player.Start and then moves
 * time forward with Engine.Frame or Engine.RunSeconds.
 */
using System.IO;
using PlayerApp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
	/// <summary>
	/// Appends A, S and U to the shared log on Awake, Start and each Update, so the log spells out
	/// the order of lifecycle calls.
	/// </summary>
	class Probe : MonoBehaviour
	{
		public static string log = "";
		public GameObject self;
		void Awake() { log += "A"; }
		void Start() { log += "S"; }
		void Update() { log += "U"; }
	}

	class Spawner : MonoBehaviour
	{
		public GameObject prefab;
		/// <summary>
		/// Clones and destroys the prefab in the same Update, then clears the field so this happens
		/// at most once.
		/// </summary>
		void Update() { if (prefab != null) Object.Destroy(Object.Instantiate(prefab)); prefab = null; }
	}

	[Fact]
	public void StartLoadsTheMenuAfterABriefWait()
	{
		Player.Start(0, null);
		Assert.Equal(0, Application.loadedLevel);
		Engine.RunSeconds(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void DestroyedObjectEqualsNullAfterTheFrame()
	{
		Player.Start(0, null);
		var go = new GameObject("x");
		Object.Destroy(go);
		// Destroy only marks the object, so it still compares unequal to null until the frame
		// ends.
		Assert.True(go != null);
		Engine.Frame();
		Assert.True(go == null);
	}

	[Fact]
	public void InstantiateWakesAtOnceAndStartsBeforeTheFirstUpdate()
	{
		Player.Start(0, null);
		GameObject prefab = Scenes.Prefab("Prefab/probe", p => p.GetComponent<Probe>().self = p, typeof(Probe));
		Probe.log = "";
		var clone = (GameObject)Object.Instantiate(prefab);
		Assert.Equal("A", Probe.log);
		// The clone's self field must point at the clone, not at the prefab the setup callback
		// received.
		Assert.Same(clone, clone.GetComponent<Probe>().self);
		Engine.Frame();
		Assert.Equal("ASU", Probe.log);
	}

	[Fact]
	public void AnObjectMadeInAnUpdateStartsInThatFrameEvenWhenDestroyedInIt()
	{
		Player.Start(0, null);
		GameObject prefab = Scenes.Prefab("Prefab/probe", null, typeof(Probe));
		new GameObject("spawner").AddComponent<Spawner>().prefab = prefab;
		Probe.log = "";
		Engine.Frame();
		// The clone woke and started in the frame it was made, but because it was destroyed in
		// that frame it gets no Update, then or in the next frame.
		Assert.Equal("AS", Probe.log);
		Engine.Frame();
		Assert.Equal("AS", Probe.log);
	}

	[Fact]
	public void TimeScaleZeroStopsGameTimeButNotRealTime()
	{
		Player.Start(0, null);
		Time.timeScale = 0;
		float real = Time.realtimeSinceStartup;
		Engine.Frame();
		Assert.Equal(0f, Time.deltaTime);
		// Real time keeps advancing while deltaTime is zero.
		Assert.True(Time.realtimeSinceStartup > real);
	}

	[Fact]
	public void LoadLevelReplacesTheSceneButKeepsDontDestroyOnLoad()
	{
		Player.Start(0, null);
		var kept = new GameObject("kept");
		Object.DontDestroyOnLoad(kept);
		var gone = new GameObject("gone");
		Application.LoadLevel(1);
		Engine.Frame();
		Assert.True(gone == null);
		Assert.True(kept != null);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayerPrefsSurviveAReloadFromTheFile()
	{
		string file = Path.GetTempFileName();
		PlayerPrefs.Open(file);
		PlayerPrefs.SetInt("coin", 42);
		// Opening the same file again reloads the values from disk.
		PlayerPrefs.Open(file);
		Assert.Equal(42, PlayerPrefs.GetInt("coin", 0));
		File.Delete(file);
	}
}
