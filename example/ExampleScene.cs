// The scene that Unity would load, built in code through the stand-in's Unity API.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ExampleScene {
	public GameConfigs gameConfigs;
	public Text label;
	public LangSelect langSelect;
	public Animator[] parts;
	public GameObject enMark, jpMark, pause;
	public LanguageSelectDialog dialog;
	public Camera cam;
	public ScreenDrops drops;
	// Stands for the game's translated text.
	public LangText title = new LangText { Jpn = "言語", Eng = "Language" };

	public ExampleScene(bool gamepad) {
		// Set before any object is made, so scripts whose Awake runs during the lines below
		// already see it; "Gamepad" is a non-empty name, which InputManager.IsEnableGamePad counts
		// as connected.
		Host.gamepads = gamepad ? new[] { "Gamepad" } : new string[0];
		gameConfigs = Make<GameConfigs>("GameConfigs", "GameConfigs");
		label = Make<Text>("LangSelectText", "LangSelectText");
		langSelect = Make<LangSelect>("LangSelect");
		// Both parts share one tag, so FindGameObjectsWithTag returns them together, in the order
		// made.
		parts = new[] { Make<Animator>("Title", "LanguageSelectDialogParts"), Make<Animator>("Buttons", "LanguageSelectDialogParts") };
		enMark = Mark("ENG_TV_select_mark");
		jpMark = Mark("JPN_TV_select_mark");
		dialog = Make<LanguageSelectDialog>("LanguageSelectDialog");
		pause = new GameObject("PauseDialog") { tag = "PauseDialog" };
		pause.SetActive(false);
		cam = Make<Camera>("Main Camera", "MainCamera");
		// Camera.pixelWidth and pixelHeight start at 0, and aspect would then be 0/0, which is
		// NaN; 1920 by 1080 gives 1.778.
		cam.pixelWidth = 1920;
		cam.pixelHeight = 1080;
		drops = Make<ScreenDrops>("ScreenDrops");
	}

	static T Make<T>(string name, string tag = "Untagged") where T : Component, new() {
		return new GameObject(name) { tag = tag }.AddComponent<T>();
	}

	// A cursor mark, hidden until the dialog shows it.
	static GameObject Mark(string name) {
		Image image = Make<Image>(name);
		// The Animator is added after the Image, so GetBool("Selected") reads false until
		// something sets it.
		image.enabled = false;
		image.gameObject.AddComponent<Animator>();
		return image.gameObject;
	}

	/// <summary>
	/// Program prints this after each input line; the part count is how many of the two Animators
	/// have "Show" set.
	/// </summary>
	public string Describe() {
		Transform plane = drops.transform;
		return "label: " + label.text + " | stored: " + (gameConfigs.isJpnMode() ? "JPN" : "ENG")
			+ (gameConfigs.isAlreadySettedLangMode() ? ", chosen" : "") + " | title: " + title.getText()
			+ "\ndialog: " + (dialog.IsOpened() ? "open" : "closed") + ", " + parts.Count(p => p.GetBool("Show"))
			+ " parts shown | EN " + Describe(enMark) + " | JP " + Describe(jpMark) + " | drops: "
			+ (drops.enabled ? "on" : "off") + " at " + plane.localPosition + " rotation " + plane.localEulerAngles
			+ " scale " + plane.localScale;
	}

	static string Describe(GameObject mark) {
		return (mark.GetComponent<Image>().enabled ? "shown" : "hidden")
			+ (mark.GetComponent<Animator>().GetBool("Selected") ? ", Selected" : "");
	}
}
