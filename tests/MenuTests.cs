/*
 * Checks the main menu through Host: Start on a first and a second load, the level or address each
 * button asks for, the exit dialog and the Everyplay button. The tests share static state (the
 * saved-values file and the Application and AnaMenu statics), so they run one at a time.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	// A run with nothing saved and nothing asked of the engine yet, at the main menu.
	public static Host FreshMenu()
	{
		// Deleting the file sends every read to the scripts' defaults. The two Application statics
		// would otherwise carry over from an earlier test.
		File.Delete(PlayerPrefs.FilePath);
		Application.openedUrls.Clear();
		Application.quitCalled = false;
		Host host = new Host();
		host.LoadScene(0);
		return host;
	}

	[Fact]
	public void StartShowsTheLogoOnceSetsTheBusThemeAndTheResolution()
	{
		// Cleared because an earlier test's Start may have set it. The second load below then has
		// to leave the logo at GUITexture's default grey.
		AnaMenu.LogoGosterimi = false;
		Host host = FreshMenu();
		GUITexture logo = ((AnaMenu)host.SceneScript).dravevelLogo;
		Assert.False(logo.enabled);
		Assert.Equal(new Color(0, 0, 0), logo.color);
		Assert.True(AnaMenu.LogoGosterimi);
		Assert.Equal("Flight787", host.BusMaterial.GetTexture("_MainTex").name);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal((1280, 800), (Screen.width, Screen.height));

		host.LoadScene(0);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), ((AnaMenu)host.SceneScript).dravevelLogo.color);
	}

	[Fact]
	public void ButtonsLoadTheirLevels()
	{
		Host host = FreshMenu();
		// Level 2 is neither 0 nor 4, so Click returns false and the host stays on the menu, where
		// TemaMenu can still be clicked.
		Assert.False(host.Click("Baslat"));
		Assert.Equal(2, Application.levelToLoad);
		Assert.False(host.Click("TemaMenu"));
		Assert.Equal(1, Application.levelToLoad);
		Assert.True(host.Click("AyarlarMenu"));
		Assert.Equal(4, host.Scene);
		Assert.IsType<Ayarlar>(host.SceneScript);
	}

	[Fact]
	public void LinksOpenTheirAddressesAndHelpFollowsTheLanguage()
	{
		Host host = FreshMenu();
		foreach (string name in new[] { "MoreGames", "Yardim", "FbGo", "GoYouTube" }) Assert.True(host.Click(name));
		PlayerPrefs.SetString("AnadoluBusSimulatorLanguage", "Turkce");
		host.LoadScene(0);
		host.Click("Yardim");
		Assert.Equal(new[] {
			"https://play.google.com/store/apps/developer?id=Example%20Studio",
			"http://www.examplegames.example/en/anadolu-bus-simulator/",
			"https://www.facebook.com/examplegamestudio/",
			"https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID",
			"http://www.examplegames.example/tr/anadolu-bus-simulator/" }, Application.openedUrls);
	}

	[Fact]
	public void ExitDialogShowsHidesAndQuits()
	{
		Host host = FreshMenu();
		// Host gives every menu button the same three pictures, so ExitGame's pictures are the
		// ones BnExitNo hides.
		AnaMenu exit = (AnaMenu)host.Buttons["ExitGame"].components[0];
		GUITexture[] dialog = { exit.ExitMenu, exit.ExitBnYes, exit.ExitBnNo };
		host.Click("ExitGame");
		Assert.All(dialog, picture => Assert.True(picture.enabled));
		host.Click("BnExitNo");
		Assert.All(dialog, picture => Assert.False(picture.enabled));
		Assert.False(Application.quitCalled);
		Assert.False(host.Click("BnExitYes"));
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void GoEveryOpensTheEveryplayScreen()
	{
		Host host = FreshMenu();
		Everyplay.screenOpened = false;
		host.Click("GoEvery");
		Assert.True(Everyplay.screenOpened);
	}
}
