/*
 * An effect entity whose visual is loaded from a resource path. Load keeps a non-empty string
 * argument as that path. FirstRegisterComponents later adds a resources loader component and loads
 * a GameObject from the path. Through the loader's callback it attaches that object as an
 * IGameObject component and only then calls the completion action.
 */
using ElnoDex;
using System;
using UnityEngine;
namespace GameCoreLib
{
    public class HKEffectEntity : AEntity, IEffect
    {
        public HKEffectEntity()
        {
        }
        private string effectPath;
        protected override void FirstRegisterComponents(System.Action _complete)
        {
            IResourcesLoader _loader = AddComponent<IResourcesLoader, bool>(true);
            // If there is no loader or no path was stored by Load, nothing loads and _complete is
            // never called.
            if (null != _loader && !string.IsNullOrEmpty(effectPath))
            {
                _loader.LoadRes<GameObject>(effectPath, (GameObject _gameObject) =>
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
            HKLogger.Debug(this, ">>>>>>>>>>>Normal Effect" + _a);
            string _path = _a as string;
            if (!string.IsNullOrEmpty(_path))
            {
                effectPath = _path;
            }
        }
    }
}
