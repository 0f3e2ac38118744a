// The start: a console program that plays the engine's part. It builds the scenes, runs the frame
// loop and passes the player's commands on, one a line, until the input ends or the game exits.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int width = 1280;
		string data = Path.Combine(Environment.CurrentDirectory, "save");
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--width")
				width = int.Parse(args[i + 1]);
			else if (args[i] == "--data")
				data = args[i + 1];
		}
		Commands.Start(width, data);
		string line;
		while (!Engine.Exited && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length > 0)
				Console.WriteLine("> " + line.Trim());
			try
			{
				Commands.Execute(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("cannot do that: " + e.Message);
			}
		}
		if (Engine.Exited)
			Console.WriteLine("The game has exited.");
		return 0;
	}
}
