/*
 * One row of the rift boss list, filled by the list control through OnSetItemData with an
 * HKUIRiftTypeItemModel. InitWityItem writes the level limit, boss name and difficulty icon,
 * reapplies the stored selection and calls SetState. SetState shows exactly one of four state
 * objects and sets the status text to match. UpdatePassTime reruns SetState so a killed boss's
 * remaining time can be refreshed. A click passes the row to onItemClick.
 */
using UnityEngine;


public class HKUIRiftTypeItem : BaseListItem
{
    public UILabel labelChallengeLevel;
    public UISprite spriteDiffIcon;
    public UILabel labelBossName;
    public UILabel labelBossState;
    public UISprite spriteSelected;

    public GameObject noOpenObj;
    public UILabel labelNoOpen;
    public UISprite spriteNoOpenBG;

    public GameObject killedObj;
    public GameObject challengeObj;
    public GameObject highGradeObj;
    private HKUIRiftTypeItemModel currModel;

    public override void OnSetItemData(int index, object obj)
    {
        // A null item hides the row and clears currModel, so GetData then returns null. The base
        // handler is skipped in that case.
        gameObject.SetActive(obj != null);
        if (null == obj)
        {
            currModel = null;
            return;
        }
        InitWityItem(obj as HKUIRiftTypeItemModel);
        base.OnSetItemData(index, obj);
    }
    public void InitWityItem(HKUIRiftTypeItemModel _model)
    {
        currModel = _model;
        var tableData = _model.data;
        var model = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(tableData.monster_model_id);
        labelChallengeLevel.text = string.Format("{0}{1}",tableData.level_limit.ToString(),"level");
        labelNoOpen.text = string.Format("Lv. {0} can join", tableData.level_limit);
        labelBossName.text = model.m_name_i18n;
        spriteDiffIcon.spriteName = HKRiftDefine.GetSpriteNameByDiff(tableData.diff);
        ChangeSelect(currModel.isSelected);
        SetState();
    }

    public HKRiftDefine.RiftBossState SetState()
    {
        // The four objects are toggled by equality with the state, so at most one of them is
        // visible.
        var state = HKRiftDefine.GetRiftBossState(currModel.data);
        noOpenObj.SetActive(state == HKRiftDefine.RiftBossState.noOpen);
        killedObj.SetActive(state == HKRiftDefine.RiftBossState.killed);
        challengeObj.SetActive(state == HKRiftDefine.RiftBossState.challenge);
        highGradeObj.SetActive(state == HKRiftDefine.RiftBossState.highGrade);
        switch (state)
        {
            case HKRiftDefine.RiftBossState.noOpen:
                labelBossState.text = string.Empty;
                break;
            case HKRiftDefine.RiftBossState.killed:
                {
                    // Types 1 and 3 show the time left from the killed record's LastSecond. Type 2
                    // shows nothing. Any other type keeps the previous text.
                    if (currModel.data.type == 1 || currModel.data.type == 3)
                    {
                        var data= HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetKilledModelById(currModel.data);
                        labelBossState.text = CommonTools.GetMinHoursBySecond(data.LastSecond);
                    }
                    else if (currModel.data.type == 2)
                    {
                        labelBossState.text = string.Empty;
                    }
                }
                break;
            case HKRiftDefine.RiftBossState.challenge:
                labelBossState.text = "Wait to kill";
                break;
            case HKRiftDefine.RiftBossState.highGrade:
                labelBossState.text = string.Empty;
                break;
        }
        return state;

    }
    public HKUIRiftTypeItemModel GetData()
    {
        return currModel;
    }

    /// <summary>
    /// The flag is written to the model, which InitWityItem reads back when the row is refilled. It
    /// requires currModel to be set. When selected, the not-open background is widened from 230 to
    /// 242 and shifted 5 to the right.
    /// </summary>
    public void ChangeSelect(bool b)
    {
        currModel.isSelected = b;
        CommonTools.SetActive(spriteSelected, b);
        if (null != spriteNoOpenBG)
        {
            if (b)
            {
                spriteNoOpenBG.width = 242;
                spriteNoOpenBG.transform.localPosition = new Vector3(5,0);
            }
            else
            {
                spriteNoOpenBG.width = 230;
                spriteNoOpenBG.transform.localPosition = Vector3.zero;
            }
        }
    }
    public void UpdatePassTime()
    {
        SetState();
    }

    /// <summary>
    /// Called by the UI's click message on this object. The row itself is passed to the listener so
    /// it can call GetData or ChangeSelect.
    /// </summary>
    private void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
/// <summary>
/// Pairs one boss config row with the row's selection state.
/// </summary>
public class HKUIRiftTypeItemModel
{
    public table_liexi_boss_config data;
    public bool isSelected;
    public HKUIRiftTypeItemModel(table_liexi_boss_config _data)
    {
        data = _data;
    }
}
