/*
 * Holds LZMA compress and decompress routines for asset bundle files, built on HKFileHelper and
 * Unity paths, in an XLua hotfix-enabled MonoBehaviour. The byte-based routines read a whole file
 * into memory, then hand the bytes to HKFileHelper to decompress into a local path.
 */
using System.IO;
using System.Collections;
using UnityEngine;
using XLua;

/// <summary>
/// XLua's Hotfix attribute lets Lua patches replace this class's methods at runtime.
/// </summary>
[Hotfix]
public class LoadAssetBundle : MonoBehaviour {

    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }

    /// <summary>
    /// 下载文件压缩处理
    /// /// </summary>
    /// <returns></returns>
    IEnumerator EXEUNCOMPRESS() {
        string localUrl = HKResouseload.Instance.localurl + "/IOS/Compress/Scene/HKVersion.assetBundle.compress";
        string locapath = HKFileHelper.GetLocalPath() + "/szwtest/3.assetBundle";
        AssetBundle bunldee = new AssetBundle();
        WWW w = new WWW(localUrl);
        // Suspends the coroutine until the WWW request completes; the method must be started
        // through StartCoroutine for this to work.
        yield return w;
        HKFileHelper.CreateDirInfo(locapath);
    }


    void execCompress() {
        //压缩文件地址
        string based = Application.streamingAssetsPath + "/IOS/Compress/Scene/HKVersion.assetBundle.compress";
        //解压后地址
        string decompas = HKFileHelper.GetLocalPath() + "/szw.assetBundle";

        FileStream fs = new FileStream(based, FileMode.Open);
        // The buffer is sized to the full file length, so the whole compressed file is passed in
        // one call.
        byte[] autdd = new byte[fs.Length];
        fs.Read(autdd, 0, autdd.Length);
        fs.Seek(0, SeekOrigin.Begin);
        fs.Flush();
        fs.Close();

        HKFileHelper.DecompressByteLZMA(autdd, decompas);
        //解压结束文件进行删除
        File.Delete(based);
    }

    void Compress() {
        //待压缩文件地址
        string decompass = Application.streamingAssetsPath + "/IOS/Compress/Scene/szwtest.txt";
        //存储地址
        string decompas = HKFileHelper.GetLocalPath() + "/szwtest.assetBundle";
        // Writes the compressed file to the local path that DeCompress later reads.
        HKFileHelper.CompressFileLZMA(decompass, decompas);
    }

    //解压数据
    void DeCompress() {
        //解压后地址
        string decompass = Application.streamingAssetsPath + "/IOS/Compress/Scene/a.txt";
        //压缩文件地址
        string decompas = HKFileHelper.GetLocalPath() + "/szwtest.assetBundle";
        // Reads the file Compress produced, so Compress must run before this.
        FileStream fs = new FileStream(decompas, FileMode.Open);
        byte[] autdd = new byte[fs.Length];
        fs.Read(autdd, 0, autdd.Length);
        fs.Seek(0, SeekOrigin.Begin);
        fs.Close();
        HKFileHelper.DecompressByteLZMA(autdd, decompass);
    }

    void OnGUI() {
    }
}
