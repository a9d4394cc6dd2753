/*
 * Holds references to three forge detail panels and a character avatar preview, but only the
 * avatar is driven here. ShowAvatar reads the lowest strengthen level and the total inlaid gem
 * level from the equipment position data and passes them to PreviewEffect. PreviewEffect shows the
 * hero wearing all visible body equipment.
 */
using UnityEngine;

public class HKStrengthenExtUI : MonoBehaviour
{
    public GameObject Component1;
    public HKForgeExtBaseUI currExt;
    public HKForgeExtBaseUI nextExt;
    public UIGrid stepGrid;

    public GameObject Component2;
    public HKForgeExtBaseUI currExt_2;
    public HKForgeExtBaseUI nextExt_2;
    public UIGrid stepGrid_2;

    public GameObject Component3;
    public HKShenLianExtUI shenlianExt;

    public HKUIParticleComponent avatar;
    HKUIAvatarComponent avatarComp;

    public void ShowAvatar()
    {
        PreviewEffect(HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetMinStrengthenLv(), HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetTotalInlayGemLv());
    }

    public void PreviewEffect(int strengthen_lv, int gem_lv)
    {
        // The avatar component is fetched again on every call, and when it is null nothing is
        // shown.
        avatarComp = HKUIAvatarComponent.GetAvatarComponent(avatar);
        if (avatarComp != null)
        {
            var occID = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
            // The model uses a fixed scale of 220 at position (0, -306, 1150), and the gem level
            // is passed on to Show.
            avatarComp
            .SetNative(avatar)
            .SetModelScale(220)
            .SetModelPos(0, -306, 1150)
            .Show(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data
            , HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip()
            , gem_lv);
        }
    }
}
