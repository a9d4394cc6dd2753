// Stand-in for AVPro Video (RenderHeads): only its types are named (by the script bridge); no video is shown.
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode
    {
    }

    public partial class MediaPlayer : MonoBehaviour
    {
        public delegate void ProcessExtractedFrame(Texture2D extractedFrame);
    }

    public partial class MediaPlayerEvent
    {
        public enum EventType
        {
        }
    }

    public partial class StreamParser : MonoBehaviour
    {
    }

    public partial class StreamParserEvent
    {
        public enum EventType
        {
        }
    }
}
