// One test for each job the scripts offer, then the branches it rests on. Each test creates the objects with
// the real scripts as the scene would and does Unity's part: SendMessage for the messages, Time and Input.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {

	/// <summary>
	/// xUnit makes a new instance for every test, so this resets each static the scripts and stubs
	/// share before each one; with parallel runs turned off above, no test sees another's health,
	/// time, input, level or volume.
	/// </summary>
	public JobTests(){
		changeController.health = 1;
		changeController.wichCharSelected = 0;
		GeneralControls.healthbarvalue = 1;
		bluekey.bluekeytaken = false;
		Time.time = 0;
		Time.deltaTime = 0.02f;
		Input.held.Clear();
		Input.pressed.Clear();
		// Null stands for no LoadLevel call yet, which several tests assert.
		Application.loadedLevelName = null;
		Application.isPlaying = true;
		AudioListener.volume = 1;
		Screen.lockCursor = false;
	}

	/// <summary>
	/// Each call makes its own GameObject, which no list holds, so only what a test passes to
	/// Frames gets frames.
	/// </summary>
	static T Script<T>(string name = "object") where T : Component, new(){
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// A bare Collider on a tagged object, as the zones receive it in OnTriggerEnter; Player_1 and
	/// Player_2 are the two characters.
	/// </summary>
	static Collider Character(string name, string tag = "Untagged"){
		var character = Script<Collider>(name);
		character.gameObject.tag = tag;
		return character;
	}

	// Unity's frame: FixedUpdate and Update on each object, then time moves on.
	static void Frames(int count, params Component[] scripts){
		for (int i = 0; i < count; i++) {
			foreach (var script in scripts) {
				// Unlike Program.Run, this does not skip inactive objects.
				script.gameObject.SendMessage("FixedUpdate");
				script.gameObject.SendMessage("Update");
			}
			// A key added to pressed is seen by the first frame only.
			Input.pressed.Clear();
			// After n frames Time.time is about n times 0.02, and frame k's Update saw about (k-1)
			// times 0.02.
			Time.time += Time.deltaTime;
		}
	}

	[Fact]
	public void MainMenuLoadsShowsAndQuits(){
		var menu = Script<MainMenuControl>();
		menu.MainMenu = new GameObject("MainMenu");
		var animator = menu.MainMenu.AddComponent<Animator>();
		menu.Option = new GameObject("Option");
		menu.PlayGame();
		Assert.Equal("tutorial", Application.loadedLevelName);
		menu.Credits();
		Assert.Equal("credits", Application.loadedLevelName);
		menu.Options();
		Assert.False(menu.MainMenu.activeSelf);
		Assert.True(menu.Option.activeSelf);
		menu.optionsexit();
		Assert.True(menu.MainMenu.activeSelf);
		Assert.False(menu.Option.activeSelf);
		Assert.False(animator.enabled);
		menu.Exit();
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void SoundSettingsSetTheListenerVolume(){
		var menu = Script<MainMenuControl>();
		menu.SoundToggle(false);
		Assert.Equal(0f, AudioListener.volume);
		menu.SoundToggle(true);
		Assert.Equal(1f, AudioListener.volume);
		menu.SoundVolume(0.3f);
		Assert.Equal(0.3f, AudioListener.volume);
	}

	[Fact]
	public void CreditsGoBackToTheMenuAfterElevenSeconds(){
		var credits = Script<Credistcontrol>();
		// The last Update of these 540 frames sees Time.time 10.78 s and that of the next 20 sees
		// 11.18 s, bracketing the eleven seconds.
		Frames(540, credits);
		Assert.Null(Application.loadedLevelName);
		Frames(20, credits);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TabSwitchesTheCharacterOnTheNextFrame(){
		var game = Script<changeController>();
		game.controller1 = new GameObject("controller1");
		game.controller2 = new GameObject("controller2");
		game.charname = Script<Text>();
		game.healthbar = Script<Slider>();
		// Set off its default of 1 so the bar is seen to copy the shared value.
		changeController.health = 0.5f;
		Frames(1, game);
		Assert.True(game.controller1.activeSelf);
		Assert.False(game.controller2.activeSelf);
		Assert.Equal("Green", game.charname.text);
		Assert.Equal(0.5f, game.healthbar.value);
		Assert.True(Screen.lockCursor);
		Input.pressed.Add(KeyCode.Tab);
		// The press is seen in this frame, yet the name only changes on the next one, so a switch
		// needs two frames.
		Frames(1, game);
		Assert.Equal("Green", game.charname.text);
		Frames(1, game);
		Assert.Equal("Blue", game.charname.text);
		Assert.False(game.controller1.activeSelf);
		Assert.True(game.controller2.activeSelf);
		Input.pressed.Add(KeyCode.Tab);
		// Two frames again, the second Tab switching back to Green.
		Frames(2, game);
		Assert.Equal("Green", game.charname.text);
	}

	[Fact]
	public void HealthBarTakesTheSelectedCharactersColour(){
		var bar = Script<HealthbarControl>();
		bar.Healthbar = Script<Image>();
		Frames(1, bar);
		Assert.Equal(Color.green, bar.Healthbar.color);
		changeController.wichCharSelected = 1;
		Frames(1, bar);
		Assert.Equal(Color.blue, bar.Healthbar.color);
	}

	[Fact]
	public void GeneralControlsCyclePlayersAndDrainTheBar(){
		var controls = Script<GeneralControls>();
		controls.player1 = new GameObject("player1");
		controls.player2 = new GameObject("player2");
		controls.healthbar = Script<Slider>();
		Frames(10, controls);
		Assert.True(controls.player1.activeSelf);
		Assert.False(controls.player2.activeSelf);
		// Ten frames at 0.00009 each leave 0.9991 in the shared static, which the slider mirrors.
		Assert.Equal(1 - 10 * 0.00009f, GeneralControls.healthbarvalue, 0.000001f);
		Assert.Equal(GeneralControls.healthbarvalue, controls.healthbar.value);
		Input.pressed.Add(KeyCode.Tab);
		Frames(1, controls);
		Assert.False(controls.player1.activeSelf);
		Assert.True(controls.player2.activeSelf);
		Input.pressed.Add(KeyCode.Tab);
		Frames(1, controls);
		Assert.True(controls.player1.activeSelf);
	}

	[Fact]
	public void GeneralControlsStopDrainingAtZero(){
		var controls = Script<GeneralControls>();
		controls.player1 = new GameObject("player1");
		controls.player2 = new GameObject("player2");
		controls.healthbar = Script<Slider>();
		GeneralControls.healthbarvalue = 0.00005f;
		Frames(3, controls);
		// Only one step is taken, leaving -0.00004: the drain stops once the value is no longer
		// above zero instead of clamping at zero.
		Assert.Equal(0.00005f - 0.00009f, GeneralControls.healthbarvalue, 0.0000001f);
	}

	[Fact]
	public void FootstepsSoundWhileAMoveKeyIsHeld(){
		var footstep = Script<Footstep>();
		footstep.walksound = footstep.gameObject.AddComponent<AudioSource>();
		foreach (var key in new[] { KeyCode.W, KeyCode.A, KeyCode.S, KeyCode.D }) {
			Input.held.Clear();
			// Reset each time so every key is proved to raise the volume on its own.
			footstep.walksound.volume = 0;
			Input.held.Add(key);
			Frames(1, footstep);
			Assert.Equal(1f, footstep.walksound.volume);
		}
		Input.held.Clear();
		Frames(1, footstep);
		Assert.Equal(0f, footstep.walksound.volume);
	}

	[Fact]
	public void GasDrainsHealthWhileAPlayerIsInside(){
		var gas = Script<OnGasEnter>();
		var player = Character("controller1", "Player_1");
		gas.gameObject.SendMessage("OnTriggerEnter", player);
		Frames(10, gas);
		// Ten frames at 0.0009 take health to 0.991; after the exit the next ten change nothing.
		Assert.Equal(1 - 10 * 0.0009f, changeController.health, 0.00001f);
		gas.gameObject.SendMessage("OnTriggerExit", player);
		Frames(10, gas);
		Assert.Equal(1 - 10 * 0.0009f, changeController.health, 0.00001f);
	}

	[Fact]
	public void GasTakesEitherPlayerAndStopsAtZero(){
		var gas = Script<OnGasEnter>();
		gas.gameObject.SendMessage("OnTriggerEnter", Character("Box"));
		// An untagged collider leaves the gas off.
		Assert.False(gas.Ongas);
		gas.gameObject.SendMessage("OnTriggerEnter", Character("controller2", "Player_2"));
		Assert.True(gas.Ongas);
		changeController.health = 0.0005f;
		Frames(3, gas);
		// Again one step past zero: 0.0005 - 0.0009 = -0.0004, then no more.
		Assert.Equal(0.0005f - 0.0009f, changeController.health, 0.000001f);
	}

	[Fact]
	public void LaserBeamFollowsItsAnchors(){
		var laser = Script<Laser>();
		var line = laser.gameObject.AddComponent<LineRenderer>();
		laser.StartPosition = Script<Transform>();
		laser.StopPosition = Script<Transform>();
		laser.StartPosition.position = new Vector3(1, 2, 3);
		// The first frame runs with the stop anchor still at its default origin; the second shows
		// both ends re-read after it moved.
		Frames(1, laser);
		laser.StopPosition.position = new Vector3(4, 5, 6);
		Frames(1, laser);
		Assert.Equal(new Vector3(1, 2, 3), line.GetPosition(0));
		Assert.Equal(new Vector3(4, 5, 6), line.GetPosition(1));
	}

	[Fact]
	public void LaserDrainsHealthAndReloadsBelowZero(){
		var laser = Script<onLaser>();
		var player = Character("controller2", "Player_2");
		laser.gameObject.SendMessage("OnTriggerEnter", player);
		Frames(2, laser);
		// 0.06 a frame for two frames leaves 0.88.
		Assert.Equal(1 - 2 * 0.06f, changeController.health, 0.00001f);
		// After 16 frames health is 0.04 and the 17th takes it below zero, which reloads map1 and
		// resets health to 1.
		Frames(15, laser);
		Assert.Equal("map1", Application.loadedLevelName);
		Assert.Equal(1f, changeController.health);
		laser.gameObject.SendMessage("OnTriggerExit", player);
		// Outside the beam health no longer drains.
		Frames(2, laser);
		Assert.Equal(1f, changeController.health);
	}

	[Fact]
	public void FireDrainsHealthPerSecondAndReloads(){
		var fire = Script<firecontrol>();
		fire.gameObject.SendMessage("OnTriggerEnter", Character("controller1", "Player_1"));
		// Fifty frames make one second at 0.02 s each.
		Frames(50, fire);
		Assert.Equal(0.76f, changeController.health, 0.0001f);
		// 160 more frames bring the total to 4.2 s.
		Frames(160, fire);
		Assert.Equal("map1", Application.loadedLevelName);
		Assert.True(changeController.health > 0.99f);
	}

	[Fact]
	public void BoxPutsOutTheFireThreeSecondsLater(){
		var fire = Script<firecontrol>("fire");
		fire.box = Character("Box").gameObject;
		// The box enters as any collider would; its object is named Box and untagged.
		fire.gameObject.SendMessage("OnTriggerEnter", fire.box.GetComponent<Collider>());
		// Time.time is 2.96 after 148 frames, so both still test true through the stub's bool
		// operator; three more frames take it to 3.02.
		Frames(148, fire);
		Assert.True(fire && fire.box);
		Frames(3, fire);
		Assert.False(fire);
		Assert.False(fire.box);
		Assert.Equal(1f, changeController.health);
	}

	[Fact]
	public void GreenButtonOpensTheDoorForBlueOnly(){
		var button = Script<TakeKey>("button");
		var door = Script<OpenDoor>("door");
		var animation = door.gameObject.AddComponent<Animation>();
		door.dooropensound = door.gameObject.AddComponent<AudioSource>();
		door.button = button.gameObject;
		button.gameObject.SendMessage("OnTriggerEnter", Character("controller1", "Player_1"));
		Frames(1, door);
		Assert.False(door.doorisopenednow);
		var blue = Character("controller2", "Player_2");
		button.gameObject.SendMessage("OnTriggerEnter", blue);
		// The door is checked two frames after Blue, Player_2, steps on.
		Frames(2, door);
		Assert.True(animation.IsPlaying("OpennigDoor"));
		Assert.True(door.dooropensound.isPlaying);
		button.gameObject.SendMessage("OnTriggerExit", blue);
		// One frame after Blue steps off, the closing clip replaces the opening one.
		Frames(1, door);
		Assert.True(animation.IsPlaying("ClosingDoor"));
	}

	[Fact]
	public void BlueButtonOpensTheDoorForGreenOnly(){
		// The same check with the roles swapped: Player_2 is ignored and Player_1 opens.
		var button = Script<takekeytwo>("button");
		var door = Script<opendoortwo>("door");
		var animation = door.gameObject.AddComponent<Animation>();
		door.dooropensound = door.gameObject.AddComponent<AudioSource>();
		door.button = button.gameObject;
		button.gameObject.SendMessage("OnTriggerEnter", Character("controller2", "Player_2"));
		Frames(1, door);
		Assert.False(door.doorisopenednow);
		var green = Character("controller1", "Player_1");
		button.gameObject.SendMessage("OnTriggerEnter", green);
		Frames(2, door);
		Assert.True(animation.IsPlaying("OpennigDoor"));
		Assert.True(door.dooropensound.isPlaying);
		button.gameObject.SendMessage("OnTriggerExit", green);
		Frames(1, door);
		Assert.True(animation.IsPlaying("ClosingDoor"));
	}

	[Fact]
	public void BlueKeyOpensTheDoorUntilGreenEnters(){
		var key = Script<bluekey>("bluekey");
		var enter = Script<greendoorenter>("doorenter");
		var door = Script<bluedoor>("bluedoor");
		var animation = door.gameObject.AddComponent<Animation>();
		door.bluehasbeenentered = enter.gameObject;
		var blue = Character("controller2", "Player_2");
		key.gameObject.SendMessage("OnTriggerEnter", blue);
		// The key sets a shared static that the door reads each frame, so they need no reference
		// to each other.
		Assert.True(bluekey.bluekeytaken);
		Frames(1, door);
		Assert.True(animation.IsPlaying("openingreeldoor"));
		key.gameObject.SendMessage("OnTriggerExit", blue);
		Assert.False(bluekey.bluekeytaken);
		enter.gameObject.SendMessage("OnTriggerEnter", Character("controller1", "Player_1"));
		Frames(1, door);
		Assert.True(animation.IsPlaying("closingreeldoor"));
		// Stop stands for the closing clip reaching its end, as the host would call it.
		animation.Stop();
		key.gameObject.SendMessage("OnTriggerEnter", blue);
		// After Green has entered, taking the key again no longer opens the door.
		Frames(2, door);
		Assert.False(animation.IsPlaying("openingreeldoor"));
		Assert.False(animation.IsPlaying("closingreeldoor"));
	}

	[Fact]
	public void GreenKeyOpensTheDoorOnceAndHides(){
		var key = Script<greendoorkey>("greenkey");
		var door = Script<door>("door");
		var animation = door.gameObject.AddComponent<Animation>();
		key.door = door.gameObject;
		key.gameObject.SendMessage("OnTriggerEnter", Character("controller2", "Player_2"));
		Frames(1, door);
		Assert.False(animation.IsPlaying("openingreeldoor"));
		Assert.True(key.gameObject.activeSelf);
		key.gameObject.SendMessage("OnTriggerEnter", Character("controller1", "Player_1"));
		Frames(1, door);
		Assert.True(animation.IsPlaying("openingreeldoor"));
		Assert.False(door.dooropened);
		Assert.False(key.gameObject.activeSelf);
	}

	[Fact]
	public void ButtonMarkerShowsWhileTheButtonIsIn(){
		var marker = Script<player_2touchobjcreate>();
		marker.touchobjgreen = new GameObject("touchobjgreen");
		marker.touchobjgreen.SetActive(false);
		// Its object is only named button and left untagged, yet the marker reacts to it.
		var button = Character("button");
		marker.gameObject.SendMessage("OnTriggerEnter", button);
		Assert.True(marker.touchobjgreen.activeSelf);
		marker.gameObject.SendMessage("OnTriggerExit", button);
		Assert.False(marker.touchobjgreen.activeSelf);
	}

	[Fact]
	public void ClickedObjectFollowsTheMouseUntilTheNextClick(){
		Camera.main = Script<Camera>("Main Camera");
		// One unit up and ten back, looking along +z.
		Camera.main.transform.position = new Vector3(0, 1, -10);
		var box = Script<dusman>("Box");
		box.gameObject.SendMessage("OnMouseDown");
		// The screen centre gives a ray straight along +z, and the box lands 1.5 units along it,
		// at z -8.5.
		Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Frames(1, box);
		Assert.Equal(new Vector3(0, 1, -8.5f), box.transform.position);
		// At the right edge the ray leans right: depth is 300 / tan 30°, about 519.6, so the
		// direction is (400, 0, 519.6) normalised, about (0.61, 0, 0.79), and 1.5 along it gives
		// roughly (0.92, 1, -8.81).
		Input.mousePosition = new Vector3(Screen.width, Screen.height / 2f, 0);
		Frames(1, box);
		Vector3 moved = box.transform.position;
		Assert.True(moved.x > 0.5f && moved.z < -8.5f);
		// A second click lets go, so moving the mouse leaves the box where it was.
		box.gameObject.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(0, 0, 0);
		Frames(1, box);
		Assert.Equal(moved, box.transform.position);
	}

	[Fact]
	public void HintShowsForTwentySeconds(){
		var hint = Script<bilgilendirme>();
		hint.text = Script<Text>();
		// Frames sends no Start, so it is sent here by hand.
		hint.gameObject.SendMessage("Start");
		// 990 frames end at Time.time 19.8 and twenty more at 20.2, bracketing twenty seconds.
		Frames(990, hint);
		Assert.Equal("Touch to opposite colored key for opennig the doors", hint.text.text);
		Frames(20, hint);
		Assert.Equal("", hint.text.text);
	}

	[Fact]
	public void ExitsLoadTheNextLevelAfterPlayerOne(){
		// Each exit with the level it loads; each goes to its own object.
		var levels = new Dictionary<Component, string> {
			{ Script<commonenterend>(), "map1" },
			{ Script<oncommonenter>(), "map2" },
			{ Script<Oncommonenterend>(), "credits" },
		};
		foreach (var exit in levels) {
			// Player_2 alone loads nothing.
			exit.Key.gameObject.SendMessage("OnTriggerEnter", Character("controller2", "Player_2"));
			Assert.Null(Application.loadedLevelName);
			exit.Key.gameObject.SendMessage("OnTriggerEnter", Character("controller1", "Player_1"));
			exit.Key.gameObject.SendMessage("OnTriggerEnter", Character("controller2", "Player_2"));
			Assert.Equal(exit.Value, Application.loadedLevelName);
			// Cleared so the next exit's first check starts from no load.
			Application.loadedLevelName = null;
		}
	}
}
