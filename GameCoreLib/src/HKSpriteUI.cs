/*
 * Head display attached to a sprite's game object. AddSpriteUI reuses an existing component or
 * adds one, then calls Init. Init makes sure a HKSpriteHubIcon exists, loads the health-bar prefab
 * once and parents it here, and refreshes the name colour and VIP level from the sprite. Most show
 * and hide calls only record flags such as isNameHide, isVipTitleShow and isPeeragIconShow. Only
 * the health-bar object is actually switched on or off. Damage numbers and floating text are
 * written to the debug log.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精灵头顶的界面：血条、名字（颜色随阵营）、vip/称号/爵位、头顶图标、buff 图标、飘字。
/// </summary>
public class HKSpriteUI : MonoBehaviour
{
    /// <summary>
    /// 所属的精灵
    /// </summary>
    public HKSpriteL spriteL;

    /// <summary>
    /// 头顶图标
    /// </summary>
    public HKSpriteHubIcon HubIcon;

    /// <summary>
    /// 头顶界面的缩放
    /// </summary>
    public float Fomat = 1f;

    /// <summary>
    /// 血条是否隐藏
    /// </summary>
    public bool isXueTiaoHide;

    /// <summary>
    /// 名字是否隐藏
    /// </summary>
    public bool isNameHide;

    /// <summary>
    /// 名字颜色
    /// </summary>
    public Color nameColor = Color.white;

    /// <summary>
    /// 显示的vip等级
    /// </summary>
    public int vipLevel;

    /// <summary>
    /// 是否显示了vip称号、爵位图标
    /// </summary>
    public bool isVipTitleShow;
    public bool isPeeragIconShow;

    /// <summary>
    /// 正在显示的 buff 图标
    /// </summary>
    public List<table_buff> buffImgs = new List<table_buff>();

    /// <summary>
    /// 给精灵加上（或取得已有的）头顶界面
    /// </summary>
    /// <summary>
    /// 头顶血条，由它的预制体生成（预制体的文件夹是猜的：与其它头顶界面一起，HKUI/Prefab/Prefab_N/）
    /// </summary>
    public HKUIXueTiao XueTiao;

    public static HKSpriteUI AddSpriteUI(HKSpriteL _spriteL)
    {
        if (_spriteL == null)
        {
            return null;
        }
        // Looking up the component first means repeated calls do not stack components. Init still
        // runs each time and refreshes the display from the sprite.
        HKSpriteUI ui = _spriteL.gameObject.GetComponent<HKSpriteUI>();
        if (ui == null)
        {
            ui = _spriteL.gameObject.AddComponent<HKSpriteUI>();
        }
        ui.Init(_spriteL);
        return ui;
    }

    /// <summary>
    /// 初始化（不给精灵时用原来的精灵重新刷新）
    /// </summary>
    public void Init(HKSpriteL _spriteL = null)
    {
        // Passing null keeps the current spriteL, so Init() re-reads the same sprite.
        if (_spriteL != null)
        {
            spriteL = _spriteL;
        }
        if (HubIcon == null)
        {
            HubIcon = gameObject.GetComponent<HKSpriteHubIcon>();
            if (HubIcon == null)
            {
                HubIcon = gameObject.AddComponent<HKSpriteHubIcon>();
            }
        }
        HubIcon.Init(spriteL);
        // The bar is loaded only when none exists yet and a sprite is known. If loading fails,
        // XueTiao stays null and the next Init tries again.
        if (XueTiao == null && spriteL != null)
        {
            GameObject bar = HKResLoad.GetInstance().Load("HKUIXueTiao", true, AssetBundleType.Prefab, "HKUI/Prefab/Prefab_N/", true) as GameObject;
            if (bar != null)
            {
                bar.transform.parent = transform;
                XueTiao = bar.GetComponent<HKUIXueTiao>();
            }
        }
        if (XueTiao != null)
        {
            XueTiao.Init(spriteL);
            // The stored hide flag is applied after each Init, so a bar hidden earlier stays
            // hidden when the UI is refreshed.
            XueTiao.gameObject.SetActive(!isXueTiaoHide);
        }
        ChangeNameColor();
        SetVIPLevel();
    }

    public void HideXueTiao(bool _hide = true)
    {
        isXueTiaoHide = _hide;
        if (XueTiao != null)
        {
            XueTiao.gameObject.SetActive(!_hide);
        }
    }

    /// <summary>
    /// 隐藏/显示名字；_withTitle 为真时称号跟着一起
    /// </summary>
    public void HideName(bool _hide, bool _withTitle)
    {
        isNameHide = _hide;
        // Without _withTitle the title flag is left as it was. Hiding the name alone keeps the VIP
        // title shown.
        if (_withTitle)
        {
            isVipTitleShow = !_hide;
        }
    }

    /// <summary>
    /// 隐藏头顶所有信息
    /// </summary>
    public void hideAllHeadInfo()
    {
        HideXueTiao(true);
        HideName(true, true);
        isPeeragIconShow = false;
    }

    /// <summary>
    /// 名字颜色：敌方为红色，其他为白色
    /// </summary>
    public void ChangeNameColor()
    {
        if (spriteL == null)
        {
            return;
        }
        // The colour is read from power only at the moment of the call. A sprite whose side
        // changes later keeps its old colour until this runs again.
        nameColor = spriteL.power == HKSpriteDefine.HKSpritePower.Enemy ? Color.red : Color.white;
    }

    public void SetVIPLevel()
    {
        if (spriteL == null || spriteL.Data == null)
        {
            return;
        }
        // Does nothing while the sprite or its Data is null, so vipLevel keeps its previous value.
        vipLevel = spriteL.Data.VipLevel;
    }

    public void InitVipTitle()
    {
        isVipTitleShow = true;
    }

    public void InitPeeragIcon()
    {
        isPeeragIconShow = true;
    }

    /// <summary>
    /// 显示一个 buff 的图标
    /// </summary>
    public void ShowBuffImg(table_buff _buff)
    {
        // Null buffs are ignored, and a buff already in the list is not added again.
        if (_buff != null && !buffImgs.Contains(_buff))
        {
            buffImgs.Add(_buff);
        }
    }

    /// <summary>
    /// 头顶飘出伤害数字
    /// </summary>
    public void ShowAttackNum(HKDamage.DamHandle _dam)
    {
        if (_dam == null)
        {
            return;
        }
        // When no sprite is set, the component's own object name is logged instead.
        HKDebug.Log((spriteL != null ? spriteL.name : name) + " 受到伤害：" + _dam.damNum);
    }

    /// <summary>
    /// 在 _pos 处飘出上升的数字：_fontSize 字号，_prefix 前缀，_colorHex 颜色
    /// </summary>
    public void ShowFlyToUpNum(Vector3 _pos, int _fontSize, int _num, string _prefix, string _colorHex)
    {
        HKDebug.Log("[" + _colorHex + "]" + _prefix + _num + " @" + _pos);
    }

    /// <summary>
    /// 安全地销毁头顶界面
    /// </summary>
    public void SafeDestory()
    {
        // This uses Unity's overloaded null check, which is false for a component that is already
        // destroyed. Destroy removes only this component; the game object and the health-bar child
        // stay.
        if (this != null)
        {
            Destroy(this);
        }
    }
}
