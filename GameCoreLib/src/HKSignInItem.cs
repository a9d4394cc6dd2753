using UnityEngine;

/// <summary>
/// One day of the sign-in window (HKUISignInWindow): the day and whether it is signed. The click
/// delegate is the one the Lua hotfix bridge wraps (the item itself).
/// </summary>
public class HKSignInItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKSignInItem _item);

    public UILabel dayLabel;
    public GameObject signedObj;

    public void SetData(int _day, bool _signed)
    {
        dayLabel.text = _day.ToString();
        signedObj.SetActive(_signed);
    }
}
