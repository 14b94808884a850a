// The jobs of GamePlay, played through the start's scene and frame loop. GamePlay keeps state in
// statics, so these tests run one at a time, each on settings of its own.
using System.IO;
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	public GamePlayTests()
	{
		Host.Start("Start");
		PlayerPrefs.Open(Path.GetTempFileName());
		Gun.ReloadBool = false;
	}

	static T Find<T>() where T : Object => Object.FindObjectOfType(typeof(T)) as T;

	[Fact]
	public void LevelStartAppliesStoredSettings()
	{
		PlayerPrefs.SetString("MusicOn", "False");
		PlayerPrefs.SetInt("HealthPacks", 0);
		PlayerPrefs.SetInt("RocketAmount", 150);
		PlayerPrefs.SetInt("MoneyTotal", 40);
		Host.Start("Level1");
		Assert.False(Find<GamePlay>().music.enabled);
		Assert.False(GamePlay.gotAmmo);
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal(1000f, PlayerPrefs.GetFloat("PHealth"));
		Assert.Equal(1, Find<CheckDestinationPoints>().healthCounter);
		Assert.Equal(99, PlayerPrefs.GetInt("RocketAmount"));
		Assert.Equal(40, StatisticsAll.moneyAll);
	}
}
