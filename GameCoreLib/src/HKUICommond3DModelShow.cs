/*
 * Puts a 3D character on a UI native component, dressed in the given equipment for an occupation,
 * and places it with a stored position, angle and scale. The model may not exist yet when
 * PackSprite is called, so the pose is kept in fields with hasPack set. LateUpdate then retries
 * ApplyPack each frame until avatar.model_3d is there. ClearModel destroys the model and cancels
 * any pending pose.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 界面上通用的3D人物模型展示：按职业穿上给定的装备，摆好位置、角度与缩放，关闭时清掉
/// </summary>
public class HKUICommond3DModelShow : MonoBehaviour
{
    /// <summary>
    /// 模型挂在这个native组件上
    /// </summary>
    public HKUINativeComponent nativeModel;

    private HKUIAvatarComponent avatar;

    private bool hasPack;
    private Vector3 packPos;
    private Vector3 packAngle;
    private Vector3 packScale = Vector3.one;

    /// <summary>
    /// 显示穿着_equips的人物；_data为null时用主角的职业
    /// </summary>
    public void SetPlayer(List<table_item_model> _equips, HKSpriteData _data)
    {
        if (null == nativeModel)
        {
            return;
        }
        if (null == _data)
        {
            HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            _data = null != hero ? hero.Data : null;
        }
        // With no data and no hero, occupation 0 is passed.
        int occ = null != _data ? _data.occupation : 0;
        avatar = HKUIAvatarComponent.GetAvatarComponent(nativeModel).SetNative(nativeModel);
        // A null equipment list becomes an empty one, so the model is shown with nothing equipped.
        avatar.Show(occ, _equips ?? new List<table_item_model>());
        nativeModel.gameObject.SetActive(true);
    }

    /// <summary>
    /// 摆放模型（_index：第几个模型，现在只有一个，0）。模型是异步穿装的，装好后才摆上
    /// </summary>
    public void PackSprite(int _index, Vector3 _pos, Vector3 _angle, Vector3 _scale)
    {
        packPos = _pos;
        packAngle = _angle;
        packScale = _scale;
        hasPack = true;
        // The pose is applied at once if the model already exists; otherwise hasPack stays true
        // and LateUpdate retries.
        ApplyPack();
    }

    private void LateUpdate()
    {
        if (hasPack)
        {
            ApplyPack();
        }
    }

    private void ApplyPack()
    {
        if (null == avatar || null == avatar.model_3d)
        {
            return;
        }
        Transform model = avatar.model_3d.transform;
        model.localPosition = packPos;
        model.localEulerAngles = packAngle;
        model.localScale = packScale;
        // hasPack is cleared only after a successful apply, which ends the retries.
        hasPack = false;
    }

    /// <summary>
    /// 清掉模型
    /// </summary>
    public void ClearModel()
    {
        // Clearing hasPack first keeps a pending pose from landing on a model made by a later
        // SetPlayer.
        hasPack = false;
        if (null != avatar && null != avatar.model_3d)
        {
            Destroy(avatar.model_3d);
            avatar.model_3d = null;
        }
        if (null != nativeModel)
        {
            nativeModel.gameObject.SetActive(false);
        }
    }
}
