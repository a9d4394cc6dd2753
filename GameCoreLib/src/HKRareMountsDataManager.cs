/*
 * Holds the rare mount state: the shown mount avatar, the current mount model with its exp, owned
 * special skins keyed by skin type, and mount chip counts keyed by item id. Init and server
 * callbacks write this state, then refresh whichever related windows GetWindow returns, the hero's
 * mount and the camera offset. The Is* checks compare table costs with CommonTools.GetHaveNum
 * counts and only answer true or false. The Req* methods run similar checks and, on a shortfall,
 * show a tip or an item source and stop; otherwise they send a request through HKRequestManager.
 */
using System.Collections.Generic;

public class HKRareMountsDataManager : HKSingletonMonoBehaviour<HKRareMountsDataManager>
{
    /// <summary>
    /// Avatar id the hero should ride in the rare mount scene; zero or less means not riding.
    /// </summary>
    public int currShowMountAvatarId;
    /// <summary>
    /// Row id in the zuoqi model table; currZuoqiModel resolves it on every access.
    /// </summary>
    public int currZuoqiModelId;
    public int currExp;
    /// <summary>
    /// Keyed by the skin row's type, not by skin id, so only one skin per type is held; a star-up
    /// replaces the entry for that type.
    /// </summary>
    public Dictionary<int, HKRareMountSpeicalModel> speicalStarDic = new Dictionary<int, HKRareMountSpeicalModel>();
    /// <summary>
    /// Item id to held chip count; ChangeMountChip removes ids whose count reaches zero or below,
    /// so stored counts are positive.
    /// </summary>
    public Dictionary<int, int> mountChipDic = new Dictionary<int, int>();

    /// <summary>
    /// _num replaces the stored count rather than adding to it; the city main tips are refreshed
    /// afterwards.
    /// </summary>
    public void AddNewMountChip(int _id, int _num)
    {
        this.ChangeMountChip(_id, _num, true);
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().RareMountShowTips();
    }

    /// <summary>
    /// Writes _num as the absolute count. For example, (7, 3) stores 3 whatever was held before,
    /// and (7, 0) adds or overwrites and then removes the key. The _change flag is not read.
    /// </summary>
    private void ChangeMountChip(int _id, int _num, bool _change)
    {
        if (!this.mountChipDic.ContainsKey(_id))
        {
            this.mountChipDic.Add(_id, _num);
        }
        else
        {
            this.mountChipDic[_id] = _num;
        }
        if (_num <= 0)
        {
            this.mountChipDic.Remove(_id);
        }
    }

    /// <summary>
    /// Lowers the follow camera's center by 1.5 while the hero is mounted and sets it back to 0
    /// otherwise, so it must run after any mount up or down.
    /// </summary>
    public void ChangeCamerParam()
    {
        bool isMountState = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.isMountState;
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().centerOffsetY = !isMountState ? 0f : -1.5f;
    }

