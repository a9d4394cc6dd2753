/*
 * Holds one row of the task table, plus derived fields parsed from its '#', '|' and '&' delimited
 * string columns. Once the row's fields and local_target_type are set, SetLocalData fills the
 * next-id list, the unlock-instance list and the state-trigger map, and computes
 * local_progressTotal from target_conditions. Reward items are parsed again on every read of
 * local_add_goods and filtered by the current hero's occupation. local_allAdd_goods adds the gold,
 * diamond and exp columns on top of those items. The target type also decides whether the task
 * opens a UI window or enters an instance.
 */
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
[Serializable]
public class table_task : HKDataModelInterface
{

    [NonSerialized]
    List<int> _local_next_ids = new List<int>();

    public int id;
    public int chapter_id;
    public int task_type;
   /// <summary>
   /// A '#' separated list of ints; for example "102#103" becomes [102, 103] in local_next_ids
   /// after SetLocalData.
   /// </summary>
   public string next_ids;
   public int instance_id;
   public string unlock_instance_ids;
   public int level_trigger;
   public int instance_config_id;
   public string name_i18n;
   public string content_desc_i18n;
   public string target_desc_i18n;
   public int begin_npc_id;
   public int end_npc_id;
   public int target_type;
   /// <summary>
   /// How this string is read depends on the target type; see GetProgressTotal for the plain number
   /// and the "a#b" forms.
   /// </summary>
   public string target_conditions;
   public int add_gold;
   public int add_diamond;
   public int add_exp;
   /// <summary>
   /// Entries are separated by '&amp;', and each entry is "tableId#count#occupation"; see
   /// AnalysisGoodsData.
   /// </summary>
   public string add_goods;
   /// <summary>
   /// Pairs written as "key|value" and joined by '#', parsed into local_state_trigger_id.
   /// </summary>
   public string state_trigger_id;
   public int plot_config_id;
   public int task_tempo;
   public int task_tempo_done;

    //自定义字段
    /// <summary>
    /// 倒计时
    /// </summary>
    public int timeLimit { get; set; }
    /// <summary>
    /// 任务类型
    /// </summary>
    public HKTaskDefine.HKTaskType local_task_type { get; set; }
    /// <summary>
    /// 下一个任务
    /// </summary>
    public List<int> local_next_ids
    {
        get
        {
            return _local_next_ids;
        }
    }

    [NonSerialized]
    List<int> _local_unlock_instance_ids = new List<int>();

    public List<int> local_unlock_instance_ids
    {
        get
        {
            return _local_unlock_instance_ids;
        }
    }
    /// <summary>
    /// 完成条件
    /// </summary>
    public HKTaskDefine.HKTargetType local_target_type { get; set; }

    [NonSerialized]
    List<KeyValuePair<int, int>> _local_add_goods = new List<KeyValuePair<int, int>>();
    /// <summary>
    /// 领取的物品
    /// </summary>
    public List<KeyValuePair<int, int>> local_add_goods
    {
        // Reading this property clears and refills the same list instance every time, so a
        // reference kept from an earlier read changes with each later read.
        get {
            AnalysisGoodsData();
            return _local_add_goods;
        }
       
    }

    [NonSerialized]
    List<KeyValuePair<int, int>> _local_allAdd_goods = new List<KeyValuePair<int, int>>();

