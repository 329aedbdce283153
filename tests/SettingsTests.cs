/*
 * Checks the settings screen through Host: the values the menu reads on a first run or from a
 * saved file, how each option button changes an AnaMenu static and the pictures, and that Kaydet
 * stores the values for a new process. BuildSettings names each Texture2D after its field, so a
 * picture's texture name, such as OptionDolu or OptionBos, tells which Ayarlar field was put on
 * it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests
{
	/// <summary>
	/// Needs the host on scene 0, where AyarlarMenu exists. Every settings button holds the same
	/// GUIText and GUITexture objects as the Arkaplan script, so the instance returned here shows
	/// what any later click changes.
	/// </summary>
	static Ayarlar OpenSettings(Host host)
	{
		host.Click("AyarlarMenu");
		return (Ayarlar)host.SceneScript;
	}

	static string[] Labels(Ayarlar screen)
	{
		return typeof(Ayarlar).GetFields().Where(field => field.FieldType == typeof(GUIText))
			.Select(field => ((GUIText)field.GetValue(screen)).text).ToArray();
	}

	/// <summary>
	/// A picture left without a texture makes this throw, so each call also checks that every
	/// listed picture got one.
	/// </summary>
	static string[] Names(params GUITexture[] pictures)
	{
		return pictures.Select(picture => picture.texture.name).ToArray();
	}

	[Fact]
	public void FirstRunDefaultsAreReadAndShown()
	{
		Host host = MenuTests.FreshMenu();
		Assert.Equal(("English", "LD", "Kisa", "Flight787"),
			(AnaMenu.WLanguage, AnaMenu.ScreenResolution, AnaMenu.MesafeUzunlugu, AnaMenu.OtobusMateryalAdi));
		Assert.Equal(new[] { 1000, 0, 1, 0, 250, 1, 1, 1, 0, 0, 2, 0, 1 }, new[] { AnaMenu.ToplamPara, AnaMenu.ToplamKm,
			AnaMenu.LokasyonSimgeleri, AnaMenu.HasarSayisi, AnaMenu.IkramSayisi, AnaMenu.DetayBinalar, AnaMenu.DetayInsanlar,
			AnaMenu.DetayArabalar, AnaMenu.VideoKayit, AnaMenu.DokunmaTipi, AnaMenu.MesajKapanmaSuresi,
			AnaMenu.YakinlasmaGereklimi, AnaMenu.ShowTraffic });
		Assert.Equal(200f, AnaMenu.ToplamBenzinMiktari);

		Ayarlar s = OpenSettings(host);
		Assert.Equal("Save", s.AyarKaydet.text);
		// Traced from the defaults: LD lights the Sd bar, LokasyonSimgeleri 1 ticks MapChk,
		// VideoKayit 0 leaves VideoChk empty, MesajKapanmaSuresi 2 picks Diyalog10, and
		// YakinlasmaGereklimi 0 ticks ZoomCheck.
		Assert.Equal(new[] { "OptionDolu", "OptionBos", "GreenBar", "BosBar", "BosBar", "ChkDolu", "BosBar", "GreenBar",
			"BosBar", "ChkDolu", "ChkDolu", "ChkDolu", "ChkBos", "OptionDolu", "OptionBos", "OptionBos", "OptionDolu",
			"OptionBos", "ChkDolu", "ChkDolu" }, Names(s.DilChkEn, s.DilChkTr, s.YolYesilKisa, s.YolYesilOrta,
			s.YolYesilUzun, s.MapChk, s.CozunurlukYesilFree, s.CozunurlukYesilSd, s.CozunurlukYesilHd, s.DetaylarChk,
			s.DetaylarChk2, s.DetaylarChk3, s.VideoChk, s.TouchSingle, s.TouchDouble, s.Diyalog5Opt, s.Diyalog10Opt,
			s.DiyalogNeverOpt, s.ZoomCheck, s.TrafikCheck));
	}

	[Fact]
	public void ScreenOpensInTheSavedLanguageWithEachSavedValueShown()
	{
		Host host = MenuTests.FreshMenu();
		// Saved before the menu reloads, so that its Start reads them into the AnaMenu statics
		// that the settings screen then shows.
		PlayerPrefs.SetString("AnadoluBusSimulatorLanguage", "Turkce");
		PlayerPrefs.SetString("AnadoluBusSimulatorMesafe", "Normal");
		PlayerPrefs.SetInt("AnadoluBusSimulatorLokasyonSimge", 0);
		PlayerPrefs.SetInt("AnadoluBusSimulatorVideoKayit", 1);
		PlayerPrefs.SetInt("AnadoluBusSimulatorDokunmaSayisi", 1);
		PlayerPrefs.SetInt("AnadoluBusSimulatorMesajSuresi", 1);
		PlayerPrefs.SetInt("AnadoluBusSimulatorTrafikOlsunmu", 0);
		host.LoadScene(0);
		Ayarlar s = OpenSettings(host);
		Assert.Equal(28, Labels(s).Length);
		Assert.All(Labels(s), Assert.NotEmpty);
		Assert.Equal(("Kaydet", "Trafik Olsun"), (s.AyarKaydet.text, s.TrafikYazi.text));
		// For example, Normal lights the middle road bar, DokunmaSayisi 1 picks TouchDouble and
		// MesajSuresi 1 picks Diyalog5, the same values the option buttons give.
		Assert.Equal(new[] { "OptionDolu", "OptionBos", "BosBar", "GreenBar", "BosBar", "ChkBos", "ChkDolu", "OptionBos",
			"OptionDolu", "OptionDolu", "OptionBos", "OptionBos", "ChkBos" }, Names(s.DilChkTr, s.DilChkEn, s.YolYesilKisa,
			s.YolYesilOrta, s.YolYesilUzun, s.MapChk, s.VideoChk, s.TouchSingle, s.TouchDouble, s.Diyalog5Opt,
			s.Diyalog10Opt, s.DiyalogNeverOpt, s.TrafikCheck));
	}

	[Fact]
	public void LanguageButtonsRelabelTheWholeScreen()
	{
		Host host = MenuTests.FreshMenu();
		Ayarlar s = OpenSettings(host);
		string[] english = Labels(s);
		host.Click("LangTr");
		// Every label must change with the language, and going back must give the English texts
		// exactly.
		Assert.All(english.Zip(Labels(s)), pair => Assert.NotEqual(pair.First, pair.Second));
		Assert.Equal(("Turkce", "OptionDolu", "OptionBos"), (AnaMenu.WLanguage, s.DilChkTr.texture.name, s.DilChkEn.texture.name));
		host.Click("LangEng");
		Assert.Equal(english, Labels(s));
		Assert.Equal(("English", "OptionBos", "OptionDolu"), (AnaMenu.WLanguage, s.DilChkTr.texture.name, s.DilChkEn.texture.name));
	}

	[Fact]
	public void OptionButtonsChangeTheirValueAndTextures()
	{
		Host host = MenuTests.FreshMenu();
		Ayarlar s = OpenSettings(host);
		// Clicks one button, then reads the AnaMenu static through the delegate so that it is read
		// after the click. The steps build on each other, so a toggle's expected value depends on
		// the step before.
		void Expect(string button, Func<object> value, object expected, GUITexture[] pictures, params string[] textures)
		{
			host.Click(button);
			Assert.Equal(expected, value());
			Assert.Equal(textures, Names(pictures));
		}
		GUITexture[] road = { s.YolYesilKisa, s.YolYesilOrta, s.YolYesilUzun };
		Expect("RoadLong", () => AnaMenu.MesafeUzunlugu, "Uzun", road, "BosBar", "BosBar", "GreenBar");
		Expect("RoadMid", () => AnaMenu.MesafeUzunlugu, "Normal", road, "BosBar", "GreenBar", "BosBar");
		Expect("RoadShort", () => AnaMenu.MesafeUzunlugu, "Kisa", road, "GreenBar", "BosBar", "BosBar");
		// From the default 1, the first click gives 0 and an empty box, and the second gives 1
		// back.
		Expect("Navigasyon", () => AnaMenu.LokasyonSimgeleri, 0, new[] { s.MapChk }, "ChkBos");
		Expect("Navigasyon", () => AnaMenu.LokasyonSimgeleri, 1, new[] { s.MapChk }, "ChkDolu");
		GUITexture[] resolution = { s.CozunurlukYesilFree, s.CozunurlukYesilSd, s.CozunurlukYesilHd };
		// Buttons and saved values pair across: Free stores HD, Hd stores SD and Sd stores LD,
		// while the bars stay in button order.
		Expect("Free", () => AnaMenu.ScreenResolution, "HD", resolution, "GreenBar", "BosBar", "BosBar");
		Expect("Hd", () => AnaMenu.ScreenResolution, "SD", resolution, "BosBar", "BosBar", "GreenBar");
		Expect("Sd", () => AnaMenu.ScreenResolution, "LD", resolution, "BosBar", "GreenBar", "BosBar");
		Expect("Detaylar", () => AnaMenu.DetayBinalar, 0, new[] { s.DetaylarChk }, "ChkBos");
		Expect("Detaylar2", () => AnaMenu.DetayInsanlar, 0, new[] { s.DetaylarChk2 }, "ChkBos");
		Expect("Detaylar3", () => AnaMenu.DetayArabalar, 0, new[] { s.DetaylarChk3 }, "ChkBos");
		Expect("VideoKayit", () => AnaMenu.VideoKayit, 1, new[] { s.VideoChk }, "ChkDolu");
		GUITexture[] touch = { s.TouchSingle, s.TouchDouble };
		Expect("DoubleTap", () => AnaMenu.DokunmaTipi, 1, touch, "OptionBos", "OptionDolu");
		Expect("SingleTap", () => AnaMenu.DokunmaTipi, 0, touch, "OptionDolu", "OptionBos");
		GUITexture[] dialog = { s.Diyalog5Opt, s.Diyalog10Opt, s.DiyalogNeverOpt };
		Expect("DiyalogHic", () => AnaMenu.MesajKapanmaSuresi, 0, dialog, "OptionBos", "OptionBos", "OptionDolu");
		Expect("Diyalog5", () => AnaMenu.MesajKapanmaSuresi, 1, dialog, "OptionDolu", "OptionBos", "OptionBos");
		Expect("Diyalog10", () => AnaMenu.MesajKapanmaSuresi, 2, dialog, "OptionBos", "OptionDolu", "OptionBos");
		Expect("ZoomSistemi", () => AnaMenu.YakinlasmaGereklimi, 1, new[] { s.ZoomCheck }, "ChkBos");
		Expect("ShowTraffic", () => AnaMenu.ShowTraffic, 0, new[] { s.TrafikCheck }, "ChkBos");
		Expect("ShowTraffic", () => AnaMenu.ShowTraffic, 1, new[] { s.TrafikCheck }, "ChkDolu");
	}

	[Fact]
	public void SaveStoresEveryValueForTheMenuAndTheNextRun()
	{
		Host host = MenuTests.FreshMenu();
		OpenSettings(host);
		// Each click stays on the settings screen and returns true. Kaydet then loads scene 0, and
		// the saved SD gives 1920 by 1080.
		foreach (string name in new[] { "LangTr", "RoadLong", "Navigasyon", "Hd", "Detaylar2", "VideoKayit", "DoubleTap",
			"DiyalogHic", "ZoomSistemi", "ShowTraffic", "Kaydet" }) Assert.True(host.Click(name));
		Assert.Equal(0, host.Scene);
		Assert.Equal((1920, 1080), (Screen.width, Screen.height));

		// A second process runs the example with no buttons, so it only loads the menu and prints.
		// It shares the program's folder and thus the saved-values file, so the printed statics
		// prove each value was written and read back.
		Process run = Process.Start(new ProcessStartInfo("dotnet", "Example.dll")
			{ RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory });
		string output = run.StandardOutput.ReadToEnd();
		run.WaitForExit();
		foreach (string line in new[] { "Resolution: 1920x1080", "WLanguage = Turkce", "MesafeUzunlugu = Uzun",
			"LokasyonSimgeleri = 0", "ScreenResolution = SD", "DetayBinalar = 1", "DetayInsanlar = 0", "DetayArabalar = 1",
			"VideoKayit = 1", "DokunmaTipi = 1", "MesajKapanmaSuresi = 0", "YakinlasmaGereklimi = 1", "ShowTraffic = 0" })
			Assert.Contains(line, output);
	}

	[Fact]
	public void ResolutionButtonsPairWithTheSavedValueBothWays()
	{
		Host host = MenuTests.FreshMenu();
		// SGenislik and SYukseklik are read when the array is built, after the fresh menu's Start.
		// Each pass ends on scene 0 because OpenSettings only works from the menu.
		foreach ((string button, string saved, int width, int height, int bar) in new[] {
			("Free", "HD", AnaMenu.SGenislik, AnaMenu.SYukseklik, 0), ("Sd", "LD", 1280, 800, 1), ("Hd", "SD", 1920, 1080, 2) })
		{
			OpenSettings(host);
			host.Click(button);
			host.Click("Kaydet");
			Assert.Equal(saved, PlayerPrefs.GetString("AnadoluBusSimulatorCozunurluk", null));
			Assert.Equal((width, height), (Screen.width, Screen.height));
			Ayarlar s = OpenSettings(host);
			string[] bars = Names(s.CozunurlukYesilFree, s.CozunurlukYesilSd, s.CozunurlukYesilHd);
			Assert.Equal("GreenBar", bars[bar]);
			Assert.Equal(2, bars.Count(name => name == "BosBar"));
			host.LoadScene(0);
		}
	}

	[Fact]
	public void ZoomFlagIsTickedAtZero()
	{
		Host host = MenuTests.FreshMenu();
		// A saved 1 shows an empty box; clicking sets the flag to 0 and ticks it.
		PlayerPrefs.SetInt("AnadoluBusSimulatorYakinlikSarti", 1);
		host.LoadScene(0);
		Ayarlar s = OpenSettings(host);
		Assert.Equal("ChkBos", s.ZoomCheck.texture.name);
		host.Click("ZoomSistemi");
		Assert.Equal(("ChkDolu", 0), (s.ZoomCheck.texture.name, AnaMenu.YakinlasmaGereklimi));
	}

	[Fact]
	public void UnknownLanguageShowsTurkish()
	{
		Host host = MenuTests.FreshMenu();
		// A language that is neither English nor Turkce is expected to show the Turkish texts and
		// option.
		PlayerPrefs.SetString("AnadoluBusSimulatorLanguage", "Deutsch");
		host.LoadScene(0);
		Ayarlar s = OpenSettings(host);
		Assert.Equal(("Kaydet", "OptionDolu", "OptionBos"), (s.AyarKaydet.text, s.DilChkTr.texture.name, s.DilChkEn.texture.name));
	}
}
