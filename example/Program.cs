// The start: plays Unity's part, building the scene as the editor wired it; README.md lists its lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Scene scene = new Scene();
for (string line; (line = Console.ReadLine()) != null;) {
	Console.WriteLine("> " + line);
	scene.play(line);
}

public class Scene {
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	readonly GameController controller;
	readonly UserInterface ui;
	readonly PlayerCar car;

	public Scene(){
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		GameObject.all.Clear();
		add<DataManager>("Data", null);
		controller = add<GameController>("Controller", null);
		GameObject pad = controller.gameObject;
		controller.steerControls = new[]{make("Arrows", pad), make("Wheel", pad, false), make("Tilt", pad, false)};
		controller.steerPositions = new[]{make("Left", pad), make("Right", pad, false)};

		GameObject world = make("World", null);
		LevelClass[] levels = world.AddComponent<LevelContainer>().levels = new LevelClass[2];
		for (int i = 0; i < levels.Length; i++) {
			LevelClass level = levels[i] = add<LevelClass>("Level" + (i + 1), world);
			level.timeLevel = new float[]{30, 60, 90};
			level.mapObject = make("Map" + (i + 1), world);
			level.parkingSpot = make("Spot" + (i + 1), level.gameObject).transform;
			level.parkingSpot.position = new Vector3(0, 0, 50 * (i + 1));
		}
		car = add<PlayerCar>("Car", world);
		car.gameObject.tag = "Player";
		car.gameObject.AddComponent<Collider>();
		car.currentSkin = make("Skin", car.gameObject);
		car.currentSkin.AddComponent<EVP.RigidbodyPause>();
		add<DeathOnWater>("Water", world);

		ui = add<UserInterface>("UI", null);
		GameObject top = ui.gameObject;
		add<ChuckTest>("AdsTest", top);
		ui.screens = new[]{make("Titlescreen", top, false), make("Garage", top, false), make("Game", top, false)};
		ui.levelSelect = make("LevelSelect", objects["Titlescreen"], false);
		ui.flagSprites = new[]{new Sprite{name = "EnglishFlag"}, new Sprite{name = "SpanishFlag"}};
		GameObject game = objects["Game"];
		GameHud hud = game.AddComponent<GameHud>();
		hud.gameContainer = world;
		hud.playerCar = car;
		hud.hudPanel = make("HudPanel", game);
		hud.heartLabel = add<Text>("Hearts", hud.hudPanel);
		hud.timeLabel = add<Text>("Clock", hud.hudPanel);
		hud.starsObjects = new[]{make("Star1", hud.hudPanel), make("Star2", hud.hudPanel), make("Star3", hud.hudPanel)};
		ParkingBar bar = hud.parkingBar = add<ParkingBar>("ParkingBar", hud.hudPanel);
		bar.progressBar = add<Slider>("Progress", bar.gameObject);
		bar.countDownObject = make("CountDown", bar.gameObject);
		bar.timerLabel = add<Text>("Timer", bar.countDownObject);
		hud.tutorialPanel = make("TutorialPanel", game);
		FailPanel fail = add<FailPanel>("FailPanel", game, false);
		hud.failPanel = fail.gameObject;
		fail.titleLabel = add<Text>("FailTitle", hud.failPanel);
		fail.timeTargetLabel = add<Text>("TargetTime", hud.failPanel);
		fail.continueButton = make("ContinueButton", hud.failPanel);
		hud.completePanel = make("CompletePanel", game);
		HitContinuePanel hit = add<HitContinuePanel>("HitContinuePanel", game);
		hit.adsButton = make("AdsButton", hit.gameObject);
		hud.blackScreen = make("BlackScreen", game);

		Settings settings = add<Settings>("Settings", top, false);
		GameObject panel = settings.gameObject;
		settings.musicToggle = add<Toggle>("Music", panel);
		settings.soundToggle = add<Toggle>("Sound", panel);
		settings.controlToggles = new[]{add<Toggle>("ArrowsToggle", panel), add<Toggle>("WheelToggle", panel), add<Toggle>("TiltToggle", panel)};
		settings.positionToggles = new[]{add<Toggle>("LeftToggle", panel), add<Toggle>("RightToggle", panel)};
		settings.sensitivityControl = add<Slider>("Sensitivity", panel);
		SimpleContainerButton language = settings.languageButton = add<SimpleContainerButton>("Language", panel);
		language.icon = add<Image>("Flag", language.gameObject);
		language.title = add<Text>("LanguageName", language.gameObject);

		send("Start");
		ui.changeScreen(ScreenName.Game);
	}

