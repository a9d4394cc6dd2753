using UnityEngine;

/// <summary>
/// Placeholder window for push settings.
/// </summary>
public class HKUIGameSetting_PushSettingWindow : HKUIWindowBase
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
