// The example host: does the engine's part for the scripts in src/ with the stand-ins of stubs/. It
// starts at build index 0 and turns each line of standard input into the player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host {
	public const float FrameLength = 0.02f;
	const string Usage = "usage: enter|leave|click NAME, key escape, turn YAW, wait SECONDS, show NAME, ad N, banner show|hide, screen TITLE, event CATEGORY LABEL ACTION VALUE, store";

	// What each button's event trigger names: the GamePlay methods for pointer enter and exit.
	static readonly Dictionary<string, string[]> gaze = new Dictionary<string, string[]>{
		{ "Walk", new[]{ "WalkPointerEnter", "WalkPointerExit" } },
		{ "Stop", new[]{ "StopPointerEnter", "stopPointerExit" } },
		{ "Pause", new[]{ "PausePointerEnter", "PausePointerExit" } },
		{ "Menu", new[]{ "MenuPointerEnter", "MenuPointerExit" } },
		{ "Play", new[]{ "PlayPointerEnter", "PlayPointerExit" } },
	};

	// What each button's OnClick names.
	static readonly Dictionary<string, string> clicks = new Dictionary<string, string>{
		{ "Walk", "WalkandStopSimple" }, { "Stop", "WalkandStopSimple" }, { "Pause", "Pause" }, { "Back", "GoBack" },
		{ "Enter", "Entered" }, { "Exit", "Exit" },
	};

	public static void Main(string[] args){
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if(args.Length != 1 || !int.TryParse(args[0], out int mode)){
			Console.WriteLine("usage: dotnet run --project example -- MODE   (0 plain, 1 headset)");
			return;
		}
		Start(mode);
		Console.WriteLine(Status());
		string line;
		while((line = Console.ReadLine()) != null){
			Console.WriteLine(Command(line) ? Status() : Usage);
		}
	}

	// MODE stands for the menu's mode choice; the game starts, as Unity does, at build index 0.
	public static void Start(int mode){
		PlayerPrefs.SetInt("Mode", mode);
		Scenes.Register();
		SceneManager.LoadScene(0);
		PlayerLoop.RunFrame(FrameLength);
	}

	public static void Wait(float seconds){
		for(int frame = (int)Math.Round(seconds / FrameLength); frame > 0; frame--){
			PlayerLoop.RunFrame(FrameLength);
		}
	}

	// Runs one line of input and then a frame; false when the line is not a command.
	public static bool Command(string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = words.ElementAtOrDefault(1) ?? "";
		switch(words.FirstOrDefault()){
		case "enter" when gaze.ContainsKey(name):
			Press(name, gaze[name][0]);
			break;
		case "leave" when gaze.ContainsKey(name):
			Receiver().SendMessage(gaze[name][1]);
			break;
		case "click" when clicks.ContainsKey(name):
			Press(name, clicks[name]);
			break;
		case "key" when name == "escape":
			Input.held.Add(KeyCode.Escape);
			break;
		case "turn" when float.TryParse(name, out float yaw) && Camera.main != null:
			Camera.main.transform.eulerAngles = new Vector3(0, yaw, 0);
			break;
		case "wait" when float.TryParse(name, out float seconds):
			Wait(seconds);
			return true;
		case "show" when words.Length == 2:
			Show(name);
			break;
		case "ad" when uint.TryParse(name, out uint number):
			GPA.Instance.ShowAd((int)number);
			break;
		case "banner" when name == "show":
			GPA.Instance.ShowBanner();
			break;
		case "banner" when name == "hide":
			GPA.Instance.HideBanner();
			break;
		case "screen" when words.Length > 1:
			GPA.Instance.LogScreen(string.Join(" ", words.Skip(1)));
			break;
		case "event" when words.Length == 5 && long.TryParse(words[4], out long value):
			GPA.Instance.LogEvent(words[1], words[2], words[3], value);
			break;
		case "store" when words.Length == 1:
			GPA gpa = GPA.Instance;
			Console.WriteLine($"store {gpa.getCurrentStore}, {gpa.getTotalAds} ads, more fun URL '{gpa.getMoreFunURL}', rate us URL '{gpa.getRateUsURL}'");
			break;
		default:
			return false;
		}
		PlayerLoop.RunFrame(FrameLength);
		Input.held.Clear();
		return true;
	}

	// The scene's script that the buttons call.
	static GameObject Receiver() => ((Component)Object.FindObjectOfType<GamePlay>() ?? Object.FindObjectOfType<Back>()).gameObject;

	// Only a button on screen can be gazed at or clicked.
	static void Press(string button, string method){
		if(GameObject.Find(button) == null){
			Console.WriteLine($"{button} is not on screen");
		}else{
			Receiver().SendMessage(method);
		}
	}

	static void Show(string name){
		GameObject shown = GameObject.Find(name) ?? Scenes.objects.LastOrDefault(o => o && o.name == name);
		if(shown == null){
			Console.WriteLine($"no {name} in this scene");
			return;
		}
		Image image = shown.GetComponent<Image>();
		Console.WriteLine($"{name}: active {shown.activeInHierarchy}, position {shown.transform.position}, yaw {shown.transform.eulerAngles.y}"
			+ (image ? $", fill {image.fillAmount:F2}, image {(image.enabled ? "on" : "off")}" : ""));
	}

	static string Status(){
		string status = $"scene {SceneManager.GetActiveScene().buildIndex} | time {Time.timeScale}";
		GamePlay gamePlay = Object.FindObjectOfType<GamePlay>();
		if(gamePlay){
			status += $" | walk {gamePlay.canPlayerWalk} | player {gamePlay.Camera.transform.position}";
		}
		return status;
	}
}
