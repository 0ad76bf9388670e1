using UnityEngine;
// A level: its times, its map, and the spot where the car must stand still for WAIT_TIME to win.
public class LevelClass : MonoBehaviour {
	const float WAIT_TIME = 3;
	// {three-star time, two-star time, time limit}
	public float[] timeLevel;
	public GameObject mapObject;
	public Transform parkingSpot;
	internal bool isParking;
	float wait;

	public void initialize(){
		isParking = false;
		wait = WAIT_TIME;
	}
	public void mUpdate(){
		float value = Mathf.Clamp01(Vector3.Distance(GameHud.Instance.playerCar.transform.position, parkingSpot.position) / 20);
		isParking = value < 0.1f;
		wait = isParking ? wait - Time.deltaTime : WAIT_TIME;
		GameHud.Instance.closeToPark(value, isParking, wait);
		if (wait <= 0) GameHud.Instance.winGame();
	}
}
