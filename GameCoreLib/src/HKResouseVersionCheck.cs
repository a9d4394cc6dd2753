/*
 * Brings local resource files up to the server's versions. Start asks for the server's version
 * list, and NetOverLoad parses it together with the local copy of that list. VersionCheck queues
 * every path that is newer on the server or missing locally, with the version list itself queued
 * last. Update must then be called every frame: it starts downloads, writes the finished files
 * under the local resource folder, and sets stepFlag to 2 once nothing is queued or in flight.
 * loadingProcess reports progress from two counters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using System.IO;
public class HKResouseVersionCheck
{
    /// <summary>
    /// The same name is used for the server list, for the local copy and for the final queued
    /// download, so the local list is replaced only through the download queue.
    /// </summary>
    public static string resVersionFile = "res_version.json";
    /// <summary>
    /// Update cuts this prefix off each finished download URL to get the relative path, so every
    /// request must start with exactly this string.
    /// </summary>
    public static string resServerUrl = "http://192.168.1.111:8080/resversion/";
	private readonly List<string> updateRes = new List<string>();
	private readonly List<WWW> downLoadingList = new List<WWW>();
	private readonly Dictionary<string, float> localFileMap = new Dictionary<string, float>();
	private readonly Dictionary<string, float> serverFileMap = new Dictionary<string, float>();
    /// <summary>
    /// Set to 1 by Start and to 2 when the check and all downloads are over.
    /// </summary>
    public int stepFlag = 0;

    /// <summary>
    /// Counts queued files, the version file included. With 3 changed resources it is 4, and 2
    /// finished downloads give loadingProcess 50.
    /// </summary>
    private int targetFileList = 0;
    private int targetFileDownloaded = 0;

    // Whether the version file's answer came (read or failed): the check ends only after it.
    private bool versionAnswered = false;

    public void Start()
    {
        stepFlag = 1;
        HKSingletonMonoBehaviour<HKLoadFile>.GetInstance().LoadFileByte(resServerUrl+ resVersionFile, NetOverLoad);
    }
    private void Clear()
    {
        downLoadingList.Clear();
        updateRes.Clear();
        localFileMap.Clear();
        serverFileMap.Clear();
    }
    /// <summary>
    /// A null or empty answer still marks the version file as answered, so Update ends the check
    /// with nothing to download.
    /// </summary>
    public void NetOverLoad(byte[] _result)
    {
        versionAnswered = true;
        if (_result == null || _result.Length <= 0)
        {
            HKDebug.Error("资源更新文件读取失败", "HKDEBUG");
            return;
        }
        string jsonStr = System.Text.UTF8Encoding.Default.GetString(_result);
        JsonData jd = JsonMapper.ToObject(jsonStr);
        JsonData jdd = jd["RECORDS"];
        for (int i = 0; i < jdd.Count; i++)
        {
            JsonData item = jdd[i];

            // JSON numbers are read as double, then narrowed to float for the comparison in
            // VersionCheck.
            float version = (float)((double)item["version"]);
            string path = (string)item["path"];
            // A path repeated in the records makes Dictionary.Add throw.
            serverFileMap.Add(path, version);

        }
        if (System.IO.File.Exists(GameResources.LocalPathURL + resVersionFile))
        {
            string jsonStr22 = HKLocalFileLoad.ReadFileToStr(GameResources.LocalPathURL + resVersionFile);


            JsonData jd2 = JsonMapper.ToObject(jsonStr22);
            JsonData jdd2 = jd2["RECORDS"];

            for (int i = 0; i < jdd2.Count; i++)
            {
                JsonData item = jdd2[i];


                float version = (float)((double)item["version"]);
                string path = (string)item["path"];
                localFileMap.Add(path, version);
            }
            VersionCheck();
        }
        else
        {
            VersionCheck();
        }
    }

    /// <summary>
    /// Example: server {a:2, b:1} and local {a:1, b:1} queue only a. The version file is then
    /// added, so targetFileList is 2.
    /// </summary>
    public void VersionCheck()
    {
        foreach (var item in serverFileMap)
        {
            float value;
            if (localFileMap.TryGetValue(item.Key, out value))
            {
                if (item.Value > value)
                {
                    targetFileList++;
                    updateRes.Add(item.Key);
                }
            }
            else
            {
                targetFileList++;
                updateRes.Add(item.Key);
            }
        }
        localFileMap.Clear();
        serverFileMap.Clear();
        if (updateRes.Count != 0)
        {
            targetFileList++;
            updateRes.Add(resVersionFile);

        }
        else
        {
            stepFlag = 2;
        }
    }
    public void Update()
    {
        // The version file, last in the list, goes once every resource has come: it marks them current.
        if (updateRes.Count > 1 || (updateRes.Count == 1 && downLoadingList.Count == 0))
        {
            string file = updateRes[0];
            downLoadingList.Add(new WWW(resServerUrl + file));
            updateRes.RemoveAt(0);
        }
        for (int i = 0; i < downLoadingList.Count; i++)
        {
            if (downLoadingList[i].isDone)
            {
                string cFile = downLoadingList[i].url;

                // Turns encoded spaces back into spaces and strips the server prefix, leaving the
                // path relative to the resource folder.
                cFile = cFile.Replace("%20", " ");
                string file = cFile.Substring(resServerUrl.Length, (cFile.Length - resServerUrl.Length));

                file = getLocal_FileList_Path(file);
                if (downLoadingList[i].error == null)
                {
                    // Both paths are resolved first, so a relative path with ".." that leads out
                    // of the resource folder is not written.
                    if (!IsInsideLocalPath(file))
                    {
                        Debug.LogError(cFile + " local path is outside the resource folder");
                    }
                    else if(downLoadingList[i].bytes!=null)
                    {
                        {
                            byte[] bytes = downLoadingList[i].bytes;
                            string fListURL = string.Empty;
                            int at = 0;
                            string downDir = string.Empty;

                            fListURL = file;
                            // Everything before the last '/' is the folder, and it is created when
                            // it is missing.
                            at = fListURL.LastIndexOf('/');
                            downDir = fListURL;
                            if (at >= 0)
                            {
                                downDir = fListURL.Substring(0, at);
                                if (!Directory.Exists(downDir))
                                {
                                    Directory.CreateDirectory(downDir);
                                }
                            }
                            if (File.Exists(file))
                            {
                                File.Delete(file);
                            }
                            using (FileStream fs = File.Create(file))
                            {
                                fs.Write(bytes, 0, bytes.Length);
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError(cFile + " download faild");
                        // Dropping the version file from the queue keeps the old local list, so
                        // files that failed compare as outdated on a later check.
                        updateRes.Remove(resVersionFile);
                    }
                    
                }
                else
                {
                    string net_File = downLoadingList[i].url + " download faild" + downLoadingList[i].error;
                    downLoadingList[i].threadPriority = ThreadPriority.Low;
                    HKDebug.Log("下载不到 : " + net_File, "g", "HKDEBUG");
                    updateRes.Remove(resVersionFile);
                }
                // Failed downloads are counted too, so progress moves forward either way.
                targetFileDownloaded++;
                downLoadingList[i].Dispose();
                downLoadingList.RemoveAt(i);
            }
        }
        // Without versionAnswered, an Update that ran before the callback would see empty lists
        // and end the check too early.
        if (versionAnswered && updateRes.Count < 1 && downLoadingList.Count < 1)
        {
            stepFlag = 2;
            Clear();
        }
    }
    public float loadingProcess()
    {
        if (targetFileList != 0)
        {
            if (targetFileDownloaded > targetFileList)
                return 100f;
            else
                return (targetFileDownloaded / (targetFileList * 1.0f)) * 100;
        }
        return 0;
    }
	private string getLocal_FileList_Path(string file)
	{
		string url = GameResources.LocalPathURL + file;
		url.Trim();
		url = url.Replace("\\", "/");
        return url;
	}
    private static bool IsInsideLocalPath(string localFile)
    {
        string basePath = GameResources.LocalPathURL;
        if (string.IsNullOrEmpty(basePath))
        {
            basePath = ".";
        }
        // The trailing separator keeps a sibling folder such as "res2" from passing as part of
        // "res". An empty base falls back to the current directory.
        string root = Path.GetFullPath(basePath.Replace("\\", "/")).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        string target = Path.GetFullPath(localFile);
        return target.StartsWith(root, StringComparison.Ordinal);
    }

}
