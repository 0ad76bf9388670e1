using UnityEngine;
public class PlayerCar : MonoBehaviour {
	public GameObject currentSkin;

	void OnCollisionEnter(){
		GameHud.Instance.onPlayerCollision();
	}
}
