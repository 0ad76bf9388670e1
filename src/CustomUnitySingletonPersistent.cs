using UnityEngine;
// One object for the whole run: the scene's T, else a new object carrying a T, which then lives on.
public class CustomUnitySingletonPersistent<T> : MonoBehaviour where T : MonoBehaviour {
	public static T Instance{get{return FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();}}
}
