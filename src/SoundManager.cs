using UnityEngine;
public class SoundManager : CustomUnitySingletonPersistent<SoundManager> {
	public bool musicEnabled = true, soundEnabled = true;
}
