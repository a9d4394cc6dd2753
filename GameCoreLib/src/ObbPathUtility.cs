/*
 * Checks for the expansion file on Android at startup and either loads it or downloads it. Start
 * asks the Android activity for the storage folder. CheckDown then loads the file if it is
 * present, or starts an HTTP download whose completion restarts the activity. During a download,
 * Update polls the item every 20 frames to show progress and the network error label. LoadObb
 * reads the file header and sets a flag that makes Update switch scenes.
 */
using UnityEngine;



using System.IO;

using System;

public class ObbPathUtility : MonoBehaviour
{
    /// <summary>
    /// 是否挂载过obb到现在
    /// </summary>
    private bool isMouted;

    public static string RawObbPath = string.Empty;

    public static string MountedObbPath = string.Empty;

    private string firstScene = "GoogleObbScene";

    public byte[] EndTag = { 0x55, 0xAA, 0xAA, 0x55 };

    public GameObject ObbCheckFailedMsg;

    private string obbPathFromAndroid;

    public UICamera Cam;

    public GameObject sliderObj;

    public UISlider slider;

    public UILabel labelProgress;

    public UILabel labelNetworkAnomaly;

    private bool changeScene = false;

    private DownloadItem m_item = null;

    /// <summary>
    /// Starts true and is set false only when CheckDown begins a download; Update uses it to decide
    /// whether a stopped download item needs another CheckDown.
    /// </summary>
    bool downLoadOver = true;

    string testScrUrl = "https://cdn.obbhost.example/cdn/obb/";

    /// <summary>
    /// Built from the application version, so each version looks for and downloads its own file;
    /// the temp name follows the same pattern and is checked by CheckDown.
    /// </summary>
    private string fileName
    {
        get
        {
            return string.Format("main.{0}.com.studio.game.en.obb", Application.version);
        }
    }

    private string fileNameTemp
    {
        get
        {
            return string.Format("main.{0}.com.studio.game.en.temp", Application.version);
        }
    }

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        changeScene = false;
        obbPathFromAndroid = string.Empty;
        slider.value = 0;
        sliderObj.SetActive(false);
        labelNetworkAnomaly.alpha = 0;
        labelNetworkAnomaly.text = "Network Connection Failure";
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obbPathFromAndroid = jo.Call<string>("UnityGetObbPath");
                jo.Call("onHideSplash");
            }
        }
        // Without a folder from Android nothing further runs: no download starts and changeScene
        // stays false.
        if (string.IsNullOrEmpty(obbPathFromAndroid))
        {
            return;
        }
        CheckDown();
    }


    void CheckDown()
    {
        //检测文件下载完整性
        if (!File.Exists(obbPathFromAndroid + "/" + fileName))
        {
            downLoadOver = false;
            //如果文件夹存在 但是   文件不存在则删除这个文件夹
            if (Directory.Exists(obbPathFromAndroid) && !File.Exists(obbPathFromAndroid + "/" + fileNameTemp))
            {
                FileTool.DeleteAllFile(obbPathFromAndroid);
            }
            Debug.Log("开始下载obb");
            m_item = new HttpDownloadItem(testScrUrl + fileName, obbPathFromAndroid);
            m_item.StartDownload(DownLoadOver);

        }
        else
        {
            downLoadOver = true;
            Debug.Log("已经加载了obb，直接loadobb");
            LoadObb();
        }
    }


    void DownLoadOver()
    {

        downLoadOver = true;
        // After the download completes, the Android activity is asked to restart through its
        // ReStartActivity method instead of loading the file here.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ReStartActivity");
            }
        }
    }

    int count = 0;

    void Update()
    {
        count++;
        // Polls every 20 frames, for example at counts 20, 40 and 60; sizes are shown in whole MB,
        // so 52428800 bytes becomes 50.
        if (count % 20 == 0 && m_item != null)
        {
            labelNetworkAnomaly.alpha = ((HttpDownloadItem)m_item).networkAnomalyError ? 1 : 0;
            if (((HttpDownloadItem)m_item).isStartDownload)
            {
                float progress = m_item.GetProcess();
                float curr = m_item.GetCurrentLength();
                float max = m_item.GetLength();
                SetProgress((int)(progress * 100), (int)(curr / 1024 / 1024), (int)(max / 1024 / 1024));
            }
            else
            {
                // If the item is not running and the download is unfinished, CheckDown runs again
                // and creates a fresh download item.
                if (!downLoadOver)
                {
                    CheckDown();
                }
            }
        }

        if (changeScene)
        {
            Debug.Log("开始加载主场景！");
            Application.LoadLevel("HKScene_ResCheck");
        }
    }

    /// <summary>
    /// UI进度设置里面处理
    /// </summary>
    /// <param name="_progress"></param>
    public void SetProgress(int _progress, float curr, float max)
    {
        // Once the slider reaches 1 (100%), later calls leave the UI unchanged.
        if (slider.value == 1)
        {
            return;
        }
        sliderObj.SetActive(true);
        slider.value = _progress / 100f;
        labelProgress.text = string.Format("Downloading High Resolution Resource for you...{0}%({1}MB/{2}MB)", _progress, curr, max);
    }


    void LoadObb()
    {
        sliderObj.SetActive(false);
        if (!string.IsNullOrEmpty(obbPathFromAndroid))
        {
            RawObbPath = obbPathFromAndroid + "/" + fileName;
            if (File.Exists(RawObbPath))
            {
                FileInfo fileInfo = new FileInfo(RawObbPath);
                long total = fileInfo.Length;
                // A file under 8 bytes is rejected, and the scene is not changed.
                if (total < 8)
                {
                    Debug.Log("Error: Obb File Size is Too Small : " + RawObbPath);
                    return;
                }
                using (BinaryReader binFd = new BinaryReader(File.Open(RawObbPath, FileMode.Open)))
                {
                    binFd.BaseStream.Seek(0, SeekOrigin.Begin);
                    byte[] bytes = binFd.ReadBytes(4);
                    bool isLittleEndian = BitConverter.IsLittleEndian;
                    // The first four bytes are read as a big-endian unsigned value: on a
                    // little-endian machine they are reversed before BitConverter converts them,
                    // so bytes 00 00 01 00 give 256.
                    if (isLittleEndian)
                    {
                        Array.Reverse(bytes);
                    }
                    uint totalLength = System.BitConverter.ToUInt32(bytes, 0);
                    Debug.Log("totalLength is " + totalLength);
                    long hostTotalLength = Convert.ToInt64(totalLength);
                    Debug.Log("hostTotalLength is " + hostTotalLength);
                    changeScene = true;
                }
            }
            else
            {
                Debug.Log("Failed to Find Obb File From : " + RawObbPath);
            }
        }
    }
    void OnObbCheckFailedMsgClick()
    {
        Debug.Log("Application Quit: By Obb Check MsgBox");
        Application.Quit();
    }
}
