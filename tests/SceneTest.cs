using System;
using System.IO;
using System.Linq;
using Facebook.Unity;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from fresh engine state on the example's scene, and drives it as the example does.
public abstract class SceneTest : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest() {
		EngineHost.Reset();
		GoogleIAB.confirmPurchases = false;
		GoogleIAB.products.Clear();
		FB.LogOut();
		Console.SetOut(output);
		GameScene.Load();
	}

	public void Dispose() { Console.SetOut(console); }

	protected string Output { get { return output.ToString(); } }

	protected static void Frame() { EngineHost.Step(0.02f); }
	protected static void Wait(float seconds) { for (float t = 0; t < seconds; t += 0.02f) Frame(); }
	protected static void Back() { EngineHost.PressKey(KeyCode.Escape); Frame(); }
	protected static void Reload() { Application.LoadLevel(GameScene.Name); }
	protected static bool Active(string name) { return GameObject.Find(name) != null; }
	protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	protected static void Tap(string name, string function) {
		GameObject.Find(name).SendMessage(function);
		Frame();
	}

	// A screen under UIRoot, shown or not.
	protected static GameObject Screen(string name) {
		Transform root = GameObject.Find("UIRoot").transform;
		return Enumerable.Range(0, root.childCount).Select(root.GetChild).First(t => t.name == name).gameObject;
	}

	protected static CarController2D.PlayerStates BikeState { get { return Get<CarController2D>("Bigfoot").playerState; } }

	// The game's own restart path: a reload with the "Restart" flag starts the race at once.
	protected static void StartRace() {
		PlayerPrefs.SetString("Restart", "Restart_Level");
		Reload();
	}

	protected static void OpenStrip() {
		Tap("UIRoot", "Play_Menu_Click");
		Wait(1);
	}

	protected static void OpenShop() { Tap("UIRoot", "Shop_Menu_Click"); }
}
