using System;
using System.IO;
using Xunit;
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's scene anew and plays lines as a user types them.
public class Jobs {
	readonly StringWriter output = new StringWriter();
	readonly Scene scene;

	public Jobs(){
		Console.SetOut(output);
		scene = new Scene();
	}
	string play(params string[] lines){
		output.GetStringBuilder().Clear();
		foreach (string line in lines) scene.play(line);
		return output.ToString();
	}
	bool shown(string name){return scene.objects[name].activeInHierarchy;}
	float time{get{return GameHud.Instance.levelTime;}}
	static void has(string seen, params string[] parts){foreach (string part in parts) Assert.Contains(part, seen);}
	static void lacks(string seen, params string[] parts){foreach (string part in parts) Assert.DoesNotContain(part, seen);}

	[Fact]
	public void levelStarts(){
		Assert.Contains("Analytics LevelStart", output.ToString());
		string seen = play("frame 5", "frame 0", "look");
		Assert.Contains("Hearts: 3", seen);
		Assert.Contains("Clock: 1:30", seen);
		Assert.True(shown("HudPanel") && shown("Map1") && shown("Level1"));
		foreach (string name in new[]{"Map2", "Level2", "TutorialPanel", "FailPanel", "CompletePanel", "HitContinuePanel", "BlackScreen", "ParkingBar"}) Assert.False(shown(name), name);
	}

	[Fact]
	public void clockCountsDownAndStarsFall(){
		has(play("throttle 1", "frame 5", "frame 0", "look"), "Clock: 1:25", "Star3");
		string seen = play("frame 25", "frame 0", "look");
		has(seen, "Star2");
		lacks(seen, "Star3");
		lacks(play("frame 30", "frame 0", "look"), "Star2");
		has(play("hide HudPanel", "frame 10", "look"), "car paused");
		has(play("show HudPanel", "frame 0", "look"), "Clock: 0:30", "car free");
	}

	[Fact]
	public void timeOverFails(){
		has(play("throttle 1", "frame 90", "look"), "FailTitle: Time over!", "TargetTime: Target time 0:30", "Interstitial requested");
	}

	[Fact]
	public void crashesTakeHearts(){
		has(play("crash", "look"), "Hearts: 2");
		has(play("crash", "crash", "look"), "FailTitle: You crashed!");
		play("crash");
		Assert.Equal(0, GameHud.Instance.health);
	}

	[Fact]
	public void onlyTheCarDrowns(){
		lacks(play("enter Box", "look"), "FailPanel");
		has(play("enter Player", "look"), "FailPanel");
	}

	[Fact]
	public void parkingWins(){
		has(play("throttle 1", "car 0 49", "frame 1", "look"), "Progress: 0.95", "Timer: Wait 2");
		lacks(play("car 0 45", "frame 1", "look"), "CountDown");
		has(play("car 0 50", "frame 1", "look"), "Wait 2");
		play("car 0 0", "frame 1");
		Assert.False(shown("ParkingBar"));
		has(play("car 0 50", "frame 3", "look"), "CompletePanel", "stars [3]", "LevelWin 3");
	}

	[Fact]
	public void continueWithVideo(){
		lacks(play("throttle 1", "frame 25", "crash", "crash", "crash", "video off", "frame 0", "look"), "ContinueButton");
		has(play("video on", "frame 0", "look"), "ContinueButton");
		string seen = play("click Game clickContinueForFree", "frame 0", "look");
		has(seen, "Hearts: 3", "Clock: 1:15", "car free");
		lacks(seen, "Star3", "FailPanel");
	}

	[Fact]
	public void giveUpWithVideo(){
		has(play("crash", "crash", "crash", "click Game clickContinueFromFail", "look"), "Garage", "level 1, stars [1]");
	}

	[Fact]
	public void navigation(){
		has(play("crash", "click Game restartClick", "look"), "Hearts: 3", "LevelStart");
		has(play("throttle 1", "car 0 50", "frame 3", "click Game clickContinueFromWin", "look"), "Garage", "level 2");
		has(play("screen Game", "car 0 100", "frame 3", "click Game clickContinueFromWin", "look"), "level 2, stars [3,3]");
		play("click Game levelClick");
		Assert.True(shown("LevelSelect"));
		play("click Game garageClick");
		Assert.True(shown("Garage"));
		play("click Game menuClick");
		Assert.True(shown("Titlescreen") && !shown("Garage"));
		play("throttle 0", "screen Game", "click Game startGame", "frame 5");
		Assert.Equal(5, time);
	}

	[Fact]
	public void resetProgress(){
		has(play("throttle 1", "car 0 50", "frame 3", "click Game clickContinueFromWin", "click Game resetProgress", "look"), "level 1, stars []");
		has(play("screen Game", "frame 3", "click Settings resetProgress", "look"), "level 1, stars []");
	}

	[Fact]
	public void settings(){
		has(play("show Settings", "look"), "Music: on", "ArrowsToggle: on", "LeftToggle: on", "Flag: EnglishFlag", "LanguageName: English");
		string seen = play("toggle Music off", "toggle Sound off", "toggle TiltToggle on", "toggle RightToggle on", "slide Sensitivity 0.5", "look");
		has(seen, "steer 2 at 1, sensitivity 0.5, language 0, music off, sound off", "\n  Tilt\n  Right\n");
	}

	[Fact]
	public void adsButtonFollowsVideo(){
		play("show HitContinuePanel", "video off", "frame 0");
		Assert.False(shown("AdsButton"));
		play("video on", "frame 0");
		Assert.True(shown("AdsButton"));
	}

	[Fact]
	public void interstitialShowsOnce(){
		has(output.ToString(), "Interstitial preloaded");
		has(play("click AdsTest TestAds"), "Interstitial shown");
		lacks(play("click AdsTest TestAds"), "Interstitial shown");
	}

	[Fact]
	public void continueRestartsOrTakesOffTime(){
		play("throttle 1", "frame 90", "click Game clickContinueForFree");
		Assert.Equal(0, time);
		play("frame 5", "crash", "crash", "crash", "click Game clickContinueForFree");
		Assert.Equal(0, time);
	}

	[Fact]
	public void clockAndPhysicsFollowState(){
		has(play("frame 5", "look"), "car free");
		play("reverse 1", "frame 5", "car 0 50", "frame 1", "frame 1");
		Assert.Equal(6, time);
		has(play("crash", "crash", "crash", "frame 1", "look"), "car paused");
	}

	[Fact]
	public void settingsSaveOnlyUserChanges(){
		lacks(play("show Settings"), "valor");
		has(play("toggle WheelToggle on", "toggle ArrowsToggle off", "hide Settings", "look"), "steer 1");
		DataManager.Instance.persistentObject.currentLanguage = 2;
		string seen = play("show Settings", "look");
		has(seen, "Flag: EnglishFlag", "LanguageName: English");
		lacks(seen, "error");
	}
}
