/*
 * Registers the game's entity and component classes with the CatLib container, each under an
 * interface alias. HKTestEffectEntity is registered under the string "effect.test" instead. Binder
 * must run before any of these names is resolved.
 */
using CatLib;
using ElnoDex;
using UnityEngine;
using XLua;

namespace GameCoreLib
{
    [Hotfix]
    public class HKBinder
    {
        public static void Binder()
        {
            App.Bind<HKEffectEntity>().Alias<IEffect>();
            App.Bind<HKTestEffectEntity>().Alias("effect.test");

            App.Bind<SpriteEntity>().Alias<ISprite>();
            App.Bind<ResourcesLoaderComponent>().Alias<IResourcesLoader>();

            App.Bind<GameobjectComponent>().Alias<IGameObject>();
            App.Bind<BoneDynamicFXComponents>().Alias<IBoneDynamicFX>();
            App.Bind<ComboSkinMeshComponent>().Alias<IComboSkinMesh>();
            App.Bind<AnimationComponent>().Alias<IAnimation>();
            App.Bind<DynamicPropertiesComponent>().Alias<IDynamicProperties>();
        }
    }
}
