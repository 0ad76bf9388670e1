using UnityEngine;
public class PersistentLocalSingleton<T> : CustomUnitySingletonPersistent<T> where T : MonoBehaviour {
}
