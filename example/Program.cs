// The example: does the engine's part for the game. It runs the first scene until it asks for
// "MainMenu", builds the main menu, then calls the button named on each line of standard input.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Engine.Reset(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "zombieshooter", "playerprefs.txt"));
		Scenes.first();
		while (Engine.levels.Count == 0) Engine.Frame();
		Console.WriteLine("scene " + Engine.levels[0]);
		Engine.levels.Clear();
		mainmenuplayscript menu = Scenes.mainMenu();
		Engine.Run(1);
		show(menu);
		string line;
		while (!Engine.quit && !Engine.levels.Contains("Demo1") && (line = Console.ReadLine()) != null)
		{
			Engine.Send(menu, line.Trim());
			Engine.Run(1);
			show(menu);
		}
	}

	static void show(mainmenuplayscript m)
	{
		Console.WriteLine("menunum " + PlayerPrefs.GetInt("menunum") + ", gold " + m.goldcoin.text + ", silver " + m.silvercoin.text + ", gems " + m.gems.text
			+ (Engine.levels.Count > 0 ? ", scene " + string.Join(" ", Engine.levels) : ""));
	}
}
