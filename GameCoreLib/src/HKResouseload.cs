using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Downloads resources from the resource server into the local cache a few at a time, and reads
/// them back. Queued downloads wait in `task`, running ones are in `runnner`; `taskState` counts
/// them for the progress bar.
/// </summary>
public class HKResouseload
{
    /// <summary>
    /// How many downloads run at once.
    /// </summary>
    private const int MaxRunner = 3;

    private static HKResouseload instance;

    public static HKResouseload Instance
    {
        get
        {
            if (null == instance)
            {
                instance = new HKResouseload();
            }
            return instance;
        }
    }

    /// <summary>
    /// The resource server's address that the names given to LoadFromRemote are under; empty: a
    /// name is a whole address.
    /// </summary>
    public string remoteurl = string.Empty;
    /// <summary>
    /// The resources packed with the game.
    /// </summary>
    public string localurl = Application.streamingAssetsPath;
    /// <summary>
    /// The folder downloaded resources are saved in.
    /// </summary>
    public string cacheurl = HKFileHelper.GetLocalPath();

    public readonly Queue<DownTask> task = new Queue<DownTask>();
    public readonly List<DownTaskRunner> runnner = new List<DownTaskRunner>();
    public readonly TaskState taskState = new TaskState();

    private Action onTaskFinish;

    /// <summary>
    /// Queues the download of _name; when it is done _onload gets it with _tag (the path to save
    /// it under).
    /// </summary>
    public void LoadFromRemote(string _name, string _tag, Action<WWW, string> _onload)
    {
        task.Enqueue(new DownTask(remoteurl + _name, _tag, _onload));
        taskState.taskcount++;
    }

    /// <summary>
    /// _onFinish is called once, when every queued download is done.
    /// </summary>
    public void WaitForTaskFinish(Action _onFinish)
    {
        onTaskFinish += _onFinish;
    }

    /// <summary>
    /// Called each frame: hands finished downloads to their callers, starts queued ones.
    /// </summary>
    public void Update()
    {
        for (int i = runnner.Count - 1; i >= 0; i--)
        {
            DownTaskRunner runner = runnner[i];
            if (!runner.www.isDone)
            {
                continue;
            }
            runnner.RemoveAt(i);
            taskState.downloadcount++;
            if (!string.IsNullOrEmpty(runner.www.error))
            {
                HKDebug.Error("下载失败 " + runner.task.path + " " + runner.www.error, "HKDEBUG");
            }
            else if (null != runner.task.onload)
            {
                runner.task.onload(runner.www, runner.task.tag);
            }
        }

        while (runnner.Count < MaxRunner && task.Count > 0)
        {
            runnner.Add(new DownTaskRunner(task.Dequeue()));
        }

        if (runnner.Count == 0 && task.Count == 0 && null != onTaskFinish)
        {
            Action finish = onTaskFinish;
            onTaskFinish = null;
            finish();
        }
    }

    /// <summary>
    /// The bytes of _path, from the cache when it was downloaded, else as packed with the game;
    /// null when neither has it.
    /// </summary>
    public byte[] LoadFromCacheDirect(string _path)
    {
        string cached = Path.Combine(cacheurl, _path);
        if (File.Exists(cached))
        {
            return File.ReadAllBytes(cached);
        }
        string packed = Path.Combine(localurl, _path);
        if (File.Exists(packed))
        {
            return File.ReadAllBytes(packed);
        }
        return null;
    }
}
