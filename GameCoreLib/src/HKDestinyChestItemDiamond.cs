/*
 * Drives the diamond-paid draw panel for one chest item, updating its buttons, cost labels,
 * effects and preview model from the destiny and module-open managers. SetOnceState picks
 * per-jitanType owned item count and tip text, then calls diamondIsOpenByJitanType, which calls
 * DiamondIsOpen to show or hide both draw buttons. SetDozenState prices the ten-draw and
 * ShowAvatar loads and places the looping effect model.
 */
using UnityEngine;


public class HKDestinyChestItemDiamond : HKDestinyChestItem {
	public HKDestinyChestItemDiamond()
		: base()
	{
	} //Constructor

	/// <summary>
	/// Fallback count shown in the tip when the manager reports -1 for this jitanType.
	/// </summary>
	int luckCount = 10;

	#region  public method


	public override void SetOnceState (bool _isFree)
	{
        if (once_btn)
        {
            once_coin_sp.enabled = !_isFree;
            int _DiamondCardId = 0;
            // Kept when jitanType matches no case; _DiamondCardId then stays 0.
            string szFormat = "Purchase {0} more times\tto get Orange gear of Grade 5 and above!";
            switch (jitanType)
            {
                case HKCustomDefine.祭坛类型.装备祭坛:
                    _DiamondCardId = (int)CommonTools.GetHaveNum(HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().DestinyItemId);
                    szFormat = "Purchase {0} more times\tto get Orange gear of Grade 5 and above!";
                    break;
                case HKCustomDefine.祭坛类型.幻翼祭坛:
                    _DiamondCardId = (int)CommonTools.GetHaveNum(HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().WingItemId);
                    szFormat = "Purchase {0} more times\tto get Ultimate Wing Shard!";
                    break;
                case HKCustomDefine.祭坛类型.佣兵祭坛:
                    _DiamondCardId = (int)CommonTools.GetHaveNum(HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().MercenItemId);
                    szFormat = "Purchase {0} more times\tto get B-class mercenary!";
                    break;
            }

            // Set before the open check so DiamondIsOpen can replace it with the unlock-level text
            // when the module is locked.
            freeLabel.text = "[1ecd9b]Free Unlock";

            // Short-circuit order means the open check, and the button visibility it sets, runs
            // only when both Free and TenFree exist.
            if (Free != null && TenFree != null && diamondIsOpenByJitanType(jitanType, _isFree))
            {
                // Baseline effects: Free follows _isFree and TenFree is off; the owned count below
                // can raise them.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Free, _isFree, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(TenFree, false, false);
                // Owned count 3 turns Free on and keeps TenFree off; 12 turns both on; 0 leaves
                // the baseline.
                if (_DiamondCardId >= 1)
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Free, true, false);
                    if (_DiamondCardId >= 10)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(TenFree, true, false);
                    }
                    else
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(TenFree, false, false);
                    }
                }
            }

            int _tempCount = luckCount;
            // The manager is queried twice; -1 means no value, so e.g. -1 shows 10 and 4 shows
            // "Purchase 4 more times".
            if (HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetDiamondNumByJiTanType(jitanType) != -1)
                _tempCount = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetDiamondNumByJiTanType(jitanType);

            tipLabel.text = string.Format(szFormat, _tempCount);
        }
    }

    /// <summary>
    /// Each of the three cases checks the same module type; any other jitanType returns false
    /// without touching the buttons.
    /// </summary>
    private bool diamondIsOpenByJitanType(HKCustomDefine.祭坛类型 _jitanType, bool _isFree)
    {
        bool _isOpen = false;
        switch (_jitanType)
        {
            case HKCustomDefine.祭坛类型.装备祭坛:
                _isOpen = DiamondIsOpen(HKModuleDefine.moduleType.DestinyForDiamond, _isFree);
                break;
            case HKCustomDefine.祭坛类型.幻翼祭坛:
                _isOpen = DiamondIsOpen(HKModuleDefine.moduleType.DestinyForDiamond, _isFree);
                break;
            case HKCustomDefine.祭坛类型.佣兵祭坛:
                _isOpen = DiamondIsOpen(HKModuleDefine.moduleType.DestinyForDiamond, _isFree);
                break;
            default:
                break;
        }
        return _isOpen;
    }

    /// <summary>
    /// 检验通用模块开启
    /// </summary>
    public bool DiamondIsOpen(HKModuleDefine.moduleType _type,bool _isFree)
    {
        // The module row is read only in the locked branch, for its unlock level.
        table_model_open _data = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_type);
        bool _isOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_type);

        if (_isOpen)
        {
            // When open, both draw buttons show and the once-cost label appears only for a free
            // draw.
            once_btn.gameObject.SetActive(true);
            dozen_btn.gameObject.SetActive(true);
            if (_isFree)
            {
                once_coin_label.gameObject.SetActive(true);
                once_coin_label.text = "[28e299]Free";
            }
            else
            {
                once_coin_label.gameObject.SetActive(false);
            }
        }
        else
        {
            once_btn.gameObject.SetActive(false);
            dozen_btn.gameObject.SetActive(false);
            once_coin_label.gameObject.SetActive(false);
            // Overwrites the text SetOnceState set just before this call.
            freeLabel.text = string.Format("Function unlocked at Lv. [d53448]{0}", _data.unlock_level);
        }

        return _isOpen;
    }

    public override void SetDozenState ()
	{
        // The false argument requests the price for this dozen button rather than the single draw.
        int _Coin =  HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().GetExtractCoin(type, false, jitanType);

        // The colour string comes from comparing the hero's diamonds with the cost.
        string _CoinColor = CommonTools.GetColorStrForCompare(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond, _Coin);

        // {1} is the colour and {0} the formatted cost, giving e.g. "[colour]x1,000[-]" style
        // markup.
        dozen_coin_label.text = string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(_Coin), _CoinColor);
    }

    public override void ShowAvatar()
    {
        string _path = "FX_UI_Jitan_Zhuanshi_Loop";
        GameObject obj = HKResLoad.GetInstance().Load(_path, false, AssetBundleType.Prefab, "FX/UI", false) as GameObject;
        GameObject _model = GameObject.Instantiate(obj);

        // The animator is taken from the instantiated model's children before placement so
        // SetAnimaator can use it.
        _animator = _model.GetComponentInChildren<Animator>();

        if (_model != null && nativeComponents != null)
        {
            // Placement only happens when a native component host exists; the model still lives
            // otherwise.
            nativeComponents.SetNativeModel(_model, GameCoreLib.NativeModelType.RoleModel, null).SetLocalScale(1f).SetLocalPos(-7.3f, -238f, 1000f).SetLocalEulerAngles(1.398199f, 0f, 0.5366f);
        }

        SetAnimaator();
    }


    #endregion
}
