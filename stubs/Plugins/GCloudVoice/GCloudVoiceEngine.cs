// Stand-in for GCloudVoice: the voice service is not available here. Setup calls succeed; the key request completes
// with a network error on the next Poll, and recording, upload, download and playback refuse with a non-zero code.
using System;
using System.Collections.Generic;

namespace gcloud_voice
{
    public partial class GCloudVoiceEngine : IGCloudVoice
    {
        public partial class NoticeMessage
        {
        }

        // Non-zero result of every voice operation here: the service is not available.
        public const int NotAvailable = 1;

        private readonly Queue<Action> completions = new Queue<Action>();

        public event IGCloudVoice.ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;

        public event IGCloudVoice.UploadReccordFileCompleteHandler OnUploadReccordFileComplete;

        public event IGCloudVoice.DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;

        public event IGCloudVoice.PlayRecordFilCompleteHandler OnPlayRecordFilComplete;

        public int SetAppInfo(string appID, string appKey, string openID)
        {
            return 0;
        }

        public int Init()
        {
            return 0;
        }

        public int SetMode(GCloudVoiceMode mode)
        {
            return 0;
        }

        public int ApplyMessageKey(int msTimeout)
        {
            completions.Enqueue(() =>
            {
                if (OnApplyMessageKeyComplete != null)
                {
                    OnApplyMessageKeyComplete(IGCloudVoice.GCloudVoiceCompleteCode.GV_ON_NET_ERR);
                }
            });
            return 0;
        }

        public int SetMaxMessageLength(int msTime)
        {
            return NotAvailable;
        }

        public int StartRecording(string filePath)
        {
            return NotAvailable;
        }

        public int StopRecording()
        {
            return NotAvailable;
        }

        public int UploadRecordedFile(string filePath, int msTimeout)
        {
            return NotAvailable;
        }

        public int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout)
        {
            return NotAvailable;
        }

        public int PlayRecordedFile(string downloadFilePath)
        {
            return NotAvailable;
        }

        public int StopPlayFile()
        {
            return NotAvailable;
        }

        /// <summary>No file was recorded, so the out arrays are left as they are.</summary>
        public int GetFileParam(string filepath, int[] bytes, float[] seconds)
        {
            return NotAvailable;
        }

        /// <summary>Delivers the completions queued since the last Poll.</summary>
        public int Poll()
        {
            while (completions.Count > 0)
            {
                completions.Dequeue()();
            }
            return 0;
        }

        public int Pause()
        {
            return 0;
        }

        public int Resume()
        {
            return 0;
        }
    }
}
