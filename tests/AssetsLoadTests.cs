using System.IO;
using UnityEngine;
using Xunit;

public class AssetsLoadTests
{
    [Fact]
    public void LoadsAFileAndCallsBackOnce()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "hello");
        int calls = 0;
        bool loadedInCallback = false;
        AssetsLoad load = new AssetsLoad("file://" + path, l =>
        {
            calls++;
            loadedInCallback = l.isLoaded;
        });
        load.StartLoad();
        Assert.Equal(0, calls);
        Engine.PlayFrame(0.25f);
        // The file is deleted before the getter checks, so they pass only if the loaded data is
        // held rather than read again from disk.
        File.Delete(path);

        Assert.Equal(1, calls);
        Assert.True(loadedInCallback);
        Assert.True(string.IsNullOrEmpty(load.ErrorMsg));
        Assert.Equal("hello", load.GetTextAssets());
        Assert.Equal(5, load.GetByte().Length);
        Assert.NotNull(load.GetTexture2D());
        Assert.NotNull(load.GetAssetBundle());
    }

    [Fact]
    public void UnreadableUrlStillCallsBackWithTheError()
    {
        int calls = 0;
        AssetsLoad load = new AssetsLoad("file:///no/such/file.txt", l => calls++);
        // Before StartLoad there is nothing to read, and CleanUp is safe.
        Assert.Equal("", load.ErrorMsg);
        Assert.Null(load.GetByte());
        load.CleanUp();

        load.StartLoad();
        Engine.PlayFrame(0.25f);
        Assert.Equal(1, calls);
        Assert.True(load.isLoaded);
        Assert.Contains("file.txt", load.ErrorMsg);
    }
}
