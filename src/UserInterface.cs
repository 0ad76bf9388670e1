using System;
using UnityEngine;
public enum ScreenName { Titlescreen, Garage, Game }

// The screens, and the base panel: the panel a screen shows when nothing is over it.
public class UserInterface : CustomUnitySingleton<UserInterface> {
	public GameObject[] screens;
	public GameObject levelSelect;
	public Sprite[] flagSprites;
	GameObject basePanel;

	public void setPanelEnabled(){
		if (basePanel != null) basePanel.SetActive(true);
	}
	public void setBasePanel(GameObject panel){
		basePanel = panel;
		setPanelEnabled();
	}
	public bool isPanelActive(GameObject panel){
		return panel == basePanel && panel.activeSelf;
	}
	public void setNewBasePanel(GameObject panel, Action onComplete){
		Utils.playTween(basePanel, false, null, (old)=>{
			setBasePanel(panel);
			onComplete?.Invoke();
		});
	}
	public void changeScreen(ScreenName screen, GameObject panel = null, Action onComplete = null){
		basePanel = null;
		foreach (GameObject other in screens) other.SetActive(false);
		screens[(int)screen].SetActive(true);
		if (panel != null) setBasePanel(panel);
		onComplete?.Invoke();
	}
}
