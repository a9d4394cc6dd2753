using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using UnityEngine;

/// <summary>
/// A DownloadItem fetched over HTTP on a worker thread. It asks only for the bytes after those
/// already in the ".temp" file, and renames that file to the real name when it is complete.
/// On a network error it stops with networkAnomalyError set and isStartDownload cleared, so the
/// caller can start a new item that resumes.
/// </summary>
public class HttpDownloadItem : DownloadItem
{
    public bool networkAnomalyError;

    public HttpDownloadItem(string _url, string _savePath) : base(_url, _savePath)
    {
    }

    public override void StartDownload(Action _callBack = null)
    {
        isStartDownload = true;
        networkAnomalyError = false;
        Thread thread = new Thread(() => Download(_callBack));
        thread.IsBackground = true;
        thread.Start();
    }

    private void Download(Action _callBack)
    {
        string tempPath = Path.Combine(savePath, fileNameTemp);
        string filePath = Path.Combine(savePath, fileName);
        try
        {
            Directory.CreateDirectory(savePath);
            using (FileStream fs = new FileStream(tempPath, FileMode.Append, FileAccess.Write))
            using (HttpClient client = new HttpClient())
            {
                currentLength = fs.Length;
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, srcUrl);
                request.Headers.Range = new RangeHeaderValue(currentLength, null);
                using (HttpResponseMessage response = client.Send(request, HttpCompletionOption.ResponseHeadersRead))
                {
                    if (response.StatusCode == System.Net.HttpStatusCode.RequestedRangeNotSatisfiable)
                    {
                        // The temp file already holds the whole file.
                        fileLength = currentLength;
                    }
                    else
                    {
                        response.EnsureSuccessStatusCode();
                        if (response.StatusCode != System.Net.HttpStatusCode.PartialContent && currentLength > 0)
                        {
                            // The server sends the whole file: start the temp file again.
                            fs.SetLength(0);
                            currentLength = 0;
                        }
                        long? rest = response.Content.Headers.ContentLength;
                        fileLength = rest.HasValue ? currentLength + rest.Value : 0;
                        using (Stream stream = response.Content.ReadAsStream())
                        {
                            byte[] buffer = new byte[64 * 1024];
                            int read;
                            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                fs.Write(buffer, 0, read);
                                currentLength += read;
                            }
                        }
                        if (fileLength <= 0)
                        {
                            fileLength = currentLength;
                        }
                    }
                }
            }
            File.Move(tempPath, filePath, true);
        }
        catch (Exception e)
        {
            Debug.LogError("下载失败:" + srcUrl + " " + e.Message);
            networkAnomalyError = true;
            isStartDownload = false;
            return;
        }
        if (null != _callBack)
        {
            _callBack();
        }
    }
}
