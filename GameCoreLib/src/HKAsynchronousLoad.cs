/*
 * Defines small units of work for loading resources. DownTask holds a path, a tag and a callback,
 * and DownTaskRunner starts a WWW request for that task. TaskState counts the queued tasks and
 * runners held by HKResouseload.Instance to report progress. Each FrameTask subclass reads cached
 * bytes through HKResouseload.Instance.LoadFromCacheDirect and passes them to its callback with
 * the tag, as raw bytes, a texture, text or an asset bundle.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
public class DownTask
{
    public string path;

    public string tag;
    public Action<WWW, string> onload;

    public DownTask(string path, string tag, Action<WWW, string> onload)
    {
        this.path = path;
        this.tag = tag;
        this.onload = onload;
    }
}
public class DownTaskRunner
{
    public WWW www;
    public DownTask task;
    /// <summary>
    /// The request starts in the constructor, so building a runner begins its download at once.
    /// </summary>
    public DownTaskRunner(DownTask task)
    {
        this.task = task;
        this.www = new WWW(this.task.path);
    }
}
public class TaskState
{
    public int taskcount;
    public int downloadcount;

    /// <summary>
    /// Recounts from scratch. Every queued task and every runner adds to taskcount, and runners
    /// also add to downloadcount. With 3 queued and 2 running, ToString gives "2/5" and per gives
    /// 0.4.
    /// </summary>
    public void Clear()
    {
        taskcount = 0;
        downloadcount = 0;
        foreach (var item in HKResouseload.Instance.task)
        {
            taskcount++;
        }
        foreach (var item in HKResouseload.Instance.runnner)
        {
            taskcount++;
            downloadcount++;
        }
    }
    public override string ToString()
    {
        return downloadcount + "/" + taskcount;
    }
    public float per()
    {
        return ((float)downloadcount) / taskcount;

    }
}
internal class FrameTaskBytes : FrameTask
{
    public Action<byte[], string> onload;
    public FrameTaskBytes(string path, string tag, Action<byte[], string> onLoad)
    {
        this.onload = onLoad;
        this.tag = tag;
        this.path = path;
    }
    public override FrameState Update()
    {
        byte[] buff = HKResouseload.Instance.LoadFromCacheDirect(path);

        onload(buff, tag);
        return FrameState.Finish;
    }
}
internal class FrameTaskTexture2D : FrameTask
{
    public Action<Texture2D, string> onload;
    public FrameTaskTexture2D(string path, string tag, Action<Texture2D, string> onLoad)
    {
        this.onload = onLoad;
        this.tag = tag;
        this.path = path;
    }

    public override FrameState Update()
    {
        var buff = HKResouseload.Instance.LoadFromCacheDirect(path);
        // The 1x1 size is only a starting size, because LoadImage replaces the texture's size and
        // contents with the decoded image.
        Texture2D text = new Texture2D(1, 1, TextureFormat.ARGB32, false);
        text.LoadImage(buff);
        onload(text, tag);
        return FrameState.Finish;
    }
}
internal class FrameTaskString : FrameTask
{
    public Action<string, string> onload;
    public FrameTaskString(string path, string tag, Action<string, string> onLoad)
    {
        this.onload = onLoad;
        this.tag = tag;
        this.path = path;
    }
    public override FrameState Update()
    {
        var buff =  HKResouseload.Instance.LoadFromCacheDirect(path);
        var tt =  System.Text.Encoding.UTF8.GetString(buff, 0, buff.Length);
        // 65279 is U+FEFF, the byte order mark that can start a UTF-8 file; dropping it keeps it
        // out of the text passed on.
        if (tt.Length > 0 && tt[0] == 65279)
        {
            tt = tt.Substring(1);
        }
        onload(tt, tag);
        return FrameState.Finish;
    }
}
internal class FrameTaskAssetBundle : FrameTask
{
    private AssetBundleCreateRequest request;
    public Action<AssetBundle, string> onload;
    public FrameTaskAssetBundle(string path, string tag, Action<AssetBundle, string> onLoad)
    {
        this.onload = onLoad;
        this.tag = tag;
        this.path = path;
    }
    public override FrameState Update()
    {
        // The work is spread over calls. The first call starts the async load and returns Slow,
        // later calls return Nothing until the request is done, and then the bundle is passed on
        // and Finish is returned.
        if (request == null)
        {
            var buff = HKResouseload.Instance.LoadFromCacheDirect(path);
            request = AssetBundle.LoadFromMemoryAsync(buff);
            return FrameState.Slow;
        }
        if (request.isDone)
        {
            onload(request.assetBundle, tag);
            return FrameState.Finish;
        }
        return FrameState.Nothing;
    }
}
