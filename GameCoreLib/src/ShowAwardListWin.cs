/*
 * Modal list of reward items. SetData hides every grid child and instantiates t_Item clones until
 * there are at least as many children as entries. It then fills one child per dictionary entry in
 * enumeration order. Clicking the background closes the window.
 */
using UnityEngine;
using System;
using GameCoreLib;
using System.Collections.Generic;

[HKUITypeDefine(
    WindowType =HKUIDefine.WindowType.Common_ShowAwardListWin,
    LayerType = WindowLayerType.ModalWindow)]
public class ShowAwardListWin : HKUIWindowBase
{
    public UILabel TileName;
    public UIButton b_CloseSelfWin;
    public GameObject main_Bg;
    public UIGrid g_Items;  //奖励列表
    public GameObject t_Item;  //列表对象

    void Start()
    {
        UIEventListener.Get(main_Bg).onClick += (s) =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Common_ShowAwardListWin);
        };
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    /// <summary>
    /// Each value is [count, occupation]: -1 or the hero's own occupation shows the cell with icon,
    /// grade frame and count, any other value keeps it hidden.
    /// </summary>
    public void SetData(string _titleName, Dictionary<int, int[]> _idAndNums)
    {
        TileName.text = _titleName.ToYellowColor();

        g_Items.GetChildList().ForEach((s) =>
        {
            s.gameObject.SetActive(false);
        });

        // Children are only added, never removed, so a shorter list reuses the first cells and the
        // rest stay hidden.
        while (g_Items.transform.childCount < _idAndNums.Count)
        {
             g_Items.AddChild(
                 (GameObject.Instantiate(t_Item)).transform);
            HKDebug.Log("g_Items add++ , _idAndNums count is " + _idAndNums.Count);
        }

        int i = 0;
        foreach (var item_base in _idAndNums)
        {
            // i advances for hidden entries too, so the i-th child always belongs to the i-th
            // entry.
            AwardItemBase phItemBase = g_Items.GetChild(i, 1).GetComponent<AwardItemBase>();
            //设置点击对象
            phItemBase.i_ItemID = item_base.Key;
            table_item_model itemModel = HKItemDataManager.GetInstance().GetItemDataById(item_base.Key);
            if (item_base.Value[1] == -1 || item_base.Value[1] == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation)
            {
                HKIconManager.SetImage(phItemBase.s_Icon, HKAtlasDefine.ITEM_ICON_N, itemModel.icon);
                string qua = HKItemDefine.GetQualityImage(itemModel.grade);
                HKIconManager.SetImage(phItemBase.s_Grade, HKAtlasDefine.COMMON_ICON_N, qua);
                phItemBase.l_NumName.text = item_base.Value[0].ToString();
                phItemBase.gameObject.transform.localScale = Vector3.one;
                phItemBase.gameObject.SetActive(true);
            }
            else
            {
                phItemBase.gameObject.SetActive(false);
            }
             i++;
        }
        g_Items.Reposition();
    }

    void Update()
    {

    }
}
