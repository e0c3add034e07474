/*
 * xUnit tests that drive the scripts through the stub engine by setting inputs and prefs, stepping
 * frames and asserting on the results. The constructor clears prefs and queues every object for
 * removal, and its Step(0) removes them, so each test starts from an empty scene. Static values
 * such as Time.time, AdsCheck, AudioListener.volume and the ad records carry over between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Xunit.Assert;

public class Jobs
{
	public Jobs()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("");
		Time.Step(0);
	}

	/// <summary>
	/// Replaces all touches with one per x value, with y at 3/5 of x, the Screen's 480/800 ratio,
	/// so x 800 lands on the corner (800, 480); then it runs one frame.
	/// </summary>
	static void Fingers(TouchPhase phase, params float[] x)
	{
		Input.touches = x.Select(v => new Touch { position = new Vector2 { x = v, y = v * 3 / 5 }, phase = phase }).ToArray();
		Time.Step(0);
	}

	[Fact]
	public void CameraKeepsItsPoseAndTurnsWithOneFinger()
	{
		var camera = new GameObject("").AddComponent<CameraScript>().transform;
		camera.localEulerAngles = new Vector3 { x = 30, y = 40, z = 10 };
		Time.Step(0);
		// Start is expected to keep pitch 30 and yaw 40 but drop the roll of 10.
		Equal(Quaternion.Euler(30, 40, 0), camera.rotation);
		Fingers(TouchPhase.Began, 0);
		// A drag from (0, 0) to (800, 480) is expected to add 90 degrees of yaw and take 45 off
		// pitch, giving (-15, 130). The two-finger frame is expected to leave that unchanged.
		Fingers(TouchPhase.Moved, 800);
		Fingers(TouchPhase.Moved, 0, 0);
		Equal(Quaternion.Euler(-15, 130, 0), camera.rotation);
	}

	[Fact]
	public void EffectFadesAndExpires()
	{
		var effect = Scenes.Effect();
		effect.RandomRotation = true;
		var bare = new GameObject("").AddComponent<ParticleSetting>();
		Time.Step(0);
		Time.Step(1);
		True(effect.gameObject);
		Time.Step(0.5f);
		var end = GameObject.Find("Smoke(Clone)").transform;
		// At 1.5 s both effects are expected destroyed, the light at a quarter of its intensity
		// and a Smoke clone at y 1 carrying the spark's rotation.
		Equal((false, false, 0.25f, 1f, effect.transform.rotation), ((bool)effect.gameObject, (bool)bare.gameObject, effect.GetComponent<Light>().intensity, end.position.y, end.rotation));
		NotEqual(0, end.rotation.x * end.rotation.y * end.rotation.z);
	}

	[Fact]
	public void LevelSelect()
	{
		// With no MaxLevelWin stored, only the first button is open.
		Equal(new[] { true, false, false }, Scenes.LevelManager().LevelButtons.Select(b => b.interactable));
		PlayerPrefs.SetInt("MaxLevelWin", 1);
		var levels = Scenes.LevelManager();
		// A null sprite marks an open button, since locked ones get LockImage.
		Equal(new[] { (true, true), (true, true), (false, false) }, levels.LevelButtons.Select(b => (b.interactable, b.image.sprite == null)));
		Input.keyUp = KeyCode.Escape;
		// Update reads Escape in this frame, and Step then clears keyUp.
		Time.Step(0);
		Equal("Main", Application.loadedLevelName);
		levels.LevelClick(3);
		Equal(("UnityAdmob", true, 3, "Level1"), (AdsManager.lastInterstitial, levels.loading.activeSelf, PlayerPrefs.GetInt("LevelToLoad"), Application.loadedLevelName));
		levels.backClick();
		Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void MenuShowsItsAds()
	{
		MainMenuScript.AdsCheck = false;
		var menu = Scenes.Menu();
		Time.Step(5.5f);
		NotEqual("StartApp", AdsManager.lastInterstitial);
		Time.Step(0.5f);
		Equal((true, true, "StartApp"), (AdsManager.bannerShown, menu.Loading.activeSelf, AdsManager.lastInterstitial));
		Time.Step(1);
		False(menu.Loading.activeSelf);
		// With AdsCheck true, Start shows AdMob at once, within Scenes.Menu's own step.
		MainMenuScript.AdsCheck = true;
		Scenes.Menu();
		Equal("AdMob", AdsManager.lastInterstitial);
	}

	[Fact]
	public void SoundClickFlipsTheSetting()
	{
		var menu = Scenes.Menu();
		Equal((1f, menu.SoundOnSprite), (AudioListener.volume, menu.SoundButton.image.sprite));
		menu.soundClick();
		// The new menu's Start reads the stored flag 1, so it opens muted.
		menu = Scenes.Menu();
		Equal((0f, menu.SoundOffSprite), (AudioListener.volume, menu.SoundButton.image.sprite));
		menu.soundClick();
		Equal((1f, menu.SoundOnSprite, 0), (AudioListener.volume, menu.SoundButton.image.sprite, PlayerPrefs.GetInt("sound")));
	}

	[Fact]
	public void MenuButtons()
	{
		var menu = Scenes.Menu();
		Input.keyUp = KeyCode.Escape;
		Time.Step(0);
		True(Application.hasQuit);
		menu.HintClick();
		Equal((true, false), (menu.hint.gameObject.activeSelf, AdsManager.bannerShown));
		menu.HintImageClick();
		Equal((false, true), (menu.hint.gameObject.activeSelf, AdsManager.bannerShown));
		menu.StoreClicked();
		True(menu.Store.activeSelf);
		menu.StoreBackClicked();
		False(menu.Store.activeSelf);
		menu.GamesClick();
		Contains("/store/apps/developer?id=", Application.openedURL);
		menu.MainClick();
		Equal("LevelManager", Application.loadedLevelName);
	}

	/// <summary>
	/// Returns the Canvas's first image, which the handler takes as the instruction.
	/// </summary>
	static Image Level(int number)
	{
		PlayerPrefs.SetInt("LevelToLoad", number);
		Scenes.Level1();
		return GameObject.Find("Canvas").transform.GetChild(0).GetComponent<Image>();
	}

	[Fact]
	public void LevelIsSetUpAndItsInstructionFades()
	{
		AdsManager.ShowBanner();
		MainMenuScript.AdsCheck = false;
		var instruction = Level(3);
		// Level 3 puts the camera at the third place, x 2, and activates handler child 2.
		Equal((false, true, 3, 2f), (AdsManager.bannerShown, MainMenuScript.AdsCheck, MainSceneHandler.CurrentLevel, GameObject.FindGameObjectWithTag("Player").transform.localPosition.x));
		True(GameObject.Find("Handler").transform.GetChild(2).gameObject.activeSelf);
		// InactiveInstruction fires at 5 s and sets alpha to 0. Its 2 s Destroy is due at 7 s, so
		// the image still exists at 6.5 s and is gone at 7 s.
		Time.Step(5);
		Equal(0, instruction.alpha);
		Time.Step(1.5f);
		True(instruction);
		Time.Step(0.5f);
		False(instruction);
		Application.LoadLevel("");
		Time.Step(0);
		// Level 5 destroys the Image in Start, so GetComponent finds none and returns null.
		Null(Level(5));
	}
}
