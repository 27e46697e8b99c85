// Runs the VR comic reader's scripts in the Unity stand-in, one scene after the other, and prints what happened.
// The comic downloads go to https://www.evtenor.example/...: set HTTPS_PROXY=http://127.0.0.1:<port> to serve them here.
using UnityEngine;

var proxy = Environment.GetEnvironmentVariable("HTTPS_PROXY");
using var server = proxy != null ? new ComicServer(new Uri(proxy).Port) : null;
server?.Bundles.Add("TheGreen1", new byte[200_000]);

Console.WriteLine("== 1. FileCheck: the scene's comic was downloaded");
Scenes.FileCheck("TheGreen1", downloaded: true);
Scenes.Run(2.5f);
Console.WriteLine($"[host] loaded: {string.Join(", ", Scenes.Loaded)}");

Console.WriteLine("== 1. FileCheck: not downloaded, back to the menu");
Scenes.FileCheck("TheGreen2", downloaded: false);
Scenes.Run(1.5f);
Console.WriteLine($"[host] Menu at {GameObject.Find("Menu").transform.position}, HUD shown: {GameObject.Find("HUD").activeSelf}");

Console.WriteLine("== 2. GenericDownloader: download TheGreen1" + (server == null ? " (no HTTPS_PROXY set: expect a connection error)" : ""));
var d = Scenes.Downloader("Download", "TheGreen1");
for (int i = 0; i < 400 && Scenes.Loaded.Count == 0 && Scenes.TextOf("Title") != "Connection Error" + Environment.NewLine + "Retry"; i++)
{
    Scenes.Run(0.05f);
    Thread.Sleep(10);
}
string record = Application.persistentDataPath + "/DownloadComplete_ann.dat";
Console.WriteLine($"[host] title: {Scenes.TextOf("Title").Replace(Environment.NewLine, " / ")}; progress: {Scenes.TextOf("progressTXT")}; " +
    $"record: {(File.Exists(record) ? File.ReadAllText(record).Replace("\n", " ").Trim() : "none")}");

Console.WriteLine("== 3. PauseScreen: remember the paused scene, then turn the device in NonVR");
Scenes.Pause("TheGreen1", "Cupola");
Scenes.Run(0.1f);
Console.WriteLine($"[host] PauseScene = {PlayerPrefs.GetString("PauseScene")}");
Scenes.Pause("NonVR", null);
Input.deviceOrientation = DeviceOrientation.LandscapeLeft;
Scenes.Run(2.5f);
Input.deviceOrientation = DeviceOrientation.Unknown;
Console.WriteLine($"[host] loaded: {string.Join(", ", Scenes.Loaded)}");

Console.WriteLine("== 4. PointerOff: the head looks at a panel");
var p = Scenes.Pointer(new Vector3(0, 0, 5));
Scenes.Run(0.1f);
Console.WriteLine($"[host] reticle shown: {p.imL.enabled}");

Console.WriteLine("== 5. LookAtObjective: face away from the objective");
var l = Scenes.Look(new Vector3(0, 3, 5), vertical: true);
Scenes.Run(0.1f);
Console.WriteLine($"[host] label faces {l.transform.forward}");

Console.WriteLine("== 6. GalleryManager1: a comic of 5 chapters, go to chapter 2");
var g = Scenes.Gallery("TheGreen", 5, cost: 3, credit: 12);
Scenes.Run(0.1f);
g.gotoImageFromMenuGallery(2);
g.TotalBalance();
Console.WriteLine($"[host] {Scenes.TextOf("chapterText")}, {Scenes.TextOf("costText")}, balance {Scenes.TextOf("balanceText")}, " +
    $"main view: {g.panelRend.material.mainTexture}, reading: {PlayerPrefs.GetString("Selected Comic Chapter")}");
