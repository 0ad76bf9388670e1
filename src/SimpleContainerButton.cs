using UnityEngine;
using UnityEngine.UI;
public class SimpleContainerButton : MonoBehaviour {
	public Image icon;
	public Text title;
}
