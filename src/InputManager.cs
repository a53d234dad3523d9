using UnityEngine;

// The game's own input queries, over Unity's Input.
public static class InputManager {
	// Unity lists a disconnected gamepad as an empty name.
	public static bool IsEnableGamePad() {
		foreach (string name in Input.GetJoystickNames()) {
			if (!string.IsNullOrEmpty (name)) {
				return true;
			}
		}
		return false;
	}

	public static bool PushCancel() {
		return Input.GetButtonDown ("Cancel");
	}
}
