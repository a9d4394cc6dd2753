/*
 * Holds client-side ruins state and runs the guide scene. The server reply handlers store the
 * ruins item dictionary and the guide flag here. SetGuideBehavior gives each guide player AI, but
 * the first player gets no PvP node and gets two disable actions. Each death calls
 * OnOtherPlayerDead, which shows the box tip once one player remains. Closing that tip calls
 * SetLastPlayerState, which frees a player and registers a perception event that leads to
 * SetRobotPickUp. CollectionFinish drops rewards for client-built boxes and updates the fight
 * window's box count.
 */
using XLua;
using System.Collections.Generic;
using UnityEngine;

[Hotfix]
public class HKRuinsDataManager : HKSingletonMonoBehaviour<HKRuinsDataManager>
{
    /// <summary>
    /// HKRequestRuinsManager.SetMainInfo replaces this whole dictionary. GetCurrFightMode reads it
    /// using enterSceneId as the key.
    /// </summary>
    public Dictionary<int, HKUIRuinsItemModel> ruinsItemDic = new Dictionary<int, HKUIRuinsItemModel>();
    /// <summary>
    /// Index 0 is special: SetGuideBehavior gives it no PvP node, and SetRobotPickUp always acts on
    /// it.
    /// </summary>
    public List<HKPlayerL> guidePlayers = new List<HKPlayerL>();
    public bool isGuide = false;
    public bool hideTitle = false;
    public int enterSceneId = 0;

    public void ClearData()
    {
        // Only hideTitle and the red flags are reset. ruinsItemDic, guidePlayers, isGuide and
        // enterSceneId keep their values.
        hideTitle = false;
        HKSingletonMonoBehaviour<HKRuinsRedManager>.GetInstance().ClearData();
    }

