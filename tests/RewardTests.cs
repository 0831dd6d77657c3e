/*
 * Each test scripts a Host run with commands that add components, tap them, finish videos, read or
 * set prefs and print the scene, then asserts on the returned output lines. Host.RunIn with one
 * folder lets a second run read the prefs the first run saved, which the video and next-level
 * tests use to check persistence.
 */
using System;
using System.Linq;
using Xunit;

/// <summary>Free rewards, levels, stages and rims.</summary>
public class RewardTests
{
	[Fact]
	public void FollowRewardIsGivenOnce()
	{
		string[] lines = Host.Run("add F FreeMedalsScripts IconSelect=1", "tap F", "tap F", "pref _D_ollers", "pref Follow");
		// The link opens on each of the two taps, but the money pref is still only 1000, so the
		// follow reward is paid once.
		Assert.Equal(2, lines.Count(l => l == "OpenURL https://twitter.com/quavizo"));
		Assert.Equal(new[] { "_D_ollers=1000", "Follow=70825" }, lines.Skip(lines.Length - 2));
	}

	[Theory]
	[InlineData("FreeMedalsScripts IconSelect=2")]
	[InlineData("MarktVid")]
	public void VideoRewardComesAfterTheVideoOnceADay(string component)
	{
		string folder = Host.NewFolder();
		// "video false" ends the first video without success, so no money is saved yet; two later
		// videos succeed but pay only once, and vid records today's date.
		string[] lines = Host.RunIn(folder, "add V " + component, "tap V", "video false", "pref _D_ollers", "tap V", "video",
			"tap V", "video", "pref _D_ollers", "pref vid");
		Assert.Equal(3, lines.Count(l => l == "ShowVideoAd"));
		Assert.Equal(new[] { "_D_ollers unset", "_D_ollers=1000", "vid=" + DateTime.Now.ToString("MM/dd/yyyy") },
			lines.Where(l => l.Contains('=') || l.EndsWith("unset")));
		// A second run in the same folder on the same day still ends at 1000, so the saved date
		// blocks a repeat reward.
		lines = Host.RunIn(folder, "add V " + component, "tap V", "video", "pref _D_ollers");
		Assert.Equal("_D_ollers=1000", lines.Last());
	}

	[Theory]
	[InlineData(2, "Share Play 'On Road' game on ios & android by @quavizo")]
	[InlineData(1, "Share ألعب لعبة #ماسك_خط على الأيفون والأندرويد بواسطة @quavizo")]
	public void ShareRewardIsGivenOnceInTheSavedLanguage(int lang, string share)
	{
		// The saved Lang picks the share text; both taps share, yet money is paid once.
		string[] lines = Host.Run("pref Lang " + lang, "add S FreeMedalsScripts IconSelect=3", "tap S", "tap S", "pref _D_ollers");
		Assert.Equal(2, lines.Count(l => l == share));
		Assert.Equal("_D_ollers=1000", lines.Last());
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsOnly()
	{
		string[] lines = Host.Run("pref LevelNumber 3", "add 2", "add 3", "add 4", "add Scene", "add BannerAd",
			"add P4 PayLevels PayLevel_Numbers=4", "add P3 PayLevels PayLevel_Numbers=3", "wait", "show", "tap P4", "tap P3", "show");
		// For each level object, take the line after its name and the value after '='. With
		// LevelNumber 3, levels 2 and 3 point to P3.Openlevel and level 4 to null.
		Assert.Equal(new[] { "P3.Openlevel", "P3.Openlevel", "null" }, new[] { "2 ", "3 ", "4 " }
			.Select(name => lines.SkipWhile(l => !l.StartsWith(name)).ElementAt(1).Split('=')[1]));
		// P4 is above the saved level, so it only plays the unavailable sound; P3 loads level 3
		// with time running.
		Assert.Equal(new[] { "Sound P4.ButtonClickUnavailabel", "LoadLevel 3", "level 3 timeScale 1" },
			lines.SkipWhile(l => !l.StartsWith("Sound")).Take(3));
		Assert.StartsWith("BannerAd active", lines.Last(l => !l.StartsWith(" ")));
	}

	[Fact]
	public void LevelSelectAlwaysOpensLevelOne()
	{
		// No LevelNumber is saved here, yet level 1 still loads.
		string[] lines = Host.Run("add Scene", "add P1 PayLevels PayLevel_Numbers=1", "tap P1", "show");
		Assert.Equal(new[] { "LoadLevel 1", "level 1 timeScale 1" }, lines);
	}

	[Theory]
	[InlineData(4, "LoadLevel Rain", "_D_ollers=30000", "IsStage4_Buy")]
	[InlineData(2, "LoadLevel NormalNfood", "_D_ollers=5000", "IsStage3_Buy")]
	[InlineData(3, null, "_D_ollers=50000", "IsStage4_Buy")]
	public void BuyingAStageSpendsAndUnlocksIt(int stage, string load, string money, string bought)
	{
		string[] lines = Host.Run("pref _D_ollers 50000", "pref Stage " + stage, "add B BuyLevels", "tap B",
			"pref _D_ollers", "pref " + bought);
		// Starting from 50000, stage 4 leaves 30000 and stage 2 leaves 5000; stage 3 loads
		// nothing, keeps all 50000 and leaves IsStage4_Buy unset.
		Assert.Equal(load == null ? new[] { money, bought + " unset" } : new[] { load, money, bought + "=424037021" }, lines);
	}

	[Theory]
	[InlineData("wait", "LevelNumber=4")]
	[InlineData("pref LevelNumber 6", "LevelNumber=6")]
	public void NextLevelLoadsAndNeverLowersTheSavedLevel(string saved, string levelNumber)
	{
		// From scene 3 the button loads level 4 and saves 4, but a saved 6 is kept.
		string[] lines = Host.Run(saved, "scene 3", "add N NextLevelScripts", "tap N", "pref LevelNumber");
		Assert.Equal(new[] { "LoadLevel 3", "LoadLevel 4", levelNumber }, lines);
	}

	[Fact]
	public void NextLevelRaisedWithoutFlushIsLostAtTheNextStart()
	{
		string folder = Host.NewFolder();
		// No flush follows the tap, so the next run still reads 3.
		Host.RunIn(folder, "pref LevelNumber 3", "scene 3", "add N NextLevelScripts", "tap N");
		Assert.Equal(new[] { "LevelNumber=3" }, Host.RunIn(folder, "pref LevelNumber"));
	}

	[Theory]
	[InlineData("FirstJnd", 1)]
	[InlineData("secondJnd", 2)]
	[InlineData("ThirdJnd", 3)]
	[InlineData("Forthjnd", 4)]
	[InlineData("FiveJnd", 5)]
	[InlineData("SixJnd", 6)]
	public void RimButtonSavesAndShowsItsRim(string button, int number)
	{
		string[] lines = Host.Run("add Car JndChange", "add J " + button, "tap J", "pref jnd", "show");
		Assert.Equal(new[] { "Sound J.ButtonClick", "jnd=" + number }, lines.Take(2));
		// Only the rim at index number minus one is active; the other five are not.
		for (int i = 0; i < 6; i++) Host.Active(lines, "Car.JndArray[" + i + "]", i == number - 1);
	}
}
