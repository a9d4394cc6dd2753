/*
 * A singleton-tagged scene entity that registers the app-wide components, among them the global
 * pool, skin mesh combining and resource mapping. Once resources and data are available,
 * InitAfaterResources runs the delayed setup of the resource mapping and the skin mesh defaults.
 */
using ElnoDex;
using UnityEngine;
using CatLib;

namespace GameCoreLib
{
    [HKSingletonTag]
    public class MainScene : AEntity
    {
        public override void RegisterComponents()
        {
            AddComponent<AppSceneCheckComponent>();
            AddComponent<AppGloblePropertiesComponent>();
            AddComponent<AppLoadSceneComponent>();
            AddComponent<AppDBSqlComponent>();
            AddComponent<AppGloblePool>();
            // These three values are passed as the combo component's int[] setup argument.
            AddComponent<AppSkinMeshCombo, int[]>(new int[] 
            { 
                0,
                100,
                101});
            AddComponent<AppResMappingComponent>();
        }
        public override void RegisterSystem()
        {
        }

        public override void Load()
        {
            base.Load();
        }
        //资源加载完成，数据也都可用后，这里可做一些延时初始化
        public void InitAfaterResources()
        {
            // Both GetComponent calls rely on RegisterComponents having added these components
            // first.
            GetComponent<AppResMappingComponent>().DelayInit();
            // The occupations' default parts (item_model rows), which every ChangeCloth fills
            // the undressed positions from.
            GetComponent<AppSkinMeshCombo>().InitDefaultSkinMeshRender();
        }
    }
}
