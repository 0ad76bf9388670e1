using UnityEngine;
// The driving controls: the pedals, and the steering controls shown as the settings choose.
public class GameController : CustomUnitySingleton<GameController> {
	public float throttle, reverse;
	public GameObject[] steerControls, steerPositions;

	public void mUpdate(){
		PersistentObject saved = DataManager.Instance.persistentObject;
		for (int i = 0; i < steerControls.Length; i++) steerControls[i].SetActive(i == saved.steerType);
		for (int i = 0; i < steerPositions.Length; i++) steerPositions[i].SetActive(i == saved.steerPosition);
	}
}
