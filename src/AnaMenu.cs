/*
 * A single menu script shared by several scene objects, with NesneAdi choosing each object's role.
 * The object named "YOK" does the setup in Start: it plays a one-time logo fade, keeps the screen
 * awake, records the native resolution once, loads saved settings from PlayerPrefs into static
 * fields, and applies the resolution and bus texture. Every other instance acts as a button, and
 * OnMouseDown switches on its name to load a scene, open a web page, forward a message or toggle
 * the exit dialog. Later scenes can read the static fields because they persist across scene
 * loads.
 */
using UnityEngine;
using System.Collections;

public class AnaMenu : MonoBehaviour 
{
	/// <summary>
	/// Compared against literal strings only, so a value matching no case makes OnMouseDown do
	/// nothing.
	/// </summary>
	public string NesneAdi;
	
	public Material OtobusMateryali;
	/// <summary>
	/// Static, so the chosen texture name outlives this scene and Start can read it back from
	/// PlayerPrefs.
	/// </summary>
	public static string OtobusMateryalAdi;
	
	public GUITexture ExitMenu;
	public GUITexture ExitBnYes;
	public GUITexture ExitBnNo;
	public static string GecerliYol = "Baslangic";
	
	public static int ToplamPara;
	public static int ToplamKm;
	public static int YapilanMesafe;
	public static float ToplamBenzinMiktari;
	
	public static string ScreenResolution;
	public static int SGenislik;
	public static int SYukseklik;
	
	public static int DetayBinalar;
	public static int DetayInsanlar;
	public static int DetayArabalar;
	
	/// <summary>
	/// Guards the one-time capture of the native screen size. It must be taken before any
	/// SetResolution call changes Screen.width and Screen.height.
	/// </summary>
	public static bool CozunurlukOgren;
	
	/// <summary>
	/// Set once the fade ends, so the splash plays only on the first setup of each app run even if
	/// the menu scene reloads.
	/// </summary>
	public static bool LogoGosterimi;
	
	public static string WLanguage;
	public static int  LokasyonSimgeleri;
	public static string MesafeUzunlugu;
	public static int HasarSayisi;
	public static int IkramSayisi;
	public static int MemnuniyetPuani;
	public static int YolcuSayisi;
	public static int VideoKayit;
	public static int DokunmaTipi; 
	public static int MesajKapanmaSuresi;
	public static int YakinlasmaGereklimi;
	public static int ShowTraffic;
	
	public GUITexture dravevelLogo;
	
	public GameObject EveryBn;
	
