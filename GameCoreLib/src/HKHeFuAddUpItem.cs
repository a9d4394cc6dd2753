/*
 * Draws one tier row of a cumulative top-up or spending reward list. SetData stores the
 * HKHeFuRechargeAddUpVo and redraws the title, progress, reward icons and buttons from its model
 * and state, and RefreshData redraws from that stored vo. The claim and top-up buttons go through
 * OnBtnClick, the row's own click goes to onItemClick, and the owner marks the chosen row through
 * SetSelectedState.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 合服累充/累消的一档奖励(与HKAddUpItem相同，数据是合服的HKHeFuRechargeAddUpVo)。
/// Optional widgets are null-checked, as in HKAddUpItem.
/// </summary>
public class HKHeFuAddUpItem : MonoBehaviour
{
    public UISprite selectedSp;
    public UISprite redDotSp;
    public UILabel titleLable;
    public UILabel indexLabel;
    public UILabel progressLaebl;
    public UIButton getBtn;
    public UIButton rechargeBtn;
    public GameObject finishedGo;
    public List<HKItemFace> rewardItemList;
    public UIGrid rewardGrid;

    public delegate void OnItemClickDelegate(HKHeFuAddUpItem _item);
    public OnItemClickDelegate onItemClick;
    public HKHeFuRechargeAddUpVo vo;

    void Awake()
    {
        // Buttons are wired once in Awake, and only those assigned in the prefab.
        if (rechargeBtn != null)
        {
            EventDelegate.Add(rechargeBtn.onClick, OnBtnClick);
        }
        if (getBtn != null)
        {
            EventDelegate.Add(getBtn.onClick, OnBtnClick);
        }
    }

    /// <summary>
    /// 用已有的vo重画，所以要先调用过SetData
    /// </summary>
    public void RefreshData()
    {
        SetData(vo);
    }

    public void SetData(HKHeFuRechargeAddUpVo _vo)
    {
        vo = _vo;
        table_recharge_addup_hefu model = vo.model;
        // The row is activated on every fill, so a hidden or pooled row becomes visible as soon as
        // it gets data.
        gameObject.SetActive(true);

        // Type 1 is a top-up tier and any other type a spending tier, as in HKAddUpItem.
        if (model.type == 1)
        {
            // {0} is the tier's model.value and {1} and {2} are the color codes; with a value of
            // 500 the colored 500 sits between the two phrases.
            titleLable.text = string.Format("[{1}]Top up [{2}]{0}[-] diamonds to get", model.value, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_E9E5B9);
        }
        else
        {
            titleLable.text = string.Format("[{1}]Spend [{2}]{0}[-] diamonds to claim", model.value, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_E9E5B9);
        }
        if (indexLabel != null)
        {
            indexLabel.text = string.Format("Class {0}", vo.index);
        }
        if (redDotSp != null)
        {
            redDotSp.gameObject.SetActive(vo.CanGetReward());
        }
        if (progressLaebl != null)
        {
            string tempStr = HKFontColorDefine.SetExpendLabel(model.value, vo.progress, true, "[{0}]（{1}/{2}）[-]");
            progressLaebl.text = string.Format("[{1}]Progress: [-]{0}", tempStr, HKFontColorDefine.H_99ADE5);
        }
        if (rewardItemList != null && rewardItemList.Count > 0)
        {
            // Faces are matched to parsed items by index: two items and four faces show faces 0
            // and 1 and hide 2 and 3, while items beyond the face count are not shown.
            List<HKParseItemModel> items = CommonTools.ParseItemConfig(model.reward_items);
            for (int i = 0; i < rewardItemList.Count; i++)
            {
                HKItemFace face = rewardItemList[i];
                if (i < items.Count)
                {
                    HKItemDataL data = new HKItemDataL();
                    data.itemModelId = items[i].itemId;
                    data.num = items[i].num;
                    face.gameObject.SetActive(true);
                    face.SetData(data, HKItemDefine.装备部位.无);
                }
                else
                {
                    face.gameObject.SetActive(false);
                }
            }
            if (rewardGrid != null)
            {
                // Hidden faces leave gaps until the grid lays itself out again, which
                // repositionNow asks for.
                rewardGrid.repositionNow = true;
            }
        }

        // The state decides the buttons: Finished shows only finishedGo, Completed shows the claim
        // button, and None shows the top-up button only on a type 1 tier, so a spending tier in
        // None shows no button at all.
        bool finished = vo.state == HKHeFuRechargeAddUpVo.ProgressState.Finished;
        bool completed = vo.state == HKHeFuRechargeAddUpVo.ProgressState.Completed;
        if (finishedGo != null)
        {
            finishedGo.SetActive(finished);
        }
        if (rechargeBtn != null)
        {
            rechargeBtn.gameObject.SetActive(vo.state == HKHeFuRechargeAddUpVo.ProgressState.None && model.type == 1);
        }
        if (getBtn != null)
        {
            getBtn.gameObject.SetActive(completed);
        }
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == getBtn)
        {
            // The state is checked again at click time, so a click is ignored unless the stored vo
            // is Completed at that moment.
            if (vo.state != HKHeFuRechargeAddUpVo.ProgressState.Completed)
            {
                return;
            }
            HKRequestManager.getInstance().reqHeFuRechargeAddUpGetReward(vo.model.id);
        }
        else if (btn == rechargeBtn)
        {
            // The recharge window is opened on top; this row and its list stay as they are.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.RechargeWindow, false);
        }
    }

    /// <summary>
    /// 点击这一行时交给onItemClick
    /// </summary>
    void OnClick()
    {
        // Called by name as NGUI's click message on the row; nothing happens while no owner has
        // set onItemClick.
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }

    public void SetSelectedState(bool _selected)
    {
        if (selectedSp != null)
        {
            selectedSp.gameObject.SetActive(_selected);
        }
    }
}
