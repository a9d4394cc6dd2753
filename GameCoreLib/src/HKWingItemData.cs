/*
 * Wraps one wing table row together with the player's state for that wing. One constructor takes
 * the row directly; the other looks it up by id through HKWingDataManager. The two position lists
 * are parsed from the row's strings on first read and cached, so later reads reuse the same lists.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 一个翅膀的数据：表里的配置（Data）、等级、进阶格子、获得状态、碎片数量与战力
/// </summary>
public class HKWingItemData
{
    /// <summary>
    /// 翅膀的获得状态。The numbers are a guess: UnGotState 未获得, NoGetState 获得但未穿戴,
    /// GotState 已获得, WearingState 正在穿戴, Weared 已穿戴.
    /// </summary>
    public enum WingGotState
    {
        UnGotState = 0,
        NoGetState = 1,
        GotState = 2,
        WearingState = 3,
        Weared = 4,
    }

    /// <summary>
    /// Set from the row in the first constructor (0 when the row is null) and from the argument in
    /// the second, so the second keeps the id even when its lookup yields no row.
    /// </summary>
    private int id;
    private table_wing data;
    /// <summary>
    /// Both caches stay null until their property is first read.
    /// </summary>
    private List<List<float>> modelPosList;
    private List<List<float>> gridViewModelPosList;

    /// <summary>
    /// 等级
    /// </summary>
    public int Level;
    /// <summary>
    /// 进阶格子（星级）的序号
    /// </summary>
    public int GridIndex;
    /// <summary>
    /// 获得状态
    /// </summary>
    public WingGotState GotState = WingGotState.UnGotState;
    /// <summary>
    /// 已收集的合成碎片数量
    /// </summary>
    public int ChipNum;
    /// <summary>
    /// 战力
    /// </summary>
    public int FightPowerValue;
    /// <summary>
    /// 是否在主城等场景中展示（别的玩家的翅膀）
    /// </summary>
    public bool IsCityShow;
    /// <summary>
    /// 穿戴者的职业
    /// </summary>
    public int Occupation;

    public HKWingItemData(table_wing _data)
    {
        data = _data;
        id = null != _data ? _data.id : 0;
    }

    /// <summary>
    /// 按翅膀id与格子建一个展示用的翅膀（别的玩家、选角色界面等），配置取自HKWingDataManager
    /// </summary>
    public HKWingItemData(int _wingId, int _gridIndex, bool isCityShow = false, int occ = 0)
    {
        id = _wingId;
        GridIndex = _gridIndex;
        IsCityShow = isCityShow;
        Occupation = occ;
        data = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingTableById(_wingId);
    }

    public int Id
    {
        get { return id; }
    }

    public table_wing Data
    {
        get { return data; }
    }

    /// <summary>
    /// 界面模型的位置、旋转、缩放：[0] x,y,z  [1] rx,ry,rz  [2] scale
    /// </summary>
    public List<List<float>> ModelPosList
    {
        get
        {
            if (null == modelPosList)
            {
                // A null row gives an empty list, which is cached like any other, so parsing is
                // not attempted again.
                modelPosList = ParsePosList(null != data ? data.model_pos : null);
            }
            return modelPosList;
        }
    }

    /// <summary>
    /// 进阶界面模型的位置、旋转、缩放，格式同ModelPosList
    /// </summary>
    public List<List<float>> GridViewModelPosList
    {
        get
        {
            if (null == gridViewModelPosList)
            {
                gridViewModelPosList = ParsePosList(null != data ? data.grid_model_pos : null);
            }
            return gridViewModelPosList;
        }
    }

    /// <summary>
    /// "x,y,z|rx,ry,rz|scale" -> [[x,y,z],[rx,ry,rz],[scale]]; an empty string gives an empty list
    /// </summary>
    private static List<List<float>> ParsePosList(string _str)
    {
        List<List<float>> list = new List<List<float>>();
        if (string.IsNullOrEmpty(_str))
        {
            return list;
        }
        // Groups may be split by '|' or '#', and values by ',' or '_'; empty pieces are dropped,
        // e.g. "1_2_3#0,90" gives [[1,2,3],[0,90]].
        foreach (string part in _str.Split(new char[] { '|', '#' }, StringSplitOptions.RemoveEmptyEntries))
        {
            List<float> values = new List<float>();
            foreach (string v in part.Split(new char[] { ',', '_' }, StringSplitOptions.RemoveEmptyEntries))
            {
                float f;
                // Invariant culture makes '.' the decimal point on every device locale; a value
                // that fails to parse is skipped, so a group can come out shorter than expected.
                if (float.TryParse(v.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
                {
                    values.Add(f);
                }
            }
            // A group whose values all failed is still added as an empty list, so later groups
            // keep their index.
            list.Add(values);
        }
        return list;
    }
}
