using System;
using UnityEngine;
// Shows and hides panels; with no tween engine here, each change is immediate.
public static class Utils {
	public static void playTween(GameObject obj, bool show, float? delay, Action<GameObject> onComplete){
		if (obj != null) obj.SetActive(show);
		onComplete?.Invoke(obj);
	}
	public static void setActiveTween(GameObject obj, bool active){
		if (obj.activeSelf != active) playTween(obj, active, null, null);
	}
	public static void setVisibleTween(GameObject obj, bool visible){
		setActiveTween(obj, visible);
	}
}
