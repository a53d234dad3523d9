// One test a job, on the example's scene, run frame by frame as Unity would.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this clears the static scene and PlayerPrefs
	/// left by the previous test.
	/// </summary>
	public JobTests() {
		Host.Clear();
	}

	static ExampleScene Started(bool gamepad = false) {
		ExampleScene scene = new ExampleScene(gamepad);
		// One frame runs every script's Start once, before the test acts.
		Host.RunFrame();
		return scene;
	}

	static GameConfigs NewConfigs() {
		// This is a separate GameConfigs made after Start, used to read back what the scene's
		// instance stored.
		return new GameObject("Later").AddComponent<GameConfigs>();
	}

	static bool Visible(GameObject mark) {
		return mark.GetComponent<Image>().enabled;
	}

	[Fact]
	public void SettingDefaultsToJapaneseAndIsReadBack() {
		ExampleScene scene = Started();
		Assert.True(scene.gameConfigs.isJpnMode());
		Assert.Equal(LangMode.JPN, PlayerPrefs.GetInt(LangMode.prefKey, -1));
		scene.gameConfigs.SetLangMode(LangMode.ENG);
		Assert.Equal(LangMode.ENG, NewConfigs().GetLangMode());
	}

	[Fact]
	public void ChoiceMarkIsSetByAChoiceAndClearedByReset() {
		ExampleScene scene = Started();
		Assert.False(scene.gameConfigs.isAlreadySettedLangMode());
		scene.gameConfigs.SetLangMode(LangMode.JPN);
		Assert.True(NewConfigs().isAlreadySettedLangMode());
		scene.gameConfigs.resetSettedLangMode();
		Assert.False(scene.gameConfigs.isAlreadySettedLangMode());
		Assert.False(NewConfigs().isAlreadySettedLangMode());
	}

	[Fact]
	public void LangTextFollowsTheStoredLanguageAndGivesEnglishForAnyOtherMode() {
		ExampleScene scene = Started();
		Assert.Equal("言語", scene.title.getText());
		scene.gameConfigs.SetLangMode(LangMode.ENG);
		Assert.Equal("Language", scene.title.getText());
		// LangMode.Num is passed as a mode here, and the test expects English for it.
		Assert.Equal("Language", scene.title.getText(LangMode.Num));
	}

	[Fact]
	public void LangSelectShowsTheStoredLanguageAndWrapsBackToJapanese() {
		// This is stored before the scene is built, so Awake and Start read English.
		PlayerPrefs.SetInt(LangMode.prefKey, LangMode.ENG);
		ExampleScene scene = Started();
		Assert.Equal("English", scene.label.text);
		scene.langSelect.ChangeLang();
		Assert.Equal("Japanese", scene.label.text);
		Assert.True(LangMode.isJpnMode());
		scene.dialog.OnTouchEN();
		// The language is English again after OnTouchEN, so this second ChangeLang is expected to
		// wrap to Japanese.
		scene.langSelect.ChangeLang();
		Assert.Equal("Japanese", scene.label.text);
	}

	[Fact]
	public void DialogIsHiddenAfterStartShowsEveryPartOnOpenAndClosesOnTouch() {
		ExampleScene scene = Started();
		Assert.False(scene.dialog.gameObject.activeSelf);
		scene.dialog.Open();
		Assert.True(scene.dialog.IsOpened());
		Assert.All(scene.parts, part => Assert.True(part.GetBool("Show")));
		scene.dialog.OnTouchEN();
		Assert.False(scene.dialog.IsOpened() || scene.dialog.gameObject.activeSelf);
		Assert.False(LangMode.isJpnMode());
	}

	[Fact]
	public void GamepadCursorWrapsBothWaysSubmitsAndIsKeptForTheNextOpen() {
		PlayerPrefs.SetInt(LangMode.prefKey, LangMode.ENG);
		ExampleScene scene = Started(gamepad: true);
		scene.dialog.Open();
		// Each RunFrame presses one button for one frame, so Left and then Right is expected to
		// return the cursor to the EN mark.
		Host.RunFrame("Left");
		Host.RunFrame("Right");
		Assert.True(Visible(scene.enMark));
		Host.RunFrame("Left");
		Assert.False(Visible(scene.enMark));
		Host.RunFrame("Submit");
		Animator jp = scene.jpMark.GetComponent<Animator>();
		Assert.True(jp.GetBool("Selected"));
		Assert.True(LangMode.isJpnMode());
		Assert.False(scene.dialog.IsOpened() || Visible(scene.jpMark));
		scene.dialog.Open();
		// After reopening, the cursor is expected to start on the language that was submitted,
		// with "Selected" cleared.
		Assert.True(Visible(scene.jpMark) && !jp.GetBool("Selected"));
	}

	[Fact]
	public void WithoutAGamepadButtonsChangeNothing() {
		ExampleScene scene = Started();
		scene.dialog.Open();
		// No gamepad names were given, so IsEnableGamePad is false here.
		Host.RunFrame("Left");
		Host.RunFrame("Submit");
		Assert.True(scene.dialog.IsOpened());
		Assert.False(Visible(scene.jpMark));
	}

	[Fact]
	public void PauseDialogHidesTheCursorAndHoldsInputUntilCancel() {
		ExampleScene scene = Started(gamepad: true);
		scene.dialog.Open();
		scene.pause.SetActive(true);
		// A frame is needed for the dialog's Update to see that the pause object has become
		// active.
		Host.RunFrame();
		Assert.False(Visible(scene.enMark));
		Host.RunFrame("Right");
		Assert.False(Visible(scene.jpMark));
		scene.pause.SetActive(false);
		// Cancel is pressed in a frame where pause is already inactive.
		Host.RunFrame("Cancel");
		Assert.True(Visible(scene.enMark));
		Host.RunFrame("Right");
		Assert.True(Visible(scene.jpMark));
	}

	[Fact]
	public void ScreenDropsCoversTheNearPlaneLandscapeAndPortrait() {
		ExampleScene scene = Started();
		Transform plane = scene.drops.transform;
		Assert.Equal(Vector3.forward, plane.localPosition);
		Assert.Equal(Vector3.zero, plane.localEulerAngles);
		// At the default 60° field of view and distance 1, 2·tan(30°) = 1.1547 is the height, and
		// the width is 1.1547 × 1920/1080 ≈ 2.053.
		Assert.Equal(2.053f, plane.localScale.x, 3);
		scene.cam.pixelWidth = 1080;
		scene.cam.pixelHeight = 1920;
		Host.RunFrame();
		// In portrait (aspect 0.5625) the height stays 2·tan(30°) ≈ 1.155.
		Assert.Equal(1.155f, plane.localScale.y, 3);
	}

	[Fact]
	public void ScreenDropsDisablesItselfWithNoCameraAndWarnsOfAFarNearPlane() {
		ExampleScene scene = new ExampleScene(false);
		// Camera.main looks only at active objects tagged MainCamera, so it finds no camera here.
		scene.cam.gameObject.SetActive(false);
		Host.RunFrame();
		Assert.False(scene.drops.enabled);

		// This removes the first scene's objects so that lookups see only the new scene.
		Host.Clear();
		scene = new ExampleScene(false);
		// 1 equals the plane distance that the landscape test expects (Vector3.forward).
		scene.cam.nearClipPlane = 1f;
		TextWriter stderr = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		Host.RunFrame();
		Console.SetError(stderr);
		Assert.Contains("nearClipPlane", log.ToString());
		Assert.True(scene.drops.enabled);
	}
}
