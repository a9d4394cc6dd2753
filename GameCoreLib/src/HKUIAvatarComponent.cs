/*
 * Shows a character model inside a HKUINativeComponent for UI screens. Callers get or add the
 * component with GetAvatarComponent, set the native host through chainable setters, then call a
 * Show overload, which stores occupation, equipment, weapon, gem level and wing data in fields and
 * starts DelayUpdateCloth. That coroutine loads and configures the model through GetAvatar when
 * none exists, waits one frame, then applies wings, equipment and gem effects, plays a pose and
 * refreshes the host's sort order.
 */
using GameCoreLib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 角色模型挂件
/// </summary>
public class HKUIAvatarComponent : MonoBehaviour
{
    //角色模型外层Native组件
    private HKUINativeComponent nativeComponent;

    //窗口角色模型 
    public GameObject model_3d;

    private GameObject fog;

    private List<table_item_model> equips;

    /// <summary>
    /// Base local scale for the loaded model; for an Assassin it is multiplied by Assassin_Scale,
    /// so the default 220 becomes 264.
    /// </summary>
    private float model_Scale = 220;
    private Vector3 model_pos = Vector3.zero;

    //刺客体型比其他职业大，单独处理
    private float Assassin_Scale = 1.2f;

    private HKSpriteDefine.HKPlayerState occ_id = HKSpriteDefine.HKPlayerState.None;

    /// <summary>
    /// -1 is both the starting value and what the two-argument Show passes when no weapon id is
    /// given.
    /// </summary>
    private int epic_weapon_id = -1;

    private int wing_id;

    private int wing_grid;

    private int gem_lv;

    public static HKUIAvatarComponent GetAvatarComponent(HKUINativeComponent avatarNative)
    {
        // Reuses a component already on the native object so repeated calls do not stack
        // duplicates.
        HKUIAvatarComponent avatarComponent = avatarNative.GetComponent<HKUIAvatarComponent>();
        if (avatarComponent == null)
        {
            avatarComponent = avatarNative.gameObject.AddComponent<HKUIAvatarComponent>();
        }
        return avatarComponent;
    }

    /// <summary>
    /// 设置模型的native组件
    /// </summary>
    /// <param name="_comp"></param>
    /// <returns></returns>
    public HKUIAvatarComponent SetNative(HKUINativeComponent _comp)
    {
        nativeComponent = _comp;
        return this;
    }

    public HKUIAvatarComponent SetEquips(List<table_item_model> _equips)
    {
        equips = _equips;
        return this;
    }

    public HKUIAvatarComponent SetModelScale(int base_scale)
    {
        model_Scale = base_scale;
        return this;
    }

    public HKUIAvatarComponent SetModelPos(float x, float y, float z)
    {
        model_pos = new Vector3(x, y, z);
        return this;
    }

    /// <summary>
    /// 设置模型的职业
    /// </summary>
    /// <param name="_occ"></param>
    /// <returns></returns>
    public HKUIAvatarComponent SetOcc(HKSpriteDefine.HKPlayerState _occ)
    {
        occ_id = _occ;
        return this;
    }

    public HKUIAvatarComponent SetOcc(int _occ)
    {
        occ_id = (HKSpriteDefine.HKPlayerState)_occ;
        return this;
    }

    public HKUIAvatarComponent SetEpicWeapon(int _id)
    {
        epic_weapon_id = -1;
        return this;
    }

    public HKUIAvatarComponent Show(HKPlayerAvatarVo _vo = null)
    {
        StartCoroutine("DelayUpdateCloth");
        return this;
    }

    public HKUIAvatarComponent Show(HKSpriteData _sprite_data, List<table_item_model> _equips, int _gem_lv)
    {
        // Unlike the integer overload, this one keeps any existing model even when the occupation
        // changes.
        occ_id = (HKSpriteDefine.HKPlayerState)_sprite_data.occupation;
        equips = _equips;
        epic_weapon_id = _sprite_data.DeityWeapon;
        gem_lv = _gem_lv;
        wing_id = _sprite_data.WingId;
        wing_grid = _sprite_data.WingGridIndex;
        StartCoroutine("DelayUpdateCloth");

        return this;
    }

    public HKUIAvatarComponent Show(int _occ, List<table_item_model> _equips)
    {
        return Show(_occ, _equips, -1, 0, 0, 0);
    }

