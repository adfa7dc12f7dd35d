/*
 * Tests drive Main with the stub clock, where Time.Step moves time on and runs queued Invoke
 * calls; Language reads the private Lander entry at the current clip's index in Musik.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainTests {
	static string Language(Main main) => ((string[])typeof(Main).GetField("Lander", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main))[Array.IndexOf(main.Musik, main.Player.clip)];

	[Fact]
	public void NewRound() {
		Main main = Scene.Build();
		string[] names = main.Button.Select(Scene.Label).ToArray();
		Assert.Equal(3, names.Distinct().Count());
		Assert.Contains(Language(main), names);
		Assert.False(main.Player.isPlaying);
	}

	[Fact]
	public void Play() {
		Main main = Scene.Build();
		main.Play();
		Time.Step(2.1f);
		main.Play();
		Assert.False(main.Player.isPlaying);
		Time.Step(0.2f);
		main.Play();
		Assert.True(main.Player.isPlaying);
	}

	[Fact]
	public void Check() {
		Main main = Scene.Build();
		main.Play();
		// Wrong is the next button round, so right 2 gives wrong 0.
		int right = Array.FindIndex(main.Button, b => Scene.Label(b) == Language(main)), wrong = (right + 1) % 3;
		main.Check(wrong);
		Assert.Equal(Color.red, main.Button[wrong].GetComponent<Image>().color);
		Assert.Equal(Color.green, main.Button[right].GetComponent<Image>().color);
		Assert.False(main.Player.isPlaying);
		Time.Step(1);
		main.Check(wrong);
		// 2.2 s after the first wrong check, the round is expected to have reset, with all buttons
		// white and a clip playing, despite the second check.
		Time.Step(1.2f);
		Assert.All(main.Button, b => Assert.Equal(Color.white, b.GetComponent<Image>().color));
		Assert.True(main.Player.isPlaying);
		Time.Step(1.5f);
		Assert.True(main.Player.isPlaying);
	}
}
