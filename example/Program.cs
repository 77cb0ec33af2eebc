// Starts a scene ("main", the idle game, or "piss", the tilt round) and plays it from commands
// read one a line from standard input. The saved game is the file playerprefs.txt here.
using System;
using System.Globalization;
using UnityEngine;

string scene = args.Length > 0 ? args[0] : "main";
if (scene != "main" && scene != "piss") {
	Console.WriteLine("unknown scene " + scene + ": main or piss");
	return 1;
}
PlayerPrefs.UseFile("playerprefs.txt");
GameObject stream = scene == "piss" ? Scenes.Piss().gameObject : Scenes.Main().gameObject;

string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	float x = 0, y = 0;
	bool numbers = words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
		&& (words.Length < 3 || float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y));
	switch (words[0]) {
		case "quit":
			return 0;
		case "show":
			Console.Write(Host.Show());
			break;
		case "wait" when numbers && words.Length == 2:
			Host.Wait(x, true);
			break;
		case "tap" when words.Length == 2:
			if (!Host.Tap(words[1]))
				Console.WriteLine("no object named " + words[1]);
			break;
		case "tilt" when scene == "piss" && numbers && words.Length == 3:
			Input.acceleration = new Vector3(x, y, 0);
			break;
		case "touch" when scene == "piss":
			Host.Touch();
			break;
		case "hit" when scene == "piss" && words.Length == 2:
			if (!Host.Hit(words[1], stream))
				Console.WriteLine("no object named " + words[1]);
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
	}
}
return 0;
