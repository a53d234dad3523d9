/*
 * Drives a toggle button label: it shows the current language and cycles to the next one on each
 * press, storing the new value through the tagged GameConfigs object.
 */
using UnityEngine;
using UnityEngine.UI;

public class LangSelect : MonoBehaviour {
	const string jpnText="Japanese";
	const string engText="English";

	Text langText;

	int langNum;
	int langMode;

	GameConfigs gameConfigs;

	// Use this for initialization
	void Start () {
		langText = GameObject.FindGameObjectWithTag ("LangSelectText").GetComponent<Text>();
		gameConfigs = GameObject.FindGameObjectWithTag ("GameConfigs").GetComponent<GameConfigs> ();
		langMode = gameConfigs.GetLangMode ();
		langNum = LangMode.Num;
		SetText ();
	}

	public void ChangeLang() {
		// Adds one modulo the language count, so with two modes 0 becomes 1 and 1 wraps back to 0.
		langMode = (gameConfigs.GetLangMode () + 1) % langNum;
		gameConfigs.SetLangMode (langMode);
		SetText ();
	}

	void SetText() {
		if (gameConfigs.isJpnMode ()) {
			langText.text = jpnText;
		} else {
			langText.text = engText;
		}
	}
}
