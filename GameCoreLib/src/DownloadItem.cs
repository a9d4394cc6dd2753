using System;
using System.IO;

/// <summary>
/// One file to download from srcUrl into the folder savePath, under its own name. While it
/// downloads, the data goes to a ".temp" file of the same name, so a download cut short is
/// picked up again where it stopped.
/// </summary>
public abstract class DownloadItem
{
    protected string srcUrl;
    protected string savePath;
    protected string fileName;
    protected string fileNameTemp;

    protected long fileLength;
    protected long currentLength;

    /// <summary>
    /// True while the download runs; false before it starts and again when it stopped on an error.
    /// </summary>
    public bool isStartDownload;

    public DownloadItem(string _url, string _savePath)
    {
        srcUrl = _url;
        savePath = _savePath;
        fileName = Path.GetFileName(new Uri(_url).AbsolutePath);
        fileNameTemp = Path.GetFileNameWithoutExtension(fileName) + ".temp";
    }

    /// <summary>
    /// Starts the download; _callBack runs once the whole file is saved.
    /// </summary>
    public abstract void StartDownload(Action _callBack = null);

    /// <summary>
    /// The part downloaded so far, 0 to 1.
    /// </summary>
    public float GetProcess()
    {
        if (fileLength <= 0)
        {
            return 0f;
        }
        return (float)currentLength / fileLength;
    }

    /// <summary>
    /// Bytes downloaded so far.
    /// </summary>
    public long GetCurrentLength()
    {
        return currentLength;
    }

    /// <summary>
    /// The file's full size in bytes (0 until the server said it).
    /// </summary>
    public long GetLength()
    {
        return fileLength;
    }
}
