using UnityEngine;
// The scene's one T, looked up at each call so that a rebuilt scene is found.
public class CustomUnitySingleton<T> : MonoBehaviour where T : MonoBehaviour {
	public static T Instance{get{return FindObjectOfType<T>();}}
	public static bool hasInstance{get{return Instance != null;}}
}
