/*
 * Drives the host through its standard input and checks the printed lines for the menu, language
 * and car shop scripts. Each test starts a new host in a new folder, so no saved prefs carry over.
 * Names such as Back.ButtonClick or Sw.EnIcon are placeholders that the host's add makes for
 * reference fields left empty.
 */
using System.Linq;
using Xunit;

/// <summary>Menus, language choice and the car shop's pages.</summary>
public class MenuTests
{
	[Theory]
	[InlineData("Market", "MotorsCars")]
	[InlineData("MakeYourCars", "MotorsCars")]
	[InlineData("FreeMedals", "MotorsCars")]
	[InlineData("FreeMode", "MotorsCars")]
	[InlineData("MotorsCars", "MainMeun")]
	[InlineData("Thanks", "MainMeun")]
	[InlineData("Lang", null)]
	public void BackButtonGoesBackFromTheScene(string scene, string target)
	{
		// Expects the scene load, then the click sound, then the load of the scene before it, or
		// no second load when target is null.
		string[] lines = Host.Run("scene " + scene, "add Back BackScript", "tap Back");
		Assert.Equal(target == null ? new[] { "LoadLevel " + scene, "Sound Back.ButtonClick" }
			: new[] { "LoadLevel " + scene, "Sound Back.ButtonClick", "LoadLevel " + target }, lines);
	}

	[Fact]
	public void SettingsBackGoesToLanguageAfterAMistypedLine()
	{
		// The unknown command gives an "error:" line, and the later lines still run.
		string[] lines = Host.Run("bogus", "add B BackSetting", "tap B");
		Assert.StartsWith("error: ", lines[0]);
		Assert.Equal("LoadLevel Lang", lines[1]);
	}

	[Theory]
	[InlineData(1, "AR", "EN")]
	[InlineData(2, "EN", "AR")]
	public void LanguageButtonSavesItsLanguage(int lang, string shown, string hidden)
	{
		string[] lines = Host.Run("add " + shown + " active=false", "add " + hidden,
			"add Btn LangBar Lang=" + lang + " Aarrow1AR=AR Aarrow2EN=EN", "tap Btn", "pref Lang", "show");
		Assert.Contains("Lang=" + lang, lines);
		Host.Active(lines, shown, true);
		Host.Active(lines, hidden, false);
	}

	[Fact]
	public void LanguageButtonIgnoresATouchThatBeganElsewhere()
	{
		// The touch begins on EN and ends on ArBtn, so ArBtn sees only an Ended touch; no language
		// may be saved and AR stays inactive.
		string[] lines = Host.Run("add AR active=false", "add EN", "add ArBtn LangBar Lang=1 Aarrow1AR=AR Aarrow2EN=EN",
			"press EN", "release EN ArBtn", "pref Lang", "show");
		Assert.Contains("Lang unset", lines);
		Host.Active(lines, "AR", false);
	}

	[Fact]
	public void LanguageSwitcherTurnsTheInterfaceToEnglish()
	{
		string[] lines = Host.Run("add Sw LangSwitcher Wat_is_Lang=2", "tap Sw", "pref Lang", "show");
		// The click sound comes first, then the pref line.
		Assert.Equal(new[] { "Sound Sw.ButtonClick", "Lang=2" }, lines.Take(2));
		Host.Active(lines, "Sw.InterFace_LangEN", true);
		Host.Active(lines, "Sw.ARicon", true);
		Host.Active(lines, "Sw.InterFace_LangAR", false);
		Host.Active(lines, "Sw.EnIcon", false);
	}

	[Theory]
	[InlineData("pref Lang 1", "A1")]
	[InlineData("pref Lang 2", "A2")]
	[InlineData("wait", "A2")]
	public void MenuArrowShowsTheSavedLanguage(string saved, string arrow)
	{
		// In the "wait" case no language is saved and the first frame runs before any object
		// exists; A2 must be shown, as for language 2.
		string[] lines = Host.Run(saved, "add A1 active=false", "add A2 active=false",
			"add M ReciverMainMun Arrow1=A1 Arrow2=A2", "wait", "show");
		Host.Active(lines, arrow, true);
		Host.Active(lines, arrow == "A1" ? "A2" : "A1", false);
	}

	[Theory]
	[InlineData(1, "R.CarsPart2", "R.CarsPart1")]
	[InlineData(0, "R.CarsPart1", "R.CarsPart2")]
	public void CarPagesTurn(int part, string shown, string hidden)
	{
		// A page of 1 turns back to part 1; a page of 0 turns on to part 2.
		string[] lines = Host.Run("add R RightArrow CarsPart=" + part, "tap R", "show");
		Host.Active(lines, shown, true);
		Host.Active(lines, hidden, false);
		Host.Active(lines, "R.ArrowLeft", part == 1);
		Host.Active(lines, "R.ArrowRight", part == 0);
		Host.Active(lines, "R.ArrowBack", part == 0);
	}

	[Fact]
	public void MoneyShowsTheSavedBalance()
	{
		// The balance is saved as an int, and one frame runs before the show.
		string[] lines = Host.Run("pref _D_ollers 2500", "add M MotorsCarsReciver", "wait", "show");
		Assert.Equal("  GUIText text=2500", Host.Field(lines, "text"));
	}

	[Fact]
	public void FreeMedalsDoorLoadsTheRewards()
	{
		Assert.Equal(new[] { "Sound F.ButtonClick", "LoadLevel FreeMedals" }, Host.Run("add F FreeMedalsTouch", "tap F"));
	}

	[Fact]
	public void LevelMenuShowsTimedLevelsAndTheSavedLanguageLabel()
	{
		string[] lines = Host.Run("pref Lang 1", "add AR active=false",
			"add L LevelsMunLeft LeftMun=2 LeftMunAR=AR", "tap L", "show");
		Host.Active(lines, "AR", true);
		Host.Active(lines, "L.Raw2", true);
		Host.Active(lines, "L.TimeLevles", true);
		Host.Active(lines, "L.Raw1", false);
		Host.Active(lines, "L.FreeModShow", false);
	}

	[Fact]
	public void LevelMenuThirdChoiceOpensTheCarBuilder()
	{
		Assert.Equal(new[] { "LoadLevel MakeYourCars" }, Host.Run("add L LevelsMunLeft LeftMun=3", "tap L"));
	}

	[Fact]
	public void NextSceneGoesToTheLevelMenu()
	{
		Assert.Equal(new[] { "Sound N.ButtonClick", "LoadLevel LevelsMun" }, Host.Run("add N NextScene", "tap N"));
	}

	[Theory]
	[InlineData(1, "LoadLevel MotorsCars")]
	[InlineData(2, "LoadLevel Market")]
	[InlineData(3, "LoadLevel 5")]
	public void InGameMenuLeavesTheRace(int item, string load)
	{
		// Item 3 reloads the race scene itself, "5".
		Assert.Equal(new[] { "LoadLevel 5", load }, Host.Run("scene 5", "add M MeunScriptInGame MeunItem=" + item, "tap M"));
	}

	[Theory]
	[InlineData("wait", "M.AR", "M.EN")]
	[InlineData("pref Lang 1", "M.EN", "M.AR")]
	public void InGameMenuClosesAndHidesTheOtherLanguage(string saved, string hidden, string shown)
	{
		// With no saved language the Arabic object is hidden; with language 1 the English one is.
		string[] lines = Host.Run(saved, "add M MeunScriptInGame MeunItem=4", "tap M", "show");
		Host.Active(lines, "M.SettingMeun", false);
		Host.Active(lines, hidden, false);
		Host.Active(lines, shown, true);
	}
}
