/// <summary>
/// 选择左侧竖培拖页时控制左侧Toggle的UI
/// </summary>
public class HKUITurnedWindowLeftToggle : UnityEngine.MonoBehaviour
{
    public int MyIndex;

	/// <summary>
	/// 左侧Toggle职业图标
	/// </summary>
    public UISprite Icon;
    /// <summary>
    /// 左侧Toggle未解锁职业时的图标
    /// </summary>
    public UISprite LockIcon;
    /// <summary>
    /// 左侧Toggle解锁UI的进度和
    /// </summary>
    public UILabel LockLabel;

    /// <summary>
    /// 左侧Toggle未解锁时的进度条背景UI
    /// </summary>
    public UISprite LockCircle;
    /// <summary>
    /// 红点图标
    /// </summary>
    public UISprite RedPoint;

    [UnityEngine.HideInInspector]
    public bool isLock = false;

    /// <summary>
    /// Shared by every instance: the toggle most recently selected, so the next ToSelected can
    /// restore its look. Null until the first selection.
    /// </summary>
    public static HKUITurnedWindowLeftToggle current;


    [UnityEngine.HideInInspector]
    public UIToggle Toggle;

    [UnityEngine.HideInInspector]
    public HKSpriteDefine.HKPlayerState occ = HKSpriteDefine.HKPlayerState.None;

    /// <summary>
    /// Toggle is only fetched here, so code running before Start sees it as null.
    /// </summary>
    private void Start()
    {
        Toggle = gameObject.GetComponent<UIToggle>();
    }

    /// <summary>
    /// 初始化该组件
    /// </summary>
    /// <param name="_state">对应职业</param>
    public void Init(HKSpriteDefine.HKPlayerState _state)
    {
        occ = _state;
        // The icon and gray icon both derive from the element of this class, so a class with no
        // element gets whatever names those lookups return.
        HKSpriteDefine.HKElementDefine element= HKSpriteDefine.GetElmentByPlayerState(_state);
        Icon.spriteName=HKIconDefine.GetIconNameByElement(element);
        LockIcon.spriteName=HKIconDefine.GetGrayIconNameByElment(element);
        // Init always starts with the gray icon hidden; ToNormal or ToLock set the final look
        // afterwards.
        LockIcon.enabled = false;
    }

    /// <summary>
    /// 切换该Toggle到锁定状态(没有职业或者没有针对的元素)
    /// </summary>
    public void ToLock()
    {
        HKDebug.LogMagenta(gameObject.name+"到锁定状态");
        isLock = true;
        Icon.enabled = false;
        LockLabel.text = "Locked";
        LockLabel.enabled = true;
        LockIcon.enabled = false;
        //将LockIcon的颜色设置为半透明状态
        UnityEngine.Color color = LockIcon.color;
        color.a = 0.2f;
        LockIcon.color = color;
        RedPoint.enabled = false;
    }

    /// <summary>
    /// 切换该Toggle到锁定状态(有职业但是没有对应元素)
    /// </summary>
    public void ToUnLock()
    {
        HKDebug.LogMagenta(gameObject.name + "到解锁但没元素状态");
        // Sets the same flags and looks as ToLock; only the log text differs.
        isLock = true;
        Icon.enabled = false;
        LockLabel.text = "Locked";
        LockLabel.enabled = true;
        LockIcon.enabled = false;
        //将LockIcon的颜色设置为半透明状态
        UnityEngine.Color color = LockIcon.color;
        color.a = 0.2f;
        LockIcon.color = color;
        RedPoint.enabled = false;
    }

    /// <summary>
    /// 切换该Toggle到选择状态
    /// </summary>
    public void ToSelected()
    {
        HKDebug.LogBlue(gameObject.name + "到选择状态");
        // The previous selection is reset before this one is shown: an unlocked one goes back to
        // normal, a locked one only loses its progress circle.
        if (current!=null)
        {
            if (current.isLock == false)
            {
                current.ToNormal();//切换前一个Toggle的图标
            }
            else
            {
                current.LockCircle.enabled = false;
            }
        }
        if (isLock==false)
        {    
            Icon.enabled = true;
            LockLabel.enabled = false;
            LockIcon.enabled = false;
            LockCircle.enabled = false;
        }
        else
        {    
            // A locked toggle keeps its locked look when selected and only gains the progress
            // circle.
            LockCircle.enabled = true;
        }
        // Also set when this toggle was already current, in which case it is first reset by
        // ToNormal above and then shown as selected.
        current = this;
    }

    /// <summary>
    /// 切换该Toggle到普通状态
    /// </summary>
    public void ToNormal()
    {
        HKDebug.Log(gameObject.name + "到普通状态");
        Icon.enabled = false;
        LockLabel.enabled = false;
        LockIcon.enabled = true;
        // Clears the lock flag, so a locked toggle shown as normal counts as unlocked on its next
        // selection.
        isLock = false;
        // 将LockIcon的颜色设置为不透明状态
        UnityEngine.Color color = LockIcon.color;
        color.a = 1;
        LockIcon.color = color;
    }
}
