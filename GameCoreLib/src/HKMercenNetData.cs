using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// The mercenary data the server hands over: the owned mercenaries, the fighter, the bond sets,
/// the mercenary souls (fragments), plus the selections the mercenary windows share (the one being
/// levelled or starred up and its chosen materials). The windows read it; the request/reply code
/// fills it.
/// </summary>
public class HKMercenNetData : HKSingletonMonoBehaviour<HKMercenNetData>
{
    /// <summary>Owned mercenaries.</summary>
    public List<HKMercenBaseData> m_mercenNetData = new List<HKMercenBaseData>();

    /// <summary>mercen_id of every kind the player has owned.</summary>
    public List<int> m_hadMercenKind = new List<int>();

    /// <summary>Mercenary souls (fragments) by soul id.</summary>
    public Dictionary<int, MercenHunItemModel> m_mercenHunNetData = new Dictionary<int, MercenHunItemModel>();

    /// <summary>Bond set id -> activated star.</summary>
    public Dictionary<int, int> mercenGroupDic = new Dictionary<int, int>();

    /// <summary>
    /// Mercenary grade -> highest resonance level; filled when the tables load
    /// (HKMercenResonanceManager.LoadCompleteEvent).
    /// </summary>
    public Dictionary<int, int> mercenResonanceMaxLevel = new Dictionary<int, int>();

    /// <summary>id of the mercenary that fights beside the hero; 0 or less for none.</summary>
    public int mercenFightId;

    /// <summary>The entry selected in the mercenary list.</summary>
    public HKUIMercensListItemModel currMercensListItemData;

    /// <summary>The mercenary being starred up, and the mercenaries chosen as its materials.</summary>
    public HKMercenBaseData jinjie_Mercen;
    public List<HKMercenBaseData> materialList = new List<HKMercenBaseData>();

    /// <summary>The mercenary being levelled, and the materials chosen to feed it.</summary>
    public HKMercenBaseData tunshi_Mercen;
    public List<HKMercenAndItemModel> upGradeMaterialList = new List<HKMercenAndItemModel>();

    /// <summary>The last level-up preview asked for: mercenary id and its materials.</summary>
    public int previewMercenId;
    public List<HKMercenAndItemModel> previewMaterialList = new List<HKMercenAndItemModel>();

    #region child windows

    /// <summary>
    /// Opens the mercenary window's child window for a module tab (resonance, bond, halo, skill,
    /// level-up), showing the mercenary selected in the list. _onOpen, when given, gets the opened
    /// window's object.
    /// </summary>
    public static GameObject OpenChildWin(HKModuleDefine.moduleType _module, System.Action<GameObject> _onOpen)
    {
        HKUIDefine.WindowType winType = GetChildWindowType(_module);
        if (winType == HKUIDefine.WindowType.None)
        {
            return null;
        }
        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(winType, false);
        HKUIMercensListItemModel curr = GetInstance().currMercensListItemData;
        if (null != go && null != curr)
        {
            switch (_module)
            {
                case HKModuleDefine.moduleType.MercenResonance:
                    go.GetComponent<HKUIMercenResonanceUI>().Show(curr);
                    break;
                case HKModuleDefine.moduleType.MercenGroup:
                    go.GetComponent<HKUIMercenGroupUI>().SetData(curr.mercenData.mercen_id);
                    break;
                case HKModuleDefine.moduleType.MercenHalo:
                    go.GetComponent<HKUIMercenHaloUI>().Show(curr);
                    break;
            }
        }
        if (null != go && null != _onOpen)
        {
            _onOpen(go);
        }
        return go;
    }

