// Stand-in for the engine's player loop and device: build settings, scene loading, frames,
// game time, the screen and input. The scenes themselves are built by the host's sceneBuilder.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		// Build settings: index 0 the start scene, 1 the menu, then Level1 to Level10.
		static readonly string[] levels = new[] { "Start", "Menu" }.Concat(Enumerable.Range(1, 10).Select(i => "Level" + i)).ToArray();
		public static string loadedLevelName = "";
		public static int loadedLevel = -1;
		// Makes the objects of the named scene, as its scene file would.
		public static Action<string> sceneBuilder;
		static string next;

		public static void LoadLevel(string name) => next = name;

		public static void LoadLevel(int index) => next = levels[index];

		// One frame: Update, due invokes, OnGUI, then game time moves on and a requested level loads.
		// A level asked for outside a frame, as the host does at the start, loads before it.
		public static void RunFrame()
		{
			if (next != null)
				Load();
			MonoBehaviour.Send("Update", true);
			MonoBehaviour.RunInvokes();
			GUI.drawn.Clear();
			MonoBehaviour.Send("OnGUI", true);
			Time.time += Time.unscaledDeltaTime * Time.timeScale;
			Input.EndFrame();
			if (next != null)
				Load();
		}

		static void Load()
		{
			loadedLevelName = next;
			loadedLevel = Array.IndexOf(levels, next);
			next = null;
			Object.scene.Clear();
			MonoBehaviour.invokes.Clear();
			sceneBuilder(loadedLevelName);
			MonoBehaviour.Send("Awake", false);
			MonoBehaviour.Send("Start", true);
		}
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		// The real length of a frame.
		public static float unscaledDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 1000;
		public static int height = 600;
	}

	public enum KeyCode { Escape, A, B }

	public static class Input
	{
		static KeyCode? key;
		internal static float clickX, clickY;
		internal static bool click;

		// A key pressed and released within the next frame.
		public static void Press(KeyCode k) => key = k;

		// A mouse click at screen point (x, y), from the top left, in the next frame.
		public static void Click(float x, float y) => (clickX, clickY, click) = (x, y, true);

		public static bool GetKeyDown(KeyCode k) => key == k;

		public static bool GetKeyUp(KeyCode k) => key == k;

		internal static void EndFrame() => (key, click) = (null, false);
	}
}
