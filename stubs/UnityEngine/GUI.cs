// Stand-in for the engine's immediate-mode GUI and renderer: each frame it keeps a list of what
// is drawn, one line an item, and a Button returns true when that frame's click falls inside it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		// What this frame has drawn: kind, style or texture name, text and rect in whole pixels.
		public static readonly List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", style.name, text, position);
			if (!Input.click || Input.clickX < position.x || Input.clickX >= position.x + position.width
				|| Input.clickY < position.y || Input.clickY >= position.y + position.height)
				return false;
			Input.click = false;
			return true;
		}

		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image.name, style);

		public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", style.name, text, position);

		public static void DrawTexture(Rect position, Texture image) => Draw("Texture", image.name, "", position);

		static void Draw(string kind, string name, string text, Rect r) =>
			drawn.Add($"{kind} {name} \"{text}\" ({Math.Round(r.x)},{Math.Round(r.y)},{Math.Round(r.width)},{Math.Round(r.height)})");
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public float fixedWidth, fixedHeight;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
	}

	// A blank placeholder for the game's art.
	public class Texture : Object
	{
		public Texture(string name) => this.name = name;
	}
}
