using UnityEngine;
using GameCoreLib;

/// <summary>
/// The mount info page of the rare mounts window: the mount's stage, level, exp and stats, the
/// level-up button, and the ride/dismount buttons for the mount shown.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RareMountsInfoWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRareMountsInfo : HKUIWindowBase
{
    public UILabel labelStage;
    public UILabel labelLevel;
    public UILabel labelExp;
    public UISlider sliderExp;
    public UILabel labelHp;
    public UILabel labelAtk;
    public UILabel labelDef;
    public UILabel labelHurtUp;
    public UILabel labelHurtDown;
    public UIButton btnUpLevel;
    public UIButton btnRide;
    public UIButton btnDown;

    [HideInInspector] public HKUIRareMountsWindow parentWin;

    /// <summary>
    /// The mount row shown.
    /// </summary>
    public table_zuoqi_model currData;

    /// <summary>
    /// The level-up kind sent with the request (HKRareMountsDataManager.ReqMountInfoUpLevel).
    /// </summary>
    public int upLevelType = 1;

    void Awake()
    {
        if (btnUpLevel != null) EventDelegate.Add(btnUpLevel.onClick, OnBtnClick);
        if (btnRide != null) EventDelegate.Add(btnRide.onClick, OnBtnClick);
        if (btnDown != null) EventDelegate.Add(btnDown.onClick, OnBtnClick);
    }

    public void init(HKUIRareMountsWindow _parentWin)
    {
        parentWin = _parentWin;
    }

    public void Show()
    {
        SetData(HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currZuoqiModel);
        ChangeShowMount();
    }

    /// <summary>
    /// The mount ridden changed: the ride buttons and the model follow it.
    /// </summary>
    public void ChangeShowMount()
    {
        int avatarId = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId;
        bool riding = avatarId > 0;
        if (btnRide != null) btnRide.gameObject.SetActive(!riding);
        if (btnDown != null) btnDown.gameObject.SetActive(riding);
        ShowModel();
    }

    /// <summary>
    /// The server answered a level-up of kind _type; _data is the mount row reached.
    /// </summary>
    public void MountInfoUpBack(int _type, table_zuoqi_model _data)
    {
        SetData(_data);
    }

    private void SetData(table_zuoqi_model _data)
    {
        currData = _data;
        if (_data == null)
        {
            return;
        }
        int exp = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currExp;
        if (labelStage != null) labelStage.text = _data.stage.ToString();
        if (labelLevel != null) labelLevel.text = string.Format("Lv.{0}", _data.level);
        if (labelExp != null) labelExp.text = string.Format("{0}/{1}", exp, _data.up_level_exp);
        if (sliderExp != null) sliderExp.value = _data.up_level_exp > 0 ? Mathf.Clamp01((float)exp / _data.up_level_exp) : 1f;
        if (labelHp != null) labelHp.text = _data.hp.ToString();
        if (labelAtk != null) labelAtk.text = _data.atk.ToString();
        if (labelDef != null) labelDef.text = _data.def.ToString();
        if (labelHurtUp != null) labelHurtUp.text = _data.hurt_up.ToString();
        if (labelHurtDown != null) labelHurtDown.text = _data.hurt_down.ToString();
        if (btnUpLevel != null)
        {
            HKUIButton hkBtn = btnUpLevel.GetComponent<HKUIButton>();
            if (hkBtn != null) hkBtn.IsShowTips = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().IsCanUpLevel();
        }
        ShowModel();
    }

    /// <summary>
    /// Shows the mount ridden, else the mount of the current row.
    /// </summary>
    private void ShowModel()
    {
        if (parentWin == null)
        {
            return;
        }
        int avatarId = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId;
        if (avatarId <= 0 && currData != null)
        {
            avatarId = currData.avatar_id;
        }
        table_zuoqi_avatar avatar = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(avatarId);
        if (avatar != null)
        {
            parentWin.Show3DModel(avatar);
        }
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btnUpLevel)
        {
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqMountInfoUpLevel(upLevelType);
        }
        else if (btn == btnRide)
        {
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSceneMountUp(true);
        }
        else if (btn == btnDown)
        {
            HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().ReqSceneMountUp(false);
        }
    }
}
