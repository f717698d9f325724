/*
 * Builds the garage scene, or the drive scene when the first argument is "drive", then runs one
 * frame so that every behaviour gets its Start. After that it reads standard input one line at a
 * time until the input ends. Each line is split into words and handed to Run, whose first word
 * picks the command. Taps are given as "send NAME MESSAGE", for example "send Level1 OnClick". The
 * "show" command prints each active object with its visible state, using Number to format the
 * values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Plays Unity's part: builds the garage scene (or, with "drive", the drive scene), runs its
/// first frame, then takes one command a line from standard input.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "drive") {
			Scenes.Drive();
		} else {
			Scenes.Garage();
		}
		// This first frame calls Start on every enabled behaviour, so SelectedCar loads its saved
		// part levels before any command is read.
		Time.Step();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// RemoveEmptyEntries lets repeated spaces between words produce no empty words, so
			// "send  Level1   OnClick" still gives three words.
			Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
	}

	static void Run(string[] words)
	{
		// A blank line gives an empty array, which maps to the "" case and does nothing.
		switch (words.Length > 0 ? words[0] : "") {
			case "send":
				GameObject target = GameObject.Find(words[1]);
				if (target) {
					// This calls the parameterless method of that name on every MonoBehaviour of
					// the object, and takes no frame; run "frames 1" to let Update react.
					target.SendMessage(words[2]);
				} else {
					Console.WriteLine("No active object " + words[1]);
				}
				break;
			case "frames":
				// A count of zero or less runs no frame.
				for (int i = int.Parse(words[1]); i > 0; i--) {
					Time.Step();
				}
				break;
			case "axis":
				// The invariant culture makes "0.5" parse the same way under any system locale.
				Input.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
				break;
			case "press":
				// The key name must match a KeyCode member exactly, for example "Space".
				Input.Press(Enum.Parse<KeyCode>(words[1]));
				break;
			case "release":
				Input.Release(Enum.Parse<KeyCode>(words[1]));
				break;
			case "show":
				Show();
				break;
			case "":
				break;
			default:
				Console.WriteLine("Commands: send NAME MESSAGE, frames N, axis NAME VALUE, press KEY, release KEY, show");
				break;
		}
	}

	/// <summary>Each active object, with what a player would see of it.</summary>
	static void Show()
	{
		// Only active objects and their components are found, so inactive panels such as Vehicles
		// are left out until they are shown.
		foreach (GameObject g in Object.FindObjectsOfType<GameObject>()) {
			List<string> seen = new List<string>();
			// The height is the world y, the sum of the local y values of the object and its
			// parents; it is printed only when it is not zero.
			if (g.transform.position.y != 0) {
				seen.Add("at height " + Number(g.transform.position.y));
			}
			UILabel label = g.GetComponent<UILabel>();
			if (label) {
				seen.Add(label.enabled ? "\"" + label.text + "\"" : "label hidden");
			}
			UITexture texture = g.GetComponent<UITexture>();
			if (texture) {
				seen.Add("texture " + texture.mainTexture.name);
			}
			Indicators bar = g.GetComponent<Indicators>();
			if (bar) {
				seen.Add("width " + Number(g.transform.localScale.x) + ", marker at " + Number(bar.ind.transform.localPosition.x));
			}
			Renderer renderer = g.GetComponent<Renderer>();
			if (renderer) {
				Vector2 offset = renderer.material.mainTextureOffset;
				seen.Add("texture offset (" + Number(offset.x) + ", " + Number(offset.y) + ")");
			}
			WheelJoint2D wheel = g.GetComponent<WheelJoint2D>();
			if (wheel) {
				seen.Add(wheel.useMotor ? "motor at speed " + Number(wheel.motor.motorSpeed) : "rolling free");
			}
			Rigidbody2D body = g.GetComponent<Rigidbody2D>();
			if (body) {
				seen.Add("body turning at " + Number(body.angularVelocity));
			}
			AudioSource audio = g.GetComponent<AudioSource>();
			if (audio && audio.isPlaying) {
				seen.Add("sound played" + (audio.clip ? " " + audio.clip.name : ""));
			}
			SelectedCar car = g.GetComponent<SelectedCar>();
			if (car) {
				seen.Add("car " + car.carIndex + ", level " + car.levelIndex + ", parts " + car.engine + " "
					+ car.weight + " " + car.rotation + " " + car.fuel + " " + car.tieres);
			}
			Console.WriteLine(g.name + (seen.Count > 0 ? ": " + string.Join(", ", seen) : ""));
		}
	}

	static string Number(float value)
	{
		// This keeps at most three decimals and drops trailing zeros: 52.5 prints "52.5", 1000
		// prints "1000", and 0.12345 prints "0.123".
		return value.ToString("0.###", CultureInfo.InvariantCulture);
	}
}