    /// <summary>
    /// The id is stored in every scene, but the hero, windows and camera are changed only inside
    /// the rare mount scene; UpdateMountStateByScene replays the stored id when the scene changes.
    /// </summary>
    public void ChangeCurrShowMount(int _currShowMountAvatarId, bool _showTips)
    {
        this.currShowMountAvatarId = _currShowMountAvatarId;
        if (CommonTools.IsInRareMountScene())
        {
            if (this.currShowMountAvatarId > 0)
            {
                // Dismounts first so that SpriteMountUp always starts from an unmounted hero.
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.isMountState)
                {
                    HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.SpriteMountDown();
                }
                table_zuoqi_avatar zuoqiAvatarById = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(this.currShowMountAvatarId);
                // An id with no avatar row leaves the hero dismounted, with no tip.
                if (zuoqiAvatarById != null)
                {
                    if (_showTips)
                    {
                        // Wraps the avatar name in its quality color tag, e.g. "[hex]Name[-]", and
                        // then prefixes it with "Riding".
                        string str = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(zuoqiAvatarById.grade), zuoqiAvatarById.name_i18n);
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0}{1}", "Riding", str), 0);
                    }
                    HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.SpriteMountUp(this.currShowMountAvatarId);
                }
            }
            else
            {
                if (_showTips)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Dismounted", 0);
                }
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.MountModule.SpriteMountDown();
            }
            // The windows and camera are refreshed after the mount change so they read the new
            // mount state.
            this.ChangeShowMountAvatarUI();
            this.ChangeMountRideWindowUI();
            this.ChangeCamerParam();
        }
    }

    private void ChangeMountRideWindowUI()
    {
        // The window is refreshed only when GetWindow returns one.
        HKUIMountRideWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIMountRideWindow>(HKUIDefine.WindowType.MountRideWindow, false);
        if (null != window)
        {
            window.SetBtnMountState();
        }
    }

    /// <summary>
    /// Refreshes both the info and special windows, each only when GetWindow returns it.
    /// </summary>
    public void ChangeShowMountAvatarUI()
    {
        HKUIRareMountsInfo window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRareMountsInfo>(HKUIDefine.WindowType.RareMountsInfoWindow, false);
        if (null != window)
        {
            window.ChangeShowMount();
        }
        HKUIRareMountsSpeical speical = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRareMountsSpeical>(HKUIDefine.WindowType.RareMountsSpeicalWindow, false);
        if (null != speical)
        {
            speical.ChangeShowMount();
        }
    }

    /// <summary>
    /// Resets the data only; the hero's mount state, the windows and the camera are left as they
    /// are.
    /// </summary>
    public void ClearData()
    {
        this.currShowMountAvatarId = 0;
        this.currZuoqiModelId = 0;
        this.currExp = 0;
        this.speicalStarDic.Clear();
        this.mountChipDic.Clear();
    }

    public int GetNumByItemId(int _itemId)
    {
        if (this.mountChipDic.ContainsKey(_itemId))
        {
            return this.mountChipDic[_itemId];
        }
        return 0;
    }

    /// <summary>
    /// Returns the live dictionary, so later chip changes and SetMountChipAll's Clear are visible
    /// to the caller.
    /// </summary>
    public Dictionary<int, int> GetMountChipDic()
    {
        return this.mountChipDic;
    }

    /// <summary>
    /// Each special model's Data must resolve, and Dictionary.Add throws if two models share a skin
    /// type. The final call restores the ridden mount without tips.
    /// </summary>
    public void InitData(int _currShowMountAvatarId, int _currZuoqiModelId, int _currExp, List<HKRareMountSpeicalModel> _speicalList)
    {
        this.currShowMountAvatarId = _currShowMountAvatarId;
        this.currZuoqiModelId = _currZuoqiModelId;
        this.currExp = _currExp;
        this.speicalStarDic.Clear();
        for (int i = 0; i < _speicalList.Count; i++)
        {
            this.speicalStarDic.Add(_speicalList[i].Data.type, _speicalList[i]);
        }
        this.ChangeCurrShowMount(this.currShowMountAvatarId, false);
    }

    public bool IsCanUpLevel()
    {
        // No current model means there is nothing to level.
        if (this.currZuoqiModelId <= 0)
        {
            return false;
        }
        if (DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance().GetZuoqiNextLevel(this.currZuoqiModel) == null)
        {
            return false;
        }
        int currExp = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currExp;
        int currModelUpExp = this.currZuoqiModel.up_level_exp;
        // flag is true only when exp has reached the level cap and the next level starts another
        // stage, i.e. a stage breakthrough is due.
        bool flag = currExp >= currModelUpExp;
        if (flag)
        {
            table_zuoqi_model zuoqiNextLevel = DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance().GetZuoqiNextLevel(this.currZuoqiModel);
            flag = (zuoqiNextLevel == null) || (zuoqiNextLevel.stage != this.currZuoqiModel.stage);
        }
        // flag3 is true when the current stage has no following stage data, which sends the check
        // to the item 0xe11 branch.
        bool flag3 = null == DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance().GetNextData(this.currZuoqiModel.stage);
        // Stage breakthrough: both the level item cost and the stage item cost must be held. For
        // example, need_item_num 5 with 4 held returns false.
        if (flag && !flag3)
        {
            int haveNum = CommonTools.GetHaveNum(this.currZuoqiModel.need_item);
            int num = this.currZuoqiModel.need_item_num;
            if (haveNum < num)
            {
                return false;
            }
            int num3 = CommonTools.GetHaveNum(this.currZuoqiModel.need_item_stage);
            int num4 = this.currZuoqiModel.need_item_num_stage;
            if (num3 < num4)
            {
                return false;
            }
            return true;
        }
        // Every other case, including exp below the cap, reports true whenever at least one of
        // item 0xe11 is held.
        return (CommonTools.GetHaveNum(0xe11) > 0);
    }

    public bool IsSpeicalCanActivate(table_zuoqi_skin _skinData)
    {
        if (_skinData == null)
        {
            return false;
        }
        int haveNum = CommonTools.GetHaveNum(_skinData.up_star_item_id);
        return (haveNum >= _skinData.up_star_item_num);
    }

    /// <summary>
    /// Requires the skin's type to be owned. skin_type 1 never stars up, and a skin with no next
    /// row is at max star. Both of the next row's costs must be held.
    /// </summary>
    public bool IsSpeicalCanUpStar(table_zuoqi_skin _skinData)
    {
        if (!this.speicalStarDic.ContainsKey(_skinData.type))
        {
            return false;
        }
        if (_skinData.skin_type == 1)
        {
            return false;
        }
        table_zuoqi_skin zuoqiNextSkin = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiNextSkin(_skinData);
        if (zuoqiNextSkin == null)
        {
            return false;
        }
        int haveNum = CommonTools.GetHaveNum(zuoqiNextSkin.up_star_item_id);
        if (haveNum < zuoqiNextSkin.up_star_item_num)
        {
            return false;
        }
        int num2 = CommonTools.GetHaveNum(zuoqiNextSkin.up_star_item_id_1);
        if (num2 < zuoqiNextSkin.up_star_item_num_1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True when any owned skin can star up, or any skin whose type is not yet owned has its
    /// activation cost held.
    /// </summary>
    public bool IsSpeicalShowRed()
    {
        foreach (KeyValuePair<int, HKRareMountSpeicalModel> pair in this.speicalStarDic)
        {
            if (this.IsSpeicalCanUpStar(pair.Value.Data))
            {
                return true;
            }
        }
        List<HKUIRareMountsSpeicalItemModel> speicalItemModels = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetSpeicalItemModels();
        for (int i = 0; i < speicalItemModels.Count; i++)
        {
            HKUIRareMountsSpeicalItemModel model = speicalItemModels[i];
            if (!this.speicalStarDic.ContainsKey(model.TableZuoqiSKin.type) && this.IsSpeicalCanActivate(model.TableZuoqiSKin))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Stores the new model and exp from the server, then gives the info window the resolved model
    /// row and the callback type.
    /// </summary>
    public void MountInfoUpBack(int _currZuoqiModelId, int _currExp, int _type)
    {
        this.currZuoqiModelId = _currZuoqiModelId;
        this.currExp = _currExp;
        HKUIRareMountsInfo window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRareMountsInfo>(HKUIDefine.WindowType.RareMountsInfoWindow, false);
        if (null != window)
        {
            table_zuoqi_model zuoqiTableById = DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance().GetZuoqiTableById(this.currZuoqiModelId);
            window.MountInfoUpBack(_type, zuoqiTableById);
        }
    }

    /// <summary>
    /// _type 1 is an activation and adds the type, so a type that is already owned makes Add throw.
    /// _type 2 is a star-up and overwrites the entry. Any other type only updates the window.
    /// </summary>
    public void MountSpicalUpBack(int _type, HKRareMountSpeicalModel _model)
    {
        if (_type == 1)
        {
            this.speicalStarDic.Add(_model.Data.type, _model);
        }
        else if (_type == 2)
        {
            this.speicalStarDic[_model.Data.type] = _model;
        }
        HKUIRareMountsSpeical window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRareMountsSpeical>(HKUIDefine.WindowType.RareMountsSpeicalWindow, false);
        if (null != window)
        {
            window.MountInfoUpBack(_type, _model.Data);
        }
    }

    /// <summary>
    /// Removes the owned skin for the model's type, if it is held, and tells the special window to
    /// drop it.
    /// </summary>
    public void RemoveLimitSpical(HKRareMountSpeicalModel _model)
    {
        int type = _model.Data.type;
        if (this.speicalStarDic.ContainsKey(type))
        {
            this.speicalStarDic.Remove(type);
        }
        HKUIRareMountsSpeical window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRareMountsSpeical>(HKUIDefine.WindowType.RareMountsSpeicalWindow, false);
        if (null != window)
        {
            window.RemoveLimitSpical(_model.Data);
        }
    }

    /// <summary>
    /// The three branches are ordered: the max grade tip first, then the item source tip when no
    /// item 0xe11 is held, and only then the request.
    /// </summary>
    public void ReqMountInfoUpLevel(int _type)
    {
        table_zuoqi_model zuoqiNextLevel = DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance().GetZuoqiNextLevel(this.currZuoqiModel);
        int currExp = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currExp;
        int num2 = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(0xe11).num;
        int haveNum = CommonTools.GetHaveNum(0xe11);
        // Max grade: no next level exists and the current exp plus one item 0xe11's table num
        // would reach the cap. For example, exp 90 with num 20 against a cap of 100 shows the tip
        // while the item is held.
        if (((zuoqiNextLevel == null) && ((currExp + num2) >= this.currZuoqiModel.up_level_exp)) && (haveNum > 0))
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Max grade reached, unable to upgrade", 0);
        }
        else if (haveNum <= 0)
        {
            CommonTools.ShowItemFromTip(0xe11, 1, HKUIDefine.WindowType.RareMountsWindow);
        }
        else
        {
            HKRequestManager.getInstance().ReqMountUpStage(_type);
        }
    }

    /// <summary>
    /// Riding up is refused with a tip during a pick-up action. Otherwise the request is sent only
    /// when the hero is running or idle, and nothing happens in any other hero state.
    /// </summary>
    public void ReqSceneMountUp(bool _ride)
    {
        if (_ride && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.isPickUpAction())
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.RuinsTitle18, 0);
        }
        else if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsRunOrIdle())
        {
            // Sends 1 to ride and 0 to dismount.
            HKRequestManager.getInstance().ReqSceneMountUp(!_ride ? 0 : 1, 1);
        }
    }

    /// <summary>
    /// skin_type 1 checks the cost of the skin id itself. Other skins check their own cost to activate and the next star's costs to star up.
    /// Activation checks only the first cost, while star-up also checks the max star and the second
    /// cost.
    /// </summary>
    public void ReqSpeicalUpStar(HKUIRareMountsSpeicalItemModel _model, bool _activate = true)
    {
        if (_model.TableZuoqiSKin.skin_type == 1)
        {
            // skin_type 1 looks up its row again by zuoqiSkinId instead of using TableZuoqiSKin,
            // and checks only that row's first cost.
            table_zuoqi_skin zuoqiSkinById = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiSkinById(_model.zuoqiSkinId);
            int haveNum = CommonTools.GetHaveNum(zuoqiSkinById.up_star_item_id);
            if (haveNum < zuoqiSkinById.up_star_item_num)
            {
                CommonTools.ShowItemFromTip(zuoqiSkinById.up_star_item_id, zuoqiSkinById.up_star_item_num, HKUIDefine.WindowType.RareMountsWindow);
                return;
            }
        }
        else
        {
            if (_activate)
            {
                table_zuoqi_skin zuoqiSkinById = _model.TableZuoqiSKin;
                int haveNum = CommonTools.GetHaveNum(zuoqiSkinById.up_star_item_id);
                if (haveNum < zuoqiSkinById.up_star_item_num)
                {
                    CommonTools.ShowItemFromTip(zuoqiSkinById.up_star_item_id, zuoqiSkinById.up_star_item_num, HKUIDefine.WindowType.RareMountsWindow);
                    return;
                }
            }
            else
            {
                table_zuoqi_skin zuoqiNextSkin = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiNextSkin(_model.TableZuoqiSKin);
                if (zuoqiNextSkin == null)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Max star level reached, unable to star up", 0);
                    return;
                }
                int num2 = CommonTools.GetHaveNum(zuoqiNextSkin.up_star_item_id);
                if (num2 < zuoqiNextSkin.up_star_item_num)
                {
                    CommonTools.ShowItemFromTip(zuoqiNextSkin.up_star_item_id, zuoqiNextSkin.up_star_item_num, HKUIDefine.WindowType.RareMountsWindow);
                    return;
                }
                int num3 = CommonTools.GetHaveNum(zuoqiNextSkin.up_star_item_id_1);
                if (num3 < zuoqiNextSkin.up_star_item_num_1)
                {
                    CommonTools.ShowItemFromTip(zuoqiNextSkin.up_star_item_id_1, zuoqiNextSkin.up_star_item_num_1, HKUIDefine.WindowType.RareMountsWindow);
                    return;
                }
            }
        }
        // Reached only when every check on the chosen path passed. Activation and star-up send the
        // same request with the skin id.
        HKRequestManager.getInstance().ReqMountUpStar(_model.zuoqiSkinId);
    }

    /// <summary>
    /// Empties the dictionary currently held, which also empties any reference a caller got from
    /// GetMountChipDic, and then adopts _dic itself, so later chip changes edit the caller's
    /// dictionary.
    /// </summary>
    public void SetMountChipAll(Dictionary<int, int> _dic)
    {
        this.mountChipDic.Clear();
        this.mountChipDic = _dic;
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().RareMountShowTips();
    }

    /// <summary>
    /// ChangeCurrShowMount sets the camera only in the rare mount scene, so the camera is set again
    /// here so that other scenes match the hero's mount state too.
    /// </summary>
    public void UpdateMountStateByScene()
    {
        this.ChangeCurrShowMount(this.currShowMountAvatarId, false);
        this.ChangeCamerParam();
    }

    /// <summary>
    /// Each entry is applied as an absolute count, so a count of zero or less removes the chip. The
    /// tips are refreshed once after all entries.
    /// </summary>
    public void UpdateNewMountChip(Dictionary<int, int> _dic)
    {
        Dictionary<int, int>.Enumerator enumerator = _dic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            KeyValuePair<int, int> current = enumerator.Current;
            this.ChangeMountChip(current.Key, current.Value, true);
        }
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().RareMountShowTips();
    }

    /// <summary>
    /// Looked up on every access with no caching; it may be null when currZuoqiModelId has no row.
    /// </summary>
    public table_zuoqi_model currZuoqiModel
    {
        get
        {
            return DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance().GetZuoqiTableById(this.currZuoqiModelId);
        }
    }
}
