// Stand-in for the engine's small helpers and the device's log and activity indicator, which
// write to the console.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }

		public static void StartActivityIndicator() => Console.WriteLine("Activity indicator");
	}
}
