/*
 * Drives the menu scene through Program.Menu and Program.Step and checks the result through
 * GameObject.Find, static fields and the printed scene. The scene, the screen size, the UI
 * culture, the console writers and the Resources files are all process-wide, so each test that
 * changes one of them restores it in a finally block.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;
using LanguageSettings = BuidSettings357.LanguageSettings;

public class MenuTests
{
	/// <summary>
	/// Find skips inactive objects, so these helpers throw if the named object is missing or
	/// hidden.
	/// </summary>
	static UIPopupList List () { return GameObject.Find("Language").GetComponent<UIPopupList>(); }
	static UITexture Banner () { return GameObject.Find("Banner").GetComponent<UITexture>(); }

	static string Printed (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	[Fact]
	public void BuildSettingsPickTheChosenOrTheDevicesLanguage ()
	{
		CultureInfo culture = CultureInfo.CurrentUICulture;
		try
		{
			Program.Menu(LanguageSettings.German, false);
			Assert.Equal("DE", Localization.language);
			// The stub derives systemLanguage from the English name of CurrentUICulture. fr-FR
			// starts with French, while sv-SE matches no SystemLanguage and gives Unknown, for
			// which the test expects EN.
			CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
			Program.Menu(LanguageSettings.Multilang, false);
			Assert.Equal("FR", Localization.language);
			CultureInfo.CurrentUICulture = new CultureInfo("sv-SE");
			Program.Menu(LanguageSettings.Multilang, false);
			Assert.Equal("EN", Localization.language);
		}
		finally { CultureInfo.CurrentUICulture = culture; }
	}

	[Fact]
	public void BannerIsHiddenWithoutOneAndAnchoredToTheShorterSide ()
	{
		Program.Menu(LanguageSettings.German, false);
		Assert.False(Banner().enabled);
		Program.Menu(LanguageSettings.German, true);
		Assert.True(Banner().enabled);
		Assert.Equal(112, Banner().topAnchor.absolute);
		try
		{
			Screen.width = 720;
			Screen.height = 1280;
			Program.Menu(LanguageSettings.German, true);
			Assert.Equal(63, Banner().topAnchor.absolute);
		}
		finally
		{
			Screen.width = 1280;
			Screen.height = 720;
		}
	}

	[Fact]
	public void PopupListsTheLanguagesAndSelectingOneMakesItTheLanguage ()
	{
		Program.Menu(LanguageSettings.German, false);
		Assert.Equal(new[] { "CH", "DE", "ES", "FR", "ITA", "JP", "KOR", "PL", "POR", "EN" }, List().items);
		Assert.Equal("DE", List().value);
		string printed = Printed(() => Program.Step("select Language FR"));
		Assert.Equal("FR", Localization.language);
		Assert.StartsWith("AAA", printed);
	}

	[Fact]
	public void MissingLocalizationFileIsLoggedAndLeftOutOfThePopup ()
	{
		string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Localization", "PL.txt");
		// PL.txt is moved aside only for the Menu call and moved back in finally, before the
		// asserts run. PL is the eighth language, so its slot is index 7.
		File.Move(file, file + ".away");
		TextWriter errors = Console.Error;
		StringWriter logged = new StringWriter();
		Console.SetError(logged);
		try { Program.Menu(LanguageSettings.German, false); }
		finally
		{
			Console.SetError(errors);
			File.Move(file + ".away", file);
		}
		Assert.Contains("language = PL", logged.ToString());
		Assert.Null(GameObject.Find("Settings").GetComponent<Localization>().languages[7]);
		Assert.Equal(new[] { "CH", "DE", "ES", "FR", "ITA", "JP", "KOR", "POR", "EN" }, List().items);
	}

	[Fact]
	public void InfoShowsHelpAndCloseHidesIt ()
	{
		Program.Menu(LanguageSettings.German, false);
		Program.Step("press Info");
		// Find returns null for inactive objects, so NotNull and Null here check whether Help is
		// shown.
		Assert.NotNull(GameObject.Find("Help"));
		Program.Step("press Close");
		Assert.Null(GameObject.Find("Help"));
	}

	[Fact]
	public void SpritesReportTheirFixedTypes ()
	{
		string printed = Printed(() => Program.Menu(LanguageSettings.German, false));
		Assert.Contains("Background type=Tiled", printed);
		Assert.Contains("Name type=Sliced", printed);
		Assert.Contains("Help (inactive) type=Filled", printed);
		// Name carries only UIInputSaved, so finding a UIInput here shows that UIInputSaved
		// derives from it.
		Assert.NotNull(GameObject.Find("Name").GetComponent<UIInput>());
	}

	[Fact]
	public void EscapeQuits ()
	{
		Program.Menu(LanguageSettings.German, false);
		Program.Step("key Escape");
		Assert.True(Application.quitCalled);
	}
}
