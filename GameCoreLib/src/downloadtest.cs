/*
 * Downloads one file over HTTP into a downTest folder beside the data path, skipping the download
 * if the file exists, and logs progress every 20 frames.
 */
using UnityEngine;
using System.IO;

public class downloadtest : MonoBehaviour {

    string testScrUrl = "http://cdn.example/cdn/obb/";
    string fileName = "main.5026.com.example.game.en.obb";
    DownloadItem m_item;
    // Use this for initialization
    void Start () {
        string savePath = UnityEngine.Application.dataPath + "/../downTest";
        Debug.Log(savePath);
        if (!File.Exists(savePath + "/" + fileName))
        {
            m_item = new HttpDownloadItem(testScrUrl + fileName, savePath);
            m_item.StartDownload(DownloadFinish);
        }
        else
        {
            DownloadFinish();
        }
    }
	int count = 0;
	// Update is called once per frame
	void Update () {
        count++;
        // Logs on every 20th Update call (20, 40, ...). m_item stays null when the file already
        // existed, so nothing is logged then.
        if (count%20==0)
        {
            if (m_item != null && m_item.isStartDownload)
            {
                Debug.Log("下载进度------" + m_item.GetProcess() + "------已下载大小---" + m_item.GetCurrentLength());
            }
        }
        
    }

    private void DownloadFinish()
    {
        Debug.Log("DownloadFinish！！！");
    }
}
