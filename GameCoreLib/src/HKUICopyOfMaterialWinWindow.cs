/*
 * Modal result window shown at the end of a material dungeon run, filled entirely from
 * HKCopyOfMaterialManager's counters. Opening it stops monster AI and closes the scene ranking
 * window, and closing it turns the AI back on. RefershData plays the win effect and shows the
 * new-record line only when flagged. It then shows either a single accumulated-gold item in the
 * cave scene or a grid built from AllReward. The close button also shuts the battle HUD windows
 * and broadcasts event 1123.
 */
using System.Collections.Generic;
using UnityEngine;

[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.CopyOfMaterialWinWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUICopyOfMaterialWinWindow : HKUIWindowBase
{
    public UILabel boShu, killNum;
    public HKDarkTowerFloorRewardItem item;
    public GameObject OtherRewatd;//额外奖励
    public UIGrid Grid;
    public GameObject Clone;
    public ParticleSystem m_winEffect;
    public GameObject CloseGo;
    public UILabel Des;
    public GameObject newJilu;

    void Awake()
    {
        UIEventListener.Get(CloseGo).onClick += Close;
    }

    public void RefershData(byte isNewJiLu, byte baifenbi)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_winEffect, true);

        // A value of 0 means no new record and hides the label and marker; any other value shows
        // them, with baifenbi formatted into the text.
        if (isNewJiLu == 0)
        {
            Des.gameObject.SetActive(false);
            newJilu.SetActive(false);
        }
        else
        {
            Des.gameObject.SetActive(true);
            newJilu.SetActive(true);
            Des.text = string.Format(HKI18NDefine.TanlanTitle2, baifenbi);
        }


        boShu.text = string.Format(HKI18NDefine.TanlanTitleKillBo, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().nowBoShu);
        killNum.text = string.Format(HKI18NDefine.TanlanTitleKillNum, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().allKillNum);

        // In the cave scene the reward shown uses the bonus item's id, with getAllReward as its
        // count.
        if (CommonTools.IsInTanLanCaveScene())
        {
           item.SetData(new RewardItem(HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().item.itemId, HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().getAllReward)
                ,0);
            item.gameObject.SetActive(true);
            OtherRewatd.SetActive(false);
        }
        else
        {
            item.gameObject.SetActive(false);
            OtherRewatd.SetActive(true);

            // When AllReward is empty the grid is left as it was.
            if (HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().AllReward.Count > 0)
            {
                // Existing grid children are reused before Clone is instantiated; leftovers are
                // deactivated afterwards and the grid is repositioned.
                List<GameObject> canUseItem = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(Grid.gameObject);
                for (int i = 0; i < HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().AllReward.Count; i++)
                {
                    GameObject obj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseItem, Grid.gameObject, Clone);
                    HKDarkTowerFloorRewardItem myItem = obj.GetComponent<HKDarkTowerFloorRewardItem>();
                    
                    RewardItem data = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance().AllReward[i];
                    myItem.SetData(data, 0);
                }
                HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseItem);
                Grid.Reposition();
            }
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Monster AI is static state, so it stays off until OnClose turns it back on.
        HKAi_Behavior.MonsterAi = false;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SceneRankingWindow, true);
    }

    public override void OnClose()
    {
        base.OnClose();
        HKAi_Behavior.MonsterAi = true;
    }

    /// <summary>
    /// Closing also stops the win effect that RefershData started.
    /// </summary>
    void Close(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CopyOfMaterialWinWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.AutoFightWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.NGUIJoystick, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BianShenControlWindow, true);
        HKEventSystem.getInstance().broadcastEvent(1123, null);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_winEffect, false);
    }
}
