/*
 * Shows one reward avatar: a title and a name split from a '#'-separated description, and a
 * draggable 3D model placed by scale, position and angle strings.
 */
using System;
using UnityEngine;

public class HKUIRewardAvatarItem : MonoBehaviour
{
    public UILabel labelTitle;
    public UILabel labelName;
    public GameCoreLib.HKUINativeComponent show3dModel;

    public void SetData(string _des, string _avatar, float _scale, string _postion, string _angle)
    {
        // The description must contain at least one '#', otherwise strs[1] throws; only the first
        // two parts are used.
        string[] strs = _des.Split('#');
        labelTitle.text = strs[0];
        labelName.text = strs[1];
        Show3DModel(_avatar, _scale, _postion, _angle);
    }

    public void Show3DModel(string _avatar, float _scale, string _postion, string _angle)
    {
        GameObject go = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddAvatarIdToUI(_avatar);
        // If no avatar object comes back, or no display component is assigned, the model step is
        // skipped and the labels are still set.
        if (null != go && null != show3dModel)
        {
            // The model is destroyed through the callback, and drag is enabled here, unlike on the
            // statue items.
            show3dModel
                .SetNativeModel(go, GameCoreLib.NativeModelType.RoleModel, (_o) => { GameObject.Destroy(_o); })
                .SetLocalScale(_scale)
                .SetLocalPos(CommonTools.parseParamVector3(_postion, '#'))
                .SetLocalEulerAngles(CommonTools.parseParamVector3(_angle, '#'))
                .SetDrag(true);
        }
    }
}
