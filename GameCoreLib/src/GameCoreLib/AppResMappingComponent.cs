/*
 * Maps resource names to paths read from the Config/ResourcesMap JSON asset. DelayInit must run
 * before GetFilePath can return mapped results. Until then, and for any name that is not in the
 * map, GetFilePath returns the name unchanged, so callers can still pass the result to a loader.
 */
namespace GameCoreLib
{
    using CatLib;
    using ElnoDex;
    using System.Collections.Generic;
    using UnityEngine;

    public class AppResMappingComponent : AComponent
    {
        // 源路径的映射关系
        private readonly Dictionary<string, HKResourcesMapField> ResourcesFileMapping = new Dictionary<string, HKResourcesMapField>();

        //通过配置文件延迟加载
        public void DelayInit()
        {
            // Clearing first lets DelayInit be called again to reload the map. If the asset fails
            // to load, the map stays empty.
            ResourcesFileMapping.Clear();
            TextAsset mapTextAsset = HKResLoad.GetInstance().Load("Config/ResourcesMap") as TextAsset;
            if (null != mapTextAsset)
            {
                List<HKResourcesMapField> resourcesMapFieldList = JsonUtility.FromJson<HKSerialization<HKResourcesMapField>>(mapTextAsset.text).ToList();
                if (resourcesMapFieldList.Count > 0)
                {
                    for (int index = 0; index < resourcesMapFieldList.Count; index++)
                    {
                        HKResourcesMapField mapField = resourcesMapFieldList[index];
                        if (null != mapField)
                        {
                            // When the file has duplicate fileName entries, the first one wins and
                            // later ones are skipped.
                            if (!ResourcesFileMapping.ContainsKey(mapField.fileName))
                            {
                                ResourcesFileMapping.Add(mapField.fileName, mapField);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取实际路径
        /// </summary>
        /// <param name="_name"></param>
        /// <param name="_type"></param>
        /// <returns></returns>
        public string GetFilePath(string _name, FilePathType _type = FilePathType.ResourcesPath)
        {
            HKResourcesMapField resourcesMapField = null;
            if (ResourcesFileMapping.TryGetValue(_name, out resourcesMapField))
            {
                if (_type == FilePathType.ResourcesPath)
                {
                    return resourcesMapField.ResourcesPath;
                }
                else if (_type == FilePathType.SourcePath)
                {
                    return resourcesMapField.filePath;
                }
            }
            // The name is also returned unchanged when it is mapped but _type is neither
            // ResourcesPath nor SourcePath.
            return _name;
        }
    }
}
