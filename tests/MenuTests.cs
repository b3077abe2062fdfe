using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test loads the menu scene and runs frames through the example's own methods, clicking where
// the controls are on the 1280x720 screen.
public class MenuTests
{
	StringWriter output = new StringWriter();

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
		Assert.True(Program.Frame("click 900 300")); // also over level 3's button
		Assert.True(Program.Menu.Play);
		Assert.Equal(0, Time.timeScale);
		Assert.Null(Application.requestedLevel);
		Assert.Contains("Button 3 832,281 128x108", Printed());
	}
}
