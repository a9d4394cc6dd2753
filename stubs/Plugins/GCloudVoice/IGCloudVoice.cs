// Stand-in for GCloudVoice: the voice engine's interface, its completion codes and callback types.
namespace gcloud_voice
{
    public enum GCloudVoiceMode
    {
        /// <summary>
        /// Only Messages is declared here, while GCloudVoice also has a real-time mode.
        /// </summary>
        Messages,
    }

    /// <summary>
    /// Declared with no members here, while GCloudVoice lists its roles, such as anchor and
    /// audience, and its sound effect choices.
    /// </summary>
    public enum GCloudVoiceRole
    {
    }

    public enum SoundEffects
    {
    }

    public interface IGCloudVoice
    {
        public enum GCloudVoiceCompleteCode
        {
            /// <summary>
            /// Only these five codes are declared, while GCloudVoice has many more, such as those
            /// for joining and quitting a room.
            /// </summary>
            GV_ON_MESSAGE_KEY_APPLIED_SUCC,
            GV_ON_UPLOAD_RECORD_DONE,
            GV_ON_DOWNLOAD_RECORD_DONE,
            GV_ON_PLAYFILE_DONE,
            // What every request completes with here: the voice service cannot be reached.
            GV_ON_NET_ERR,
        }

        public delegate void JoinRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);

        public delegate void QuitRoomCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID);

        public delegate void StatusUpdateHandler(GCloudVoiceCompleteCode status, string roomName, int memberID);

        public delegate void MemberVoiceHandler(int[] members, int count);

        public delegate void ApplyMessageKeyCompleteHandler(GCloudVoiceCompleteCode code);

        public delegate void UploadReccordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);

        public delegate void DownloadRecordFileCompleteHandler(GCloudVoiceCompleteCode code, string filepath, string fileid);

        public delegate void SpeechToTextHandler(GCloudVoiceCompleteCode code, string fileID, string result);

        public delegate void PlayRecordFilCompleteHandler(GCloudVoiceCompleteCode code, string filepath);

        public delegate void StreamSpeechToTextHandler(GCloudVoiceCompleteCode code, int error, string result, string voicePath);

        public delegate void ChangeRoleCompleteHandler(GCloudVoiceCompleteCode code, string roomName, int memberID, GCloudVoiceRole role);

        public delegate void RoomMemberVoiceHandler(string roomName, uint[] members, int count);

        public delegate void EventUpdateHandler(GCloudVoiceCompleteCode eventCode, string info);

        /// <summary>
        /// Only four events and the message-mode calls are declared here, while GCloudVoice also
        /// has room events and calls, such as joining and quitting a room, which the handler types
        /// above serve.
        /// </summary>
        event ApplyMessageKeyCompleteHandler OnApplyMessageKeyComplete;

        event UploadReccordFileCompleteHandler OnUploadReccordFileComplete;

        event DownloadRecordFileCompleteHandler OnDownloadRecordFileComplete;

        event PlayRecordFilCompleteHandler OnPlayRecordFilComplete;

        int SetAppInfo(string appID, string appKey, string openID);

        int Init();

        int SetMode(GCloudVoiceMode mode);

        int ApplyMessageKey(int msTimeout);

        int SetMaxMessageLength(int msTime);

        int StartRecording(string filePath);

        int StopRecording();

        int UploadRecordedFile(string filePath, int msTimeout);

        int DownloadRecordedFile(string fileID, string downloadFilePath, int msTimeout);

        int PlayRecordedFile(string downloadFilePath);

        int StopPlayFile();

        int GetFileParam(string filepath, int[] bytes, float[] seconds);

        int Poll();

        int Pause();

        int Resume();
    }
}
