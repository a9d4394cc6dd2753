/*
 * Modal window that hosts the recommended-players dialog. Each time it opens, it empties the
 * dialog's list and asks the server for recommendations. When the reply event arrives with a list
 * of players, that list is handed to the dialog, but only while the dialog is active in the
 * hierarchy. The window also registers itself with the guide manager, and both of its guide
 * callbacks are empty.
 */
using GameCoreLib;
using System.Collections.Generic;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PlayerSearchWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKPlayerSearchWindow : HKUIWindowBase,HKGuideCommpant
{
    public HKPlayerFilterDialog recommendUI;

    #region HKGuideCommpant implementation

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {

    }

    void HKGuideCommpant.GuideClear()
    {

    }

    #endregion

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        OnEvent(HKDispatcherEventDefine.Global_Player_Search_Recommend_Back_Event, (obj) => 
        {
            // A payload that is not a player list turns into null here and is ignored.
            List<HKFriendVo> list = obj as List<HKFriendVo>;

            if (list == null)
            {
                return;
            }

            // A reply that arrives while the dialog is hidden is dropped.
            if (recommendUI == null || !recommendUI.gameObject.activeInHierarchy)
            {
                return;
            }
            recommendUI.SetData(list);
        });
        
    }

    public override void OnOpen()
    {
        base.OnOpen();

        // Old rows are hidden before the new request, so rows from a previous opening do not stay
        // on screen while the reply is pending.
        recommendUI.ClearData();//Window没执行生命周期

        HKRequestManager.getInstance().ReqAutoMakingFriendList();

        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, base.gameObject, this.GetType().FullName);
    }

    public override void OnClose()
    {
        base.OnClose();
    }
}
