/*
 * Singleton wrapper around the voice engine for recorded messages: it sets the engine up, requests
 * a message key, and offers record, upload, download and playback calls on files in the temporary
 * cache folder. Most calls do nothing until the key callback sets _mIsObtainedKey, so InitGvoice
 * must run first and the key request must succeed. Update polls the engine each frame; the
 * completion callbacks store file id to path pairs in recordDics, remember the last uploaded id
 * and pass results on to the public handlers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using gcloud_voice;


/// <summary>
/// 语音录制播放管理器
/// </summary>
public class HKGvoiceManager : HKSingletonMonoBehaviour<HKGvoiceManager> 
{
    private const string appId = "YOUR_GVOICE_APP_ID";
    private const string appKey = "YOUR_GVOICE_APP_KEY";

    public delegate void OnApplyMessageKeyCompleteDelegate(IGCloudVoice.GCloudVoiceCompleteCode code);
    public OnApplyMessageKeyCompleteDelegate OnApplyMessageKeyCompleteHandler;

    public delegate void OnUploadReccordFileCompleteDelegate(IGCloudVoice.GCloudVoiceCompleteCode code, string fileUniqueName, string fileId);
    public OnUploadReccordFileCompleteDelegate OnUploadReccordFileCompleteHandler;

    public delegate void OnDownloadRecordFileCompleteDelegate(IGCloudVoice.GCloudVoiceCompleteCode code, string fileUniqueName, string fileId);
    public OnDownloadRecordFileCompleteDelegate OnDownloadRecordFileCompleteHandler;

    public delegate void OnPlayRecordFilCompleteDelegate(IGCloudVoice.GCloudVoiceCompleteCode code, string fileUniqueName);
    public OnPlayRecordFilCompleteDelegate OnPlayRecordFileCompleteHandler;

    private gcloud_voice.IGCloudVoice voiceEngine;

    /// <summary>
    /// Server file id to local path; filled by successful upload and download callbacks and read by
    /// PlayRecord and the play callback.
    /// </summary>
    private Dictionary<string, string> recordDics = new Dictionary<string, string>();

    /// <summary>
    /// Written only by the key callback; every engine call here except ApplyKey and GetRecordLength
    /// is skipped while it is false.
    /// </summary>
    private bool _mIsObtainedKey = false;

    /// <summary>
    /// Milliseconds; the key-success callback pushes it to the engine, so changing it later needs
    /// an explicit MaxLength call.
    /// </summary>
    private int _maxMessageLength = 60000;

    /// <summary>
    /// Callbacks set this flag and _mLogStr; Update prints the text once and clears the flag, so
    /// only the newest message since the last frame is repeated.
    /// </summary>
    private bool _mHasLog = false;
    private string _mLogStr;

    private string _recordingFilePath;

    private string _mDownloadFilePath;

    private string _mDownloadFileId;

    /// <summary>
    /// 一次最长多少录音(ms)
    /// </summary>
    public int MaxMessageLength 
	{
        set { _maxMessageLength = value; }
        get { return _maxMessageLength; }
	}

    public string DownLoadFileId
    {
        get 
        {
            return _mDownloadFileId;
        }
    }

	/// <summary>
	/// Unity calls this on pause and resume; it pauses or resumes the engine only if InitGvoice has
	/// created it.
	/// </summary>
	public void OnApplicationPause(bool pauseStatus)
	{
		Debug.Log("Voice OnApplicationPause: " + pauseStatus);
		if (pauseStatus)
		{
			if(voiceEngine == null)
				return;
			voiceEngine.Pause();
		}
		else
		{
			if(voiceEngine == null)
				return;
			voiceEngine.Resume();
		}
	}

    /// <summary>
    /// ApplyKey only starts an asynchronous request, so the MaxLength call that follows is skipped
    /// unless a key is already held; the success callback applies the length instead.
    /// </summary>
    public void InitGvoice(string userId)
    {
        voiceEngine = gcloud_voice.GCloudVoice.GetEngine ();
        voiceEngine.SetAppInfo (appId, appKey, userId);
        voiceEngine.Init ();
        voiceEngine.SetMode (GCloudVoiceMode.Messages);
        //获得录音最大长度， 第一次参数 10000 推荐，超过10000，后面长度无意义
        ApplyKey (10000);
        MaxLength (MaxMessageLength);
        InitHandler ();
    }

    # region Voice API

    /// <summary>
    /// Poll lets the engine deliver pending results, so the key, upload, download and playback
    /// callbacks depend on this running every frame.
    /// </summary>
    public void Update()
    {
        if (voiceEngine != null) 
        {
            voiceEngine.Poll ();

            if (_mHasLog) 
            {
                Debug.Log (_mLogStr);
                _mHasLog = false;
            }
        }
    }

	/// <summary>
	/// The outcome arrives through the key callback, not as a return value.
	/// </summary>
	public void ApplyKey(int timeOut = 10000)
    {
        if (voiceEngine != null) 
        {
            Debug.Log ("GVoice ApplyMessageKey");
            voiceEngine.ApplyMessageKey (timeOut);
        }
    }

    public void MaxLength(int maxMsgLength)
    {
        if (voiceEngine != null && _mIsObtainedKey) 
        {
            Debug.Log ("GVoice SetRecordMaxLength : " + _maxMessageLength + "ms");
            voiceEngine.SetMaxMessageLength (maxMsgLength);
        }
    }

	/// <summary>
	/// Records into the cache folder under fileUniqueName; zero counts as success and any other
	/// result is logged as an error code.
	/// </summary>
	public void StartRecord(string fileUniqueName)
    {
        if (voiceEngine != null && _mIsObtainedKey) 
        {
			Debug.Log ("GVoice StartRecording");
			_recordingFilePath = MakeRecordFilePath(fileUniqueName);
            Debug.Log ("GVoice RecordPath = " + _recordingFilePath);
            int result = voiceEngine.StartRecording (_recordingFilePath);
            if (result == 0) 
            {
                Debug.Log ("GVoice StartRecording success");
            }
            else 
            {
                Debug.Log ("GVoice StartRecording fail with error code " + result);
            }
        }
    }

    public void StopRecord()
    {
        if (voiceEngine != null && _mIsObtainedKey) 
        {
            Debug.Log ("GVoice StopRecording");
            int result = voiceEngine.StopRecording ();
            if (result == 0) 
            {
                Debug.Log ("GVoice StopRecording success");
            }
            else 
            {
                Debug.Log ("GVoice StopRecording fail with error code " + result);
            }
        }
    }

    /// <summary>
    /// Rebuilds the path from the name, so it must match the name given to StartRecord; the server
    /// file id arrives in the upload callback.
    /// </summary>
    public void Upload(string fileUniqueName, int timeOut = 10000)
    {
        if (voiceEngine != null && _mIsObtainedKey) 
        {
            Debug.Log ("GVoice UploadRecordedFile");
			_recordingFilePath = MakeRecordFilePath(fileUniqueName);
            Debug.Log ("GVoice UploadPath = " + _recordingFilePath);
            voiceEngine.UploadRecordedFile (_recordingFilePath, timeOut);
        }
    }

    /// <summary>
    /// Saves the server file under fileUniqueName in the cache folder; the download callback later
    /// maps the id to that path.
    /// </summary>
    public void Download(string downLoadFileId, string fileUniqueName, int timeOut = 10000)
    {
        if (voiceEngine != null && _mIsObtainedKey) 
        {
            Debug.Log ("GVoice DownloadRecordedFile");
			_mDownloadFilePath = MakeRecordFilePath(fileUniqueName);
            Debug.Log ("GVoice DownloadPath = " + _mDownloadFilePath);
            voiceEngine.DownloadRecordedFile (downLoadFileId, _mDownloadFilePath, timeOut);
        }
    }

    /// <summary>
    /// An id never mapped by an upload or download here yields an empty path.
    /// </summary>
    public void PlayRecord(string fileId)
    {
        if (voiceEngine != null && _mIsObtainedKey) 
        {
            Debug.Log ("GVoice PlayRecordedFile");
            voiceEngine.PlayRecordedFile (GetFilePathFromDic(fileId));
        }
    }

    public void StopPlay()
    {
        if (voiceEngine != null && _mIsObtainedKey) 
        {
            Debug.Log ("GVoice StopPlayFile");
            voiceEngine.StopPlayFile ();
        }
    }

    /// <summary>
    /// The engine fills one-element arrays as out values; only the seconds are returned, and zero
    /// remains if nothing is written.
    /// </summary>
    public float GetRecordLength(string fileUniqueName)
    {
        int[] msec = new int[1];
        msec[0] = 0;
        float[] second = new float[1];
        second[0] = 0;
        voiceEngine.GetFileParam (MakeRecordFilePath(fileUniqueName), msec, second);
        return second [0];
    }

    # endregion

    # region PathId

    /// <summary>
    /// Linear search; a null or empty id returns an empty string instead of matching.
    /// </summary>
    private string GetFilePathFromDic(string fileid)
    {
        foreach (KeyValuePair<string, string> pair in recordDics) 
        {
            if (!string.IsNullOrEmpty(fileid) && pair.Key.Equals(fileid)) 
                return pair.Value;
        }
        return string.Empty;
    }

    /// <summary>
    /// Reverse lookup for the play callback; if several ids share one path, the first in
    /// enumeration order is returned.
    /// </summary>
    private string GetFileIdFormDic(string filePath)
    {
        foreach (KeyValuePair<string , string> pair in recordDics) 
        {
            if (!string.IsNullOrEmpty(filePath) && pair.Value.Equals(filePath)) 
                return pair.Key;
        }
        return string.Empty;
    }

    /// <summary>
    /// Example: "/cache/abc" splits into "", "cache", "abc" and yields "abc"; a path without '/'
    /// comes back whole.
    /// </summary>
    private string GetFileNameByPath(string path)
    {
        string[] pathSplit = path.Split('/');
        return pathSplit [pathSplit.Length - 1];
    }

    /// <summary>
    /// Overwrites an existing entry, so an id fetched again points to its newest path.
    /// </summary>
    private void AddRecordDic(string key, string value)
    {
        if (recordDics.ContainsKey (key))
            recordDics [key] = value;
        else
            recordDics.Add (key, value);
    }

    # endregion

	//设置保存的目录
	//Application.temporaryCachePath为沙盒中的cache目录，如果设备存储空间已满，那么cache目录中的文件会被自动清除

	private string MakeRecordFilePath(string fileUniqueName)
	{
		// The same name always gives the same path, which is how StartRecord, Upload and
		// GetRecordLength refer to one file.
		return Application.temporaryCachePath + "/"+ fileUniqueName;
	}

    private string GetFileName()
    {
        // Whole seconds since the Unix epoch in UTC, as text.
        int TimeStamp = Convert.ToInt32((DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
        return TimeStamp.ToString();
    }

    private void InitHandler()
    {
        // On success the flag is set and the stored length applied now that MaxLength's check
        // passes; on failure the flag is cleared, blocking later calls until a new ApplyKey
        // succeeds.
        voiceEngine.OnApplyMessageKeyComplete += delegate(IGCloudVoice.GCloudVoiceCompleteCode code) 
        {
            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_MESSAGE_KEY_APPLIED_SUCC) 
            {
                Debug.Log ("GVoice apply message key success");
                _mHasLog = true;
                _mLogStr = "GVoice apply message key success";
                _mIsObtainedKey = true;
                MaxLength (MaxMessageLength);
            }
            else 
            {
                Debug.Log ("GVoice apply message key fail with code " + code);
                _mHasLog = true;
                _mLogStr = "GVoice apply message key fail with code " + code;
                _mIsObtainedKey = false;
            }

            // The external handler runs after _mIsObtainedKey is updated, so calls it makes see the
            // new flag.
            if (OnApplyMessageKeyCompleteHandler != null)
                OnApplyMessageKeyCompleteHandler(code);
        };

        // The external handler runs first with just the file name, before recordDics and
        // _mDownloadFileId are updated, so DownLoadFileId still holds the previous id inside it.
        voiceEngine.OnUploadReccordFileComplete += delegate(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid) 
        {
            if (OnUploadReccordFileCompleteHandler != null)
                OnUploadReccordFileCompleteHandler(code, GetFileNameByPath(filepath), fileid);

            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_UPLOAD_RECORD_DONE) 
            {
                AddRecordDic (fileid, filepath);
                _mDownloadFileId = fileid;

                string tempStr = "Upload record file success.\tThe filepath is: " + filepath +  "\t.The fileid is: " + fileid + ".";
                Debug.Log (tempStr);
                _mHasLog = true;
                _mLogStr = tempStr;
            }
            else 
            {
                string tempStr = "Upload record file meets some error.\tThe complete code is: " + code + "\t.The filepath is: " + filepath + "\t.The fileid is: " + fileid + ".";
                Debug.Log (tempStr);
                _mHasLog = true;
                _mLogStr = tempStr;
            }
        };

        // Stores the id and path on success so PlayRecord can find the downloaded file.
        voiceEngine.OnDownloadRecordFileComplete += delegate(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code, string filepath, string fileid) 
        {
            if (OnDownloadRecordFileCompleteHandler != null)
                OnDownloadRecordFileCompleteHandler(code, GetFileNameByPath(filepath), fileid);

            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_DOWNLOAD_RECORD_DONE) 
            {
                AddRecordDic (fileid, filepath);
                _mDownloadFilePath = filepath;

                string tempStr = "Download record file success.\tThe filepath is: " + filepath +  "\t.The fileid is: " + fileid + ".";
                Debug.Log (tempStr);
                _mHasLog = true;
                _mLogStr = tempStr;
            }
            else 
            {
                string tempStr = "Download record file meets some error.\tThe complete code is: " + code + "\t.The filepath is: " + filepath + "\t.The fileid is: " + fileid + ".";
                Debug.Log (tempStr);
                _mHasLog = true;
                _mLogStr = tempStr;
            }
        };

        // The handler gets the id found for the played path, which is empty if no upload or
        // download mapped that path.
        voiceEngine.OnPlayRecordFilComplete+= delegate(gcloud_voice.IGCloudVoice.GCloudVoiceCompleteCode code, string filepath) 
        {
            if (OnPlayRecordFileCompleteHandler != null)
                OnPlayRecordFileCompleteHandler(code, GetFileIdFormDic(filepath));

            if (code == IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_PLAYFILE_DONE) 
            {
                string tempStr = "Finish playing the record file.\tThe filepath is: " + filepath + ".";
                Debug.Log (tempStr);
                _mHasLog = true;
                _mLogStr = tempStr;
            }
            else 
            {
                string tempStr = "Play the record file meets some error.\tThe complete code is: " + code + "\t.The filepath is: " + filepath + ".";
                Debug.Log (tempStr);
                _mHasLog = true;
                _mLogStr = tempStr;
            }
        };
    }
}
