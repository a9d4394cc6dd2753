using UnityEngine;

/// <summary>
/// The shared "please wait" panel under the dialog root; HKWaittingWindowTools shows and hides
/// it and writes its text.
/// </summary>
public class HKCommonWaitingWindow : MonoBehaviour
{
    public UILabel lable;
}
