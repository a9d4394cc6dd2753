using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rows of the function-preview table (what a coming module shows: icon, model, fashion or
/// weapon), by id. The avatar column is read per occupation like the VIP gift preview.
/// </summary>
[DataManager("model_open_notice")]
public class ModelOpenNoticeManager : DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>
{
    public table_model_open_notice GetModelById(int _id)
    {
        return rawDatas.Find(_d => _d.id == _id);
    }

    public string GetModelAvaterByOcc(table_model_open_notice _data)
    {
        return _data == null ? string.Empty : HKVipDataManager.PickByOcc(_data.avatar);
    }

    public List<table_item_model> GetFashionItemByOcc(table_model_open_notice _data)
    {
        return HKVipDataManager.FashionItems(_data == null ? null : _data.avatar);
    }

    public int GetShenBingIdByOcc(table_model_open_notice _data)
    {
        return HKVipDataManager.ParseInt(_data == null ? null : HKVipDataManager.PickByOcc(_data.avatar));
    }

    public Vector3 SetVipModelPos(table_model_open_notice _data)
    {
        return HKVipDataManager.ParseVector(_data == null ? null : _data.model_pos, Vector3.zero);
    }

    public Vector3 SetVipModelRot(table_model_open_notice _data)
    {
        return HKVipDataManager.ParseVector(_data == null ? null : _data.model_rot, Vector3.zero);
    }

    public float SetVipModelScale(table_model_open_notice _data)
    {
        return _data == null || _data.model_scale <= 0 ? 1f : _data.model_scale;
    }
}
