/*
 * Wraps a single WWW download of url. StartLoad runs Load as a coroutine on the ControllerManager
 * instance's ctrRunner, which sets isLoaded and passes this object to the callback when the
 * request ends. The getters read the finished request, and they return null (ErrorMsg returns "")
 * before StartLoad has created it.
 */
using System.Collections;
using UnityEngine;
using System;

public class AssetsLoad
{
    public String url;
    public bool isLoaded;
    WWW www;
    Action<AssetsLoad> callback;

    public AssetsLoad(string url, Action<AssetsLoad> cb)
    {
        this.url = url;
        this.callback = cb;
        isLoaded = false;
    }

    public void StartLoad()
    {
        BaseSingle<ControllerManager>.GetInstance().ctrRunner.StartCoroutine(Load());
    }

    IEnumerator Load()
    {
        www = new WWW(url);
        yield return www;
        // isLoaded is set even when the request failed, so the callback should check ErrorMsg
        // before reading any content.
        isLoaded = true;
        callback(this);
    }

    public string ErrorMsg
    {
        get {
            if (www == null ) {
                return "";
            } else {
                return www.error;
            }
        }
    }

    public Texture2D GetTexture2D()
    {
        if ( www == null ) {
            return null;
        }
        return www.texture;
    }

    public string GetTextAssets()
    {
        if (www == null) {
            return null;
        }
        return www.text;
    }

    public AssetBundle GetAssetBundle()
    {
        if (www == null) {
            return null;
        }
        return www.assetBundle;
    }
    public byte[] GetByte()
    {
        if (www == null) {
            return null;
        }
        return www.bytes;
    }
    public void CleanUp()
    {

        // Before StartLoad there is no request, so nothing is disposed.
        if (www != null) {
            www.Dispose();
        }
        
    }
}
