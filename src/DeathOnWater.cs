/*
 * Abandons the current level when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class DeathOnWater : MonoBehaviour 
{
	void OnTriggerEnter( Collider col )
	{
		if ( col.tag == "Player" )
			CustomUnitySingleton<GameHud>.Instance.clickAbandonLevel();
	}
}
