using System;
using System.Collections;
using ElnoDex;
using UnityEngine;

/// <summary>
/// IHttpRequest over WWW; the read runs as a coroutine of the download singleton, so the callback
/// comes on the main thread.
/// </summary>
[HKSingletonTag]
public class HKHttpRequest : IHttpRequest
{
    public void GetString(string _url, Action<string> _callback)
    {
        HKSingletonMonoBehaviour<HKAsyncImageDownload>.GetInstance().StartCoroutine(Fetch(_url, _callback));
    }

    private IEnumerator Fetch(string _url, Action<string> _callback)
    {
        WWW www = new WWW(_url);
        yield return www;
        string text = string.Empty;
        if (string.IsNullOrEmpty(www.error))
        {
            text = www.text;
        }
        else
        {
            HKDebug.Error("http read failed url:" + _url + " error:" + www.error);
        }
        if (_callback != null)
        {
            _callback(text);
        }
    }
}
