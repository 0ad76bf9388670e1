/*
 * Each frame shows the ads button only while the rewarded video placement reports a video
 * available.
 */
using UnityEngine;
using UnityEngine.UI;

public class HitContinuePanel : MonoBehaviour {

	public GameObject adsButton;
	readonly string[] titleStrings = {"CRASHED","Time over","Busted","Cargo Dropped" };
	void OnEnable(){
		
	}
	
	
	void Update () {
		adsButton.SetActive(PersistentLocalSingleton<GlobalAdManager>.Instance.hasVideo("rewardedVideo"));
	}
}
