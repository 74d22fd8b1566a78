// Does Unity's part for the tutorial level: creates its objects with the real scripts, joins them as
// the scene would, then runs frames and steps the characters into and out of the zones.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

class Program {
	/// <summary>
	/// Every object Create makes, in creation order; Start and each frame's messages reach them in
	/// this order.
	/// </summary>
	static List<GameObject> scene = new List<GameObject>();
	static Text hint, charname;
	static Animation door;

	static GameObject Create(string name){
		var obj = new GameObject(name);
		scene.Add(obj);
		return obj;
	}

	static void Main(){
		var controller1 = Create("controller1");
		controller1.tag = "Player_1";
		// The Collider is what trigger messages carry to the zones, and the tag is how the scripts
		// tell the two players apart.
		var green = controller1.AddComponent<Collider>();
		var controller2 = Create("controller2");
		controller2.tag = "Player_2";
		var blue = controller2.AddComponent<Collider>();

		var game = Create("GameControl").AddComponent<changeController>();
		game.controller1 = controller1;
		game.controller2 = controller2;
		game.charname = charname = Create("CharName").AddComponent<Text>();
		game.healthbar = Create("Healthbar").AddComponent<Slider>();
		hint = Create("Hint").AddComponent<Text>();
		hint.gameObject.AddComponent<bilgilendirme>().text = hint;

		var button = Create("button");
		button.AddComponent<TakeKey>();
		door = Create("door").AddComponent<Animation>();
		var opendoor = door.gameObject.AddComponent<OpenDoor>();
		opendoor.button = button;
		opendoor.dooropensound = door.gameObject.AddComponent<AudioSource>();
		var gas = Create("gas");
		gas.AddComponent<OnGasEnter>();
		var exit = Create("exit");
		exit.AddComponent<commonenterend>();

		// Start reaches every object once before any frame runs, as Unity calls it before the
		// first Update.
		foreach (var obj in scene)
			obj.SendMessage("Start");
		Run(1, "the level starts");
		// Run clears pressed after its first frame, so this counts as one key-down; the switch
		// shows a frame later, hence two frames.
		Input.pressed.Add(KeyCode.Tab);
		Run(2, "Tab");
		button.SendMessage("OnTriggerEnter", blue);
		Run(1, "Blue steps on the button");
		button.SendMessage("OnTriggerExit", blue);
		Run(1, "Blue steps off the button");
		gas.SendMessage("OnTriggerEnter", blue);
		// 250 frames of 0.02 s are 5 s; at the 0.0009 a frame that the gas test measures, health
		// falls from 1 to about 0.775.
		Run(250, "Blue stands 5 s in the gas");
		gas.SendMessage("OnTriggerExit", blue);
		Run(750, "Blue leaves the gas, 15 s pass");
		Input.pressed.Add(KeyCode.Tab);
		Run(2, "Tab");
		exit.SendMessage("OnTriggerEnter", green);
		Run(1, "Green reaches the exit");
		Input.pressed.Add(KeyCode.Tab);
		Run(2, "Tab");
		// The exit loads map1 only once Player_1 has entered before Player_2, as the exit test
		// shows, so this step should print it.
		exit.SendMessage("OnTriggerEnter", blue);
		Run(1, "Blue reaches the exit");
	}

	static void Run(int frames, string step){
		for (int i = 0; i < frames; i++) {
			foreach (var obj in scene.ToArray())
				if (obj.activeSelf) {
					obj.SendMessage("FixedUpdate");
					obj.SendMessage("Update");
				}
			// Cleared after each frame so GetKeyDown holds for exactly one frame.
			Input.pressed.Clear();
			Time.time += Time.deltaTime;
		}
		// The clip names are spelled as the door scripts play them; when neither plays, shut is
		// printed.
		string clip = door.IsPlaying("OpennigDoor") ? "OpennigDoor" : door.IsPlaying("ClosingDoor") ? "ClosingDoor" : "shut";
		// A null level name means nothing has been loaded yet, so it prints tutorial.
		Console.WriteLine("{0,-32} hint: \"{1}\"  character: {2}  door: {3}  health: {4:0.000}  level: {5}",
			step + ":", hint.text, charname.text, clip, changeController.health, Application.loadedLevelName ?? "tutorial");
	}
}
