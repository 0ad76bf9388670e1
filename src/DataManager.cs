using System.Collections.Generic;
// The player's progress and preferences.
public class DataManager : CustomUnitySingletonPersistent<DataManager> {
	public int maxHealth = 3;
	internal int currentLevelNormal;
	internal PersistentObject persistentObject = new PersistentObject();

	public void levelComplete(int stars){
		List<int> levelStars = persistentObject.levelStars;
		while (levelStars.Count <= currentLevelNormal) levelStars.Add(0);
		if (stars > levelStars[currentLevelNormal]) levelStars[currentLevelNormal] = stars;
	}
	public void setNextLevel(){
		if (currentLevelNormal < LevelContainer.Instance.levels.Length - 1) currentLevelNormal++;
	}
	public void resetProgress(){
		persistentObject.levelStars.Clear();
		currentLevelNormal = 0;
	}
}

public class PersistentObject {
	public int steerType, steerPosition, currentLanguage;
	public float steerSensitivity;
	public List<int> levelStars = new List<int>();
}
