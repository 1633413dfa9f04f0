// Stand-in for the Unity engine: only the members that the scripts in src/ use, and a frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect
	{
		public float x, y;
		/// <summary>
		/// Width and height are dropped here, unlike Unity's Rect, which stores them.
		/// </summary>
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; }
	}

	public static class Input
	{
		public static Vector3 acceleration;
	}

	public static class Time
	{
		public static int frameCount;
	}

	public static class GUI
	{
		/// <summary>
		/// Prints the label to the console, where Unity would draw it on screen during OnGUI.
		/// </summary>
		public static void Label(Rect position, string text) => Console.WriteLine($"label at ({position.x}, {position.y}): {text}");
	}

	public static class Mathf
	{
		public const float PI = MathF.PI, Rad2Deg = 57.29578f;
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
		public static float Acos(float f) => MathF.Acos(f);
		public static float Asin(float f) => MathF.Asin(f);
		public static float Cos(float f) => MathF.Cos(f);
		public static float Abs(float f) => Math.Abs(f);
	}

	public class MonoBehaviour
	{
		static float now;
		bool started;
		readonly List<(string method, float due, float rate)> invokes = new();

		public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, now + time, repeatRate));

		// The engine's frame loop: runs one frame of the behaviours; frame n is at (n - 1) / frameRate seconds.
		public static void Frame(int frameRate, params MonoBehaviour[] behaviours)
		{
			now = Time.frameCount++ / (float)frameRate;
			foreach (var b in behaviours)
			{
				if (!b.started)
					b.Call("Start");
				b.started = true;
				b.Call("Update");
				for (int i = 0; i < b.invokes.Count; i++)
				{
					var (method, due, rate) = b.invokes[i];
					if (due <= now)
					{
						b.Call(method);
						b.invokes[i] = (method, due + rate, rate);
					}
				}
				b.Call("OnGUI");
			}
		}

		void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}
}
