/*
 * Shows one stage of a growth type: its grade, name, 3D avatar and effect, the attribute rows
 * through HKSZCZ_StepAttrUI, the bless progress and its cost item, and it sends stage upgrade
 * requests. SetData(type, step) looks up the table_soul_weapon row and passes it to
 * SetData(model). That method runs SetAttrInfo, then SetUpgradeInfo (which calls SetMaterial),
 * then SetAvatar. SetMaterial stores need_num and has_num, and OnBtnClick checks them before
 * sending ReqSZCZ_StepUpgrade. The avatar object is built one frame later in a coroutine.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class HKSZCZ_StepInfoUI : MonoBehaviour
{
    public UILabel stepLvLabel;
    public UILabel stepNameLabel;
    public HKUIParticleComponent avatarComp;
    public HKUIParticleComponent parComp;
    public GameObject attrGo;
    public HKSZCZ_StepAttrUI stepAttrUI;
    public GameObject upgradeGo;
    public UISlider sliderBar;
    public UILabel luckValueLabel;
    public UILabel gsLabel;
    public HKItemFace materialItem;
    public UIButton startBtn;
    public UIButton autoBtn;

    /// <summary>
    /// Both counts start at 0, so the check in OnBtnClick passes until SetMaterial reads a cost
    /// item.
    /// </summary>
    private int need_num = 0;
    private int has_num = 0;
    private GameObject avatarGo;
    public table_soul_weapon model;
    /// <summary>
    /// The row whose avatar is on screen. The destroy callback in DelayShowAvatar sets it back to
    /// null.
    /// </summary>
    private table_soul_weapon _avatar_model;
    public double power;
    /// <summary>
    /// Quality-coloured item name used in the "insufficient" message. It stays empty until
    /// SetMaterial finds an item.
    /// </summary>
    string materialName = string.Empty;
    /// <summary>
    /// Both buttons share OnBtnClick, which tells them apart through UIButton.current. The
    /// attribute and upgrade sections start hidden and are shown by SetAttrInfo and SetUpgradeInfo.
    /// </summary>
    void Awake()
    {
        if (startBtn != null)
        {
            EventDelegate.Add(startBtn.onClick, OnBtnClick);
        }
        if (autoBtn != null)
        {
            EventDelegate.Add(autoBtn.onClick, OnBtnClick);
        }
        if (attrGo != null)
        {
            attrGo.SetActive(false);
        }
        if (upgradeGo != null)
        {
            upgradeGo.SetActive(false);
        }
    }

    public void SetData(HKCustomDefine.数值成长系统 _type, int _step)
    {
        var a = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance().GetData(_type, _step);
        SetData(a);
    }

    public void SetData(table_soul_weapon _model)
    {
        this.model = _model;
        // A null row returns before any section is touched, so the previous display stays as it
        // was.
        if (model == null) return;
        if (model == null) return;
        SetAttrInfo();
        SetUpgradeInfo();
        SetAvatar(model);
    }

    /// <summary>
    /// Waits one frame (yield return 0) and then loads the model named by _avatar_model.avatar. The
    /// callback given to SetNativeModel destroys the object and clears avatarGo and _avatar_model,
    /// so the next SetAvatar builds the avatar again.
    /// </summary>
    IEnumerator DelayShowAvatar()
    {
        yield return 0;
        avatarGo = CommonTools.GetModelObj(_avatar_model.avatar);
        if (null != avatarGo && null != avatarComp)
        {
            avatarComp.SetNativeModel(avatarGo, GameCoreLib.NativeModelType.RoleModel, (_o) =>
            {
                Destroy(_o);
                avatarGo = null;
                _avatar_model = null;
            })
            .SetLocalScale(_avatar_model.modelScale)
            .SetLocalPos(_avatar_model.modelPos)
            .SetLocalEulerAngles(_avatar_model.modelAngle.x, _avatar_model.modelAngle.y, _avatar_model.modelAngle.z)
            .SetDrag(false);
        }
    }

    /// <summary>
    /// One frame later, shows the effect of _avatar_model at a fixed local position.
    /// </summary>
    IEnumerator DelayShowPar()
    {
        yield return 0;
        parComp.ShowEffect(_avatar_model.effect);
        parComp.transform.localPosition = new Vector3(0, 0, 3000);
    }

    /// <summary>
    /// Returns early when attrGo is missing, which leaves power unchanged. gsLabel shows power
    /// rounded down, so 1234.7 shows as "1234".
    /// </summary>
    private void SetAttrInfo()
    {
        if (attrGo == null) return;
        attrGo.gameObject.SetActive(true);
        power = stepAttrUI.SetData(model);
        if (gsLabel != null)
        {
            gsLabel.text = System.Math.Floor(power) + "";
        }
    }

    /// <summary>
    /// The grade and name labels update even when the panel is inactive. The avatar and effect
    /// update only when it is active in the hierarchy, because StartCoroutine fails on an inactive
    /// GameObject.
    /// </summary>
    public void SetAvatar(table_soul_weapon _model)
    {
        if (_model == null) return;

        stepLvLabel.text = string.Format("Grade {0}", _model.stage);
        stepNameLabel.text = _model.name_i18n;
        if (!gameObject.activeInHierarchy) return;
        // The avatar is rebuilt only when none is shown, or when the new row differs and names a
        // different avatar. Stages that share an avatar keep the existing object. DestroyImmediate
        // removes the old object before the coroutine creates the new one.
        if (_avatar_model == null || (!_model.Equals(_avatar_model) && _model.avatar != _avatar_model.avatar))
        {
            this._avatar_model = _model;
            if (avatarGo != null)
            {
                DestroyImmediate(avatarGo);
            }
            if (avatarComp != null)
            {
                StartCoroutine("DelayShowAvatar");
            }
        }
        if (parComp != null)
        {
            parComp.ShowEffect(_model.effect);
            // The effect sits at the model's configured position, offset by 100 on z.
            parComp.par.transform.localPosition = new Vector3(_model.modelPos.x, _model.modelPos.y, _model.modelPos.z + 100);
        }
    }

    /// <summary>
    /// The label shows luck_count over nextModel.bless_value_max, while the slider uses
    /// model.bless_value_max. With luck 30 and a cap of 100, it shows "30/100" and the slider reads
    /// 0.3. The float cast keeps the division from truncating when both values are integers.
    /// </summary>
    private void SetUpgradeInfo()
    {
        if (upgradeGo == null) return;
        upgradeGo.gameObject.SetActive(true);
        SZCZ_Vo voData = HKSingletonMonoBehaviour<HKSZCZDataManager>.GetInstance().GetDataByType((HKCustomDefine.数值成长系统)model.type);
        table_soul_weapon nextModel = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance().GetData(model.type, model.stage);
        luckValueLabel.text = string.Format("{0}/{1}", voData.luck_count, nextModel.bless_value_max);
        sliderBar.value = (float)voData.luck_count / model.bless_value_max;

        SetMaterial();
    }

    /// <summary>
    /// The item is hidden when bless_cost_items is empty or the luckMaterial key is not positive.
    /// Otherwise Key is the item id and Value is the required count, and the owned count comes from
    /// HKRoleItemManager. When hidden, need_num and has_num keep their previous values.
    /// </summary>
    public void SetMaterial()
    {
        if (!string.IsNullOrEmpty(model.bless_cost_items))
        {
            var materialData = model.luckMaterial;
            if (materialData.Key > 0)
            {
                materialItem.gameObject.SetActive(true);
                materialItem.SetData(materialData.Key);
                need_num = materialData.Value;
                has_num = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(materialItem.itemModel.id);
                materialItem.SetItemNumState(HKFontColorDefine.SetExpendLabel(need_num, has_num, true), true);

                materialName = HKFontColorDefine.ToString_Quality(materialItem.itemModel.name_i18n, materialItem.itemModel.grade);
            }
            else
            {
                materialItem.gameObject.SetActive(false);
            }

        }
        else
        {
            materialItem.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Both buttons run the same material check. If 5 items are needed and 3 are owned, a
    /// "&lt;name&gt; insufficient" message is shown and no request is sent. The start button sends
    /// the upgrade request with false, and the auto button sends it with true.
    /// </summary>
    private void OnBtnClick()
    {
        var currBtn = UIButton.current;
        if (currBtn == startBtn)
        {
            if (has_num < need_num)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", materialName));
                return;
            }
            HKRequestManager.getInstance().ReqSZCZ_StepUpgrade(model.type, false);
        }else if(currBtn == autoBtn)
        {
            if (has_num < need_num)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", materialName));
                return;
            }
            HKRequestManager.getInstance().ReqSZCZ_StepUpgrade(model.type, true);
        }  
    }

}
