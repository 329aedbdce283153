// The host's part that the Unity engine plays for the scripts: it builds scene 0 (the main menu) and
// scene 4 (the settings screen) as objects, with the fields that a scene would assign, runs their
// Start and delivers clicks by the name of the button.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Host
{
	static readonly string[] MenuButtons = { "Baslat", "TemaMenu", "AyarlarMenu", "MoreGames", "Yardim", "FbGo",
		"GoYouTube", "GoEvery", "ExitGame", "BnExitYes", "BnExitNo" };
	static readonly string[] SettingsButtons = { "Kaydet", "LangTr", "LangEng", "RoadShort", "RoadMid", "RoadLong",
		"Navigasyon", "Free", "Sd", "Hd", "Detaylar", "Detaylar2", "Detaylar3", "VideoKayit", "SingleTap", "DoubleTap",
		"Diyalog5", "Diyalog10", "DiyalogHic", "ZoomSistemi", "ShowTraffic" };

	// The bus material is an asset, shared by every scene.
	public readonly Material BusMaterial = new Material();
	public int Scene;
	public readonly List<GameObject> Objects = new List<GameObject>();
	public readonly Dictionary<string, GameObject> Buttons = new Dictionary<string, GameObject>();
	// The screen's own object: "YOK" in the menu, "Arkaplan" in the settings screen.
	public MonoBehaviour SceneScript;

	public void LoadScene(int level)
	{
		Scene = level;
		Objects.Clear();
		Buttons.Clear();
		if (level == 0) BuildMenu();
		else BuildSettings();
		Console.WriteLine("Loaded scene " + level);
		foreach (GameObject gameObject in Objects) gameObject.SendMessage("Start");
	}

	void BuildMenu()
	{
		AnaMenu menu = Add<AnaMenu>("YOK");
		menu.NesneAdi = "YOK";
		menu.dravevelLogo = HiddenPicture("dravevelLogo");
		menu.OtobusMateryali = BusMaterial;
		GUITexture exitMenu = HiddenPicture("ExitMenu");
		GUITexture exitBnYes = HiddenPicture("ExitBnYes");
		GUITexture exitBnNo = HiddenPicture("ExitBnNo");
		foreach (string name in MenuButtons)
		{
			AnaMenu button = Add<AnaMenu>(name);
			button.NesneAdi = name;
			button.ExitMenu = exitMenu;
			button.ExitBnYes = exitBnYes;
			button.ExitBnNo = exitBnNo;
			// EveryBn is the GoEvery button's own object.
			if (name == "GoEvery") button.EveryBn = Buttons[name];
		}
		Buttons["GoEvery"].AddComponent<EveryPlayGosterici>();
		SceneScript = menu;
	}

	static GUITexture HiddenPicture(string name)
	{
		return new GUITexture { texture = new Texture2D { name = name }, enabled = false };
	}

	void BuildSettings()
	{
		Ayarlar background = Add<Ayarlar>("Arkaplan");
		foreach (FieldInfo field in typeof(Ayarlar).GetFields())
		{
			if (field.FieldType == typeof(GUIText)) field.SetValue(background, new GUIText());
			else if (field.FieldType == typeof(GUITexture)) field.SetValue(background, new GUITexture());
			else if (field.FieldType == typeof(Texture2D)) field.SetValue(background, new Texture2D { name = field.Name });
		}
		background.NesneKimligi = "Arkaplan";
		foreach (string name in SettingsButtons)
		{
			Ayarlar button = Add<Ayarlar>(name);
			foreach (FieldInfo field in typeof(Ayarlar).GetFields()) field.SetValue(button, field.GetValue(background));
			button.NesneKimligi = name;
		}
		SceneScript = background;
	}

	T Add<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject gameObject = new GameObject();
		Objects.Add(gameObject);
		Buttons[name] = gameObject;
		return gameObject.AddComponent<T>();
	}

	// Clicks one button; false when the run ends there: a level that is not part of this project, Quit,
	// or a name that no button of the scene has.
	public bool Click(string name)
	{
		Console.WriteLine("Click " + name);
		GameObject button;
		if (!Buttons.TryGetValue(name, out button))
		{
			Console.WriteLine("No button " + name + " in scene " + Scene);
			return false;
		}
		Application.levelToLoad = null;
		button.SendMessage("OnMouseDown");
		if (Application.quitCalled) return false;
		if (Application.levelToLoad == null) return true;
		int level = Application.levelToLoad.Value;
		if (level == 0 || level == 4)
		{
			LoadScene(level);
			return true;
		}
		Console.WriteLine("Level " + level + " is loaded: not part of this project, the run ends");
		return false;
	}

	public void Print()
	{
		Console.WriteLine("Scene " + Scene + ":");
		HashSet<string> printed = new HashSet<string>();
		foreach (GameObject gameObject in Objects)
		{
			foreach (MonoBehaviour component in gameObject.components)
			{
				foreach (FieldInfo field in component.GetType().GetFields())
				{
					object value = field.GetValue(component);
					if (value == null || !printed.Add(field.Name)) continue;
					GUIText label = value as GUIText;
					GUITexture picture = value as GUITexture;
					if (label != null) Console.WriteLine("  " + field.Name + ": \"" + label.text.Replace("\n", "\\n") + "\"");
					if (picture != null)
					{
						Console.WriteLine("  " + field.Name + ": " + (picture.texture == null ? "no texture" : picture.texture.name)
							+ ", " + (picture.enabled ? "shown" : "hidden"));
					}
				}
			}
		}
		Console.WriteLine("Resolution: " + Screen.width + "x" + Screen.height);
		Texture busTexture = BusMaterial.GetTexture("_MainTex");
		Console.WriteLine("Bus material: " + (busTexture == null ? "no texture" : busTexture.name));
		Console.WriteLine("AnaMenu settings:");
		foreach (FieldInfo field in typeof(AnaMenu).GetFields(BindingFlags.Public | BindingFlags.Static))
			Console.WriteLine("  " + field.Name + " = " + field.GetValue(null));
	}
}
