/*
 * Drives the menu through Program.LoadMenu and Program.Frame, then checks the console lines that
 * the GUI, audio and ad classes write, along with the static flags and saved prefs that the menu
 * changes. Every written line goes to one StringWriter, and Printed returns and empties what has
 * built up, so each check sees only the frames since the previous call. Click points are picked
 * inside a control's printed rectangle: for example, 1000,650 lies inside the toggle at 998,648,
 * which is 115x15.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test loads the menu scene and runs frames through the example's own methods, clicking where
// the controls are on the 1280x720 screen.
public class MenuTests
{
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this resets the static state that an earlier
	/// test's frames leave behind: the prefs in memory, the picker flag, the quit request and the
	/// time scale.
	/// </summary>
	public MenuTests()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Complete.isnext = false;
		Application.quitRequested = false;
		Time.timeScale = 1;
	}

	// The lines printed since the last call.
	string[] Printed()
	{
		// Clearing the builder after reading is what lets successive calls split one run into
		// separate frames.
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void OpensOnTheTitleScreenOrOnThePickerWhenIsnextIsSet()
	{
		Program.LoadMenu();
		Assert.True(Program.Frame(""));
		string[] title = Printed();
		Assert.Contains("ads: banner hidden", title);
		Assert.Contains("Button play 832,151 358x360", title);
		Assert.Contains("Button help 742,648 102x15", title);
		Assert.DoesNotContain("PALY", title);

		Complete.isnext = true;
		Program.LoadMenu();
		Program.Frame("");
		string[] picker = Printed();
		Assert.Contains("Button 1 320,281 128x108", picker);
		Assert.DoesNotContain("Button play 832,151 358x360", picker);
	}

	[Fact]
	public void SoundToggleIsSavedAndKeptOnRestart()
	{
		Program.LoadMenu();
		Program.Frame("click 1000 650");
		Assert.False(Gui.Sound_off);
		Assert.Contains("Toggle sound_off off 998,648 115x15", Printed());
		Assert.Equal("false", PlayerPrefs.GetString("SOUND", null));

		// The click has just saved SOUND as false, so forcing the field to true and reloading
		// shows that LoadMenu reads the value back from the prefs.
		Gui.Sound_off = true; // as a new run starts
		Program.LoadMenu();
		Assert.False(Gui.Sound_off);
		Program.Frame("click 1000 650");
		Assert.True(Gui.Sound_off);
		Assert.Contains("Toggle sound_on on 998,648 115x15", Printed());
	}

	[Fact]
	public void MusicTogglePausesAndOnlyTrueCountsAsOn()
	{
		Program.LoadMenu();
		Program.Frame("click 200 650");
		Assert.False(Program.Menu.audio.isPlaying);
		Assert.Contains("Toggle music_off off 192,648 102x15", Printed());
		Assert.Equal("false", PlayerPrefs.GetString("MUSIC", null));

		Program.LoadMenu();
		Program.Frame("");
		Assert.False(Program.Menu.audio.isPlaying);

		// After this reload the music stays paused, so a saved MUSIC value other than "true"
		// counts as off.
		PlayerPrefs.SetString("MUSIC", "yes");
		Program.LoadMenu();
		Assert.False(Program.Menu.audio.isPlaying);
	}

	[Fact]
	public void HelpCoversTheScreenUntilBack()
	{
		Program.LoadMenu();
		Printed();
		Program.Frame("click 750 650");
		Assert.Equal(new[] { "tauessssssssssssss", "DrawTexture Help_copy 0,0 1280x720", "Button back 58,137 128x108" }, Printed());
		Program.Frame("click 100 180");
		Assert.Contains("Button play 832,151 358x360", Printed());
	}

	[Fact]
	public void PlayUsesUpTheClickAndFreezesTime()
	{
		PlayerPrefs.SetInt("Levels", 3);
		Program.LoadMenu();
		// 900,300 lies in play (832..1190, 151..511) and also in level 3 (832..960, 281..389), so
		// Frame returning true with no level requested shows that the click did not also load
		// level 3.
		Assert.True(Program.Frame("click 900 300")); // also over level 3's button
		Assert.True(Program.Menu.Play);
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Application.requestedLevel);
		Assert.Contains("Button 3 832,281 128x108", Printed());
	}

	/// <summary>
	/// The top-left corners of levels 1 to 6, three to a row, where each button is 128x108.
	/// </summary>
	static readonly string[] Places = { "320,281", "576,281", "832,281", "320,454", "576,454", "832,454" };

	[Theory]
	[InlineData(null, 1)]
	[InlineData("3", 3)]
	public void OnlyLevelsUpToTheSavedOneAreOpen(string saved, int open)
	{
		if (saved != null)
		{
			PlayerPrefs.SetString("Levels", saved);
		}
		Complete.isnext = true;
		Program.LoadMenu();
		// 350,500 falls inside level 4's square at 320,454, which both cases draw as a lock, so no
		// scene is requested.
		Assert.True(Program.Frame("click 350 500")); // on level 4, locked
		string[] screen = Printed();
		for (int level = 1; level <= 6; level++)
		{
			Assert.Contains(level <= open ? $"Button {level} {Places[level - 1]} 128x108" : $"DrawTexture lock {Places[level - 1]} 128x108", screen);
		}
		Assert.Null(Application.requestedLevel);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	public void PickingALevelShowsLoadingAndOneAdThenLoadsIt(int level)
	{
		PlayerPrefs.SetInt("Levels", 6);
		Complete.isnext = true;
		Program.LoadMenu();
		GameManager.LEVEL_CLEARED = true;
		Time.timeScale = 0;
		Printed();
		string[] place = Places[level - 1].Split(',');
		// The click lands ten pixels inside the chosen square, and Frame gives false because a
		// named scene was requested and printed.
		Assert.False(Program.Frame($"click {int.Parse(place[0]) + 10} {int.Parse(place[1]) + 10}"));
		Assert.Equal(new[] { "PALY", "load", "ads: interstitial (no ad shown)", "DrawTexture loading 0,0 1280x720", "scene: Level " + level }, Printed());
		Assert.False(GameManager.LEVEL_CLEARED);
		Assert.Equal(level, GameManager.ENEMIES_TO_BE_KILLED);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BackReopensTheMenuOnTheTitleScreen()
	{
		Complete.isnext = true;
		Program.LoadMenu();
		Gui picker = Program.Menu;
		// 100,180 lies inside the back button at 58,137, which is 128x108.
		Assert.True(Program.Frame("click 100 180"));
		Assert.False(Complete.isnext);
		Assert.NotSame(picker, Program.Menu);
		Printed();
		Program.Frame("");
		Assert.Contains("Button play 832,151 358x360", Printed());
	}

	[Fact]
	public void EscapeQuits()
	{
		Program.LoadMenu();
		Assert.False(Program.Frame("escape"));
		Assert.True(Application.quitRequested);
	}
}
