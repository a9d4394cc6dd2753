/*
 * Runs the mall hub window. Awake registers it with the guide manager, sets the title, sets the
 * header's currencies and routes every button's click here. Opening refreshes each button, and
 * closing asks the city main manager to recheck the mall red tip. Clicking the diamond button
 * opens the hot mall.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MallManageWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIMallManageWindow : HKUIWindowBase, HKGuideCommpant
{
    public HKTreaSureManager treasureManager;
    public UIButton m_backButton;
    public HKUIMallManageItem[] items;

    /// <summary>
    /// Both guide callbacks are empty, so registration only makes the window known to the guide
    /// manager.
    /// </summary>
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }

    public void Awake()
    {
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, base.gameObject, this.GetType().FullName);

        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
        SetTitle(HKModuleDefine.moduleType.MallChangeItem);

        // The list is cleared first so the header holds exactly Gold, fenzuan and Diamond in that
        // order.
        treasureManager.treasureDefineList.Clear();
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
        treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
        treasureManager.Refresh();

        for (var i = 0; i < items.Length; i++)
        {
            items[i].m_click = OnItemBtnClick;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();

        for (var i = 0; i < items.Length; i++)
        {
            items[i].SetData();
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckMallChangeItemRedTip();
    }

    private void OnBtnClick()
    {
        // UIButton.current is the button whose NGUI click event is firing, and only the back
        // button closes the window.
        var _clickItem = UIButton.current;
        if (_clickItem == m_backButton)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallManageWindow);
        }
    }

    private void OnItemBtnClick(HKUIMallManageItem _item)
    {
        var _type = _item.mallType;
        // The diamond mall is reached through the hot mall tab.
        if (_type == HKMallDefine.MallType.diamond)
            _type = HKMallDefine.MallType.hot;
        CommonTools.OpenMall(_type);
    }

    // Update red
    public void ResetItemRed()
    {
        for (var i = 0; i < items.Length; i++)
        {
            items[i].CheckRed();
        }
    }

    /// <summary>
    /// Returns the first button with the matching type, or null if there is none.
    /// </summary>
    public HKUIMallManageItem GetItemByType(HKMallDefine.MallType _mallType)
    {
        for (var i = 0; i < items.Length; i++)
        {
            var _item = items[i];
            if (_item.mallType == _mallType)
            {
                return _item;
            }
        }
        return null;
    }
}
