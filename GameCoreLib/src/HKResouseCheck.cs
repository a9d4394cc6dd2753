/*
 * Tracks a remote resource update through HKResouseload. loadRemoteFile queues each missing file,
 * SaveToLocal writes each download under the loader's cache folder, and the finish callback marks
 * updateType as done. getProcess turns that state into a progress value, and Update must be called
 * each frame to drive the loader.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class HKResouseCheck 
{
    public  HKApplicationDefine.ResouseUpdateType updateType;


    private void OnDownLoadFinish() {
        updateType=HKApplicationDefine.ResouseUpdateType.UPDATEOVER;
    }

    public void StartUpdate()
    {
        updateType = HKApplicationDefine.ResouseUpdateType.UPDATEOVER;
    }

    public float getProcess()
    {
        if (updateType == HKApplicationDefine.ResouseUpdateType.UPDATEING)
        {
            return HKResouseload.Instance.taskState.downloadcount / HKResouseload.Instance.taskState.taskcount;
        }

        if (updateType == HKApplicationDefine.ResouseUpdateType.UPDATEOVER)
        {
            return 1;
        }
        return 0;
    }

    public void Update()
    {
        HKResouseload.Instance.Update();
    }

    //加载缺失的远程文件
    public void loadRemoteFile(HashSet<string> needLoads)
    {
        // Nothing to fetch counts as finished at once.
        if (needLoads == null || needLoads.Count==0)
        {
            OnDownLoadFinish();
            return;
        }
        updateType = HKApplicationDefine.ResouseUpdateType.UPDATEING;
        //资源加载进度回调
        HKResouseload.Instance.WaitForTaskFinish(OnDownLoadFinish);
        //加加远程资源
        foreach (string needLoad in needLoads)
        {
            // The same string serves as the remote name and the local relative path, e.g. ui/a.ab
            // is saved as cacheurl/ui/a.ab.
            HKResouseload.Instance.LoadFromRemote(needLoad, needLoad, SaveToLocal);
        }
    }

    //保存资源到本地
    public void SaveToLocal(WWW www, string path)
    {
        string local = System.IO.Path.Combine(HKResouseload.Instance.cacheurl, path);
        string DirPath = System.IO.Path.GetDirectoryName(local);

        if (!Directory.Exists(DirPath))
        {

            Directory.CreateDirectory(DirPath);
        }

        // File.Create overwrites any existing file.
        using (FileStream fs = File.Create(local))
        {
            fs.Write(www.bytes, 0, www.bytes.Length);
        }
    }
}
