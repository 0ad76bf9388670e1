using UnityEngine;
// A scene object of which there is one: Instance is looked up at each call, so a rebuilt scene is found.
public class CustomUnitySingleton<T> : MonoBehaviour where T : MonoBehaviour {
	public static T Instance{get{return FindObjectOfType<T>();}}
	public static bool hasInstance{get{return Instance != null;}}
}
