using System;

/// <summary>
/// The game's start: dotnet run --project example [SCENE], then one command a line.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.Begin(args.Length > 0 ? args[0] : "Splash");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Host.Command(line);
		}
	}
}
