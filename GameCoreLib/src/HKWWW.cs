/*
 * Queues WWW downloads by URL, caps how many run at once, retries errors and keeps finished WWW
 * objects for reuse. A Start*Download call builds a WWWRequest. download then merges it into a
 * waiting or running request for the same URL, answers at once from a finished one, or queues it.
 * Each frame, Update retries or fails erroring downloads, fires callbacks and moves finished ones
 * to the succeeded table, then starts waiting requests while slots remain. The static WWWConfiger
 * holds the limits shared by every request.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class HKWWWResouseLoad : HKSingletonMonoBehaviour<HKWWWResouseLoad> {

    public static WWWConfiger configf = new WWWConfiger();

    /// <summary>
    /// These values are stored in WWWRequest.loadType. A value of 0 means unset, and over then does
    /// nothing.
    /// </summary>
    public static int TYPE_TXT = 1;
    public static int TYPE_BYTES = 2;
    public static int TYPE_ASSETBUNDLE = 3;

    /// <summary>
    /// A URL is in at most one of the waiting list or this table. On success it moves to
    /// succeedRequest, and on final failure to failedRequest.
    /// </summary>
    private Dictionary<string, WWWRequest> processingRequest = new Dictionary<string, WWWRequest>();
    private Dictionary<string, WWWRequest> succeedRequest = new Dictionary<string, WWWRequest>();
    private Dictionary<string, WWWRequest> failedRequest = new Dictionary<string, WWWRequest>();

    private List<WWWRequest> waitingRequests = new List<WWWRequest>();

    void Start() { }

    /// <summary>
    /// 获取下载好的WWW对象，如果没下载完或者出错则返回null
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public WWW GetWWW(string url) {
        if (succeedRequest.ContainsKey(url)) {
            return succeedRequest[url].www;
        }
        return null;
    }

	/// <summary>
    /// 开始下载一个txt资源
	/// </summary>
	/// <param name="url">资源的路径</param>
	/// <param name="load">回调</param>
    public void StartTxtDownload(string url, txtLoad load) { 
        WWWRequest request = new WWWRequest();
        request.url = url;
        request.loadTxt = load;
        request.loadType = TYPE_TXT;
        download(request);
    }

	/// <summary>
    /// 开始下载一个字节流资源
	/// </summary>
	/// <param name="url">资源的路径</param>
	/// <param name="load">回调</param>
    public void StartBytesDownload(string url, byteLoad load) {
        WWWRequest request = new WWWRequest();
        request.url = url;
        request.loadByte = load;
        request.loadType = TYPE_BYTES;
        download(request);
    }

	/// <summary>
    /// 开始下载一个Asset资源
	/// </summary>
	/// <param name="url">资源的路径</param>
	/// <param name="load">回调</param>
    public void StartAssetBundleDownload(string url, assetBunldLoad load) {
        WWWRequest request = new WWWRequest();
        request.url = url;
        request.loadAsset = load;
        request.loadType = TYPE_ASSETBUNDLE;
        download(request);
    }

    /// <summary>
    /// A finished URL calls back synchronously inside this call. Any other new URL is started by a
    /// later Update. Failed URLs are not checked here, so they download again.
    /// </summary>
    private void download(WWWRequest request) {
        // 已经在下载了则把请求缓存到同样的请求里，下载完毕时会回调给所有同样的请求
        WWWRequest request2 = isDownloadingWWW(request.url);
        if(request2 != null) {
            request2.addSameRequest(request);
            return;
        }

        // 已经下载完毕
        WWW www = GetWWW(request.url);
        if(www != null) {
            request.www = www;
            request.over();
            return;
        }

        addRequestToWaitingList(request);
    }

    /// <summary>
    /// 停止下载
    /// </summary>
    /// <param name="url"></param>
    public void StopDownload(string url) {
        // Callbacks on the removed requests, including merged ones, are dropped without being
        // called.
        waitingRequests.RemoveAll(x => x.url == url);

        if(processingRequest.ContainsKey(url)) {
            // Unloading a finished asset bundle with true also unloads the objects loaded from it.
            if(processingRequest[url].www.isDone && processingRequest[url].loadType == TYPE_ASSETBUNDLE) {
                processingRequest[url].www.assetBundle.Unload(true);
            }
            processingRequest[url].www.Dispose();
            processingRequest.Remove(url);
        }
    }

    public void StopAll() {
        waitingRequests.Clear();
        
        foreach(WWWRequest request in processingRequest.Values) {
            if(processingRequest[request.url].www.isDone && processingRequest[request.url].loadType == TYPE_ASSETBUNDLE) {
                processingRequest[request.url].www.assetBundle.Unload(true);
            }
            request.www.Dispose();
        }
        processingRequest.Clear();
    }

    /// <summary>
    /// 释放一个WWW对象
    /// </summary>
    /// <param name="url"></param>
    public void DisposeWWW(string url) {
        // Afterwards GetWWW returns null for this URL, and a new request downloads it again.
        StopDownload(url);
        if(succeedRequest.ContainsKey(url)) {
            if(succeedRequest[url].loadType == TYPE_ASSETBUNDLE) {
                succeedRequest[url].www.assetBundle.Unload(true);
            }
            
            succeedRequest[url].www.Dispose();
            succeedRequest.Remove(url);
        }
        if(failedRequest.ContainsKey(url)) {
            failedRequest[url].www.Dispose();
            failedRequest.Remove(url);
        }
    }

    void Update() {
        // Changes to the dictionaries wait until after the loop, since a Dictionary cannot be
        // modified while it is enumerated.
        List<string> removeDatas = new List<string>();
        List<string> failedDatas = new List<string>();

        foreach(WWWRequest request in processingRequest.Values) {
            if(request.www.error != null) {
                // triedTimes counts the WWWs created. With downloadRetryTime 2, an error at 1
                // retries and sets it to 2, and a second error fails the URL, so the setting is
                // the total number of attempts. A failed request's callbacks are not called.
                if(request.triedTimes < configf.downloadRetryTime) {
                    request.CreatWWW();
                } else {
                    failedDatas.Add(request.url);
                    Debug.LogError("Download " + request.url + " failed for " + request.triedTimes + " times.\nError: " + request.www.error);
                }
            } else if(request.www.isDone) {
                removeDatas.Add(request.url);
                request.over();
            }
        }

        foreach(string url in removeDatas) {
            succeedRequest.Add(url, processingRequest[url]);
            processingRequest.Remove(url);
        }

        foreach(string url in failedDatas) {
            // The URL may already be in failedRequest from an earlier attempt. In that case the
            // first entry is kept.
            if(!failedRequest.ContainsKey(url)) {
                failedRequest.Add(url, processingRequest[url]);
            }
            processingRequest.Remove(url);
        }

        // index stays 0 because Remove shifts the next request into slot 0. With 10 slots, 7
        // running and 5 waiting, three start this frame and two stay queued.
        int index = 0;
        while(processingRequest.Count < configf.downloadThreadsCount && index < waitingRequests.Count) {
            WWWRequest request = waitingRequests[index]; 
            waitingRequests.Remove(request);
            request.CreatWWW();
            processingRequest.Add(request.url, request);
        }
    }

    /// <summary>
    /// Keeping each URL once in the waiting list lets Update add it to processingRequest without a
    /// duplicate key.
    /// </summary>
    private void addRequestToWaitingList(WWWRequest request) {
        if(succeedRequest.ContainsKey(request.url)) return;
        if(isInWaitingList(request.url)) return;

        waitingRequests.Add(request);
    }

    private bool isInWaitingList(string url) {
        foreach(WWWRequest request in waitingRequests) {
            if(request.url == url) {
                return true;
            }
        }
        return false;
    }

    private WWWRequest isDownloadingWWW(string url) {
        foreach(WWWRequest request in waitingRequests) {
            if(request.url == url) {
                return request;
            }
        }

        if(processingRequest.ContainsKey(url)) {
            return processingRequest[url];
        }

        return null;
    }

    public delegate void txtLoad(string txt);
    public delegate void byteLoad(byte[] bytes);
    public delegate void assetBunldLoad(AssetBundle bunldLoad);
}

public class WWWRequest {
    public string url = string.Empty;
    public int triedTimes = 0;
    public int loadType;
    
    public WWW www;

    public HKWWWResouseLoad.txtLoad loadTxt;
    public HKWWWResouseLoad.byteLoad loadByte;
    public HKWWWResouseLoad.assetBunldLoad loadAsset;

    public void CreatWWW() {
        triedTimes ++;

        if(HKWWWResouseLoad.configf.useCache) {
            www = WWW.LoadFromCacheOrDownload(url, HKWWWResouseLoad.configf.version);
        } else {
            www = new WWW(url);
        }
    }

    /// <summary>
    /// The callback is chosen by the added request's own loadType, so text and asset-bundle callers
    /// can share one download and each gets its own form of the result.
    /// </summary>
    public void addSameRequest(WWWRequest request) {
        if(!request.url.Equals(this.url)) return;

        if(request.loadType == HKWWWResouseLoad.TYPE_TXT) {
            loadTxt += request.loadTxt;
        }
        if(request.loadType == HKWWWResouseLoad.TYPE_BYTES) {
            loadByte += request.loadByte;
        }
        if(request.loadType == HKWWWResouseLoad.TYPE_ASSETBUNDLE) {
            loadAsset += request.loadAsset;
        }
    }

    public void over() {
        if(url.Length == 0 || www == null || !www.isDone || loadType == 0) {
            return;
        }

        if(loadTxt != null) {
            loadTxt(www.text);
            // Each callback is cleared after it runs, so a repeated over call does not fire it
            // again.
            loadTxt = null;
        }
        if(loadByte != null) {
            loadByte(www.bytes);
            loadByte = null;
        }
        if(loadAsset != null) {
            loadAsset(www.assetBundle);
            loadAsset = null;
        }
    }
}

public class WWWConfiger {
    /// <summary>
    /// Update starts waiting requests only while fewer than this many are processing.
    /// </summary>
    public int downloadThreadsCount = 10;
    public int downloadRetryTime = 2;
    public int successNum = 100;
    /// <summary>
    /// With useCache set, CreatWWW passes version to LoadFromCacheOrDownload as the cache version
    /// for the URL.
    /// </summary>
    public bool useCache = false;
    public int version = 0;
}
