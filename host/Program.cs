// Starts the player at the level "Title", or at the level named on the command line, and takes
// one command a line from standard input. PLAYERPREFS names the PlayerPrefs file.
using System;

static class Program
{
	static void Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		var player = new Player(Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt", Console.WriteLine);
		player.Load(args.Length > 0 ? args[0] : "Title");
		player.Frame();
		string line;
		while ((line = Console.ReadLine()) != null && player.Run(line)) { }
	}
}
