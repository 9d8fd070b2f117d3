// The engine host's part on a console: loads the game's scene, then plays a player's actions read from
// standard input, one a line, and prints the screens and labels that are up after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

const float Frame = 0.02f;

GameScene.Load();
Show();
string line;
while ((line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	Console.WriteLine("> " + line);
	try {
		Run(words);
	} catch (Exception e) {
		Console.WriteLine("error: " + e.Message);
	}
	Show();
}

static void Run(string[] words) {
	switch (words[0] + "/" + words.Length) {
	case "tap/3":
		GameObject target = GameObject.Find(words[1]);
		if (target == null) {
			Console.WriteLine("no active object named " + words[1]);
			return;
		}
		target.SendMessage(words[2]);
		break;
	case "back/1": EngineHost.PressKey(KeyCode.Escape); break;
	case "wait/2":
		for (float t = Frame; t < float.Parse(words[1], CultureInfo.InvariantCulture); t += Frame)
			EngineHost.Step(Frame);
		break;
	case "pause/1": EngineHost.ApplicationPause(true); break;
	case "resume/1": EngineHost.ApplicationPause(false); break;
	case "offline/1": Application.internetReachability = NetworkReachability.NotReachable; break;
	case "online/1": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
	case "click/3": EngineHost.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)); break;
	default:
		Console.WriteLine("unknown action: " + string.Join(" ", words));
		return;
	}
	EngineHost.Step(Frame);
}

static void Show() {
	Transform root = GameObject.Find("UIRoot").transform;
	Console.WriteLine("screens: " + string.Join(", ", Enumerable.Range(0, root.childCount).Select(root.GetChild)
		.Where(t => t.gameObject.activeSelf && !t.GetComponent<UILabel>()).Select(t => t.name)));
	Console.WriteLine("labels: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<UILabel>()
		.Where(l => l.text.Trim() != "").Select(l => l.name + " \"" + l.text + "\"")));
}
