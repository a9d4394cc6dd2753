/*
 * Popup shown when a ruins card is clicked. Open stores the table row and the locked scene id,
 * then BtnState decides whether to offer joining a guild. Both buttons share one handler that
 * tells them apart through UIButton.current. The enter button requests the guide scene, warns
 * about a lock, or requests a scene change. The guild button swaps the ruins window for the guild
 * window.
 */
using UnityEngine;
using GameCoreLib;

public class HKUIRuinsEnterTip : MonoBehaviour
{
    public UIButton btnClose1;
    public GameObject closeObj;
    public UIButton btnJoinGuild;
    public UIButton btnEnter;

    table_cbdg_data currData;
    int lockSceneId;
    public void Awake()
    {
        UIEventListener.Get(btnClose1.gameObject).onClick += OnCloseWin;
        UIEventListener.Get(closeObj).onClick += OnCloseWin;
        EventDelegate.Add(btnEnter.onClick, OnBtnClick);
        EventDelegate.Add(btnJoinGuild.onClick, OnBtnClick);
    }
    /// <summary>
    /// Must run before any enter click, since OnBtnClick reads currData.scene_id.
    /// </summary>
    public void Open(table_cbdg_data _data,int _lockSceneId)
    {
        currData = _data;
        lockSceneId = _lockSceneId;
        gameObject.SetActive(true);
        BtnState();
    }
    void BtnState()
    {
        // The guild button appears only when all three hold: the player has no guild, the Group
        // module is open, and guide mode is off.
        bool flag = !HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsHaveGuild();
        if(flag)
            flag = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Group);
        if (flag)
            flag = !HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().isGuide;

        btnJoinGuild.gameObject.SetActive(flag);

        Vector3 pos = btnEnter.transform.localPosition;
        // With the guild button visible, the enter button moves to x 130 to share the row;
        // otherwise it sits centered at 0.
        btnEnter.transform.localPosition = new Vector3(flag ? 130 : 0, pos.y,pos.z);
    }
    void OnBtnClick()
    {
        UIButton item = UIButton.current;
        if (item == btnEnter) {
            if (HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().isGuide)
                HKRequestRuinsManager.RequestEnterGuideScene();
            else if (lockSceneId > 0 && currData.scene_id != lockSceneId) {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RuinsTitle14, 0);
            } else
                HKRequestManager.getInstance().ReqSceneChange(currData.scene_id);
        } else if (btnJoinGuild == item) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsWindow);
            HKUIGuildGetWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIGuildGetWindow>(HKUIDefine.WindowType.GuildGetWindow, false);
            if (null != win) {
                win.ShowCreateWin(false);
            }
        }
    }
    void OnCloseWin(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
