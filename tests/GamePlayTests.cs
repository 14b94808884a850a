// The jobs of GamePlay, played through the start's scene and frame loop. GamePlay keeps state in
// statics, so these tests run one at a time, each on settings of its own.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static UnityEngine.PlayerPrefs;
using Object = UnityEngine.Object;

public class GamePlayTests
{
	/// <summary>
	/// Loading the empty start scene before each test clears the previous test's objects and
	/// pending invokes.
	/// </summary>
	public GamePlayTests()
	{
		Host.Start("Start");
		// The temp file is created empty, so each test starts with no stored settings.
		Open(Path.GetTempFileName());
		// Gun's reload flag is static, so it survives from one test to the next unless reset here.
		Gun.ReloadBool = false;
	}

	/// <summary>
	/// Only active objects are searched, so Find&lt;Gun&gt;() returns the gun in hand.
	/// </summary>
	static T Find<T>() where T : Object => Object.FindObjectOfType(typeof(T)) as T;

	/// <summary>
	/// Sounds and the activity indicator are written to the console, so redirecting it lets a test
	/// count them.
	/// </summary>
	static StringWriter CaptureConsole()
	{
		StringWriter console = new StringWriter();
		Console.SetOut(console);
		return console;
	}

	[Fact]
	public void LevelStartAppliesStoredSettings()
	{
		// These values are set before the level loads so that its Awake and Start read them; a
		// stored 150 rockets is expected to come back as 99.
		SetString("MusicOn", "False");
		SetInt("HealthPacks", 0);
		SetInt("RocketAmount", 150);
		SetInt("MoneyTotal", 40);
		Host.Start("Level1");
		Assert.False(Find<GamePlay>().music.enabled);
		Assert.False(GamePlay.gotAmmo);
		Assert.Equal(1, GetInt("Level"));
		Assert.Equal(1000f, GetFloat("PHealth"));
		Assert.Equal(2, Find<CheckDestinationPoints>().healthCounter);
		Assert.Equal(99, GetInt("RocketAmount"));
		Assert.Equal(40, StatisticsAll.moneyAll);
		Assert.Equal("True", GetString("SoundOn"));
		Assert.Equal(1f, AudioListener.volume);

		SetString("SoundOn", "False");
		Host.Start("Level1");
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void HudShowsScoresHealthAndWeapon()
	{
		SetInt("bestscore", 7);
		Host.Start("Level1");
		GamePlay.score = 3;
		SetFloat("PHealth", 500);
		// One empty command runs one frame, and the returned screen holds only that frame's draws,
		// with rects rounded to whole pixels.
		string screen = Host.Command("");
		Assert.Contains("Label style2 \"3\" (580,", screen);
		Assert.Contains("Label style2 \"7\" (720,", screen);
		Assert.Matches("Texture clockFG \"\" \\(101,19,15[12],19\\)", screen);
		Assert.Contains("Label style3 \"50%\"", screen);
		Assert.Contains("Button style15", screen);
	}

	[Fact]
	public void EscapeAndPauseButtonPauseAndResume()
	{
		Host.Start("Level1");
		StatisticsAll.moneyAll = 30;
		Find<Gun>().Clip = 12;
		Find<CheckDestinationPoints>().healthCounter = 3;
		Assert.Contains("Texture gamePause", Host.Command("Escape"));
		// The pause is expected to freeze game time: each frame adds the 0.02 s frame length times
		// timeScale, so a scale of 0 adds nothing.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, GetInt("Pause"));
		Assert.Equal("True", GetString("PauseClicked"));
		Assert.False(Find<FPSController>().enabled || Find<FPSInputController>().enabled || Find<RadarSystem>().enabled);
		Assert.Equal((30, 12, 3), (GetInt("MoneyTotal"), GetInt("RocketAmount"), GetInt("HealthPacks")));
		Host.Command("Escape");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Find<FPSController>().enabled && Find<FPSInputController>().enabled && Find<RadarSystem>().enabled);

		// A click counts only in the frame it is sent in, and only the first button that contains
		// it takes it.
		Host.Command("click 40 30");
		Assert.Contains("Texture gamePause", Host.Command("wait 1"));
		Assert.Equal(0f, AudioListener.volume);
		Host.Command("click 200 200");
		float time = Time.time;
		Assert.DoesNotContain("gamePause", Host.Command(""));
		// Time moving again shows that the 200,200 click restored a nonzero time scale.
		Assert.True(Time.time > time);
		Assert.True(Find<FPSController>().enabled && Find<FPSInputController>().enabled);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void PauseMenuRestartsOrGoesToMenu()
	{
		Host.Start("Level1");
		SetFloat("PHealth", 500);
		Host.Command("Escape");
		Host.Command("wait 1");
		StringWriter console = CaptureConsole();
		// A level requested during a frame loads at the end of that same frame, so the new level
		// is visible as soon as the command returns.
		Host.Command("click 200 280");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(1000f, GetFloat("PHealth"));

		Host.Command("Escape");
		Host.Command("wait 1");
		Host.Command("click 200 350");
		// Index 1 in the build settings is the menu scene.
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(2, Regex.Matches(console.ToString(), "Activity indicator").Count);
	}

	[Fact]
	public void KeysAndButtonsSwitchWeapons()
	{
		Host.Start("Level1");
		Gun[] guns = Find<GunHanddle>().guns;
		Assert.DoesNotContain("style20", Host.Command(""));
		Assert.Contains("style20", Host.Command("A"));
		Assert.Same(guns[1], Find<Gun>());
		Host.Command("B");
		Assert.Same(guns[0], Find<Gun>());
		Host.Command("A");
		Host.Command("A");
		// From gun 0, two presses of A are expected to land on gun 0 again in Level1, while Level3
		// lands on gun 2.
		Assert.Same(guns[0], Find<Gun>());
		Host.Command("click 60 130");
		// The click's frame alone is not expected to switch guns; one more frame is.
		Host.Command("");
		Assert.Same(guns[1], Find<Gun>());
		Gun.ReloadBool = true;
		Host.Command("A");
		Assert.Same(guns[1], Find<Gun>());

		Gun.ReloadBool = false;
		Host.Start("Level3");
		guns = Find<GunHanddle>().guns;
		Host.Command("A");
		Host.Command("A");
		Assert.Same(guns[2], Find<Gun>());
	}

	[Fact]
	public void SixKillsEndLevel1ButNotLevel6()
	{
		Host.Start("Level1");
		GamePlay.Enemies_Counter = 5;
		// At 0.02 s a frame, "wait 3" runs 150 frames; with six kills the end is expected between
		// 1.9 s (95 frames) and 2.1 s.
		Host.Command("wait 3");
		Assert.False(Find<CheckDestinationPoints>().gameEnd);
		GamePlay.Enemies_Counter = 6;
		Host.Command("wait 1.9");
		Assert.False(Find<CheckDestinationPoints>().gameEnd);
		Host.Command("wait 0.2");
		Assert.True(Find<CheckDestinationPoints>().gameEnd);

		Host.Start("Level6");
		GamePlay.Enemies_Counter = 20;
		Host.Command("wait 3");
		Assert.False(Find<CheckDestinationPoints>().gameEnd);
	}

	[Fact]
	public void ClearedLevelSavesTotalsOnceAndContinues()
	{
		Host.Start("Level1");
		GamePlay.score = 5;
		StatisticsAll.moneyAll = 200;
		SetInt("killed", 10);
		Find<Gun>().Clip = 7;
		Find<Gun>().Zooming = true;
		Find<CheckDestinationPoints>().gameEnd = true;
		// With score 5 a cleared Level1 is expected to store 12500, and a failed one 2500.
		Assert.Contains("Texture gameOverClearedTexture", Host.Command("wait 1"));
		Assert.Equal(1, GetInt("LevelClear"));
		Assert.Equal(12500f, GetFloat("gamebestscore"));
		Assert.Equal(5, GetInt("bestscore"));
		Assert.Equal(15, GetInt("killed"));
		Assert.Equal((200, 7), (GetInt("MoneyTotal"), GetInt("RocketAmount")));
		Assert.False(Find<Gun>().Zooming);
		Host.Command("click 250 390");
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(1, GetInt("LevelStatus"));

		Host.Start("Level5");
		Find<CheckDestinationPoints>().gameEnd = true;
		// Clearing Level5 is expected not to draw the style10 button.
		Assert.DoesNotContain("style10", Host.Command(""));
	}

	[Fact]
	public void NoHealthEndsLevelAsFailedForGood()
	{
		Host.Start("Level1");
		GamePlay.score = 5;
		StatisticsAll.moneyAll = 200;
		SetFloat("PHealth", 0);
		Assert.Contains("Texture gameOverFailedTexture", Host.Command(""));
		Assert.Equal(1, GetInt("GameOver"));
		Assert.Equal(2500f, GetFloat("gamebestscore"));
		float time = Time.time;
		for (int i = 0; i < 2; i++)
		{
			// Each Escape runs a frame at timeScale 0, so Time.time stays where it was.
			Assert.DoesNotContain("gamePause", Host.Command("Escape"));
			Assert.Equal(0f, Time.timeScale);
		}
		Assert.Equal(time, Time.time);
	}

	[Fact]
	public void HitsPlayOneSoundAndBloodShowsBriefly()
	{
		Host.Start("Level1");
		StringWriter console = CaptureConsole();
		HeliDestroy.heliHitted = jetDestroy.jethitted = CollisionDetectionFireActivation.tankhitted = true;
		Host.Command("");
		Assert.Single(Regex.Matches(console.ToString(), "Sound hit[0-2]"));
		Assert.False(HeliDestroy.heliHitted || jetDestroy.jethitted || CollisionDetectionFireActivation.tankhitted);

		MarineTroopHitDownRun.isDrawBloodTexture1 = true;
		// The returned screen is the last of the ten frames, so the blood covers the whole
		// 1000×600 screen at 0.2 s and is gone by 0.4 s.
		Assert.Contains("Texture blood \"\" (0,0,1000,600)", Host.Command("wait 0.2"));
		Assert.DoesNotContain("Texture blood", Host.Command("wait 0.2"));
	}

	[Fact]
	public void CallsByNameFailOnlyUnclearedLevelsAndClearAds()
	{
		Host.Start("Level1");
		GamePlay play = Find<GamePlay>();
		// An invoke with delay 0 is due at once and runs in the next frame, after Update; the name
		// is looked up by reflection, and a name that matches no method is skipped.
		play.Invoke("ShowAdds", 0);
		play.Invoke("GameOverSho", 0);
		Host.Command("");
		Assert.False(play.isDeathAds);
		Assert.Equal(1, GetInt("GameOver"));

		Host.Start("Level1");
		Find<CheckDestinationPoints>().gameEnd = true;
		Host.Command("");
		Find<GamePlay>().Invoke("GameOverSho", 0);
		Host.Command("");
		// PHealth keeps the 1000 set when the level started, as the level was already cleared.
		Assert.Equal(1000f, GetFloat("PHealth"));
	}
}
