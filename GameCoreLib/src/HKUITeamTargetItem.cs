/*
 * Renders one team target row: a type name, two description lines and a background sprite.
 * OnSetItemData hides the row for null data, or stores the model and fills the row through
 * InitWityItem. For the three rift types, UpdatePassTime replaces the second description with text
 * built from the typed model. Being public, it can be called again to refresh that text.
 */
using UnityEngine;

public class HKUITeamTargetItem : BaseListItem
{
    [SerializeField] public UILabel labelTargetTypeName; // 目标类型名字
    [SerializeField] public UILabel labelDes1; // 目标描叙1
    [SerializeField] public UILabel labelDes2; // 目标描叙2
    [SerializeField] public UISprite spriteTypeBG; // 目标类型背景

    private HKUITeamTargetModel currModel;


    // 重写父类 设置数据方法
    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);
        if (obj == null) {
            currModel = null;
            return;
        }
        HKUITeamTargetModel _model = obj as HKUITeamTargetModel;
        InitWityItem(_model);
        base.OnSetItemData(index, obj); // 调用父类方法
    }


    public void InitWityItem(HKUITeamTargetModel _model)
    {
        currModel = _model;
        labelTargetTypeName.text = _model.teamTypeName;
        // 打开目标名字右侧距离的偏移值
        labelDes1.text = _model.des1;
        Vector3 namePos = labelTargetTypeName.transform.localPosition;
        // The first description starts 20 units past the name's x plus its width; a name at x =
        // -100 with width 80 puts it at x = 0.
        labelDes1.transform.localPosition =
            new Vector3(namePos.x + labelTargetTypeName.width + 20, namePos.y, namePos.z);
        labelDes2.text = _model.des2;
        spriteTypeBG.spriteName = _model.typeBGName;
        UpdatePassTime();
    }

    //返回当前项的数据.
    public HKUITeamTargetModel GetCurrData()
    {
        return currModel;
    }

    void OnClick()
    {
        // 通知上层自己选择了
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }

    /// <summary>
    /// 刷新倒计时
    /// </summary>
    public void UpdatePassTime()
    {
        //秘境类型要实时刷新
        if (currModel.teamType == HKTeamDefine.TeamType.Rift)
        {
            // The model must be an instance of the subclass matching its team type, otherwise this
            // cast throws.
            labelDes2.text = HKTeamDefine.GetRiftTeamTargetDesc((HKUITeamTargetModelRift) currModel, true);
        }
        else if (currModel.teamType == HKTeamDefine.TeamType.RiftInfernal)
        {
            labelDes2.text =
                HKTeamDefine.GetRiftInfernalTeamTargetDesc((HKUITeamTargetModelRiftInfernal) currModel, true);
        }
        else if (currModel.teamType == HKTeamDefine.TeamType.RiftNoble)
        {
            labelDes2.text =
                HKTeamDefine.GetRiftNobleTeamTargetDesc((HKUITeamTargetModelRiftNoble) currModel, true);
        }
    }
}
