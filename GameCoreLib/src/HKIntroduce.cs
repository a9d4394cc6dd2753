using UnityEngine;

/// <summary>
/// The introduction panel of a tower window: the window calls Init when it switches to the panel
/// and MyClose before the window itself closes.
/// </summary>
public class HKIntroduce : MonoBehaviour
{
    private bool isInit = false;

    /// <summary>
    /// True between Init and MyClose.
    /// </summary>
    public bool IsInit
    {
        get { return isInit; }
    }

    public void Init()
    {
        isInit = true;
        gameObject.SetActive(true);
    }

    public void MyClose()
    {
        isInit = false;
        gameObject.SetActive(false);
    }
}
