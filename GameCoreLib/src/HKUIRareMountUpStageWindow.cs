/*
 * Modal window that plays a mount step-up or star-up animation. Each SetData overload looks up two
 * avatar rows plus a label and a power value, then hands them to Play. Play fills the labels,
 * plays the effect and shows the first model at once. After 0.5 s it swaps in the second model
 * with its "Birth" animation and audio, and after 1.5 s it reveals the labels and the back button.
 * The two timer handles are shared with OnClose, which cancels any callbacks still pending and
 * stops the audio.
 */
using GameCore;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RareMountUpStageWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRareMountUpStageWindow : HKUIWindowBase
{
    public UIButton m_backButton;

    public GameObject labelObj;
    public UILabel labelUpStage;
    public UILabel labelAddPower;
    public HKUINativeComponent show3dModel;

    public ParticleSystem UpStageEffect;

    [HideInInspector] public AudioObject currMountAudio;
    /// <summary>
    /// Held as fields so OnClose can cancel the 0.5 s swap and the 1.5 s reveal if the window
    /// closes before they fire.
    /// </summary>
    private vp_Timer.Handle vpTimer = new vp_Timer.Handle();
    private vp_Timer.Handle vpTimer1 = new vp_Timer.Handle();

    private void Awake()
    {
        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        var currBtn = UIButton.current;
        if (currBtn == m_backButton)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RareMountUpStageWindow);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // The back button stays hidden until the 1.5 s timer in Play shows it again.
        m_backButton.gameObject.SetActive(false);
    }

    public override void OnClose()
    {
        base.OnClose();
        StopAudio();

        vpTimer.Cancel();
        vpTimer1.Cancel();
    }

    /// <summary>
    /// Step-up overload. The next stage's row comes from GetUpData with the passed stage, and that
    /// row's avatar goes into Play's first slot, so it appears at once. The avatar of the passed
    /// row is swapped in after 0.5 s.
    /// </summary>
    public void SetData(table_zuoqi_model _zuoqiModelData)
    {
        var currData = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance()
            .GetZuoqiAvatarById(_zuoqiModelData.avatar_id);

        var nextStageData = DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance()
            .GetUpData(_zuoqiModelData.stage);

        var nextAvatarData = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance()
            .GetZuoqiAvatarById(nextStageData.avatar_id);

        // Both the label and the power value use the passed row, not the next stage's row.
        var upStageStr = string.Format("Step up success ( {0}Stage )", _zuoqiModelData.stage);
        Play(nextAvatarData, currData, upStageStr, HKRareMountDefine.GetPower(_zuoqiModelData));
    }

    public void SetData(table_zuoqi_skin skinData, bool _Activation)
    {
        // When activated, the same avatar fills both slots, so the 0.5 s swap reloads that same
        // mount and plays its Birth animation and audio.
        if (_Activation)
        {
            var currData = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance()
                .GetZuoqiAvatarById(skinData.avatar_id);
            
             var upStageStr = string.Format("Rising star success ( {0}Star )", skinData.star);
            Play(currData, currData, upStageStr, HKRareMountDefine.GetPower(skinData));
        }
        else
        {
            var currData = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance()
                .GetZuoqiAvatarById(skinData.avatar_id);

            // Otherwise the next skin comes from GetZuoqiUpSkin. Its avatar is shown first and the
            // passed skin's avatar follows after the delay.
            var nextStageData = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance()
                .GetZuoqiUpSkin(skinData);

            var nextAvatarData = DataBaseManager<HKZuoqiAvatarDataManager, table_zuoqi_avatar>.GetInstance()
                .GetZuoqiAvatarById(nextStageData.avatar_id);

          
            var upStageStr = string.Format("Rising star success ( {0}Star )", skinData.star);
            Play(nextAvatarData, currData, upStageStr, HKRareMountDefine.GetPower(skinData));
        }
    }

    private void Play(table_zuoqi_avatar _currAvatarData, table_zuoqi_avatar _nextAvatarData ,string _upStageStr, int _addPower)
    {
        labelUpStage.text = _upStageStr;
        labelAddPower.text = _addPower.ToString();

        // The button and labels are hidden again on every Play, so a repeated call restarts the
        // reveal sequence.
        m_backButton.gameObject.SetActive(false);
        labelObj.SetActive(false);
        // The effect plays once here and again, with true, inside the swap callback.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(UpStageEffect);
        Show3DModel(_currAvatarData);

        // Passing the handle fields ties each callback to a handle that OnClose cancels.
        vp_Timer.In(.5f, () =>
        {
            Show3DModel(_nextAvatarData, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(UpStageEffect,true);
        },vpTimer);

        vp_Timer.In(1.5f, () =>
        {
            labelObj.SetActive(true);
            m_backButton.gameObject.SetActive(true);
        },vpTimer1);
    }

    /// <summary>
    /// Gets a mount instance on "HKSpriteLayer" and places it with the row's UI position and
    /// rotation. Only the x of the scale vector is used, as a uniform scale, and dragging is
    /// enabled. Nothing happens if the instance or the native component is null.
    /// </summary>
    public void Show3DModel(table_zuoqi_avatar _zuoqiAvatarData, bool _upStageBack = false)
    {
        var currModel =
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_zuoqiAvatarData.avatar, "HKSpriteLayer");

        if (null != currModel && null != show3dModel)
        {
            var pos = _zuoqiAvatarData.Ui_position_vector3;
            var angle = _zuoqiAvatarData.Ui_angle_vector3;
            var scale = _zuoqiAvatarData.Ui_scale_vector3;

            show3dModel.SetNativeModel(currModel, NativeModelType.RoleModel, (_o) =>
                {
                    GameObject.Destroy(_o);
                }).SetLocalScale(scale.x).SetLocalPos(pos.x, pos.y, pos.z).SetLocalEulerAngles(angle.x, angle.y, angle.z)
                .SetDrag(true);


            // Stops the previous mount sound each time a model is placed, so the sound from the
            // first model does not overlap the second.
            StopAudio();

            // Only the delayed swap passes true, so only the second model plays Birth and audio,
            // and audio only when the clip name is non-empty.
            if (_upStageBack)
            {
                currModel.GetComponent<Animator>().Play("Birth");
                if (_zuoqiAvatarData.zuoqi_audio.Length > 0)
                {
                    currMountAudio = HKAudio.Play(_zuoqiAvatarData.zuoqi_audio);
                }
            }
        }
    }

    /// <summary>
    /// Stops only when both the audio object and its subItem exist; the field itself keeps its old
    /// reference.
    /// </summary>
    public void StopAudio()
    {
        if (null != currMountAudio && null != currMountAudio.subItem)
        {
            currMountAudio.Stop();
        }
    }
}
