/*
 * Looks up the entity's GameobjectComponent when BindEffects is called and stores it in a field.
 * If that component or its cached transform is missing, it logs a warning and returns. Load and
 * Dispose only call the base class.
 */
using System.Collections.Generic;
using ElnoDex;
using UnityEngine;
using XLua;

namespace GameCoreLib
{
    [Hotfix]
    public class BoneDynamicFXComponents : AComponent, IBoneDynamicFX
    {
        GameobjectComponent goComponent;
        public override void Load()
        {
            base.Load();
        }

        public void BindEffects(List<string> _effectCollection)
        {
            goComponent = GetComponent<GameobjectComponent>();
            if (null == goComponent || null == goComponent.CacheTransform)
            {
                HKLogger.Warr(this, "没有Gameobject Component无法绑定特效");
                return;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
