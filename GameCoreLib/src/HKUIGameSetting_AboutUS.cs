using UnityEngine;

/// <summary>
/// Placeholder behaviour for the about-us panel.
/// </summary>
public class HKUIGameSetting_AboutUS : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
