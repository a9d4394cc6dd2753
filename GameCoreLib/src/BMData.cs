/*
 * Serializable records for asset-bundle building: per-bundle contents, MD5, dependencies, parent
 * and child links and output paths; a per-bundle build state with size, CRC, change time and last
 * dependencies; and build settings. The code here only declares fields and their defaults.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HKBundleData
{
    public string name = string.Empty;
    public string md5 = string.Empty;
    public List<string> includs = new List<string>();
    public List<string> dependAssets = new List<string>();

    public string parent = string.Empty;
    public List<string> children = new List<string>();
    public string guid;
    public bool sceneBundle;

    public int compressFileSize;

    public string lastOutputSourcePath;
    public string lastOutputCompressPath;
}

public class BundleBuildState
{
    public string bundleName = string.Empty;
    /// <summary>
    /// version, size and changeTime start at -1 instead of 0.
    /// </summary>
    public int version = -1;
    /// <summary>
    /// 文件的总的大小
    /// </summary>
    public long size = -1;
    public uint crc;
    /// <summary>
    /// 文件的最后修改时间
    /// </summary>
    public long changeTime = -1;
    public string[] lastBuildDependencies;
}

public class BMConfiger
{
    public bool compress;
    public string bundleSuffix = "assetBundle";
    public string buildOutputPath = string.Empty;
    public bool useCache = true;
    public bool deterministicBundle;
    public bool useCRC;
    public int bmVersion;
    public int downloadThreadsCount = 1;
    public int downloadRetryTime = 2;
}
