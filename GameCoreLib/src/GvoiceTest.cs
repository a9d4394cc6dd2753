/*
 * Test MonoBehaviour that starts the voice manager and draws buttons calling its key, record,
 * upload, download and playback methods with the fixed name "abc".
 */
using UnityEngine;

using gcloud_voice;

using XLua;

public class GvoiceTest : MonoBehaviour 
{

    private string recordingFilePath;

    private string downLoadfilePath;

    // Use this for initialization
    void Start () 
    {
        // 语音的操作都是在 HKGvoiceManager 里面做的。
        // 这里 userID 暂时随便用了字符串123
        HKGvoiceManager.GetInstance ().InitGvoice ("123");
    }


    // 示例
    void OnGUI()
    {
        // The buttons form one else-if chain, so a click on one skips drawing and handling the
        // buttons below it for that GUI event.
        if (GUI.Button (new Rect (100, 100, 180, 80), "Apply Key")) 
        {
            HKGvoiceManager.GetInstance ().ApplyKey (10000);
        }
        else if (GUI.Button (new Rect (100, 200, 180, 80), "Start Record")) 
        {
			HKGvoiceManager.GetInstance().StartRecord("abc");
        }
        else if (GUI.Button (new Rect (100, 300, 180, 80), "Stop Record")) 
        {
            HKGvoiceManager.GetInstance ().StopRecord ();
        }
        else if (GUI.Button (new Rect (100, 400, 180, 80), "Up Load")) 
        {
            HKGvoiceManager.GetInstance ().Upload ("abc", 10000);
        }
        else if (GUI.Button (new Rect (300, 200, 180, 80), "Play Record")) 
        {
			// Plays the id saved by the last successful upload; the manager finds a local path
			// only for ids mapped by an upload or download.
			HKGvoiceManager.GetInstance().PlayRecord(HKGvoiceManager.GetInstance().DownLoadFileId);
        }
        else if (GUI.Button (new Rect (300, 300, 180, 80), "Stop Play")) 
        {
            HKGvoiceManager.GetInstance ().StopPlay ();
        }
        else if (GUI.Button (new Rect (300, 400, 180, 80), "Down Load")) 
        {
			HKGvoiceManager.GetInstance().Download(HKGvoiceManager.GetInstance().DownLoadFileId, "abc", 10000);
        }
    }
}
