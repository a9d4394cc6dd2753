using System;
using System.Net.Http;
using UnityEngine;

namespace GameCoreLib
{
    /// <summary>
    /// Plain HTTP GET. Only addresses on this machine are asked; any other URL is not sent and
    /// its callback gets null.
    /// </summary>
    public class HKHttpRequestComponent
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        /// <summary>
        /// Gets the body of _url as text and hands it to _complete (null on any failure).
        /// </summary>
        public void GetString(string _url, Action<string> _complete)
        {
            string result = null;
            Uri uri;
            if (!Uri.TryCreate(_url, UriKind.Absolute, out uri) || uri.Scheme != Uri.UriSchemeHttp || !uri.IsLoopback)
            {
                Debug.LogWarning("http request not sent (not this machine): " + _url);
            }
            else
            {
                try
                {
                    result = client.GetStringAsync(uri).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    Debug.LogWarning("http request failed: " + _url + " " + e.Message);
                }
            }
            if (_complete != null)
            {
                _complete(result);
            }
        }
    }
}
