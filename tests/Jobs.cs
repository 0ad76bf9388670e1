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

	[Fact]
	public void levelStarts(){
		Assert.Contains("Analytics LevelStart", output.ToString());
		string seen = play("frame 5", "frame 0", "look");
		Assert.Contains("Hearts: 3", seen);
		Assert.Contains("Clock: 1:30", seen);
		Assert.True(shown("HudPanel") && shown("Map1") && shown("Level1"));
		foreach (string name in new[]{"Map2", "Level2", "TutorialPanel", "FailPanel", "CompletePanel", "HitContinuePanel", "BlackScreen", "ParkingBar"}) Assert.False(shown(name), name);
	}
}
