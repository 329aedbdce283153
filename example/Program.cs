// The start: loads the main menu, runs Start on every object, clicks the buttons named on the command
// line in order, then prints the loaded scene.
public static class Program
{
	public static void Main(string[] args)
	{
		Host host = new Host();
		host.LoadScene(0);
		foreach (string name in args)
		{
			if (!host.Click(name)) break;
		}
		host.Print();
	}
}
