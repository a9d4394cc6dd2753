/*
 * One grade tab: SetData stores the grade and captions the tab with a given name or with the grade
 * followed by "level", and OnClick hands the tab to onTabClick.
 */
using UnityEngine;

public class HKMergeGradeTab : MonoBehaviour
{
	public UILabel gradeLabel;
	public UISprite tipSp;
	public UILabel numLabel;

	public int grade;

	public delegate void OnTabClickDelegate(HKMergeGradeTab _tab);
	public OnTabClickDelegate onTabClick;

	public void SetData(int _grade)
	{
		this.grade = _grade;
		this.gradeLabel.text = _grade + "level";
	}

    public void SetData(int _grade, string _name)
    {
        this.grade = _grade;
        this.gradeLabel.text = _name;
    }

    /// <summary>
    /// A count of 0 hides the number, -1 shows it empty and any other value shows the count; tabs
    /// without a numLabel ignore the call.
    /// </summary>
    public void ShowTip(int mergeCount)
	{
        if (numLabel != null)
        {
            numLabel.text = mergeCount != -1 ? mergeCount + string.Empty : string.Empty;
            numLabel.gameObject.SetActive(mergeCount != 0);
        }
	}

	private void OnClick()
	{
		if (onTabClick != null)
		{
            onTabClick(this);
		}
	}
}