    public HKUIAvatarComponent Show(int _occ, List<table_item_model> _equips, int _epic_weapon_id,
        int _gem_lv, int _wing_id, int _wing_grid)
    {
        var from_occ = (HKSpriteDefine.HKPlayerState)_occ;
        // A different occupation needs a different model, so the old one is destroyed at once and
        // cleared; DelayUpdateCloth then finds model_3d null and loads a new one. The same
        // occupation keeps the current model and only refreshes its clothing.
        if (occ_id != from_occ && model_3d != null)
        {
            UnityEngine.Object.DestroyImmediate(model_3d);
            model_3d = null;
        }
        occ_id = (HKSpriteDefine.HKPlayerState)_occ;
        equips = _equips;
        epic_weapon_id = _epic_weapon_id;
        gem_lv = _gem_lv;
        wing_id = _wing_id;
        wing_grid = _wing_grid;
        StartCoroutine("DelayUpdateCloth");

        return this;
    }

    public void SetWingData(int _wing_id, int _wing_grid)
    {
        wing_id = _wing_id;
        wing_grid = _wing_grid;
    }

    private void GetAvatar()
    {
        string occ_path = HKSpriteManager.GetAvatarNameByOcc(occ_id);
        this.model_3d = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(occ_path);

        // Configuration happens only when the model loaded and a native host was set.
        if (null != model_3d && null != nativeComponent)
        {
            float model_scale = this.model_Scale;
            if (occ_id == HKSpriteDefine.HKPlayerState.Assassin)
            {
                model_scale *= Assassin_Scale;
            }

            // Hands the model to the host with a callback that destroys whatever object the host
            // passes back, then sets scale, position, a 180-degree Y rotation and dragging.
            nativeComponent.SetNativeModel(this.model_3d, NativeModelType.RoleModel, _o =>
            {
                UnityEngine.GameObject.Destroy(_o);
            })
                .SetLocalScale(model_scale)
                .SetLocalPos(model_pos)
                .SetLocalEulerAngles(0, 180, 0)
                .SetDrag(true);

            var occ_ctrl = HKSingletonMonoBehaviour<HKAniControllerManager>.GetInstance().GetActOrMainCityControllerByOcc(true, (int)occ_id);

            var animator = this.model_3d.GetComponent<Animator>();
            if (animator != null)
            {
                // Root motion is off so animations cannot move the model away from the position
                // set above.
                animator.applyRootMotion = false;
                animator.runtimeAnimatorController = (RuntimeAnimatorController)occ_ctrl;
            }
        }
    }

    IEnumerator DelayUpdateCloth()
    {
        if (this.model_3d == null)
        {
            GetAvatar();
        }
        // Waits one frame after loading before touching the model's components.
        yield return 0;

        var player_data = this.model_3d.GetComponent<HKPlayerL>();
        if (player_data == null)
        {
            player_data = this.model_3d.AddComponent<HKPlayerL>();
        }

        //翅膀的显示及隐藏
        HKPlayerL.WingShowOrHide(this.model_3d.transform, new HKWingItemData(wing_id, wing_grid, isCityShow:true, occ: (int)occ_id), true, true);

        // A null equipment list becomes empty so ToArray below has a list to copy.
        if (equips == null)
        {
            equips = new List<table_item_model>();
        }

        //设置装备
        HKClothManager.ChangeCloth(this.model_3d, equips.ToArray(),
            //角色职业
            occ_id,
            //主角武器
            epic_weapon_id
            );

        //设置宝石
        player_data.EquipStoneFXShowOrHide(this.model_3d.transform, gem_lv , true);

        if (model_3d.GetComponent<Animator>() != null) model_3d.GetComponent<Animator>().Play("STATE_OTHER.Siut");
        // Sort order is refreshed last, after wings, equipment and gem effects are applied.
        nativeComponent.RefershSortOrder();
        yield break;
    }

    public void PlayAnim(string anim_name)
    {
        // Needs model_3d to exist; the null check covers only a missing Animator.
        if (null != model_3d.GetComponent<Animator>())
        {
            model_3d.GetComponent<Animator>().Play(anim_name);
        }
    }

    public void ShuaKu()
    {
        HKHeroUIModeShuaku.PlayerShuaku(this.model_3d, (int)occ_id);
    }
}
