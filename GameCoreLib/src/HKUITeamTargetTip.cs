/*
 * Runs a two-column popup for choosing a team target. The left list holds target types from
 * HKTeamDefine.GetTeamTargetTypes, and the right list holds concrete targets for the selected
 * type. OnOpen fills the left list, and once that list reports ready, the entry for the requested
 * type is selected by default. Choosing a type does one of three things: it requests teams at
 * once, builds targets from local config, or calls RequestTeamTarget and waits for a
 * TeamTargetInfo* method. Rift types refresh their countdowns every second. Clicking a right entry
 * requests teams for it and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class HKUITeamTargetTip : MonoBehaviour
{
    public GameObject closeObj;
    public GameObject closeObj1;
    //数据源
    public AdvenceListContent m_wrapLeft;
    /// <summary>
    /// Left index to select once the list is ready. SetLeftData writes it, OnReady reads it, and it
    /// stays 0 when the requested type is not in the list.
    /// </summary>
    private int m_wrapIndex;

    public AdvenceListContent m_wrapRight;

    /// <summary>
    /// Currently selected left cell. While it is null, the Shenyunzhidi and rift reply methods
    /// return without changing the right list.
    /// </summary>
    private HKUITeamTargetTypeItem currItemLeft;

    public void Awake()
    {
        // Awake runs once per instance, so reopening the popup does not stack these +=
        // subscriptions.
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(closeObj1).onClick += CloseWin;

        m_wrapLeft.onItemClick += OnLeftItemClick;
        m_wrapRight.onItemClick += OnRightListClick;
    }

    public void OnOpen(HKTeamDefine.TeamType _teamType)
    {
        // The left list's ready callback picks the default entry; this method does not.
        gameObject.SetActive(true);
        SetLeftData(_teamType);
    }

    public void Close()
    {
        // Cleared so that the next opening reselects the default entry instead of treating it as
        // already chosen; the countdown timer is stopped before the popup is hidden.
        currItemLeft = null;
        ClosePassTime();

        gameObject.SetActive(false);
    }

    void CloseWin(GameObject go)
    {
        Close();
    }
    #region 左侧页签

    void SetLeftData(HKTeamDefine.TeamType _teamType)
    {
        var teamTargetList = HKTeamDefine.GetTeamTargetTypes();

        // setData takes a list of object, which is why the list is converted first.
        m_wrapLeft.setData(teamTargetList.ConvertAll<object>((l) => l));

        // Subscribing only while no handler is attached stops OnReady from being added again on
        // every OnOpen.
        if (m_wrapLeft.onReady == null)
        {
            m_wrapLeft.onReady += OnReady;
        }

        // Falls back to the first entry when no entry matches the requested type.
        m_wrapIndex = 0;
        for (int i = 0; i < teamTargetList.Count; i++)
        {
            var model = teamTargetList[i];
            if (model.teamType == _teamType)
            {
                m_wrapIndex = i;
                break;
            }
        }
    }

    void OnReady()
    {
        // The index is set and the panel refreshed before GetItem looks up the cell. If no cell
        // comes back, nothing is selected and the right list is left as it was.
        m_wrapLeft.index = m_wrapIndex;
        m_wrapLeft.PanelInvalidate();

        var clickItem = m_wrapLeft.GetItem(m_wrapIndex);

        if (clickItem != null)
        {
            //默认数据请求后续处理
            SetLeftItemClick(clickItem, true);
        }
    }

    public void OnLeftItemClick(BaseListItem _item)
    {
        // User clicks pass false, so choosing the abyss type here closes the popup.
        SetLeftItemClick(_item, false);
    }

    void SetLeftItemClick(BaseListItem _item, bool _defaultSelected)
    {
        var typeItem = _item as HKUITeamTargetTypeItem;

        // Clicking the cell that is already selected does nothing, so no duplicate request is
        // sent.
        if (currItemLeft == typeItem)
        {
            return;
        }

        if (currItemLeft != null)
        {
            // Only one cell keeps the highlight; ChangeSelect also stores the flag on that cell's
            // model.
            currItemLeft.ChangeSelect(false);
        }

        currItemLeft = typeItem;
        currItemLeft.ChangeSelect(true);

        var _teamType = currItemLeft.GetCurrData().teamType;
        if (_teamType == HKTeamDefine.TeamType.BattleOfAbyss)
        {
            // The abyss type has no sub-targets, so teams are requested straight away. A user
            // click then closes the popup, while the default selection made on opening keeps it
            // open with an empty right list.
            HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelBattleOfAbyss());

            if (!_defaultSelected)
            {
                Close();
            }
            else
            {
                SetRightListData(new List<object>());
            }

            return;
        }
        else if (_teamType == HKTeamDefine.TeamType.CopyOfMaterial)
        {
            // Material dungeon and tower targets are built from local config and need no request.
            TeamTargetInfoBackByCopyOfMaterial();
            return;
        }
        else if (_teamType == HKTeamDefine.TeamType.ChuangGuan)
        {
            TeamTargetInfoBackByChuangGuan();
            return;
        }

        // All other types ask for their target data through RequestTeamTarget. The right list is
        // filled only when one of the reply methods below is called.
        HKRequestTeamManager.RequestTeamTarget(_teamType);
    }
    #endregion

    #region 目标数据

    public void TeamTargetInfosBackByShenyunzhidi(int _instanceId, int _difficulty)
    {
        // Ignores data that arrives after the user has moved to another type, so it cannot
        // overwrite that type's list.
        if (null == currItemLeft || currItemLeft.GetCurrData().teamType != HKTeamDefine.TeamType.Shenyunzhidi)
        {
            return;
        }

        var list = DataBaseManager<HKSyzdConfigManager, table_syzd_config>.GetInstance().GetAllDiffDataByInstanceID(_instanceId);
        var targetList = new List<HKUITeamTargetModelShenyunzhidi>();

        for (int i = 0; i < list.Count; i++)
        {
            var config = list[i];

            // The third argument is true when _difficulty + 1 >= diff_level. With _difficulty 2,
            // levels 1 to 3 pass and level 4 does not.
            targetList.Add(new HKUITeamTargetModelShenyunzhidi(config.instance_id, config.diff_level, (_difficulty + 1 >= config.diff_level)));
        }

        SetRightListData(targetList.ConvertAll<object>((l) => l));
    }

    /// <summary>
    /// _dic maps a boss config id to its cooldown, and ids missing from it get 0. Only the three
    /// rift types are handled; for any other current type the right list is left untouched.
    /// </summary>
    public void TeamTargetInfoBackByRift(Dictionary<int, int> _dic)
    {
        if (null == currItemLeft)
        {
            return;
        }

        var _teamType = currItemLeft.GetCurrData().teamType;

        switch (_teamType)
        {
            case HKTeamDefine.TeamType.Rift:
            case HKTeamDefine.TeamType.RiftInfernal:
            case HKTeamDefine.TeamType.RiftNoble:
                {
                    // Each rift team type maps to its own RiftType, so GetOpenDatas returns only
                    // that tier's open bosses. The starting RiftWin value is the one the Rift case
                    // keeps.
                    var riftType = HKRiftDefine.RiftType.RiftWin;
                    if (_teamType == HKTeamDefine.TeamType.Rift)
                    {
                        riftType = HKRiftDefine.RiftType.RiftWin;
                    }
                    else if (_teamType == HKTeamDefine.TeamType.RiftInfernal)
                    {
                        riftType = HKRiftDefine.RiftType.RiftInfernalWin;
                    }
                    else if (_teamType == HKTeamDefine.TeamType.RiftNoble)
                    {
                        riftType = HKRiftDefine.RiftType.RiftNobleWin;
                    }

                    var lieXilist = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetOpenDatas(riftType);

                    // Each tier uses its own model class, so the same loop appears three times.
                    // For _dic {101: 300} and open configs 101 and 102, the list gets cooldowns
                    // 300 and 0.
                    if (_teamType == HKTeamDefine.TeamType.Rift)
                    {
                        var targetList = new List<HKUITeamTargetModelRift>();

                        for (int i = 0; i < lieXilist.Count; i++)
                        {
                            var config = lieXilist[i];

                            if (_dic.ContainsKey(config.id))
                            {
                                targetList.Add(new HKUITeamTargetModelRift(config.id, _dic[config.id]));
                            }
                            else
                            {
                                targetList.Add(new HKUITeamTargetModelRift(config.id, 0));
                            }
                        }

                        SetRightListData(targetList.ConvertAll<object>((l) => l));
                    }
                    else if (_teamType == HKTeamDefine.TeamType.RiftInfernal)
                    {
                        var targetList = new List<HKUITeamTargetModelRiftInfernal>();

                        for (int i = 0; i < lieXilist.Count; i++)
                        {
                            var config = lieXilist[i];

                            if (_dic.ContainsKey(config.id))
                            {
                                targetList.Add(new HKUITeamTargetModelRiftInfernal(config.id, _dic[config.id]));
                            }
                            else
                            {
                                targetList.Add(new HKUITeamTargetModelRiftInfernal(config.id, 0));
                            }
                        }

                        SetRightListData(targetList.ConvertAll<object>((l) => l));
                    }
                    else if (_teamType == HKTeamDefine.TeamType.RiftNoble)
                    {
                        var targetList = new List<HKUITeamTargetModelRiftNoble>();

                        for (int i = 0; i < lieXilist.Count; i++)
                        {
                            var config = lieXilist[i];

                            if (_dic.ContainsKey(config.id))
                            {
                                targetList.Add(new HKUITeamTargetModelRiftNoble(config.id, _dic[config.id]));
                            }
                            else
                            {
                                targetList.Add(new HKUITeamTargetModelRiftNoble(config.id, 0));
                            }
                        }

                        SetRightListData(targetList.ConvertAll<object>((l) => l));
                    }
                }
                break;
        }
    }

    public void TeamTargetInfoBackByCopyOfMaterial()
    {
        // Only configs whose model_open_id activity is open are listed; if none is open, the right
        // list is set empty.
        var list = DataBaseManager<HKTanlanConfigManager, table_tanlan_config>.GetInstance().GetDataAll();

        var targetList = new List<HKUITeamTargetModelCopyOfMaterial>();

        for (int i = 0; i < list.Count; i++)
        {
            var config = list[i];

            if (HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityIsOpen(config.model_open_id))
            {
                targetList.Add(new HKUITeamTargetModelCopyOfMaterial(config.id));  
            } 
        }

        SetRightListData(targetList.ConvertAll<object>((l) => l));
    }

    public void TeamTargetInfoBackByChuangGuan()
    {
        // A tower entry is listed only when its model_id, read as a module type, is open. The
        // model is built from tower_team_type and looks up its own row again.
        var list = DataBaseManager<LianyuTowerTeamTypeManager, table_lianyu_tower_team_type>.GetInstance().GetAllData();

        var targetList = new List<HKUITeamTargetModelChuangGuan>();

        for (int i = 0; i < list.Count; i++)
        {
            var config = list[i];

            if (
                HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen((HKModuleDefine.moduleType)config.model_id)
                )
            {
                targetList.Add(new HKUITeamTargetModelChuangGuan(config.tower_team_type));
            }
        }

        SetRightListData(targetList.ConvertAll<object>((l) => l));
    }

    #endregion
    #region 右侧列表

    public void SetRightListData(List<object> _list)
    {
        // currItemLeft must be set, because its team type decides whether the timer runs. Any
        // running timer is stopped first, and the new data may then restart it.
        m_wrapRight.setData(_list);

        ClosePassTime();

        switch (currItemLeft.GetCurrData().teamType)
        {
            case HKTeamDefine.TeamType.Rift:
            case HKTeamDefine.TeamType.RiftInfernal:
            case HKTeamDefine.TeamType.RiftNoble:
                {
                    // The timer is started by method name, so renaming UpdatePassTime would
                    // silently stop the refresh. The first call is immediate, then it repeats
                    // every second until ClosePassTime.
                    InvokeRepeating("UpdatePassTime", 0f, 1f);
                }
                break;
            default:
                break;
        }
    }

    void OnRightListClick(BaseListItem _item)
    {
        var item = _item as HKUITeamTargetItem;

        // The popup closes even when ChangeTeamTarget refuses the target and only shows a tip.
        ChangeTeamTarget(item.GetCurrData());

        Close();
    }

    void ChangeTeamTarget(HKUITeamTargetModel _model)
    {
        // A Shenyunzhidi target flagged as not challengeable shows a tip and sends no request.
        if (_model.teamType == HKTeamDefine.TeamType.Shenyunzhidi && !((HKUITeamTargetModelShenyunzhidi)_model).isChallenge)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ShenyunDiffTips, 0);
            return;
        }

        HKRequestTeamManager.RequestTeamList(_model);
    }

    void ClosePassTime()
    {
        CancelInvoke("UpdatePassTime");
    }

    void UpdatePassTime()
    {
        // Every cell in the right list is treated as an HKUITeamTargetItem and refreshes its own
        // countdown.
        var list = m_wrapRight.getItemList();

        for (int i = 0; i < list.Count; i++)
        {
            var item = list[i] as HKUITeamTargetItem;

            item.UpdatePassTime();
        }
    }

    #endregion
}
