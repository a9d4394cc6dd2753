// Stand-in for EasyTouch (HedgehogTeam): the on-screen button; only its types are named (by the script bridge). It is never pressed here.
using UnityEngine;

public partial class EasyButton : MonoBehaviour
{
    public enum ButtonAnchor
    {
    }

    public delegate void ButtonDownHandler(string buttonName);

    public delegate void ButtonPressHandler(string buttonName);

    public delegate void ButtonUpHandler(string buttonName);
}
