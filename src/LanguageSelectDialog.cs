/*
 * Language picker dialog that plays a Show trigger on every tagged part when opened. If a gamepad
 * was detected at Start, Left and Right move a highlight mark between English and Japanese. Submit
 * saves the highlighted language through GameConfigs and closes the dialog. While an object tagged
 * PauseDialog exists, cursor input is suspended until Submit or cancel returns control.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class LanguageSelectDialog : MonoBehaviour {
	
	/// <summary>
	/// Cursor order is EN then JP; OnTouchEN and OnTouchJP map each entry to its LangMode value,
	/// whose numbering differs.
	/// </summary>
	enum CursorId {
		EN=0,
		JP,
		Count
	}
	
	
	bool opened = false;
	
	GameConfigs gameConfigs;
	Animator[] uiPartsAnimators;
	
	bool enableGamePad;
	CursorId currentCursor;
	GameObject enMark;
	GameObject jpMark;
	
	// Pause 中かどうか
	bool openDialog;

	void Awake () {
		gameConfigs = GameObject.FindGameObjectWithTag("GameConfigs").GetComponent<GameConfigs>();
		GameObject[] uiParts = GameObject.FindGameObjectsWithTag("LanguageSelectDialogParts");
		uiPartsAnimators = new Animator[uiParts.Length];
		for(int i=0; i<uiPartsAnimators.Length; i++) {
			uiPartsAnimators[i] = uiParts[i].GetComponent<Animator>();
		}
	}

	void Start () {
		// Hidden at start until Open reactivates it. The mark objects are looked up only when a
		// gamepad is enabled, and every cursor method is reached only behind that same check.
		gameObject.SetActive (false);
		enableGamePad = InputManager.IsEnableGamePad ();
		if (!enableGamePad) {
			return;
		}
		currentCursor = CursorId.EN;
		enMark = GameObject.Find ("ENG_TV_select_mark");
		jpMark = GameObject.Find ("JPN_TV_select_mark");
	}

	void Update() {
		if (!opened) {
			return;
		}
		if (!enableGamePad) {
			return;
		}
		
		if(!openDialog) {
			ProcessNormal();
		}
		else {
			ProcessOpenedDialog();
		}
	}

	void ProcessNormal() {
		if (Input.GetButtonDown ("Left")) {
			InActivateCursor(currentCursor);
			// The C# remainder keeps the sign: from EN, (0 - 1) % 2 is -1, and the next line adds
			// Count to wrap to JP (1).
			currentCursor = (CursorId)(((int)currentCursor -1) % (int)CursorId.Count);
			currentCursor = ((int)currentCursor < 0) ? (CursorId)((int)currentCursor + (int)CursorId.Count) : currentCursor;
			ActivateCursor (currentCursor);
		} else if (Input.GetButtonDown ("Right")) {
			InActivateCursor(currentCursor);
			currentCursor = (CursorId)(((int)currentCursor +1) % (int)CursorId.Count);
			ActivateCursor (currentCursor);
		}

		if (Input.GetButtonDown ("Submit")) {
			switch (currentCursor) {
			case CursorId.EN:
				SelectCursor(currentCursor);
				OnTouchEN();
				break;
			case CursorId.JP:
				SelectCursor(currentCursor);
				OnTouchJP();
				break;
			default:
				break;
			}
		}

		// Once a pause dialog appears, the mark is hidden and input handling switches to
		// ProcessOpenedDialog.
		if (GameObject.FindGameObjectWithTag ("PauseDialog") != null) {
			openDialog = true;
			InActivateCursor(currentCursor);
		}
	}
	void ProcessOpenedDialog() {
		if (Input.GetButtonDown("Submit") || InputManager.PushCancel()) {
			openDialog = false;
			ActivateCursor(currentCursor);
		}
	}
	
	void ActivateCursor(CursorId current) {
		if (current == CursorId.EN) {
			// Clearing Selected and firing Reset return the mark animation to its idle state
			// before it is shown.
			enMark.GetComponent<Animator>().SetBool("Selected", false);
			enMark.GetComponent<Animator>().SetTrigger("Reset");
			enMark.GetComponent<Image>().enabled = true;
		}
		else if (current == CursorId.JP) {
			jpMark.GetComponent<Animator>().SetBool("Selected", false);
			jpMark.GetComponent<Animator>().SetTrigger("Reset");
			jpMark.GetComponent<Image>().enabled = true;
		}
	}
	
	void InActivateCursor(CursorId current) {
		if (current == CursorId.EN) {
			enMark.GetComponent<Image>().enabled = false;
		}
		else if (current == CursorId.JP) {
			jpMark.GetComponent<Image>().enabled = false;
		}
	}
	
	void SelectCursor(CursorId current) {
		if (current == CursorId.EN) {
			enMark.GetComponent<Animator>().SetBool("Selected", true);
		}
		else if (current == CursorId.JP) {
			jpMark.GetComponent<Animator>().SetBool("Selected", true);
		}
	}

	public void Open() {
		gameObject.SetActive (true);
		// The parts were gathered by tag in Awake; each one gets a Show trigger.
		foreach (var animator in uiPartsAnimators) {
			animator.SetTrigger("Show");
		}
		opened = true;
		if (enableGamePad) {
			ActivateCursor(currentCursor);
		}
	}

	public void Close() {
		gameObject.SetActive (false);
		opened = false;
		if (enableGamePad) {
			InActivateCursor(currentCursor);
		}
	}

	public void OnTouchJP() {
		gameConfigs.SetLangMode (LangMode.JPN);
		Close ();
	}
	
	public void OnTouchEN() {
		gameConfigs.SetLangMode (LangMode.ENG);
		Close ();
	}

	public bool IsOpened() {
		return opened;
	}
}
