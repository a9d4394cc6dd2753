/*
 * A list row for one stage, bound through OnSetItemData. A null entry hides the row and drops its
 * model; otherwise the stage label, the selection mark and the progress icons are set from the
 * model.
 */
using UnityEngine;

public class HKUIGuildBossDetailItem : BaseListItem
{
    public GameObject clearedObj;
    public GameObject currFightObj;
    public GameObject lockObj;
    public UILabel labelCheckpoint;
    public UISprite spriteSelected;

    private HKUIGuildBossDetailModel currModel;

    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);

        if (obj == null)
        {
            currModel = null;

            return;
        }
        InitWityItem(obj as HKUIGuildBossDetailModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUIGuildBossDetailModel _baseData)
    {
        currModel = _baseData;

        labelCheckpoint.text = string.Format("Stage {0}", currModel.data.level_id);

        ChangeSelect(currModel.isSelected);

        int state = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildBossProgress(currModel.data.chapter_id, currModel.data.level_id);
        ChangeCheckpointState(state);
    }

    /// <summary>
    /// At most one icon shows: 4, 2 and 3 each enable one object, and any other value hides all
    /// three.
    /// </summary>
    public void ChangeCheckpointState(int _type)
    {
        clearedObj.SetActive(_type == 4);
        currFightObj.SetActive(_type == 2);
        lockObj.SetActive(_type == 3);
    }

    public void ChangeSelect(bool b)
    {
        // The flag is stored on the model, so InitWityItem shows the stored selection again when a
        // row is rebound to that model.
        currModel.isSelected = b;
        CommonTools.SetActive(spriteSelected, b);
    }

    public HKUIGuildBossDetailModel GetCurrData()
    {
        return currModel;
    }

    private void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
