/*
 * Drives a settings screen by attaching the same component to many GUI objects and telling them
 * apart by the string in NesneKimligi. The object tagged "Arkaplan" reads the static settings held
 * on AnaMenu in Start and paints every checkbox, option button and bar to match, and sets the
 * labels' language. Every other tagged object reacts to a click in OnMouseDown by changing one
 * AnaMenu setting and repainting its own group. The "Kaydet" object writes all twelve settings to
 * PlayerPrefs and reloads scene 0. Both paths use the same encodings for each setting, so a change
 * to one must be mirrored in the other.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Ayarlar : MonoBehaviour
{
	/// <summary>
	/// Selects which role this instance plays; the default "YOK" matches no branch in Start or
	/// OnMouseDown, so an untagged instance does nothing.
	/// </summary>
	public string NesneKimligi = "YOK";
	/// <summary>
	/// Checkbox images: ChkDolu is shown for the enabled state and ChkBos for the disabled state of
	/// the on/off settings.
	/// </summary>
	public Texture2D ChkBos;
	public Texture2D ChkDolu;
	/// <summary>
	/// Radio-style images: OptionDolu marks the chosen entry of a group and OptionBos each other
	/// entry.
	/// </summary>
	public Texture2D OptionBos;
	public Texture2D OptionDolu;
	/// <summary>
	/// GreenBar marks the selected segment of a three-part bar (road length, resolution) and BosBar
	/// the unselected ones.
	/// </summary>
	public Texture2D GreenBar;
	public Texture2D BosBar;
	/// <summary>
	/// Scene references shared by the language methods and the setting groups; an instance only
	/// needs the references its own branch touches, but the language branches and "Arkaplan" call
	/// IngilizceYaz or TurkceYaz, which write every label field, so those instances need all of
	/// them assigned.
	/// </summary>
	public GUIText AyarKaydet;
	public GUIText AyarBaslikYazi;
	public GUIText DilBaslikYazi;
	public GUITexture DilChkTr;
	public GUITexture DilChkEn;
	public GUIText YolBaslikYazi;
	public GUIText YolKisaYazi;
	public GUIText YolOrtaYazi;
	public GUIText YolUzunYazi;
	public GUITexture YolYesilKisa;
	public GUITexture YolYesilOrta;
	public GUITexture YolYesilUzun;
	public GUIText MapBaslikYazi;
	public GUITexture MapChk;
	public GUIText MapYazi;
	public GUIText CozunurlukBaslikYazi;
	public GUIText CozunurlukFreeYazi;
	public GUITexture CozunurlukYesilFree;
	public GUITexture CozunurlukYesilSd;
	public GUITexture CozunurlukYesilHd;
	public GUIText DetaylarBaslikYazi;
	public GUITexture DetaylarChk;
	public GUITexture DetaylarChk2;
	public GUITexture DetaylarChk3;
	public GUIText DetaylarYazi;
	public GUIText DetaylarYazi2;
	public GUIText DetaylarYazi3;
	public GUIText VideoBaslikYazi;
	public GUITexture VideoChk;
	public GUIText VideoYazi;
	public GUIText TouchBaslikYazi;
	public GUIText TouchSingleYazi;
	public GUIText TouchDoubleYazi;
	public GUITexture TouchSingle;
	public GUITexture TouchDouble;
	public GUIText DiyalogBaslik;
	public GUIText Diyalog5sn;
	public GUIText Diyalog10sn;
	public GUIText DiyalogNeversn;
	public GUITexture Diyalog5Opt;
	public GUITexture Diyalog10Opt;
	public GUITexture DiyalogNeverOpt;
	public GUIText ZoomBaslik;
	public GUITexture ZoomCheck;
	public GUIText ZoomYazi;
	public GUIText TrafikBaslik;
	public GUITexture TrafikCheck;
	public GUIText TrafikYazi;
	/// <summary>
	/// Runs once when the object starts and copies the current AnaMenu values onto the widgets so
	/// the screen opens showing the active settings.
	/// </summary>
	public virtual void  Start ()
	{
		// Only the background object does the initial painting, so each widget is set once rather
		// than by every clickable instance.
		if (NesneKimligi == "Arkaplan")
		{
			// Any language value other than "English" falls back to Turkish labels and selects the
			// Turkish option.
			if (AnaMenu.WLanguage == "English")
			{
				IngilizceYaz ();
				DilChkEn.texture = OptionDolu;
				DilChkTr.texture = OptionBos;
			}
			else
			{
				TurkceYaz ();
				DilChkTr.texture = OptionDolu;
				DilChkEn.texture = OptionBos;
			}
			// Road length is stored as "Kisa", "Normal" or "Uzun"; any other string leaves the
			// three bars as they were set in the scene.
			if (AnaMenu.MesafeUzunlugu == "Kisa")
			{
				YolYesilKisa.texture = GreenBar;
				YolYesilOrta.texture = BosBar;
				YolYesilUzun.texture = BosBar;
			}
			else
			{
				if (AnaMenu.MesafeUzunlugu == "Normal")
				{
					YolYesilKisa.texture = BosBar;
					YolYesilOrta.texture = GreenBar;
					YolYesilUzun.texture = BosBar;
				}
				else
				{
					if (AnaMenu.MesafeUzunlugu == "Uzun")
					{
						YolYesilKisa.texture = BosBar;
						YolYesilOrta.texture = BosBar;
						YolYesilUzun.texture = GreenBar;
					}
				}
			}
			// A value of 1 means markers are shown; every other value shows the unchecked box.
			if (AnaMenu.LokasyonSimgeleri == 1)
				MapChk.texture = ChkDolu;
			else
				MapChk.texture = ChkBos;
			// Resolution codes map to bars crosswise: "SD" lights the Hd bar, "LD" the Sd bar and
			// "HD" the Free bar, matching what the "Hd", "Sd" and "Free" clicks store below.
			if (AnaMenu.ScreenResolution == "SD")
			{
				CozunurlukYesilFree.texture = BosBar;
				CozunurlukYesilSd.texture = BosBar;
				CozunurlukYesilHd.texture = GreenBar;
			}
			else
			{
				if (AnaMenu.ScreenResolution == "LD")
				{
					CozunurlukYesilFree.texture = BosBar;
					CozunurlukYesilSd.texture = GreenBar;
					CozunurlukYesilHd.texture = BosBar;
				}
				else
				{
					if (AnaMenu.ScreenResolution == "HD")
					{
						CozunurlukYesilFree.texture = GreenBar;
						CozunurlukYesilSd.texture = BosBar;
						CozunurlukYesilHd.texture = BosBar;
					}
				}
			}
			if (AnaMenu.DetayBinalar == 1)
				DetaylarChk.texture = ChkDolu;
			else
				DetaylarChk.texture = ChkBos;
			if (AnaMenu.DetayInsanlar == 1)
				DetaylarChk2.texture = ChkDolu;
			else
				DetaylarChk2.texture = ChkBos;
			if (AnaMenu.DetayArabalar == 1)
				DetaylarChk3.texture = ChkDolu;
			else
				DetaylarChk3.texture = ChkBos;
			if (AnaMenu.VideoKayit == 1)
				VideoChk.texture = ChkDolu;
			else
				VideoChk.texture = ChkBos;
			// 0 selects single tap; any non-zero value is shown as double tap, matching the 0 and
			// 1 that the tap clicks store.
			if (AnaMenu.DokunmaTipi == 0)
			{
				TouchSingle.texture = OptionDolu;
				TouchDouble.texture = OptionBos;
			}
			else
			{
				TouchSingle.texture = OptionBos;
				TouchDouble.texture = OptionDolu;
			}
			// Message timing codes: 0 is never, 1 is 5 seconds, 2 is 10 seconds; a value such as 3
			// leaves all three options untouched.
			if (AnaMenu.MesajKapanmaSuresi == 0)
			{
				Diyalog5Opt.texture = OptionBos;
				Diyalog10Opt.texture = OptionBos;
				DiyalogNeverOpt.texture = OptionDolu;
			}
			else
			{
				if (AnaMenu.MesajKapanmaSuresi == 1)
				{
					Diyalog5Opt.texture = OptionDolu;
					Diyalog10Opt.texture = OptionBos;
					DiyalogNeverOpt.texture = OptionBos;
				}
				else
				{
					if (AnaMenu.MesajKapanmaSuresi == 2)
					{
						Diyalog5Opt.texture = OptionBos;
						Diyalog10Opt.texture = OptionDolu;
						DiyalogNeverOpt.texture = OptionBos;
					}
				}
			}
			// This flag is shown inverted: 0 displays a ticked box and 1 an empty one, the same
			// pairing the "ZoomSistemi" click keeps.
			if (AnaMenu.YakinlasmaGereklimi == 0)
				ZoomCheck.texture = ChkDolu;
			else
				ZoomCheck.texture = ChkBos;
			// Traffic uses 0 for off and anything else for on.
			if (AnaMenu.ShowTraffic == 0)
				TrafikCheck.texture = ChkBos;
			else
				TrafikCheck.texture = ChkDolu;
		}
	}
	/// <summary>
	/// Declared as IEnumerator so Unity runs the click handler as a coroutine, letting the save
	/// branch wait before changing scene.
	/// </summary>
	public virtual IEnumerator  OnMouseDown ()
	{
		// Persists every AnaMenu setting under its own PlayerPrefs key; edits made by the other
		// branches are only in memory until this runs.
		if (NesneKimligi == "Kaydet")
		{
			PlayerPrefs.SetString ("AnadoluBusSimulatorLanguage", AnaMenu.WLanguage);
			PlayerPrefs.SetString ("AnadoluBusSimulatorMesafe", AnaMenu.MesafeUzunlugu);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorLokasyonSimge", AnaMenu.LokasyonSimgeleri);
			PlayerPrefs.SetString ("AnadoluBusSimulatorCozunurluk", AnaMenu.ScreenResolution);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorModelDetayBinalar", AnaMenu.DetayBinalar);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorModelDetayInsanlar", AnaMenu.DetayInsanlar);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorModelDetayArabalar", AnaMenu.DetayArabalar);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorVideoKayit", AnaMenu.VideoKayit);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorDokunmaSayisi", AnaMenu.DokunmaTipi);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorMesajSuresi", AnaMenu.MesajKapanmaSuresi);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorYakinlikSarti", AnaMenu.YakinlasmaGereklimi);
			PlayerPrefs.SetInt ("AnadoluBusSimulatorTrafikOlsunmu", AnaMenu.ShowTraffic);
			// The half-second pause lets the click register on screen before scene 0 is loaded,
			// which ends this screen.
			yield return new WaitForSeconds (0.5f);
			Application.LoadLevel (0);
		}
		else
		{
			// Switching language rewrites every label at once, then flips the two radio images and
			// stores the language name that Start compares against.
			if (NesneKimligi == "LangTr")
			{
				TurkceYaz ();
				DilChkTr.texture = OptionDolu;
				DilChkEn.texture = OptionBos;
				AnaMenu.WLanguage = "Turkce";
			}
			else
			{
				if (NesneKimligi == "LangEng")
				{
					IngilizceYaz ();
					DilChkEn.texture = OptionDolu;
					DilChkTr.texture = OptionBos;
					AnaMenu.WLanguage = "English";
				}
				else
				{
					// Each road button sets one length string and lights only its own bar, keeping
					// exactly one of the three green.
					if (NesneKimligi == "RoadShort")
					{
						AnaMenu.MesafeUzunlugu = "Kisa";
						YolYesilKisa.texture = GreenBar;
						YolYesilOrta.texture = BosBar;
						YolYesilUzun.texture = BosBar;
					}
					else
					{
						if (NesneKimligi == "RoadMid")
						{
							AnaMenu.MesafeUzunlugu = "Normal";
							YolYesilKisa.texture = BosBar;
							YolYesilOrta.texture = GreenBar;
							YolYesilUzun.texture = BosBar;
						}
						else
						{
							if (NesneKimligi == "RoadLong")
							{
								AnaMenu.MesafeUzunlugu = "Uzun";
								YolYesilKisa.texture = BosBar;
								YolYesilOrta.texture = BosBar;
								YolYesilUzun.texture = GreenBar;
							}
							else
							{
								// Toggles between 1 and 0; a starting value other than 1 (for
								// example 2) is treated as off and becomes 1.
								if (NesneKimligi == "Navigasyon")
								{
									if (AnaMenu.LokasyonSimgeleri == 1)
									{
										MapChk.texture = ChkBos;
										AnaMenu.LokasyonSimgeleri = 0;
									}
									else
									{
										MapChk.texture = ChkDolu;
										AnaMenu.LokasyonSimgeleri = 1;
									}
								}
								else
								{
									// The three resolution buttons store the crossed codes
									// described in Start: "Free" stores "HD", "Sd" stores "LD",
									// "Hd" stores "SD".
									if (NesneKimligi == "Free")
									{
										CozunurlukYesilFree.texture = GreenBar;
										CozunurlukYesilSd.texture = BosBar;
										CozunurlukYesilHd.texture = BosBar;
										AnaMenu.ScreenResolution = "HD";
									}
									else
									{
										if (NesneKimligi == "Sd")
										{
											CozunurlukYesilFree.texture = BosBar;
											CozunurlukYesilSd.texture = GreenBar;
											CozunurlukYesilHd.texture = BosBar;
											AnaMenu.ScreenResolution = "LD";
										}
										else
										{
											if (NesneKimligi == "Hd")
											{
												CozunurlukYesilFree.texture = BosBar;
												CozunurlukYesilSd.texture = BosBar;
												CozunurlukYesilHd.texture = GreenBar;
												AnaMenu.ScreenResolution = "SD";
											}
											else
											{
												// The three model-detail boxes toggle independently,
												// each flipping its own AnaMenu flag between 1 and 0
												// and its own checkbox image.
												if (NesneKimligi == "Detaylar")
												{
													if (AnaMenu.DetayBinalar == 1)
													{
														DetaylarChk.texture = ChkBos;
														AnaMenu.DetayBinalar = 0;
													}
													else
													{
														DetaylarChk.texture = ChkDolu;
														AnaMenu.DetayBinalar = 1;
													}
												}
												else
												{
													if (NesneKimligi == "Detaylar2")
													{
														if (AnaMenu.DetayInsanlar == 1)
														{
															DetaylarChk2.texture = ChkBos;
															AnaMenu.DetayInsanlar = 0;
														}
														else
														{
															DetaylarChk2.texture = ChkDolu;
															AnaMenu.DetayInsanlar = 1;
														}
													}
													else
													{
														if (NesneKimligi == "Detaylar3")
														{
															if (AnaMenu.DetayArabalar == 1)
															{
																DetaylarChk3.texture = ChkBos;
																AnaMenu.DetayArabalar = 0;
															}
															else
															{
																DetaylarChk3.texture = ChkDolu;
																AnaMenu.DetayArabalar = 1;
															}
														}
														else
														{
															if (NesneKimligi == "VideoKayit")
															{
																if (AnaMenu.VideoKayit == 1)
																{
																	VideoChk.texture = ChkBos;
																	AnaMenu.VideoKayit = 0;
																}
																else
																{
																	VideoChk.texture = ChkDolu;
																	AnaMenu.VideoKayit = 1;
																}
															}
															else
															{
																// Tap mode stores 0 for single and 1 for double,
																// with the matching option image filled.
																if (NesneKimligi == "SingleTap")
																{
																	TouchSingle.texture = OptionDolu;
																	TouchDouble.texture = OptionBos;
																	AnaMenu.DokunmaTipi = 0;
																}
																else
																{
																	if (NesneKimligi == "DoubleTap")
																	{
																		TouchSingle.texture = OptionBos;
																		TouchDouble.texture = OptionDolu;
																		AnaMenu.DokunmaTipi = 1;
																	}
																	else
																	{
																		// Message timing stores 1, 2 or 0 for 5 seconds, 10
																		// seconds and never, the same codes Start reads.
																		if (NesneKimligi == "Diyalog5")
																		{
																			Diyalog5Opt.texture = OptionDolu;
																			Diyalog10Opt.texture = OptionBos;
																			DiyalogNeverOpt.texture = OptionBos;
																			AnaMenu.MesajKapanmaSuresi = 1;
																		}
																		else
																		{
																			if (NesneKimligi == "Diyalog10")
																			{
																				Diyalog5Opt.texture = OptionBos;
																				Diyalog10Opt.texture = OptionDolu;
																				DiyalogNeverOpt.texture = OptionBos;
																				AnaMenu.MesajKapanmaSuresi = 2;
																			}
																			else
																			{
																				if (NesneKimligi == "DiyalogHic")
																				{
																					Diyalog5Opt.texture = OptionBos;
																					Diyalog10Opt.texture = OptionBos;
																					DiyalogNeverOpt.texture = OptionDolu;
																					AnaMenu.MesajKapanmaSuresi = 0;
																				}
																				else
																				{
																					// Inverted toggle: a stored 0 shows a tick, so
																					// clicking from 0 stores 1 and clears the tick, and
																					// any other value goes back to 0 with a tick.
																					if (NesneKimligi == "ZoomSistemi")
																					{
																						if (AnaMenu.YakinlasmaGereklimi == 0)
																						{
																							ZoomCheck.texture = ChkBos;
																							AnaMenu.YakinlasmaGereklimi = 1;
																						}
																						else
																						{
																							ZoomCheck.texture = ChkDolu;
																							AnaMenu.YakinlasmaGereklimi = 0;
																						}
																					}
																					else
																					{
																						// Traffic flips between 1 and 0; any value other
																						// than 1 is treated as off and becomes 1, while
																						// Start treats any non-zero value as on.
																						if (NesneKimligi == "ShowTraffic")
																						{
																							if (AnaMenu.ShowTraffic == 1)
																							{
																								TrafikCheck.texture = ChkBos;
																								AnaMenu.ShowTraffic = 0;
																							}
																							else
																							{
																								TrafikCheck.texture = ChkDolu;
																								AnaMenu.ShowTraffic = 1;
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Writes the English caption into every label; it assumes all label references are set.
	/// </summary>
	public virtual void  IngilizceYaz ()
	{
		AyarKaydet.text = "Save";
		AyarBaslikYazi.text = "Game Settings";
		DilBaslikYazi.text = "Language Select";
		YolBaslikYazi.text = "Road Distance Lenght";
		YolKisaYazi.text = "Short";
		YolOrtaYazi.text = "Medium";
		YolUzunYazi.text = "Long";
		MapBaslikYazi.text = "Map Marker";
		MapYazi.text = "Show Markers";
		CozunurlukBaslikYazi.text = "Screen Resolution";
		CozunurlukFreeYazi.text = "Free\nAspect";
		DetaylarBaslikYazi.text = "Models to Show";
		DetaylarYazi.text = "Buildings";
		DetaylarYazi2.text = "Humans";
		DetaylarYazi3.text = "Cars";
		VideoBaslikYazi.text = "Video Recorder";
		VideoYazi.text = "Record At Start\nStop at Finish";
		TouchBaslikYazi.text = "Touch & Activation";
		TouchSingleYazi.text = "Single\nTap";
		TouchDoubleYazi.text = "Double\nTap";
		DiyalogBaslik.text = "Message Closure Timing";
		Diyalog5sn.text = "5\nSec";
		Diyalog10sn.text = "10\nSec";
		DiyalogNeversn.text = "-\nNever";
		ZoomBaslik.text = "Touch Comfort";
		ZoomYazi.text = "You Need To Zoom To Use\nThe 3D Buttons";
		TrafikBaslik.text = "Car Traffic";
		TrafikYazi.text = "Show Traffic";
	}
	/// <summary>
	/// Turkish counterpart of IngilizceYaz, writing the same set of labels so either language fully
	/// replaces the other.
	/// </summary>
	public virtual void  TurkceYaz ()
	{
		AyarKaydet.text = "Kaydet";
		AyarBaslikYazi.text = "Oyun Ayarlari";
		DilBaslikYazi.text = "Dil Secimi";
		YolBaslikYazi.text = "Yol Mesafe Uzunlugu";
		YolKisaYazi.text = "Kisa";
		YolOrtaYazi.text = "Orta";
		YolUzunYazi.text = "Uzun";
		MapBaslikYazi.text = "Yer Gostericiler";
		MapYazi.text = "Isaretleri Goster";
		CozunurlukBaslikYazi.text = "Ekran Cozunurlugu";
		CozunurlukFreeYazi.text = "Ekran\nKadar";
		DetaylarBaslikYazi.text = "Gosterilecek Modeller";
		DetaylarYazi.text = "Binalar";
		DetaylarYazi2.text = "Insanlar";
		DetaylarYazi3.text = "Arabalar";
		VideoBaslikYazi.text = "Video Kaydedici";
		VideoYazi.text = "Baslerken Kaydet\nBittiginde Durdur";
		TouchBaslikYazi.text = "Dokunma ve Aktivasyon";
		TouchSingleYazi.text = "Tek\nDokunus";
		TouchDoubleYazi.text = "Cift\nDokunus";
		DiyalogBaslik.text = "Mesaj Kapanis Suresi";
		Diyalog5sn.text = "5\nSn";
		Diyalog10sn.text = "10\nSn";
		DiyalogNeversn.text = "-\nHic";
		ZoomBaslik.text = "Dokunma Rahatligi";
		ZoomYazi.text = "3D Dugmelere Dokunmak icin\nYakinlastirmak gereksin";
		TrafikBaslik.text = "Otoyol Trafigi";
		TrafikYazi.text = "Trafik Olsun";
	}
	public virtual void  Main ()
	{
	}
}
