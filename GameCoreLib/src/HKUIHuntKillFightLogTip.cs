/*
 * Shows fight records grouped by date in two lists. OnOpen clears the selection, hides both lists
 * and sends the record request; SetData is then called with the records keyed by date text.
 * SetLeftData builds one date entry per key and selects the first one. Each selection fills the
 * right list with the records for that date.
 */
using System.Collections.Generic;
using XLua;

/*** 开拓者-战斗记录的界面
*/
[Hotfix]
public class HKUIHuntKillFightLogTip : HKUIHuntKillTipBase
{
    /// <summary>
    /// 左边菜单的内容
    /// </summary>
    public AdvenceListContent m_wrapLeft;
    /// <summary>
    /// 右边菜单的内容
    /// </summary>
    public AdvenceListContent m_wrapRight;
    /// <summary>
    /// 暂无记录文本
    /// </summary>
    public UILabel labelNoMess;
    /// <summary>
    /// 保存当前选择的左边条目
    /// </summary>
    HKUIHuntKillFightLogTypeItem currLeftItem;

    /// <summary>
    /// Records keyed by date text. The keys become the left list entries, and the right list's
    /// records are looked up here.
    /// </summary>
    Dictionary<string, List<HKUIHuntKillFightLogItemModel>> dic = new Dictionary<string, List<HKUIHuntKillFightLogItemModel>>();

    public override void Awake()
    {
        base.Awake();

        m_wrapLeft.onItemClick += OnLeftItemClick;
    }

    public override void OnOpen()
    {
        base.OnOpen();

        // Clearing the selection lets the first entry be selected again after reopening, because a
        // click on the item that is already current returns early.
        currLeftItem = null;
        ChangeListObjActive(false);
        HKRequestManager.getInstance().HuntKillRecord();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// 改变界面内容的显示
    /// </summary>
    private void ChangeListObjActive(bool _show)
    {
        m_wrapLeft.gameObject.SetActive(_show);
        m_wrapRight.gameObject.SetActive(_show);
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_dic"></param>
    public void SetData(Dictionary<string, List<HKUIHuntKillFightLogItemModel>> _dic)
    {
        dic = _dic;
        SetLeftData();
    }

    /// <summary>
    /// 设置左边的数据
    /// </summary>
    private void SetLeftData()
    {
        labelNoMess.gameObject.SetActive(dic.Count == 0);
        ChangeListObjActive(dic.Count > 0);
        if (dic.Count == 0)
        {
            return;
        }
        var modelList = new List<HKUIHuntKillFightLogTypeModel>();
        foreach (var value in dic)
        {
            modelList.Add(new HKUIHuntKillFightLogTypeModel(value.Key));
        }
        
        m_wrapLeft.setData(modelList.ConvertAll(l => l as object));

        // With a non-empty dictionary, the first date is selected by default so the right list is
        // filled straight away.
        OnLeftItemClick(m_wrapLeft.GetItem(0));//默认选中第一个
    }

    private void OnLeftItemClick(BaseListItem _item)
    {
        HKUIHuntKillFightLogTypeItem typeItem = _item as HKUIHuntKillFightLogTypeItem;
        if (currLeftItem == typeItem)//相同就不切换
        {
            return;
        }
        if (currLeftItem != null)//上一次选中的，改变选中状态
        {
            currLeftItem.ChangeSelect(false);
        }

        currLeftItem = typeItem;
        currLeftItem.ChangeSelect(true);
        SetRightData(typeItem.GetCurrData());
    }

    /// <summary>
    /// 设置右边的数据
    /// </summary>
    private void SetRightData(HKUIHuntKillFightLogTypeModel _model)
    {
        // dateStr was taken from a key of dic in SetLeftData, so the lookup matches as long as dic
        // is unchanged.
        var getList = dic[_model.dateStr];
        
        m_wrapRight.setData(getList.ConvertAll(l => l as object));
    }
}