	GameObject make(string name, GameObject parent, bool active = true){
		GameObject made = objects[name] = new GameObject(name);
		if (parent != null) made.transform.SetParent(parent.transform);
		made.SetActive(active);
		return made;
	}
	T add<T>(string name, GameObject parent, bool active = true) where T : Component {
		return make(name, parent, active).AddComponent<T>();
	}
	// Sends a message through every active object, as the engine does each frame.
	void send(string message){
		foreach (GameObject root in GameObject.all.ToArray()) {
			if (root.transform.parent == null) root.BroadcastMessage(message);
		}
	}

	public void play(string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (words.Length == 0 ? "" : words[0]) {
				case "": break;
				case "frame": Time.deltaTime = float.Parse(words[1]); send("Update"); break;
				case "throttle": controller.throttle = float.Parse(words[1]); break;
				case "reverse": controller.reverse = float.Parse(words[1]); break;
				case "car": car.transform.position = new Vector3(float.Parse(words[1]), 0, float.Parse(words[2])); break;
				case "crash": if (car.gameObject.activeInHierarchy) car.gameObject.SendMessage("OnCollisionEnter"); break;
				case "enter":
					if (objects["Water"].activeInHierarchy) objects["Water"].SendMessage("OnTriggerEnter", new GameObject("Other"){tag = words[1]}.AddComponent<Collider>());
					break;
				case "click": objects[words[1]].SendMessage(words[2]); break;
				case "toggle": objects[words[1]].GetComponent<Toggle>().isOn = words[2] == "on"; break;
				case "slide": objects[words[1]].GetComponent<Slider>().value = float.Parse(words[2]); break;
				case "show": case "hide": objects[words[1]].SetActive(words[0] == "show"); break;
				case "screen": ui.changeScreen(Enum.Parse<ScreenName>(words[1])); break;
				case "video": GlobalAdManager.Instance.videoReady = words[1] == "on"; break;
				case "look":
					look(ui.transform, "");
					look(controller.transform, "");
					PersistentObject saved = DataManager.Instance.persistentObject;
					Console.WriteLine("level " + (DataManager.Instance.currentLevelNormal + 1) + ", stars [" + string.Join(",", saved.levelStars) + "], steer " + saved.steerType + " at " + saved.steerPosition
						+ ", sensitivity " + saved.steerSensitivity + ", language " + saved.currentLanguage + ", music " + onOff(SoundManager.Instance.musicEnabled) + ", sound " + onOff(SoundManager.Instance.soundEnabled)
						+ ", car " + (car.currentSkin.GetComponent<EVP.RigidbodyPause>().pause ? "paused" : "free"));
					break;
				default: Console.WriteLine("unknown command: " + words[0]); break;
			}
		} catch (Exception e) {
			Console.WriteLine("error: " + (e.InnerException ?? e).Message);
		}
	}

	void look(Transform shown, string indent){
		GameObject o = shown.gameObject;
		if (!o.activeSelf) return;
		Text text = o.GetComponent<Text>();
		Toggle toggle = o.GetComponent<Toggle>();
		Slider slider = o.GetComponent<Slider>();
		Image image = o.GetComponent<Image>();
		string label = text != null ? text.text : toggle != null ? onOff(toggle.isOn) : slider != null ? slider.value.ToString() : image?.sprite?.name;
		Console.WriteLine(indent + o.name + (label == null ? "" : ": " + label));
		for (int i = 0; i < shown.childCount; i++) look(shown.GetChild(i), indent + "  ");
	}
	static string onOff(bool on){return on ? "on" : "off";}
}
