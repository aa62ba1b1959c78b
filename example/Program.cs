/*
 * Builds a scene with the trip length from the first argument, then runs one stdin command a line,
 * printing the scene after each known one; at end of input it quits the player and prints the time
 * settings.
 */
using System;
using System.Globalization;
using UnityEngine;

// The Unity player's part: the scene, then one command a line from standard input.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var scene = new Scene(float.Parse(args[0]));
for (string line; (line = Console.ReadLine()) != null;)
{
	// The appended " 0" gives commands written without a number, such as "unfollow", the value 0.
	var words = (line + " 0").Split(' ');
	float value = float.Parse(words[1]);
	switch (words[0])
	{
		case "frames": scene.Frames((int)value); break;
		case "scroll": scene.Frames(1, value); break;
		case "condition": scene.manager.ShipCondition = value; break;
		case "unfollow": scene.rig.Unfollow(); break;
		default: Console.WriteLine("unknown: " + line); continue;
	}
	Console.WriteLine(scene);
}

Player.Quit();
Console.WriteLine($"quit: timeScale {Time.timeScale}, fixedDeltaTime {Time.fixedDeltaTime}");
