/*
 * A serializable version manifest: a ScriptableObject holding the game version and one item per
 * asset bundle, with its server path, MD5, kind, version number, parent items, sub-bundles and
 * download size.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HKAssetContentItem
{
    public string guid;
    public string bundleName;
    public string serverPath;
    public string MD5;
    public ResKind kind;
    public int versoinNum;
    public List<string> parentItemList = new List<string>();
    public List<SubItemContent> subItemContents = new List<SubItemContent>();
    public int downloadSize;
    public HKAssetContentItem()
    {
        // Each new item gets a fresh GUID, while the other strings start empty and the counts
        // start at zero.
        guid = Guid.NewGuid().ToString();
        bundleName = string.Empty;
        serverPath = string.Empty;
        MD5 = string.Empty;
        downloadSize = 0;
        versoinNum = 0;
    }
    [Serializable]
    public class SubItemContent
    {
        public string bundleName;
        public AssetBundleType assetBundleType;
    }
}
[Serializable]
public class HKVersion:ScriptableObject
{
    public int GameVersion;
    public List<HKAssetContentItem> items = new List<HKAssetContentItem>();
}
