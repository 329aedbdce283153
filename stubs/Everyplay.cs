// Stand-in for the Everyplay SDK, an outside video-sharing and sign-in service: Show() only prints
// that its video screen was opened and records it.
using System;

public static class Everyplay
{
	public static bool screenOpened;

	public static void Show()
	{
		Console.WriteLine("Everyplay: video screen opened");
		screenOpened = true;
	}
}
