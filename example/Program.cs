// Does the Unity host's part: builds the scene, runs the clock and turns typed lines into clicks.
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Main main = Scene.Build();
Stopwatch clock = Stopwatch.StartNew();
for (string line = ""; line != null; line = Console.ReadLine()) {
	Time.Step((float)clock.Elapsed.TotalSeconds - Time.time);
	if (line == "p") {
		main.Play();
	} else if (line is "0" or "1" or "2") {
		main.Check(line[0] - '0');
	}
	Console.WriteLine(string.Join(" | ", main.Button.Select(b => Scene.Label(b) + " " + b.GetComponent<Image>().color)));
}

public static class Scene {
	// The scene; its first step of the clock has the engine call Main.Start.
	public static Main Build() {
		Main main = new GameObject().AddComponent<Main>();
		main.Player = main.gameObject.AddComponent<AudioSource>();
		main.Musik = Enumerable.Range(0, 29).Select(i => new AudioClip { name = "clip " + i, length = 2 }).ToArray();
		main.Button = Enumerable.Range(0, 3).Select(i => new GameObject()).ToArray();
		foreach (GameObject button in main.Button) {
			button.AddComponent<Image>();
			new GameObject().AddComponent<Text>().gameObject.transform.SetParent(button.transform);
		}
		Time.Step(0);
		return main;
	}

	public static string Label(GameObject button) => button.transform.GetChild(0).gameObject.GetComponent<Text>().text;
}