    public void HeroDead()
    {
        HKCameraRaycast.ClearSeek();

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsSceneTip, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsRankWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsTaskWindow, true);
    }

    public HKRuinsDefine.RuinsFightMode GetCurrFightMode()
    {
        // The dictionary is indexed directly, so an enterSceneId that is not a key in ruinsItemDic
        // throws KeyNotFoundException.
        return ruinsItemDic[enterSceneId].fightType;
    }

    public void SetGuideBehavior()
    {
        for (int i = 0; i < guidePlayers.Count; i++)
        {
            HKPlayerL _player = guidePlayers[i];
            // Each player gets a new behavior, which is enabled, entered and cleared of sub-nodes
            // before the attack radius and the per-index setup are applied.
            _player.Behavior = new HKAi_Behavior(_player);
            _player.Behavior.Enable = true;
            _player.Behavior.Enter();
            _player.Behavior.RemoveAllSubNodes();
            _player.Behavior.attack_radios = 80.0f;

            // Players after the first get a HeroPVP sub-node. The first gets none and instead
            // receives the Banlock and SpellStart_WuDi disable actions, which SetLastPlayerState
            // later removes.
            if (0 != i)
            {
                _player.Behavior.AddSubNode(new HKAi_HeroPVP(_player));
            }
            else
            {
                _player.AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
                // 机器人无敌
                _player.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);
            }
            // Every player, the first one included, reports its death to OnOtherPlayerDead.
            _player.Behavior.DeadActions.Add(()=> {
                OnOtherPlayerDead();
            });
        }
    }

    //有玩家死亡;
    private void OnOtherPlayerDead()
    {
        // The tip opens only when GetHaveOtherPlayerNum returns exactly 1 at the moment a death
        // callback runs.
        if (1 == GetHaveOtherPlayerNum())
        {
            HKUIRuinsSceneTip _level = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRuinsSceneTip>(HKUIDefine.WindowType.RuinsSceneTip, false);
            if (null != _level)
            {
                //打开宝箱掉落提示界面;
                _level.RuinsGuideOpenBoxTip.Open();
            }
        }
    }

    //设置机器人切换状态
    public void SetLastPlayerState()
    {
        // Indexing throws when guidePlayers is empty. The first player is preferred; if it is null
        // or dead, the first living player in list order is used instead.
        HKSpriteL _player = guidePlayers[0];
        if (null == _player || _player.IsDead())
        {
            for (int i = 0; i < guidePlayers.Count; i++)
            {
                HKPlayerL _p = guidePlayers[i];
                if (null != _p && false == _p.IsDead())
                {
                    _player = _p;
                    break;
                }
            }
        }
        // If no guide player is alive, nothing changes.
        if (null != _player && false == _player.IsDead())
        {
            _player.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            _player.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);
            // An event is added with the value 1 on the chosen player's 被攻击次数 perception node, and
            // it calls SetRobotPickUp.
            _player.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.被攻击次数).AddEvent(1, () => {
                SetRobotPickUp();
            });
        }
    }

    private void SetRobotPickUp()
    {
        // This acts on guidePlayers[0] whichever player SetLastPlayerState chose. It clears the
        // actions on that perception node, then adds the PvP sub-node the first player was not
        // given in SetGuideBehavior.
        HKPlayerL _player = guidePlayers[0];
        _player.PickUpEnd();
        _player.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.被攻击次数).ClearAction();
        _player.Behavior.AddSubNode(new HKAi_HeroPVP(_player));
    }

    //宝箱采集成功;
    public void CollectionFinish(HKCollectionGoodL _collection)
    {
        if (null != _collection)
        {
            // Reward drops and the data manager's CollectionFinish happen only for client-built
            // boxes. Other boxes go straight to the box-count update below.
            if (_collection.isClientBuild)
            {
                //掉落奖励;
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.PickUpEnd();

                // Guide data row 3 holds '#'-separated entries of the form occupation&ids, with
                // the ids split by '|'. For example, "1&101|102#2&201" gives a hero of occupation
                // 2 the single reward 201.
                string _rewardContent = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(3).content_i18n;
                string[] _arr1 = _rewardContent.Split('#');
                string _tempContentOne = string.Empty;
                for (int i = 0; i < _arr1.Length; i++)
                {
                    string[] _arr2 = _arr1[i].Split('&');
                    if (_arr2[0].Equals(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation.ToString()))
                    {
                        _tempContentOne = _arr2[1];
                        break;
                    }
                }
                // If no entry matches the hero's occupation, the method returns here, so the box
                // is not marked finished and the box count is not updated.
                if (string.IsNullOrEmpty(_tempContentOne))
                {
                    return;
                }

                string[] _rewardArr = _tempContentOne.Split('|');
                Vector3 _pos = _collection.HKTransform.position;

                HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().CollectionFinish(_collection.GetId());
                // One position is generated around the box for each reward, and each drop is also
                // passed the box position as its last argument.
                List<Vector3> _posList = HKFindTools.GetPosInRange(_pos, 5f, 0.5f, _rewardArr.Length);
                for (int i = 0; i < _rewardArr.Length; i++)
                {
                    // Any exception from the parse or the drop is swallowed, so one bad id skips
                    // only its own item.
                    try
                    {
                        HKSingletonMonoBehaviour<HKSceneDropItemDataManager>.GetInstance().AddSceneDropItemL(HKToolsUtil.GetGUID(), _posList[i], int.Parse(_rewardArr[i]), 1, false, true, _pos);
                    }
                    catch (System.Exception) {}
                }
            }
        }

        // If no client-built box remains, the fight window's count is set to 0 and the guide tip
        // opens after 2 seconds. Otherwise the window changes its remaining count itself.
        if (false == HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().IsHaveCollectionClient(_collection))
        {
            //所有宝箱采集完成;
            SetLastBoxNum(0);
            vp_Timer.In(2f, () => {
                HKUIRuinsSceneTip _level = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRuinsSceneTip>(HKUIDefine.WindowType.RuinsSceneTip, false);
                if (_level != null)
                {
                    _level.RuinsGuideTip.Open();
                }
            });
        }
        else
        {
            SetLastBoxNumChange();
        }
    }

    public void SetLastBoxNum(int _num)
    {
        HKUIRuinsFightWindow _fight = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsFightWindow>(HKUIDefine.WindowType.RuinsFightWindow, false);
        if (null != _fight)
        {
            _fight.SetDataByGuide(_num);
        }
    }

    public void SetLastBoxNumChange()
    {
        HKUIRuinsFightWindow _fight = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRuinsFightWindow>(HKUIDefine.WindowType.RuinsFightWindow, false);
        if (null != _fight)
        {
            _fight.ChangeGuideLastBoxNum();
        }
    }

    public bool IsHaveOtherPickUpPlayer()
    {
        // Returns true as soon as any non-null, living guide player is in a pick-up action. An
        // empty list gives false.
        for (int i = 0; i < guidePlayers.Count; i++)
        {
            HKPlayerL _p = guidePlayers[i];
            if (null != _p && false == _p.IsDead() && _p.isPickUpAction())
            {
                return true;
            }
        }
        
        return false;
    }

    public int GetHaveOtherPlayerNum()
    {
        int _num = 0;
        // Counts the guide players that are non-null and not dead. An empty list gives 0.
        for (int i = 0; i < guidePlayers.Count; i++)
        {
            HKPlayerL _p = guidePlayers[i];
            if (null != _p && false == _p.IsDead())
            {
                _num++;
            }
        }

        return _num;
    }
}
