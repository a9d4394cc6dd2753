using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 异步下载图片: loads a picture from its url and puts it on a UITexture, keeping each loaded
/// picture so the same url is fetched once.
/// </summary>
public class HKAsyncImageDownload : HKSingletonMonoBehaviour<HKAsyncImageDownload>
{
    private Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

    /// <summary>
    /// An empty url or a missing texture does nothing; a failed download is logged and leaves the
    /// texture as it was.
    /// </summary>
    public void SetAsyncImage(string _url, UITexture _texture)
    {
        if (string.IsNullOrEmpty(_url) || _texture == null)
        {
            return;
        }
        Texture2D tex;
        if (textures.TryGetValue(_url, out tex))
        {
            _texture.mainTexture = tex;
            return;
        }
        StartCoroutine(DownloadImage(_url, _texture));
    }

    private IEnumerator DownloadImage(string _url, UITexture _texture)
    {
        WWW www = new WWW(_url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            HKDebug.Error("图片下载失败 url:" + _url + " error:" + www.error);
            yield break;
        }
        Texture2D tex = www.texture;
        textures[_url] = tex;
        if (_texture != null)
        {
            _texture.mainTexture = tex;
        }
    }
}
