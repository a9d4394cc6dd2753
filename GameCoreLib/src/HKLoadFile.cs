/*
 * A singleton MonoBehaviour that loads text, raw bytes, or asset bundles in coroutines through WWW
 * and passes each result to a delegate. The public entry points silently drop any request with a
 * null callback or an empty path. Only the text loader prefixes GameResources.PathURL; the byte
 * and bundle loaders use the path exactly as given. Callbacks run only after the request
 * completes, on a later frame than the call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class HKLoadFile :HKSingletonMonoBehaviour<HKLoadFile>
{
    /// <summary>
    /// 加载文本文件
    /// </summary>
    /// <param name="_filePath"></param>
    /// <param name="_loadOverHandle"></param>
    /// <returns></returns>
   
    IEnumerator LoadFileAsSyncByFilePath(string _filePath, LoadFileOverHandle _loadOverHandle)
    {

        if (!string.IsNullOrEmpty(_filePath))
        {
            // The existence check only writes a log line; loading goes ahead either way.
            if (File.Exists(_filePath))
            {
                HKDebug.Log("file have true", "g", "HKDEBUG");
            }
            WWW www = new WWW(_filePath);

            // Suspends the coroutine until the request finishes.
            yield return www;
            // The result is not checked for a request error; whatever text came back is passed on
            // and logged with its size.
            string result = www.text;
            HKDebug.Log("www.size = "+ www.size + "=======file path = " + _filePath + "  result size = " + result.Length, "g", "iostest");
            if (_loadOverHandle != null)
            {
                _loadOverHandle(result);
            }
        }
        
    }
    
    /// <summary>
    /// 加载流文件
    /// </summary>
    /// <param name="_filePath"></param>
    /// <param name="_loadOverHandle"></param>
    /// <returns></returns>
    IEnumerator LoadFileByteAsSyncByFilePath(string _filePath, LoadFileByteOverHandle _loadOverHandle)
    {
        if (!string.IsNullOrEmpty(_filePath))
        {
            WWW www = new WWW(_filePath);
            yield return www;


            byte[] result = www.bytes;
            if (_loadOverHandle != null)
            {
                _loadOverHandle(result);
            }
        }
        
    }

    /// <summary>
    /// 加载AB
    /// </summary>
    /// <param name="_filePath"></param>
    /// <param name="_loadOverHandle"></param>
    /// <returns></returns>
    IEnumerator LoadFileAssetBundleAsSyncByFilePath(string _filePath, LoadFileAssetBundleOverHandle _loadOverHandle)
    {
        if (!string.IsNullOrEmpty(_filePath))
        {
            WWW www = new WWW(_filePath);
            yield return www;


            // The bundle taken from the finished request is handed to the callback as it is.
            AssetBundle bundle = www.assetBundle;
            if (_loadOverHandle != null)
            {
                _loadOverHandle(bundle);
            }
        }
        
    }
    #region 公有函数
    public void LoadFile(string _pathFile, LoadFileOverHandle _loadOverHandle)
    {
        if(_loadOverHandle==null)
        {
            return;
        }
        if (string.IsNullOrEmpty(_pathFile))
        {
            return;
        }
        // Text paths are relative to the packaged assets URL.
        StartCoroutine(LoadFileAsSyncByFilePath(GameResources.PathURL + _pathFile, _loadOverHandle));
    }
    

    public void LoadFileByte(string _pathFile, LoadFileByteOverHandle _loadOverHandle)
    {
        if (_loadOverHandle == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(_pathFile))
        {
            return;
        }
        // The caller must pass a full path or URL here, since no prefix is added.
        StartCoroutine(LoadFileByteAsSyncByFilePath(_pathFile, _loadOverHandle));
    }
    

    public void LoadFileAssetBundle(string _pathFile, LoadFileAssetBundleOverHandle _loadOverHandle)
    {
        if (_loadOverHandle == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(_pathFile))
        {
            return;
        }
        // As with bytes, the path is used unchanged.
        StartCoroutine(LoadFileAssetBundleAsSyncByFilePath(_pathFile, _loadOverHandle));
    }
    #endregion
    
    #region 委托
    /// <summary>
    /// 加载文本文件
    /// </summary>
    /// <param name="_result"></param>
    public delegate void LoadFileOverHandle(string _result);
    /// <summary>
    /// 流文件
    /// </summary>
    /// <param name="_result"></param>
    public delegate void LoadFileByteOverHandle(byte[] _result);
    /// <summary>
    /// 加载AB
    /// </summary>
    /// <param name="bundle"></param>
    public delegate void LoadFileAssetBundleOverHandle(AssetBundle bundle);
    #endregion
}
