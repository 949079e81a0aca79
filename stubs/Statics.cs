// Stand-in for Unity's static services (Input, Cursor, Debug, Random, Mathf, Time, Application):
// the host sets the input; logs go to the console and to Host's record; OpenURL opens nothing.
using System;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		static readonly System.Collections.Generic.Dictionary<string, float> axes = new System.Collections.Generic.Dictionary<string, float>();

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

		/// <summary>
		/// Host call: what GetAxis gives for that axis until it is set again.
		/// </summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
			Host.Logs.Add(Convert.ToString(message));
		}

		internal static void LogError(object message)
		{
			Console.Error.WriteLine(message);
			Host.Errors.Add(Convert.ToString(message));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>
		/// An int from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	}

	public static class Time
	{
		public static float deltaTime { get { return Host.FrameTime; } }
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Host.OpenedUrls.Add(url);
			Console.WriteLine("OpenURL " + url);
		}
	}
}
