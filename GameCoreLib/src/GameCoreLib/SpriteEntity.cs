/*
 * A sprite entity whose GameObject comes from the global pool. Load keeps a non-empty string
 * argument as the resource path. FirstRegisterComponents asks the HKAppMainScene's AppGloblePool
 * for a free object at that path and attaches it as an IGameObject component. RegisterComponents
 * adds dynamic properties and skin mesh combining.
 */
using System;
using ElnoDex;
using UnityEngine;
using CatLib;

namespace GameCoreLib
{
    
    public class SpriteEntity : AEntity, ISprite
    {
        public SpriteEntity()
        {
        }

        // resource path
        private string SpriteResPath;
        protected override void FirstRegisterComponents(System.Action _complete)
        {
            GameObject _gameObject = App.Make<HKAppMainScene>().GetComponent<AppGloblePool>().GetFree(SpriteResPath,true);
            // When the pool returns null, no component is added and _complete is not called.
            if (null != _gameObject)
            {
                AddComponent<IGameObject, GameObject>(_gameObject);
                if (null!=_complete)
                {
                    _complete();
                }                
            }
        }
        public override void RegisterComponents()
        {
            AddComponent<IDynamicProperties>();
            AddComponent<IComboSkinMesh>();
        }
        public override void RegisterSystem()
        {

        }

        public override void Load<A>(A _a)
        {
            base.Load(_a);           
            string _path = _a as string;
            if (!string.IsNullOrEmpty(_path))
            {
                SpriteResPath = _path;
            }
        }
    }
}
