// Stand-in for NGUI: UIInput, a text field whose value shows on its label; runs onChange and onSubmit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public delegate char OnValidate(string text, int charIndex, char addedChar);

	public UILabel label;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	string mValue = "";
	string mDefaultText = "";

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value ?? ""; UpdateLabel(); }
	}

	public string text { get { return value; } set { this.value = value; } }

	public string value
	{
		get { return mValue; }
		set
		{
			value = value ?? "";
			if (mValue == value) return;
			mValue = value;
			UpdateLabel();
			EventDelegate.Execute(onChange);
		}
	}

	void Start() { UpdateLabel(); }

	// Submits the current value, as pressing Enter does.
	public void Submit() { EventDelegate.Execute(onSubmit); }

	void UpdateLabel()
	{
		if (label != null) label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
	}
}
