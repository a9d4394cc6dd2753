/*
 * A test effect entity with the same flow as the normal effect entity, differing only in its debug
 * log text. Load keeps a non-empty string argument as the effect path. FirstRegisterComponents
 * adds a resources loader, loads a GameObject from that path, attaches it as an IGameObject
 * component and only then signals completion.
 */
using System;
using ElnoDex;
using UnityEngine;
using CatLib;

namespace GameCoreLib
{
    public class HKTestEffectEntity : AEntity, IEffect
    {
        public HKTestEffectEntity()
        {
        }
        private string effectPath;
        protected override void FirstRegisterComponents(System.Action _complete)
        {
            IResourcesLoader _loader = AddComponent<IResourcesLoader, bool>(true);

            if (null != _loader && !string.IsNullOrEmpty(effectPath))
            {
                _loader.LoadRes<GameObject>(effectPath, (GameObject _gameObject)=>
                {
                    //load effect
                    AddComponent<IGameObject, GameObject>(_gameObject);
                    if (null != _complete)
                    {
                        _complete();
                    }
                });
            }
        }
        public override void RegisterComponents()
        {

        }
        public override void RegisterSystem()
        {

        }
        public override void Load<A>(A _a)
        {
            base.Load(_a);
            HKLogger.Debug(this, ">>>>>>>>>>>Test Effect"+_a);
            // A non-string argument gives null here, so any earlier path is kept.
            string _path = _a as string;
            if (!string.IsNullOrEmpty(_path))
            {
                effectPath = _path;
            }

        }
    }
}
