using UnityEngine;

/// <summary>
/// Static flag shared across scenes; Start clears it so a click from an earlier load does not carry
/// over.
/// </summary>
public class boviebutton : MonoBehaviour {
	public static bool onClicked = false;
	// Use this for initialization
	void Start () {
		onClicked = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown () {
		onClicked = true;
	}
}
