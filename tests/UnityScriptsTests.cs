using System.Net;
using UnityEngine;
using Xunit;

namespace Chilkat.Tests;

// The VR comic reader's scripts, run in the Unity stand-in by the host's scenes (examples/UnityHost).
public class UnityScriptsTests
{
    static Vector3 Pos(string name) => GameObject.Find(name).transform.position;

    [Fact]
    public void FileCheckLoadsADownloadedSceneOrBringsTheMenuBack()
    {
        Scenes.FileCheck("TheGreen3", downloaded: true);
        Scenes.Run(0.1f);
        Assert.Equal(30000f, Pos("Menu").x);
        Assert.Equal(3.59f, Pos("LoadingContent").z);
        Assert.False(GameObject.Find("Head").GetComponent<GvrHead>().enabled);
        Assert.Null(GameObject.FindWithTag("HUD"));
        Scenes.Run(2.5f);
        Assert.Equal(new[] { "TheGreen3" }, Scenes.Loaded);

        Scenes.FileCheck("TheGreen4", downloaded: false);
        Scenes.Run(1.5f);
        Assert.Empty(Scenes.Loaded);
        Assert.Equal(3.59f, Pos("Menu").z);
        Assert.Equal(30000f, Pos("LoadingContent").x);
        Assert.True(GameObject.Find("Head").GetComponent<GvrHead>().enabled);
        Assert.NotNull(GameObject.FindWithTag("HUD"));
    }

    static void RunUntil(Func<bool> done)
    {
        for (var end = DateTime.UtcNow.AddSeconds(30); !done() && DateTime.UtcNow < end;) { Scenes.Run(0.05f); Thread.Sleep(10); }
    }

    [Fact]
    public void GenericDownloaderDownloadsCancelsAndFails()
    {
        using var server = new ComicServer();
        server.Bundles["TheGreen1"] = new byte[100_000];
        server.Bundles["TheGreen2"] = new byte[400_000];
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);

        var first = Scenes.Downloader("Download", "TheGreen1");
        RunUntil(() => Scenes.Loaded.Count > 0);
        Assert.StartsWith("https://www.evtenor.example/", first.downloadUrl);
        Assert.True(Scenes.Loaded.SequenceEqual(new[] { "Download" }), Scenes.TextOf("Title") + " / " + string.Join(",", Scenes.Loaded));
        Assert.Equal("Download Is Complete", Scenes.TextOf("Title"));
        Assert.Equal(100_000, new FileInfo(Application.persistentDataPath + "/TheGreen1.unity3d").Length);
        Assert.Contains("TheGreen1", File.ReadAllText(Application.persistentDataPath + "/DownloadComplete_ann.dat"));

        var saved = Scenes.Downloader("Download", "TheGreen1");
        saved.persistentDataPath = false;
        saved.savePath = Application.persistentDataPath + "/saved";
        RunUntil(() => Scenes.Loaded.Count > 0);
        Assert.Equal(new[] { "Download" }, Scenes.Loaded);
        Assert.Equal(100_000, new FileInfo(saved.savePath + "/TheGreen1.unity3d").Length);

        var d = Scenes.Downloader("Download", "TheGreen2");
        RunUntil(() => PlayerPrefs.GetFloat("ProgressBar") > 0);
        d.CancelDownload();
        RunUntil(() => d.bytesText.text == "Canceled");
        Assert.Equal("Canceled", d.bytesText.text);
        Assert.Equal("Canceled Download", Scenes.TextOf("Title"));
        Assert.False(File.Exists(Application.persistentDataPath + "/TheGreen2.unity3d"));

