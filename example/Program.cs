// The start: the engine's part alone, going through the game once.
using System;
using UnityEngine;
using UnityEngine.UI;

// The menu's own frame ran Start with AdsCheck false, queuing the StartApp ad for 6 s later.
var menu = Scenes.Menu();
Time.Step(6);
Console.WriteLine($"menu, 6 s: {AdsManager.lastInterstitial} ad");
// HideLoading fires at 7 s; with no stored sound pref, soundClick mutes, so volume prints 0.
Time.Step(1);
menu.soundClick();
Console.WriteLine($"7 s: loading {menu.Loading.activeSelf}; sound click: volume {AudioListener.volume}");
// MainClick dooms every current object; the step inside Scenes.LevelManager removes them but keeps
// the new ones.
menu.MainClick();
// MaxLevelWin 1 keeps buttons 0 and 1 open, so index 2 prints False.
PlayerPrefs.SetInt("MaxLevelWin", 1);
var levels = Scenes.LevelManager();
Console.WriteLine($"play: level 3 open {levels.LevelButtons[2].interactable}");
// LevelToLoad 2 sends the camera to camera place 1, at local x 1.
levels.LevelClick(2);
Scenes.Level1();
var camera = GameObject.FindGameObjectWithTag("Player").transform;
Console.WriteLine($"level {MainSceneHandler.CurrentLevel}: camera x {camera.localPosition.x}");
// This is a 400 px drag, half the 800 px Screen; the test expects a full-width drag to add 90
// degrees of yaw.
Input.touches = new[] { new Touch { position = new Vector2 { x = 200 }, phase = TouchPhase.Began } };
Time.Step(0);
Input.touches[0] = new Touch { position = new Vector2 { x = 600 }, phase = TouchPhase.Moved };
Time.Step(0);
Console.WriteLine($"drag: yaw 45 {camera.rotation.Equals(Quaternion.Euler(0, 45, 0))}");
// Start runs in the zero step; the test expects the spark gone and a Smoke clone at 1.5 s.
var spark = Scenes.Effect();
Time.Step(0);
Time.Step(1);
Console.WriteLine($"effect, 1 s: light {spark.GetComponent<Light>().intensity}");
Time.Step(0.5f);
Console.WriteLine($"1.5 s: gone {!spark.gameObject}, smoke {(bool)GameObject.Find("Smoke(Clone)")}");

// What scenes "Main", "LevelManager" and "Level1" hold; each opens with a frame.
public static class Scenes
{
	static Button NewButton() => new GameObject("").AddComponent<Button>();

	/// <summary>
	/// Inactive objects are skipped by Step and Find.
	/// </summary>
	static GameObject Hidden(string name)
	{
		var panel = new GameObject(name);
		panel.SetActive(false);
		return panel;
	}

	public static MainMenuScript Menu()
	{
		var menu = new GameObject("Menu").AddComponent<MainMenuScript>();
		menu.Loading = Hidden("Loading");
		menu.hint = Hidden("Hint").AddComponent<Image>();
		menu.Store = Hidden("Store");
		menu.SoundButton = NewButton();
		menu.SoundOnSprite = new Sprite();
		menu.SoundOffSprite = new Sprite();
		Time.Step(0);
		return menu;
	}

	public static LevelManager LevelManager()
	{
		var levels = new GameObject("Levels").AddComponent<LevelManager>();
		levels.LockImage = new Sprite();
		levels.loading = Hidden("Loading");
		levels.LevelButtons = new[] { NewButton(), NewButton(), NewButton() };
		Time.Step(0);
		return levels;
	}

	/// <summary>
	/// Five canvas images make childCount - 5 select index 0 as the instruction; place i sits at x
	/// i, so level n puts the camera at x n - 1.
	/// </summary>
	public static void Level1()
	{
		var canvas = new GameObject("Canvas").transform;
		var handler = new GameObject("Handler").AddComponent<MainSceneHandler>();
		handler.CameraPositions = new GameObject("CameraPositions");
		for (int i = 0; i < 5; i++)
		{
			new GameObject("").AddComponent<Image>().transform.SetParent(canvas);
			Hidden("").transform.SetParent(handler.transform);
			var place = new GameObject("").transform;
			place.localPosition = new Vector3 { x = i, y = 2 };
			place.SetParent(handler.CameraPositions.transform);
		}
		new GameObject("Camera") { tag = "Player" }.AddComponent<CameraScript>();
		Time.Step(0);
	}

	public static ParticleSetting Effect()
	{
		var effect = new GameObject("Spark").AddComponent<ParticleSetting>();
		effect.gameObject.AddComponent<Light>();
		effect.PositionOffset = new Vector3 { y = 1 };
		effect.SpawnEnd = new GameObject("Smoke");
		return effect;
	}
}
