using UnityEngine;
public class PlayerCar : MonoBehaviour {
	// The car model, which carries the vehicle physics.
	public GameObject currentSkin;

	void OnCollisionEnter(){
		GameHud.Instance.onPlayerCollision();
	}
}
