// Plays Unity's part: one frame for each line read from standard input, until its end.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program {
	static void Main(string[] args) {
		ExampleScene scene = new ExampleScene(Array.IndexOf(args, "gamepad") >= 0);
		string line;
		while ((line = Console.ReadLine()) != null) {
			// RemoveEmptyEntries keeps repeated spaces from producing empty words, which would
			// otherwise reach the unknown-word error.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			List<string> buttons = new List<string>(), after = new List<string>();
			for (int i = 0; i < words.Length; i++) {
				// These four words are pressed only during this line's frame, because RunFrame
				// clears the pressed buttons when it ends.
				if (words[i] == "Left" || words[i] == "Right" || words[i] == "Submit" || words[i] == "Cancel") {
					buttons.Add(words[i]);
				} else if (words[i] != "camera") {
					after.Add(words[i]);
				} else if (i + 4 < words.Length && float.TryParse(words[i + 1], CultureInfo.InvariantCulture, out float fov)
					&& int.TryParse(words[i + 2], out int width) && int.TryParse(words[i + 3], out int height)
					&& float.TryParse(words[i + 4], CultureInfo.InvariantCulture, out float near)) {
					scene.cam.fieldOfView = fov;
					scene.cam.pixelWidth = width;
					scene.cam.pixelHeight = height;
					scene.cam.nearClipPlane = near;
					// The four numbers are consumed here, and the loop's i++ then moves past the
					// last of them; for example, "camera 60 1080 1920 0.3" sets a portrait screen.
					i += 4;
				} else {
					// Only "camera" is consumed, so the numbers that follow it fall through as
					// unknown words.
					Console.Error.WriteLine("camera takes FOV WIDTH HEIGHT NEAR");
				}
			}
			// Camera changes take effect before this frame's Update calls, while the handler words
			// run after the frame, so Update reacts to them on the next line.
			Host.RunFrame(buttons.ToArray());
			// The words for the handlers that the scene's buttons call.
			foreach (string word in after) {
				switch (word) {
				case "open": scene.dialog.Open(); break;
				case "jp": scene.dialog.OnTouchJP(); break;
				case "en": scene.dialog.OnTouchEN(); break;
				case "lang": scene.langSelect.ChangeLang(); break;
				case "pause": scene.pause.SetActive(true); break;
				case "resume": scene.pause.SetActive(false); break;
				case "reset": scene.gameConfigs.resetSettedLangMode(); break;
				default: Console.Error.WriteLine("unknown word: " + word); break;
				}
			}
			Console.WriteLine(scene.Describe());
		}
	}
}
