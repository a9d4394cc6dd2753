/*
 * Renders one ruins task row from a HKUIRuinsTaskItemModel: up to two reward items with counts, a
 * colored progress text, and either a receive button or a received mark. The receive button sends
 * a receive request for the taskId of the model that InitWityItem stored in currModel.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIRuinsTaskItem : BaseListItem
{
    public HKUIItem item1;
    public UILabel labelNum1;
    public HKUIItem item2;
    public UILabel labelNum2;
    public UILabel labelprogress;
    public UIButton btnReceive;
    public GameObject AlreadyReceiveObj;

    private HKUIRuinsTaskItemModel currModel;

    public void Start()
    {
        UIEventListener.Get(this.btnReceive.gameObject).onClick += this.OnReceiveClick;
    }

    public override void OnSetItemData(int index, object obj)
    {
        base.gameObject.SetActive(obj != null);
        if (obj == null){
            return;
        }
        this.InitWityItem(obj as HKUIRuinsTaskItemModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUIRuinsTaskItemModel _model)
    {
        this.currModel = _model;

        // Each entry maps an item id string to its count text; SetItems parses the id with
        // int.Parse.
        Dictionary<string, string> _parseRes = CommonTools.ParseGoodItem(_model.TaskData.items_id);
        int _i = 0;
        foreach (var _pitem in _parseRes)
        {
            // Only the first two entries fit the two slots; later entries are skipped.
            if (_i > 1)
            {
                break;
            }
            this.SetItems(_i, _pitem.Key, _pitem.Value);
            _i++;
        }
        this.item1.gameObject.SetActive(_parseRes.Count > 0);
        this.item2.gameObject.SetActive(_parseRes.Count > 1);
        // Progress is capped at the target, so progress 7 of 5 shows as 5/5 in H_1ECD9B, while 3
        // of 5 shows as 3/5 in H_99ADE5.
        int _targetNum = _model.progress;
        if (_targetNum > _model.TaskData.num){
            _targetNum = _model.TaskData.num;
        }
        string _name = HKRuinsDefine.GetRuinsTaskType(_model.TaskData.condition_type);
        string _num = _targetNum < _model.TaskData.num ? HKFontColorDefine.H_99ADE5 : HKFontColorDefine.H_1ECD9B;
        this.labelprogress.text = string.Format("[{0}]{1}  [{2}]( {3}/{4} )", HKFontColorDefine.H_99ADE5, _name, _num, _targetNum, _model.TaskData.num);
        this.AlreadyReceiveObj.SetActive(_model.isReceive);
        this.btnReceive.gameObject.SetActive(!_model.isReceive);
        if (!_model.isReceive)
        {
            // Button state follows isCanReceive, which needs progress at or above the target.
            CommonTools.SetBtnState(this.btnReceive, _model.isCanReceive);
        }
    }

    private void SetItems(int i, string _key, string _value)
    {
        HKUIItem _item = i == 0 ? this.item1 : this.item2;
        UILabel _label = i == 0 ? this.labelNum1 : this.labelNum2;
        _item.SetData(int.Parse(_key), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RuinsTaskWindow);
        _label.text = _value;
    }

    private void OnReceiveClick(GameObject go)
    {
        HKRequestRuinsManager.RequestTaskReceive(this.currModel.taskId);
    }
}
