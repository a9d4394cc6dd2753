/*
 * Shows the hero's current fight mode and a drop-down list of modes that can be chosen. Opening
 * the window fills the current-mode row from the hero's fightMode and rebuilds the list in its
 * collapsed state. The button toggles the list unless the player is in one of the blocked scenes.
 * Picking a row sends a change request and collapses the list; the current-mode row is refreshed
 * only by SetData or ChangeFightModeBack, both of which read the hero's fightMode.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PlayerFightModeWin, LayerType = WindowLayerType.Permanent)]
public class HKUIPlayerFightModeWin : HKUIWindowBase
{
    public GameObject btnFightMode;
    public UISprite spriteJiantou;
    public HKUIPlayerFightModeItem currFightModelitem;
    public GameObject fightModeObj;
    public UIGrid grid;
    public UISprite spriteBG;
    private List<HKUIPlayerFightModeItem> itemList = new List<HKUIPlayerFightModeItem>();
    public GameObject itemPrefab;

    private void Awake()
    {
        UIEventListener.Get(btnFightMode.gameObject).onClick = OnBtnClick;
    }

    private void OnBtnClick(GameObject _go)
    {
        // In these scenes the list cannot be opened at all, and a tip message is shown instead.
        if (CommonTools.IsInRift() || CommonTools.IsInRiftNoble() ||CommonTools.IsInRiftInfernal() || CommonTools.IsInKuafuzhanScene())
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unable to switch mode in current scene", 0);
            return;
        }
        ShowFightMode(!fightModeObj.activeInHierarchy);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }


    public override void OnClose()
    {
        base.OnClose();
    }


    public void SetData()
    {
        currFightModelitem.SetData(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.fightMode);

        SetGrid();
    }

    private void SetGrid()
    {
        ShowFightMode(false);
        List<HKFightModeDefine.FightMode> _list = new List<HKFightModeDefine.FightMode>();
        // The scene decides which three modes are offered: this scene swaps Peace for Camp.
        if(CommonTools.IsInKuafuzhanScene())
        {
            _list.Add(HKFightModeDefine.FightMode.Union);
            _list.Add(HKFightModeDefine.FightMode.Kill);
            _list.Add(HKFightModeDefine.FightMode.Camp);
        }
        else
        {
            _list.Add(HKFightModeDefine.FightMode.Peace);
            _list.Add(HKFightModeDefine.FightMode.Union);
            _list.Add(HKFightModeDefine.FightMode.Kill);
        }
        // The background grows with the row count, plus 5 pixels; for example, 3 rows with a
        // cellHeight of 60 give 185.
        spriteBG.height = (int)(_list.Count * grid.cellHeight)+5;

        for (int i = 0; i < _list.Count; i++)
        {
            HKUIPlayerFightModeItem _item;
            // Rows are pooled by index: existing rows are reused and only missing ones are
            // instantiated, so the click handler is attached once per row.
            if (itemList.Count > i)
            {
                _item = itemList[i];
            }
            else
            {
                GameObject go = (GameObject)GameObject.Instantiate(itemPrefab);
                _item = go.GetComponent<HKUIPlayerFightModeItem>();
                _item.transform.parent = grid.transform;
                UIEventListener.Get(go).onClick += OnItemClick;
                itemList.Add(_item);
            }
            _item.SetData(_list[i]);
            _item.transform.localPosition = Vector3.zero;
            _item.transform.localScale = Vector3.one;
            _item.gameObject.SetActive(true);
        }
        // Rows beyond the current list, left over from an earlier and longer fill, are hidden
        // rather than destroyed.
        if (itemList.Count > _list.Count)
        {
            for (int i = _list.Count; i < itemList.Count; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        grid.Reposition();
    }



    private void OnItemClick(GameObject go)
    {
        HKUIPlayerFightModeItem _unitInfo = go.GetComponent<HKUIPlayerFightModeItem>();
        if (_unitInfo != null)
        {
            HKRequestPlayerFightModeManager.RequestChangeFightMode(_unitInfo.GetFightMode());
        }

        ShowFightMode(false);
    }

    private void ShowFightMode(bool _show)
    {
        // The arrow is turned 180 degrees while the list is open and set back to 0 when the list
        // is closed.
        int _rotationZ = _show ? 180:0;
        spriteJiantou.transform.localEulerAngles = new Vector3(0, 0, _rotationZ);
        fightModeObj.SetActive(_show);
    }

    public void ChangeFightModeBack()
    {
        ShowFightMode(false);
        currFightModelitem.SetData(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.fightMode);
    }
}
