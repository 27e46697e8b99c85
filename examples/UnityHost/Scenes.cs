// The host's part of the VR comic reader: builds the objects each scene would hold (by the names and tags the scripts
// look up), attaches the game's real scripts and ticks frames. No scene files and no art.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
    /// <summary>Scene loads seen since the last NewScene.</summary>
    public static readonly List<string> Loaded = new();

    static Scenes() => SceneManager.sceneLoaded += (s, _) => { Loaded.Add(s.name); Debug.Log("[host] scene loaded: " + s.name); };

    /// <summary>Empties the world, opens a scene by name for the user, in a fresh data folder.</summary>
    public static string NewScene(string sceneName, string user = "ann")
    {
        foreach (var g in Object.FindObjectsOfType<GameObject>()) Object.Destroy(g);
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("Username", user);
        Application.persistentDataPath = Directory.CreateTempSubdirectory("comic-").FullName;
        SceneManager.LoadScene(sceneName);
        Loaded.Clear();
        return Application.persistentDataPath;
    }

    public static GameObject Make(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    public static T Make<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();

    public static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.05f) PlayerLoop.Tick(0.05f);
    }

    public static FileCheck FileCheck(string sceneName, bool downloaded)
    {
        string dir = NewScene(sceneName);
        if (downloaded) File.WriteAllText(dir + "/DownloadComplete_ann.dat", "\nOther1\n" + sceneName);
        Make<GvrHead>("Head");
        Make("Menu");
        Make("LoadingContent");
        Make("HUD", "HUD");
        var manager = Make("Manager");
        manager.SetActive(false);
        var check = Make<FileCheck>("FileCheck");
        check.Manager = manager;
        return check;
    }

    /// <summary>A download scene; the comic named by "Comic Issue To Read" comes from the server behind HTTPS_PROXY.</summary>
    public static GenericDownloader Downloader(string sceneName, string comic)
    {
        string dir = NewScene(sceneName);
        PlayerPrefs.SetString("Comic Issue To Read", comic);
        PlayerPrefs.SetString("Comic Issue", comic);
        foreach (var n in new[] { "bytesTXT", "Title", "progressTXT", "ComicIssue" }) Make<Text>(n);
        foreach (var n in new[] { "Download", "DownloadInactive", "cancel", "return", "ButtonLayer", "inactive1", "inactive2" }) Make<Image>(n);
        Make<Image>("zoom").gameObject.AddComponent<Button>();
        Make<Slider>("progressBar");
        Make("DownloadCanvas");
        GameObject.Find("ComicIssue").GetComponent<Text>().text = comic + " - CHAPTER: 1";
        var manager = Make("Manager");
        manager.SetActive(false);
        var d = Make<GenericDownloader>("Downloader");
        d.Manager = manager;
        d.progressBar = Make<Slider>("bar");
        d.progressText = Make<Text>("progress");
        d.bytesText = Make<Text>("bytes");
        d.downloadButton = Make("DownloadButton");
        d.savePath = dir;
        d.persistentDataPath = true;
        return d;
    }

    public static PauseScreen Pause(string sceneName, string tagged)
    {
        NewScene(sceneName);
        if (tagged != null) Make(tagged, tagged);
        return Make<PauseScreen>("PauseScreen");
    }

    public static PointerOff Pointer(Vector3 panelAt)
    {
        NewScene("VRMode");
        Make<Collider>("Panel").gameObject.tag = "panel";
        GameObject.Find("Panel").transform.position = panelAt;
        var p = Make<PointerOff>("Pointer");
        p.head = Make<GvrHead>("Head").transform;
        p.imL = Make<Image>("ReticleL");
        p.imR = Make<Image>("ReticleR");
        return p;
    }

    public static LookAtObjective Look(Vector3 objective, bool vertical)
    {
        NewScene("VRMode");
        var l = Make<LookAtObjective>("Label");
        l.Objective = Make("Objective").transform;
        l.Objective.position = objective;
        l.Vertical = vertical;
        return l;
    }

    /// <summary>A comic's chapter gallery: one cover per chapter, chapter 0 free, the others at "cost" credits.</summary>
    public static GalleryManager1 Gallery(string comic, int chapters, int cost, int credit)
    {
        string dir = NewScene(comic);
        File.WriteAllText(dir + "/Credit_ann.dat", credit.ToString());
        foreach (var n in new[] { "ComTitle", "IssueNoThmb", "chapterText", "costText", "Cost", "balanceText", "Balance" }) Make<Text>(n);
        foreach (var n in new[] { "Preview", "OK", "Delete", "Wait", "Locked", "HomeBase", "Inactive2", "Inactive3", "Border", "Credit" }) Make<Image>(n);
        foreach (var n in new[] { "draw", "Info", "Record", "Inactive1" }) Make<Image>(n).gameObject.AddComponent<Button>();
        Make("PANELmainView");
        Make<SpriteRenderer>("IssueNumber");
        GameObject.Find("ComTitle").GetComponent<Text>().text = "THE GREEN";
        GameObject.Find("Cost").GetComponent<Text>().text = cost.ToString();
        Make<Green.CurrencyControl>("Currency");
        var g = Make<GalleryManager1>("Gallery");
        g.images = Enumerable.Range(0, chapters).Select(i => new Texture { name = "cover" + i }).ToArray();
        g.menuGallery = Enumerable.Range(0, 3).Select(i => Make<Image>("thumb" + i)).ToArray();
        g.panelRend = Make<Renderer>("Panel");
        g.arrowTop = Make<Image>("ArrowTop");
        g.arrowBottom = Make<Image>("ArrowBottom");
        g.galleryCanvas = Make<Canvas>("GalleryCanvas");
        g.one = new Sprite { name = "1" };
        g.two = new Sprite { name = "2" };
        return g;
    }

    public static Vector2 At(string name) => GameObject.Find(name).GetComponent<RectTransform>().anchoredPosition;
    public static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
}