        Scenes.Downloader("Download", "NoSuchComic");
        RunUntil(() => Scenes.TextOf("Title").StartsWith("Connection Error"));
        Assert.Equal("Connection Error" + Environment.NewLine + "Retry", Scenes.TextOf("Title"));
        Assert.Equal("Yes", PlayerPrefs.GetString("Failed Download"));
        Assert.Empty(Scenes.Loaded);
    }

    [Fact]
    public void PauseScreenRemembersTheSceneAndSwitchesOnTurningOrEscape()
    {
        Scenes.Pause("TheGreen1", "Cupola");
        Scenes.Run(0.1f);
        Assert.Equal("TheGreen1", PlayerPrefs.GetString("PauseScene"));

        Scenes.Pause("ResumeVRMode", "Cupola");
        Scenes.Run(0.1f);
        Assert.Equal("HomeBase", PlayerPrefs.GetString("PauseScene"));

        Scenes.Pause("NonVR", null);
        Input.deviceOrientation = DeviceOrientation.LandscapeRight;
        try { Scenes.Run(2.5f); } finally { Input.deviceOrientation = DeviceOrientation.Unknown; }
        Assert.Equal(new[] { "PrepareVRMode" }, Scenes.Loaded);

        Scenes.Pause("PrepareVRMode", "Player");
        Input.deviceOrientation = DeviceOrientation.Portrait;
        try { Scenes.Run(2.5f); } finally { Input.deviceOrientation = DeviceOrientation.Unknown; }
        Assert.Equal(new[] { "MainMenu" }, Scenes.Loaded);

        Scenes.Pause("Reader", null);
        PlayerPrefs.SetString("lastLoadedScene", "Library");
        Scenes.Make("UI");
        Scenes.Run(0.1f);
        Input.keysUp.Add("escape");
        Scenes.Run(1.5f);
        Assert.Equal(new[] { "Library" }, Scenes.Loaded);
    }

    [Fact]
    public void PointerOffHidesTheReticleOverAPanel()
    {
        var p = Scenes.Pointer(new Vector3(0, 0, 5));
        Scenes.Run(0.1f);
        Assert.False(p.imL.enabled || p.imR.enabled);
        p.head.rotation = Quaternion.Euler(0, 90, 0);
        Scenes.Run(0.1f);
        Assert.True(p.imL.enabled && p.imR.enabled);
        GameObject.Find("Panel").tag = "wall";
        p.head.rotation = Quaternion.identity;
        Scenes.Run(0.1f);
        Assert.True(p.imL.enabled);
    }

    [Fact]
    public void LookAtObjectiveFacesAwayAboutTheVerticalAxis()
    {
        var l = Scenes.Look(new Vector3(3, 4, 0), vertical: false);
        Scenes.Run(0.1f);
        Assert.Equal(-0.6f, l.transform.forward.x, 3);
        Assert.Equal(-0.8f, l.transform.forward.y, 3);
        l.Vertical = true;
        Scenes.Run(0.1f);
        Assert.Equal(-1f, l.transform.forward.x, 3);
        Assert.Equal(0f, l.transform.forward.y, 3);
    }

    [Fact]
    public void GalleryShowsChaptersCostPaidStateAndBalance()
    {
        var g = Scenes.Gallery("TheGreen", 5, cost: 3, credit: 12);
        Scenes.Run(0.1f);
        Assert.Equal("CHAPTER: 0", Scenes.TextOf("chapterText"));
        Assert.Equal("COST: FREE", Scenes.TextOf("costText"));
        Assert.False(g.arrowTop.enabled);
        Assert.True(g.arrowBottom.enabled);
        g.nextGallery();
        g.nextGallery();
        g.nextGallery();
        Assert.Equal(2, g.menuFirstImg);
        Assert.Equal("cover4", g.menuGallery[2].material.mainTexture.name);
        Assert.False(g.arrowBottom.enabled);
        g.previousGallery();
        g.previousGallery();

        File.WriteAllText(Application.persistentDataPath + "/ComicAccount_ann.dat", "TheGreen2");
        g.gotoImageFromMenuGallery(2);
        Assert.Equal("COST: 3", Scenes.TextOf("costText"));
        Assert.Equal("cover2", g.panelRend.material.mainTexture.name);
        Assert.True(g.paidComic);
        Assert.Equal(30000f, Scenes.At("Record").x);
        Assert.Equal("THE GREEN - CHAPTER: 2", PlayerPrefs.GetString("Selected Comic Chapter"));
        g.gotoImageFromMenuGallery(1);
        Assert.False(g.paidComic);
        Assert.Equal(-0.031f, Scenes.At("Record").y, 3);
        g.TotalBalance();
        Assert.Equal("12", Scenes.TextOf("balanceText"));

        var two = Scenes.Gallery("TheGreen", 2, cost: 3, credit: 12);
        Scenes.Run(0.1f);
        two.IssueNumberThumbnail(0);
        Assert.Equal("cover1", two.menuGallery[1].material.mainTexture.name);
    }
}