	/// <summary>
	/// Declared as IEnumerator so Unity runs it as a coroutine, which lets the logo waits pause
	/// without blocking the frame.
	/// </summary>
	IEnumerator Start()
	{
		if(NesneAdi=="YOK")
		{
			// Sets time back to normal speed on each return to the menu.
			Time.timeScale = 1;
			GecerliYol = "Baslangic";
			
			
			if(!LogoGosterimi)
			{
				dravevelLogo.enabled = true;
				yield return new WaitForSeconds(5);
				// The grey falls 0.05 every 0.1 s, from 0.5 to 0 in ten steps, followed by a 0.25
				// s hold: 5 + 1 + 0.25 = 6.25 s. On the first run the settings below load only
				// after this wait.
				dravevelLogo.color = new Color(0.5f,0.5f,0.5f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.45f,0.45f,0.45f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.4f,0.4f,0.4f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.35f,0.35f,0.35f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.3f,0.3f,0.3f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.25f,0.25f,0.25f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.2f,0.2f,0.2f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.15f,0.15f,0.15f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.1f,0.1f,0.1f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0.05f,0.05f,0.05f);
				yield return new WaitForSeconds(0.1f);
				dravevelLogo.color = new Color(0,0,0);
				yield return new WaitForSeconds(0.25f);
				dravevelLogo.enabled = false;
				LogoGosterimi = true;
			}
			
			YapilanMesafe = 1;
			
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
			if(!CozunurlukOgren)
			{
				SGenislik = Screen.width;
				SYukseklik = Screen.height;
				CozunurlukOgren = true;
			}
			
			
			// Each second argument is the default used when the key has never been saved. For
			// example, a first launch gives 1000 money, 0 km and "LD".
			ScreenResolution = PlayerPrefs.GetString("AnadoluBusSimulatorCozunurluk","LD");
			ToplamPara = PlayerPrefs.GetInt("AnadoluBusSimulatorPara",1000);
			ToplamKm = PlayerPrefs.GetInt("AnadoluBusSimulatorKm",0);
			OtobusMateryalAdi = PlayerPrefs.GetString("AnadoluBusSimulatorTema","Flight787");
			WLanguage = PlayerPrefs.GetString("AnadoluBusSimulatorLanguage","English");
			LokasyonSimgeleri = PlayerPrefs.GetInt("AnadoluBusSimulatorLokasyonSimge",1);
			MesafeUzunlugu = PlayerPrefs.GetString("AnadoluBusSimulatorMesafe","Kisa");
			ToplamBenzinMiktari = PlayerPrefs.GetFloat("AnadoluBusSimulatorBenzin",200);
			HasarSayisi = PlayerPrefs.GetInt("AnadoluBusSimulatorHasar",0);
			IkramSayisi = PlayerPrefs.GetInt("AnadoluBusSimulatorIkramSayisi",250);
			DetayBinalar = PlayerPrefs.GetInt("AnadoluBusSimulatorModelDetayBinalar",1);
			DetayInsanlar = PlayerPrefs.GetInt("AnadoluBusSimulatorModelDetayInsanlar",1);
			DetayArabalar = PlayerPrefs.GetInt("AnadoluBusSimulatorModelDetayArabalar",1);
			VideoKayit = PlayerPrefs.GetInt("AnadoluBusSimulatorVideoKayit",0);
			DokunmaTipi = PlayerPrefs.GetInt("AnadoluBusSimulatorDokunmaSayisi",0);
			MesajKapanmaSuresi = PlayerPrefs.GetInt("AnadoluBusSimulatorMesajSuresi",2);
			YakinlasmaGereklimi = PlayerPrefs.GetInt("AnadoluBusSimulatorYakinlikSarti",0);
			ShowTraffic = PlayerPrefs.GetInt("AnadoluBusSimulatorTrafikOlsunmu",1);
			
			// Session scores are reset on each menu entry and are not loaded from storage.
			MemnuniyetPuani = 0;
			YolcuSayisi = 0;
			
			if(ScreenResolution=="SD") Screen.SetResolution(1920,1080,true);
			else if(ScreenResolution=="LD") Screen.SetResolution(1280,800,true);
			else if(ScreenResolution=="HD") Screen.SetResolution(SGenislik,SYukseklik,true);
			
			// Loads a texture from Resources by the saved name. The "as Texture" cast gives null
			// if the asset is missing or is not a texture.
			OtobusMateryali.SetTexture("_MainTex", Resources.Load(OtobusMateryalAdi,typeof(Texture)) as Texture);
		}
	}
	

	/// <summary>
	/// Unity calls this when the object is clicked, and each instance acts on its own NesneAdi.
	/// </summary>
	void OnMouseDown()
	{
		switch(NesneAdi)                                  
		{
			case "Baslat":
			// The arguments are scene build indices: 2 starts the game, 1 opens themes and 4 opens
			// settings.
			Application.LoadLevel(2);
			break;
			
			case "TemaMenu":
			Application.LoadLevel(1);
			break;
			
			case "AyarlarMenu":
			Application.LoadLevel(4);
			break;
			
			case "MoreGames":
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio");
			break;
			
			case "Yardim":
			if(WLanguage=="English") Application.OpenURL("http://www.examplegames.example/en/anadolu-bus-simulator/");
			else Application.OpenURL("http://www.examplegames.example/tr/anadolu-bus-simulator/");
			break;
			
			case "FbGo":
			Application.OpenURL("https://www.facebook.com/examplegamestudio/");
			break;
			
			case "GoYouTube":
			Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
			break;
			
			case "GoEvery":
			// Calls the method named EveryPlayGoster on the scripts attached to EveryBn.
			EveryBn.SendMessage("EveryPlayGoster");
			break;

			case "ExitGame":
			// ExitGame shows the three dialog textures, BnExitNo hides them again and BnExitYes
			// quits.
			ExitMenu.enabled = true;
			ExitBnYes.enabled = true;
			ExitBnNo.enabled = true;
			break;

			case "BnExitYes":
			Application.Quit();
			break;

			case "BnExitNo":
			ExitMenu.enabled = false;
			ExitBnYes.enabled = false;
			ExitBnNo.enabled = false;
			break;

		}
	}
	

}
