/*
 * Handles the server's reply to a name change. It reads a role id and the new nickname, writes the
 * name onto the matching sprite (the hero or a tracked other player) and rebuilds that sprite's
 * UI. When the id is the hero's, it also refreshes the role info and hero info windows if they are
 * found and submits SDK data. Every reply then shows a tip and closes the change-name window.
 */
using UnityEngine;
using ElnoDex;
using VelbeLio;

public class C100015_ChangeNameBack
{
    static public void parseData()
    {
        int _roleId = HKNetWorkMessageBack.ReadInt();
        string _nickName = HKNetWorkMessageBack.ReadString();
        HKDebug.LogBlue("返回 修改名字 100015 名字：" + _nickName, "HKDEBUG");
        HKPlayerL playerL = null;
        // The hero is checked first. Other players are keyed by the id's decimal string, so an id
        // that matches neither leaves playerL null and skips the name update, though the tip and
        // window close still run.
        if (_roleId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
        {
            playerL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        }
        else if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.ContainsKey(_roleId.ToString()))
        {
            playerL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers[_roleId.ToString()];
        }
        if(null!=playerL)
        {
            playerL.Data.m_name_i18n = _nickName;
            playerL.Data.m_name = _nickName;
            playerL.ui.Init();
        }

        if (_roleId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
        {
            HKRoleInfoWindow ss = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKRoleInfoWindow>(HKUIDefine.WindowType.RoleInfoWindow, false);
            if (null != ss)
            {
                ss.roleInfoView.RefershData();
            }
            HKHeroInfoWindow hw = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKHeroInfoWindow>(HKUIDefine.WindowType.MainHeroInfo, false);
            if (null != hw)
            {
                hw.RefershName();
            }

            HKSingletonInst<HKSDKUtils>.GetInstance().JalsaViaSubmitExtraData("8");
        }
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ChangeNameTitle2,0);

        //关闭界面
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ChangeNameWindow, true);
    }
}
