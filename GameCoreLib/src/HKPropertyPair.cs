/*
 * A title label paired with a value label. Each numeric SetData overload converts its number with
 * ToString and calls the string overload, which writes the title and then the value. SetValue on
 * its own changes only the value.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKPropertyPair : MonoBehaviour
{
	public UILabel title_label;

	public UILabel value_label;

	public void SetData(string t_name, string t_value)
	{
		title_label.text = t_name;
		SetValue(t_value);
	}

	public void SetData(string t_name, int t_value)
	{
		SetData(t_name, t_value.ToString());
	}

	public void SetData(string t_name, float t_value)
	{
		SetData(t_name, t_value.ToString());
	}

	public void SetData(string t_name, long t_value)
	{
		SetData(t_name, t_value.ToString());
	}

	public void SetValue(string _value)
	{
		value_label.text = _value;
	}
}
