/*
 * Holds the chosen language in memory and mirrors it to PlayerPrefs under the key shared with
 * LangMode. A separate flag records whether the player has ever picked a language. Awake loads
 * both values.
 */
using UnityEngine;
	
public class GameConfigs : MonoBehaviour {
	const string prefKeySetted = "settedLang";
	int langMode;
	string prefKey;
	bool settedLang;
	int defaultLangMode;

	// Use this for initialization
	void Awake () {
		defaultLangMode = LangMode.JPN;
		prefKey = LangMode.prefKey;

		langMode = PlayerPrefs.GetInt (prefKey, defaultLangMode);

		settedLang = PlayerPrefs.GetInt (prefKeySetted, 0) != 0;

		// Writing the loaded value back stores the default on first run, so static LangMode reads
		// agree with this component.
		PlayerPrefs.SetInt (prefKey, langMode);
	}

	public int GetLangMode() {
		return langMode;
	}

	public void SetLangMode(int mode) {
		langMode = mode;
		PlayerPrefs.SetInt (prefKey, langMode);
		// The flag is written only on the first explicit choice, until resetSettedLangMode clears
		// it.
		if (!settedLang) {
			PlayerPrefs.SetInt (prefKeySetted, 1);
			settedLang = true;
		}
	}

	public bool isJpnMode( ) {
		return LangMode.isJpnMode (langMode);
	}

	public bool isAlreadySettedLangMode() {
		return settedLang;
	}

	public void resetSettedLangMode() {
		settedLang = false;
		PlayerPrefs.SetInt(prefKeySetted,0);
	}
}
