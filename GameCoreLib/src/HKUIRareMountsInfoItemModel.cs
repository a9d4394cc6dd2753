/// <summary>
/// Holds an avatar id, a model id and a selected flag for one list entry, and turns each id into
/// its table row lazily. Each getter reloads its cached row when the cache is empty or the row's id
/// no longer matches the public id. Assigning zuoqiAvatarId or zuoqiModelId therefore takes effect
/// on the next read.
/// </summary>
public class HKUIRareMountsInfoItemModel
{
    public int zuoqiAvatarId;
    private table_zuoqi_avatar tableZuoqiAvatar;

    public int zuoqiModelId;
    private table_zuoqi_model tableZuoqiModel;

    public bool selected;

    public HKUIRareMountsInfoItemModel(int _zuoqiAvatarId , int _zuoqiModelId)
    {
        zuoqiAvatarId = _zuoqiAvatarId;
        zuoqiModelId = _zuoqiModelId;
    }

    public table_zuoqi_avatar TableZuoqiAvatar
    {  
        get
        {
            if (null == tableZuoqiAvatar || tableZuoqiAvatar.id != zuoqiAvatarId)
            {
              tableZuoqiAvatar =   DataBaseManager<HKZuoqiAvatarDataManager,table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(zuoqiAvatarId);
            }
            return tableZuoqiAvatar;
        }
    }

    public table_zuoqi_model TableZuoqiModel
    {  
        get
        {
            if (null == tableZuoqiModel || tableZuoqiModel.id != zuoqiModelId)
            {
                tableZuoqiModel = DataBaseManager<HKZuoqiModelDataManager,table_zuoqi_model>.GetInstance().GetZuoqiTableById(zuoqiModelId);
            }
            return tableZuoqiModel;
        }
    }
}
