// Stand-in for the Unity engine's WWW, reading at once: file:// from disk, http:// over HTTP.
// Texture2D and AssetBundle are plain types: decoding them is the engine's.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine;

public class Texture2D { }

public class AssetBundle { }

public class WWW
{
    static readonly HttpClient _client = new HttpClient();

    public WWW(string url)
    {
        try
        {
            Uri uri = new Uri(url);
            bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : _client.GetByteArrayAsync(uri).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            error = e.Message;
        }
    }

    // null on success, as in the engine.
    public string error { get; }
    public byte[] bytes { get; private set; }
    public string text => bytes == null ? null : Encoding.UTF8.GetString(bytes);
    public Texture2D texture => bytes == null ? null : new Texture2D();
    public AssetBundle assetBundle => bytes == null ? null : new AssetBundle();

    public void Dispose()
    {
        bytes = null;
    }
}
