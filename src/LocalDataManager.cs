using System.Collections.Generic;
using UnityEngine;
// The game's texts: Resources/Localization.txt holds a line per key, the key then its text in each
// language, tab-separated.
public class LocalDataManager : CustomUnitySingletonPersistent<LocalDataManager> {
	internal LocalData localData = new LocalData();
	internal bool isDataLoaded;

	void Awake(){
		Dictionary<int, Dictionary<string, string>> strings = localData.localizationStrings;
		foreach (string line in Resources.Load<TextAsset>("Localization").text.Split('\n')) {
			string[] cells = line.TrimEnd('\r').Split('\t');
			for (int language = 0; language < cells.Length - 1; language++) {
				if (!strings.ContainsKey(language)) strings[language] = new Dictionary<string, string>();
				strings[language][cells[0]] = cells[language + 1];
			}
		}
		isDataLoaded = true;
	}
	public string localizedText(string key){
		return localData.localizationStrings[DataManager.Instance.persistentObject.currentLanguage][key];
	}
}

public class LocalData {
	public Dictionary<int, Dictionary<string, string>> localizationStrings = new Dictionary<int, Dictionary<string, string>>();
}
