// Stand-in for the Unity engine: WWW; file:// reads the file, http(s) only to this machine (localhost), anything else fails.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public partial class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<byte[]> m_task;
        AssetBundle m_bundle;

        public WWW(string url)
        {
            this.url = url;
            m_task = Task.Run(() => Fetch(url));
        }

        /// <summary>
        /// version is ignored and nothing is cached, unlike Unity's versioned cache.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

        static async Task<byte[]> Fetch(string url)
        {
            var uri = new Uri(url, UriKind.RelativeOrAbsolute);
            if (!uri.IsAbsoluteUri) return File.ReadAllBytes(url);
            if (uri.IsFile) return File.ReadAllBytes(uri.LocalPath);
            if ((uri.Scheme == "http" || uri.Scheme == "https") && (uri.IsLoopback || uri.Host == "localhost"))
            {
                HttpResponseMessage r = await s_http.GetAsync(uri).ConfigureAwait(false);
                if (!r.IsSuccessStatusCode) throw new IOException((int)r.StatusCode + " " + r.ReasonPhrase);
                return await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
            throw new IOException("Cannot resolve destination host");
        }

        public string url { get; }
        public bool isDone { get { return m_task.IsCompleted; } }
        /// <summary>
        /// Only 0 or 1, unlike Unity, which reports fractional progress during a download.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public override bool keepWaiting { get { return !isDone; } }

        public string error
        {
            get
            {
                if (!m_task.IsCompleted || !m_task.IsFaulted) return null;
                Exception e = m_task.Exception.GetBaseException();
                return e.Message;
            }
        }
        public byte[] bytes { get { return isDone && !m_task.IsFaulted ? m_task.Result : new byte[0]; } }
        public int size { get { return bytes.Length; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int bom = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, bom, b.Length - bom);
            }
        }
        public AssetBundle assetBundle
        {
            get
            {
                if (m_bundle == null && isDone && !m_task.IsFaulted)
                    m_bundle = new AssetBundle(Path.GetFileNameWithoutExtension(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url));
                return m_bundle;
            }
        }
        public ThreadPriority threadPriority { get; set; } = ThreadPriority.Normal;
        /// <summary>
        /// Always a new 1x1 texture; the downloaded bytes are not decoded, unlike Unity.
        /// </summary>
        public Texture2D texture { get { return new Texture2D(1, 1); } }

        /// <summary>
        /// Empty, unlike Unity, which aborts the download.
        /// </summary>
        public void Dispose() { }
    }
}
