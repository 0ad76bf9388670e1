using UnityEngine;
// The levels of the world, and which level and map show.
public class LevelContainer : CustomUnitySingleton<LevelContainer> {
	public LevelClass[] levels;
	public LevelClass currentLevel{get{return levels[DataManager.Instance.currentLevelNormal];}}

	public void setActiveMap(GameObject map){
		foreach (LevelClass level in levels) level.mapObject.SetActive(level.mapObject == map);
	}
	public void setActiveLevel(int index){
		for (int i = 0; i < levels.Length; i++) levels[i].gameObject.SetActive(i == index);
	}
}
