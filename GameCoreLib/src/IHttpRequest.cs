using System;

/// <summary>
/// Plain HTTP reads, resolved from the container (App.Make&lt;IHttpRequest&gt;()).
/// </summary>
public interface IHttpRequest
{
    /// <summary>
    /// Reads the text at the url and hands it to the callback on the main thread; a failed read
    /// hands an empty string.
    /// </summary>
    void GetString(string _url, Action<string> _callback);
}
