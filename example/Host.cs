// The start: a console host that does the engine's and the scene files' part. It loads a level,
// then reads commands, one a line: Escape, A or B presses that key, "click X Y" clicks the screen,
// "wait S" runs S seconds of frames, an empty line runs one frame. After each it prints the
// loaded level and what the screen shows.
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Level1");
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.Write(Command(line));
	}

	// Loads the level and runs its first frame.
	public static void Start(string level)
	{
		Application.sceneBuilder = BuildScene;
		Application.LoadLevel(level);
		Application.RunFrame();
	}

	public static string Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		int frames = 1;
		if (verb == "wait")
			frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.unscaledDeltaTime);
		else if (verb == "click")
			Input.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
		else if (verb != "")
			Input.Press(Enum.Parse<KeyCode>(verb));
		for (int i = 0; i < frames; i++)
			Application.RunFrame();
		return Application.loadedLevelName + "\n" + string.Concat(GUI.drawn.ConvertAll(item => "  " + item + "\n"));
	}

	// A level's scene as its scene file would hold it; the start scene and the menu are empty.
	static void BuildScene(string name)
	{
		if (!name.StartsWith("Level"))
			return;
		GameObject player = new GameObject("Player");
		GamePlay play = player.AddComponent<GamePlay>();
		player.AddComponent<AudioSource>();
		GunHanddle gunHanddle = player.AddComponent<GunHanddle>();
		play.fpsController = player.AddComponent<FPSController>();
		play.fpsInputController = player.AddComponent<FPSInputController>();
		player.AddComponent<CheckDestinationPoints>();
		player.AddComponent<RadarSystem>();
		player.AddComponent<HeliActivationAttack>();
		gunHanddle.guns = new Gun[4];
		for (int i = 0; i < gunHanddle.guns.Length; i++)
		{
			gunHanddle.guns[i] = new GameObject("Gun" + i).AddComponent<Gun>();
			gunHanddle.guns[i].gameObject.SetActive(i == 0);
		}
		play.music = new GameObject("Music").AddComponent<AudioSource>();
		play.guiSkin = new GUISkin { customStyles = new GUIStyle[21] };
		for (int i = 0; i < play.guiSkin.customStyles.Length; i++)
			play.guiSkin.customStyles[i] = new GUIStyle { name = "style" + i };
		foreach (string texture in new[] { "blood", "texPause", "clockBG", "clockFG", "gamePause", "gameOverFailedTexture", "gameOverClearedTexture" })
			typeof(GamePlay).GetField(texture).SetValue(play, new Texture(texture));
		play.hitSounds = new[] { new AudioClip("hit0"), new AudioClip("hit1"), new AudioClip("hit2") };
	}
}
