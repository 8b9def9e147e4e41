// Does the host's part that Unity plays: makes the scene's ten arrows, calls the script's
// Start once, then its Update once a frame with the axes read from standard input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Host {

	static void Main () {
		main robot = makeScene ();
		Console.WriteLine (screenLine (robot));
		string line;
		while ((line = Console.ReadLine ()) != null) {
			stepFrame (robot, line);
			Console.WriteLine (screenLine (robot));
		}
	}

	public static main makeScene () {
		main robot = new main ();
		for (int i=0; i<robot.VectorObjects.Length; i++) {
			robot.VectorObjects[i] = new GameObject ();
		}
		call (robot, "Start");
		return robot;
	}

	// One frame of 1/60 s from "Horizontal Vertical RX"; a missing axis reads 0
	public static void stepFrame (main robot, string line) {
		string[] names = { "Horizontal", "Vertical", "RX" };
		string[] values = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		for (int i=0; i<names.Length; i++) {
			Input.axes[names[i]] = (i < values.Length)? float.Parse (values[i], CultureInfo.InvariantCulture) : 0;
		}
		Time.deltaTime = 1f / 60;
		call (robot, "Update");
	}

	// Each arrow's length@angle (degrees), then arrow 9's position
	static string screenLine (main robot) {
		string s = "";
		for (int i=0; i<robot.VectorObjects.Length; i++) {
			Transform t = robot.VectorObjects[i].transform;
			s += FormattableString.Invariant ($"{i}:{t.localScale.x:0.###}@{t.eulerAngles.z:0.#} ");
		}
		Vector3 p = robot.VectorObjects[9].transform.localPosition;
		return s + FormattableString.Invariant ($"pos {p.x:0.###},{p.y:0.###}");
	}

	// Unity calls the script's private Start and Update by name
	static void call (main robot, string name) {
		typeof (main).GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (robot, null);
	}
}
