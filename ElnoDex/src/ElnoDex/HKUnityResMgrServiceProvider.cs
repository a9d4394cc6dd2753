/*
 * Wraps an HKResourcesMgrServiceProvider in a MonoBehaviour. Awake creates the inner provider and
 * copies the inspector-set PathType into it. Init and Register are passed on to that provider, and
 * BaseType reports the provider's runtime type. HKAssetItem stores per-asset load data. Setting
 * AssetPath derives a lowercase AssetName, and setting LoadType builds LoadPath from that name, so
 * AssetPath must be set before LoadType.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;
using System;
using CatLib;
using DG.Tweening;
using CatLib.Runtime.IO;
using GameFramework.Resource;

namespace ElnoDex
{
    //游戏开始的时候挂到Empty Object上
    public class HKUnityResMgrServiceProvider : MonoBehaviour, CatLib.IServiceProvider, IServiceProviderType
    {

        public LoadPathType PathType;
        HKResourcesMgrServiceProvider resourcesMgrServiceProvider;

        public HKUnityResMgrServiceProvider()
        {
            
        }

        private void Awake()
        {
            if (this.resourcesMgrServiceProvider == null)
            {
                // PathType is copied only once, here, so changing the field after Awake does not
                // reach the inner provider.
                this.resourcesMgrServiceProvider = new HKResourcesMgrServiceProvider() { PathType = this.PathType };
            }
        }

        public void Init()
        {
            // Does nothing if called before Awake has created the inner provider.
            if (this.resourcesMgrServiceProvider != null)
                this.resourcesMgrServiceProvider.Init();
        }
        
        public void Register()
        {
            if (this.resourcesMgrServiceProvider != null)
                this.resourcesMgrServiceProvider.Register();
        }

        public Type BaseType
        {
            // Unlike Init and Register, this has no null check, so reading it before Awake throws
            // a NullReferenceException.
            get { return this.resourcesMgrServiceProvider.GetType(); }
        }
    }

    public class HKAssetItem
    {
        private string assetPath;

        public string AssetPath {
            set
            {
                assetPath = value;
                // A null or empty path leaves AssetName unchanged. For example,
                // "Assets/UI/MainMenu.prefab" gives the AssetName "mainmenu".
                if(!string.IsNullOrEmpty(assetPath))
                {
                    AssetName = Path.GetFileNameWithoutExtension(assetPath).ToLower();
                }

            }
        }

        public string LoadPath
        {
            get;
            set;
        }


        private LoadAssetType loadAssetType;
        public LoadAssetType LoadType
        {
            get { return loadAssetType; }
            set
            {
                loadAssetType = value;
                // LoadPath is computed from AssetName when LoadType is set, and later changes to
                // AssetPath do not update it. Any other LoadAssetType value leaves LoadPath as it
                // was.
                if (loadAssetType == LoadAssetType.PersistentDataPath)
                {
                    // The root is the disk path of the registered IFileDiskSystem service, with an
                    // "AssetBundles" subfolder.
                    LoadPath = string.Format("{0}/{1}/{2}", App.Make<IFileDiskSystem>().GetDiskPath(), "AssetBundles", Utility.Path.GetResourceNameWithSuffix(AssetName));
                }
                else if (loadAssetType == LoadAssetType.StreamingAsset)
                {
                    // The root is Unity's streaming assets folder, with a "Packed" subfolder.
                    LoadPath = string.Format("{0}/{1}/{2}", Application.streamingAssetsPath, "Packed", Utility.Path.GetResourceNameWithSuffix(AssetName));
                }
            }
        }

        public string[] DependentAssets { get; set; }

        public string AssetBundleName { get; set; }

        public string AssetName { get; set; }

        public bool isLoaded = false;

    }

}
