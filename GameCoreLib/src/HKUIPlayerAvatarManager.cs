/*
 * Show only looks up the HKUIAvatarComponent on the given native component's GameObject and
 * returns it; it displays nothing itself.
 */
using System;
using GameCoreLib;
using DG.Tweening;
using UnityEngine;
using XLua;
using Math = System.Math;

/// <summary>
/// HKUIPlayerAvatarManager >> 玩家头像
/// </summary>
public class HKUIPlayerAvatarManager : MonoBehaviour
{
    public static HKUIAvatarComponent Show(HKUINativeComponent avatarNative)
    {
        var avatarComponent = avatarNative.GetComponent<HKUIAvatarComponent>();
        return avatarComponent;
    }
}
