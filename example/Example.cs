/*
 * Runs one frame per line of standard input, where each line holds three acceleration values, at
 * the frame rate given in args[0], and prints the tilt angles after each frame.
 */
using System;
using System.Globalization;
using UnityEngine;

static class Example
{
	static void Main(string[] args)
	{
		// Makes float parsing and the printed numbers use a dot as the decimal separator, whatever
		// the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		int frameRate = int.Parse(args[0]);
		var fps = new ShowFPS();
		var tilt = new MobileAcceleration();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			var reading = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), float.Parse);
			Input.acceleration = new Vector3(reading[0], reading[1], reading[2]);
			MonoBehaviour.Frame(frameRate, fps, tilt);
			// Frame has already advanced Time.frameCount, so the first input line prints frame 1.
			Console.WriteLine($"frame {Time.frameCount}: angleX {tilt.angleX:0.##} angleZ {tilt.angleZ:0.##}");
		}
	}
}