    public static void CloseChildWin(HKUIDefine.WindowType _type)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_type, true);
    }

    private static HKUIDefine.WindowType GetChildWindowType(HKModuleDefine.moduleType _module)
    {
        switch (_module)
        {
            case HKModuleDefine.moduleType.MercenResonance:
                return HKUIDefine.WindowType.MercenResonanceWindow;
            case HKModuleDefine.moduleType.MercenGroup:
                return HKUIDefine.WindowType.MercenGroupWindow;
            case HKModuleDefine.moduleType.MercenHalo:
                return HKUIDefine.WindowType.MercenHaloWindow;
            case HKModuleDefine.moduleType.MercenSkillUpgrade:
                return HKUIDefine.WindowType.MercenSkillUpgradeWindow;
        }
        return HKUIDefine.WindowType.None;
    }

    /// <summary>Shows _msg in the common level-up effect window.</summary>
    public static void ShowCommonUpLevelEffect(string _msg)
    {
        HKUICommonUpLevelEffect win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUICommonUpLevelEffect>(HKUIDefine.WindowType.CommonUpLevelEffect, false);
        if (null != win)
        {
            win.ShowCommonUpLevelTip(_msg);
        }
    }

    /// <summary>Shows or hides the 3D model of the mercenary window's detail page.</summary>
    public void SetDeatilMercen3DActive(bool _active)
    {
        HKUIMercenWindowManager win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow, false);
        if (null != win && null != win.mercen3dModelUI && null != win.mercen3dModelUI.show3dModel)
        {
            win.mercen3dModelUI.show3dModel.gameObject.SetActive(_active);
        }
    }

    /// <summary>Shows or hides the 3D models in the window of _winType that shows the fighter.</summary>
    public void SetFightMercen3DActive(bool _active, HKUIDefine.WindowType _winType)
    {
        if (_winType == HKUIDefine.WindowType.MercenWindow)
        {
            SetDeatilMercen3DActive(_active);
            return;
        }
        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(_winType, false);
        if (null == go)
        {
            return;
        }
        HKUINativeComponent[] models = go.GetComponentsInChildren<HKUINativeComponent>(true);
        for (int i = 0; i < models.Length; i++)
        {
            models[i].gameObject.SetActive(_active);
        }
    }

    #endregion

    #region lookups

    public HKMercenBaseData GetMercenBaseDataById(int _id)
    {
        for (int i = 0; i < m_mercenNetData.Count; i++)
        {
            if (m_mercenNetData[i].id == _id)
            {
                return m_mercenNetData[i];
            }
        }
        return null;
    }

    /// <summary>The owned mercenary of a kind (table_mercen_model.mercen_id).</summary>
    public HKMercenBaseData GetMercenBaseDataByMercenId(int _mercenId)
    {
        for (int i = 0; i < m_mercenNetData.Count; i++)
        {
            HKMercenBaseData data = m_mercenNetData[i];
            if (null != data.model && data.model.mercen_id == _mercenId)
            {
                return data;
            }
        }
        return null;
    }

    public string GetIconNameByElement(int _element)
    {
        return HKIconDefine.GetIconNameByElement((HKSpriteDefine.HKElementDefine)_element);
    }

    /// <summary>Soul item id -> count held, for the bag.</summary>
    public Dictionary<int, int> GetMercenHunDic()
    {
        Dictionary<int, int> dic = new Dictionary<int, int>();
        foreach (MercenHunItemModel hun in m_mercenHunNetData.Values)
        {
            int num;
            dic.TryGetValue(hun.itemId, out num);
            dic[hun.itemId] = num + hun.currNum;
        }
        return dic;
    }

    /// <summary>
    /// The halo bonuses of the owned mercenaries, summed per bonus type: the first bonus of a halo
    /// row counts as a fraction (addValue1), the second as a flat amount (addValue2) (a guess from
    /// HKMercenHaloAddProModel's two values).
    /// </summary>
    public Dictionary<HKMercensDefine.MercenHaloAddProType, HKMercenHaloAddProModel> GetMercenAllHaloAddProModel()
    {
        Dictionary<HKMercensDefine.MercenHaloAddProType, HKMercenHaloAddProModel> dic = new Dictionary<HKMercensDefine.MercenHaloAddProType, HKMercenHaloAddProModel>();
        for (int i = 0; i < m_mercenNetData.Count; i++)
        {
            HKMercenBaseData data = m_mercenNetData[i];
            if (data.haloId <= 0 || data.haloLevel <= 0)
            {
                continue;
            }
            table_mercen_halo halo = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetMercenHaloById(data.haloId, data.haloLevel);
            if (null == halo)
            {
                continue;
            }
            AddHaloPro(dic, HKMercensDefine.GetMercenHaloAddProTypeById(halo.add_pro_type1), halo.add_value1, 0f);
            AddHaloPro(dic, HKMercensDefine.GetMercenHaloAddProTypeById(halo.add_pro_type2), 0f, halo.add_value2);
        }
        return dic;
    }

    private static void AddHaloPro(Dictionary<HKMercensDefine.MercenHaloAddProType, HKMercenHaloAddProModel> _dic, HKMercensDefine.MercenHaloAddProType _type, float _value1, float _value2)
    {
        if (_type == HKMercensDefine.MercenHaloAddProType.None)
        {
            return;
        }
        HKMercenHaloAddProModel model;
        if (_dic.TryGetValue(_type, out model))
        {
            model.addValue1 += _value1;
            model.addValue2 += _value2;
        }
        else
        {
            _dic.Add(_type, new HKMercenHaloAddProModel(_type, _value1, _value2));
        }
    }

    #endregion

    #region bond sets

    /// <summary>The activated star of a bond set; -1 when it was never activated.</summary>
    public int GetMercenGroupStar(int _groupId)
    {
        int star;
        if (mercenGroupDic.TryGetValue(_groupId, out star))
        {
            return star;
        }
        return -1;
    }

    /// <summary>
    /// 1: the next star can be activated now; 2: activated, nothing to activate now; 3: not
    /// activated and cannot be yet. (The window sorts by it and colours 1 and 3 alike.)
    /// </summary>
    public int GetMercenGroupActivateType(int _groupId)
    {
        if (HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenGroupBySingleTipGroupId(_groupId))
        {
            return 1;
        }
        return mercenGroupDic.ContainsKey(_groupId) ? 2 : 3;
    }

    public void SetMercenGroupList(Dictionary<int, int> _dic)
    {
        mercenGroupDic.Clear();
        if (null == _dic)
        {
            return;
        }
        foreach (KeyValuePair<int, int> kv in _dic)
        {
            mercenGroupDic[kv.Key] = kv.Value;
        }
    }

    /// <summary>The server activated star _star of bond set _id.</summary>
    public void MercenGroupActivateBack(int _id, int _star)
    {
        mercenGroupDic[_id] = _star;
    }

    /// <summary>Refreshes the mercenary list of the open mercenary window.</summary>
    public void MercenRreshList()
    {
        HKUIMercenWindowManager win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow, false);
        if (null != win && null != win.mercensList)
        {
            win.mercensList.Refresh();
        }
    }

    #endregion

    #region star up

    /// <summary>False when the mercenary is already at the highest star (or has no star-up row).</summary>
    public bool VerifyUpStarForStarGrade(HKMercenBaseData _data, bool _showTip = true)
    {
        if (null == _data || null == _data.model)
        {
            return false;
        }
        if (_data.starServer >= HKMercensDefine.MercenGradeS)
        {
            return false;
        }
        return null != DataBaseManager<HKMercenStarUpgradeManager, table_mercen_star_upgrade>.GetInstance().GetMercenStarUpgradeModel(_data.model.grade, _data.starServer);
    }

    /// <summary>Whether the player holds the star-up item the row asks for.</summary>
    public bool VerifyUpStarForItemNum(table_mercen_star_upgrade _model, bool _showTip = true)
    {
        if (null == _model)
        {
            return false;
        }
        return _model.item_id <= 0 || CommonTools.GetHaveNum(_model.item_id) >= _model.item_num;
    }

    /// <summary>Whether enough other mercenaries of the starred-up one's kind are owned to serve as materials.</summary>
    public bool UpStarHaveMercenNum(table_mercen_star_upgrade _model, bool _showTip = true)
    {
        if (null == _model)
        {
            return false;
        }
        if (_model.mercen_model_num <= 0)
        {
            return true;
        }
        if (null == jinjie_Mercen)
        {
            return false;
        }
        return GetUpStarList(GetUpStarSameType(jinjie_Mercen, jinjie_Mercen.id)).Count >= _model.mercen_model_num;
    }

    /// <summary>The owned mercenaries of _data's kind, except the one with id _exceptId.</summary>
    public List<HKMercenBaseData> GetUpStarSameType(HKMercenBaseData _data, int _exceptId)
    {
        List<HKMercenBaseData> list = new List<HKMercenBaseData>();
        if (null == _data || null == _data.model)
        {
            return list;
        }
        for (int i = 0; i < m_mercenNetData.Count; i++)
        {
            HKMercenBaseData data = m_mercenNetData[i];
            if (data.id != _exceptId && null != data.model && data.model.mercen_id == _data.model.mercen_id)
            {
                list.Add(data);
            }
        }
        return list;
    }

    /// <summary>Of _list, the ones free to be used up: not the fighter, not placed in a dungeon.</summary>
    public List<HKMercenBaseData> GetUpStarList(List<HKMercenBaseData> _list)
    {
        return _list.Where(l => l.id != mercenFightId && !l.MercenInDungeon()).ToList();
    }

    #endregion

    #region level up (devour)

    /// <summary>Whether the levelled mercenary can still gain levels (below the hero's level).</summary>
    public bool VerifyUpGradeForNum(bool isWindow = false)
    {
        if (null == tunshi_Mercen)
        {
            return false;
        }
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null != hero && null != hero.Data && tunshi_Mercen.level >= hero.Data.level)
        {
            return false;
        }
        return DataBaseManager<HKMercenModelUpgradeManager, table_mercen_model_upgrade>.GetInstance().GetNextLevelExp(tunshi_Mercen.level) != 0;
    }

    /// <summary>
    /// Whether the player holds items that can feed a mercenary. The code names no such item, so
    /// only mercenaries serve as materials here.
    /// </summary>
    public bool VerifyUpGradeForItemNum()
    {
        return false;
    }

    /// <summary>Owned mercenaries that can be fed to another: not the fighter, not in a dungeon.</summary>
    public List<HKMercenBaseData> GetTunShiMercenList()
    {
        return GetUpStarList(m_mercenNetData);
    }

    /// <summary>
    /// Up to _maxNum materials to feed _data, lowest grade and level first (isAll: any grade;
    /// otherwise only grades not above _data's).
    /// </summary>
    public List<HKMercenAndItemModel> GetTunShiList(HKMercenBaseData _data, bool isAll, int _maxNum)
    {
        List<HKMercenAndItemModel> list = new List<HKMercenAndItemModel>();
        if (null == _data)
        {
            return list;
        }
        IEnumerable<HKMercenBaseData> mercens = GetTunShiMercenList()
            .Where(l => l != _data && l.id != _data.id && null != l.model)
            .Where(l => isAll || null == _data.model || l.model.grade <= _data.model.grade)
            .OrderBy(l => l.model.grade).ThenBy(l => l.level);
        foreach (HKMercenBaseData m in mercens)
        {
            if (list.Count >= _maxNum)
            {
                break;
            }
            HKMercenAndItemModel model = new HKMercenAndItemModel();
            model.type = HKMercenAndItemModel.recruityType.mercen;
            model.mercenBaseData = m;
            model._mercenModel = m.model;
            list.Add(model);
        }
        return list;
    }

    /// <summary>Keeps the materials chosen for the level-up preview of mercenary _id.</summary>
    public void MercenUpdatePreview(int _id, List<HKMercenAndItemModel> _list)
    {
        previewMercenId = _id;
        previewMaterialList = null == _list ? new List<HKMercenAndItemModel>() : new List<HKMercenAndItemModel>(_list);
    }

    #endregion
}
