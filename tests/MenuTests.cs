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
}