    public List<KeyValuePair<int, int>> local_allAdd_goods
    {
        get
        {
            // The parsed items are copied into a fresh list, so appending the currency entries
            // below never adds them to _local_add_goods.
            List<KeyValuePair<int, int>> _localAddGoods = local_add_goods;
            List<KeyValuePair<int, int>> _tempAddGoods = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < _localAddGoods.Count; i++)
            {
                KeyValuePair<int, int> _kv = _localAddGoods[i];
                KeyValuePair<int, int> _tempKv = new KeyValuePair<int, int>(_kv.Key, _kv.Value);
                _tempAddGoods.Add(_tempKv);
            }
            // Only non-zero columns are added. For example, add_gold 500, add_diamond 0 and
            // add_exp 20 append (1311, 500) and (1318, 20), and nothing for 1312.
            if (add_gold != 0)
            { 
                 _tempAddGoods.Add(new KeyValuePair<int, int>(1311, add_gold));
            }
            if (add_diamond != 0)
            {
                _tempAddGoods.Add(new KeyValuePair<int, int>(1312, add_diamond));
            }
            if (add_exp != 0)
            {
                _tempAddGoods.Add(new KeyValuePair<int, int>(1318, add_exp));
            }
            return _tempAddGoods;
        }
    }
    /// <summary>
    ///  状态触发列表
    /// </summary>
    [NonSerialized]
    Dictionary<int, int> _local_state_trigger_id = new Dictionary<int, int>();
    public Dictionary<int, int> local_state_trigger_id
    {
        get
        {
           return _local_state_trigger_id;
        }
    }
    /// <summary>
    /// 任务条件总数
    /// </summary>
    public int local_progressTotal { get; set; }
    /// <summary>
    /// 设置本地化的数据
    /// </summary>
    public void SetLocalData()
    {
        // The progress total switches on local_target_type, so that property must be assigned
        // before this call. Parsing runs first, but the total does not depend on it.
        AnalysisAllLocalData();
        local_progressTotal = GetProgressTotal();
    }
    /// <summary>
    /// 任务前置任务
    /// </summary>
    public int premise_task_id { get; set; }
    /// <summary>
    /// Only these four equipment target types have a window, and all of them map to ForgeWindow.
    /// </summary>
    Dictionary<HKTaskDefine.HKTargetType, HKUIDefine.WindowType> m_uiTargetType = new Dictionary<HKTaskDefine.HKTargetType, HKUIDefine.WindowType> { { HKTaskDefine.HKTargetType.Equip_Intensity_All, HKUIDefine.WindowType.ForgeWindow },
        { HKTaskDefine.HKTargetType.Equip_Intensity, HKUIDefine.WindowType.ForgeWindow },
        { HKTaskDefine.HKTargetType.Equip_JinLian_All, HKUIDefine.WindowType.ForgeWindow },
        { HKTaskDefine.HKTargetType.Equip_JinLian,HKUIDefine.WindowType.ForgeWindow } };
    /// <summary>
    /// 是否打开UI窗口
    /// </summary>
    public bool IsOpenUIWindow()
    {
        return m_uiTargetType.ContainsKey(local_target_type);
    }

    /// <summary>
    /// 获取打开的窗口
    /// </summary>
    public HKUIDefine.WindowType GetUIWindow()
    {
        // This throws KeyNotFoundException for a target type that is not in the map, so check
        // IsOpenUIWindow first.
        return m_uiTargetType[local_target_type];
    }

    /// <summary>
    /// 是否进入副本
    /// </summary>
    private List<HKTaskDefine.HKTargetType> m_fubenTargetType = new List<HKTaskDefine.HKTargetType> { HKTaskDefine.HKTargetType.PassFuBen };
    /// <summary>
    /// Only PassFuBen counts as entering an instance.
    /// </summary>
    public bool IsEnterInatance()
    {
        return m_fubenTargetType.Contains(local_target_type);
    }
    /// <summary>
    /// 获取进度条最大值
    /// </summary>
    int GetProgressTotal()
    {
        // Any target type not listed below, along with FindNpc and PassFuBen, gets a total of 1.
        int _result = 1;
        switch (local_target_type)
        {
            case HKTaskDefine.HKTargetType.FindNpc:
                _result = 1;
                break;
            case HKTaskDefine.HKTargetType.PassFuBen:
                _result = 1;
                break;
            case HKTaskDefine.HKTargetType.Player_UpgradeLevel:
                // The whole target_conditions string must be a single integer, for example "30"
                // gives 30; anything else makes int.Parse throw.
                _result = int.Parse(target_conditions);
                break;
            case HKTaskDefine.HKTargetType.Equip_Intensity_All:
                string[] _equip_Intensity_AllData = target_conditions.Split('#');
                // If the string has anything other than exactly two '#' parts, the total stays 1.
                // For example, "-1#5" gives 10, because a first part of -1 selects the fixed 10,
                // while "3#5" gives 5.
                if (_equip_Intensity_AllData.Length == 2)
                {
                    int _ntype = int.Parse(_equip_Intensity_AllData[0]);
                    if (_ntype == -1)
                    {
                        _result = 10;
                    }
                    else
                    {
                        _result = int.Parse(_equip_Intensity_AllData[1]);
                    }
                }
                break;
            case HKTaskDefine.HKTargetType.Equip_JinLian_All:
                string[] _equip_JinLian_All = target_conditions.Split('#');
                if (_equip_JinLian_All.Length == 2)
                {
                    int _ntype = int.Parse(_equip_JinLian_All[0]);
                    if (_ntype == -1)
                    {
                        _result = 10;
                    }
                    else
                    {
                        _result = int.Parse(_equip_JinLian_All[1]);
                    }
                }
                break;
            case HKTaskDefine.HKTargetType.Equip_Intensity:
                string[] _equip_Intensity = target_conditions.Split('#');
                if (_equip_Intensity.Length == 2)
                {
                    int _typePos = int.Parse(_equip_Intensity[0]);
                    if (_typePos == -1)
                    {
                        _result = 10;
                    }
                    else
                    {
                        _result = int.Parse(_equip_Intensity[1]);
                    }
                }
                break;
            case HKTaskDefine.HKTargetType.Equip_JinLian:
                string[] _equip_JinLian = target_conditions.Split('#');
                if (_equip_JinLian.Length == 2)
                {
                    int _typePos = int.Parse(_equip_JinLian[0]);
                    if (_typePos == -1)
                    {
                        _result = 10;
                    }
                    else
                    {
                        _result = int.Parse(_equip_JinLian[1]);
                    }
                }
                break;
            default:
                break;
        }
        return _result; 
    }
    /// <summary>
    /// 解析本地化的数据
    /// </summary>
    void AnalysisAllLocalData()
    {
        AnalysisData(local_next_ids, next_ids);
        AnalysisData(local_unlock_instance_ids, unlock_instance_ids);
        AnalysisData(local_state_trigger_id, state_trigger_id);
    }
    /// <summary>
    /// 解析列表类的数据
    /// </summary>
    void AnalysisData(List<int> _list, string _string)
    {
        // Clearing first means a repeated SetLocalData call replaces the earlier contents instead
        // of adding to them.
        _list.Clear();
        if (!string.IsNullOrEmpty(_string))
        {
            string[] _nextIds = _string.Split('#');
            foreach (string _sdata in _nextIds)
            {
                // Every '#' part must parse as an int, so an empty part, as in "1##2", makes
                // int.Parse throw.
                _list.Add(int.Parse(_sdata));
            }
        }
    }
    /// <summary>
    /// 解析字典类型的数据
    /// </summary>
    void AnalysisData(Dictionary<int, int> _dic, string _string)
    {
        _dic.Clear();
        if (!string.IsNullOrEmpty(_string))
        {
            string[] _dicDatas = _string.Split('#');
            foreach (string _ddata in _dicDatas)
            {
                string[] _kv = _ddata.Split('|');
                // Each part needs a '|' and keys must be unique. A part without '|' throws
                // IndexOutOfRangeException, and a repeated key makes Dictionary.Add throw
                // ArgumentException.
                _dic.Add(int.Parse(_kv[0]), int.Parse(_kv[1]));
            }
        }
    }
    /// <summary>
    /// 解析物品数据 -1代表全职业，职业（0战士，1弓箭，2法师）
    /// </summary>
    void AnalysisGoodsData()
    {
        _local_add_goods.Clear();
        string _string = add_goods;
        // The hero's occupation is read before the empty check, so this lookup runs on every read
        // of local_add_goods, even when add_goods is empty.
        int nOccupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        if (!string.IsNullOrEmpty(_string))
        {
            string[] _dicDatas = _string.Split('&');
            foreach (string _ddata in _dicDatas)
            {
                string[] _kv = _ddata.Split('#');
                // An entry without exactly three '#' fields is skipped silently rather than
                // rejected.
                if (_kv.Length != 3)
                    continue;

                int occupation = int.Parse(_kv[2]);
                // For example, with add_goods "1001#2#-1&1002#1#0" and a hero occupation of 1,
                // only (1001, 2) is kept: -1 matches every occupation, and 0 does not match 1.
                if (occupation == -1 || nOccupation == occupation)
                {
                    int tableId = int.Parse(_kv[0]);
                    int num = int.Parse(_kv[1]);
                    var goodsInfo = new KeyValuePair<int, int>(tableId, num);
                    _local_add_goods.Add(goodsInfo); //用于创建单个物品
                }
            }
        }
    }

    /// <summary>
    /// Each "key|value" part gets its own one-entry dictionary, so repeated keys are kept as
    /// separate list items rather than conflicting.
    /// </summary>
    void AnalysisData(List<Dictionary<string, string>> _dicList, string _string)
    {
        _dicList.Clear();
        if (!string.IsNullOrEmpty(_string))
        {
            string[] _data = _string.Split('#');
            foreach (string _da in _data)
            {
                string[] _kv = _da.Split('|');
                Dictionary<string, string> _tempDic = new Dictionary<string, string>();
                _tempDic.Add(_kv[0], _kv[1]);
                _dicList.Add(_tempDic);
            }
        }
    }
    /// <summary>
    /// This is the same as the overload above, except that the key and value are parsed as ints, so
    /// non-numeric text throws.
    /// </summary>
    void AnalysisData(List<Dictionary<int, int>> _dicList, string _string)
    {
        _dicList.Clear();
        if (!string.IsNullOrEmpty(_string))
        {
            string[] _data = _string.Split('#');
            foreach (string _da in _data)
            {
                string[] _kv = _da.Split('|');
                Dictionary<int, int> _tempDic = new Dictionary<int, int>();
                _tempDic.Add(int.Parse(_kv[0]), int.Parse(_kv[1]));
                _dicList.Add(_tempDic);
            }
        }
    }

    /// <summary>
    /// Returns false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }


}
