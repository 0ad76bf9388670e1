/*
 * Fills the fail screen from GameHud state when shown, and each frame shows the continue button
 * only while a rewarded video is available.
 */
using UnityEngine;
using UnityEngine.UI;

public class FailPanel : MonoBehaviour {

	public Text timeTargetLabel;
	public Text titleLabel;
	public GameObject continueButton;
	
	readonly string[] titleStrings = {"You crashed!","Time over!","Busted!","Cargo Dropped!" };
	void OnEnable(){
		timeTargetLabel.text = CustomUnitySingletonPersistent<LocalDataManager>.Instance.localizedText("TargetTime")+" "+ UtilParking.FormatSeconds(GameHud.Instance.currentLevel.timeLevel[0]);
		// GameHud sets the index to 0 for a crash or abandon and to 1 for a timeout.
		titleLabel.text = titleStrings[GameHud.Instance.failReasonIndex];
	}
	
	
	protected void Update () {
		continueButton.SetActive(PersistentLocalSingleton<GlobalAdManager>.Instance.hasVideo("rewardedVideo"));
	}
	
}
