using Xunit;

namespace Chilkat.Tests;

/// <summary>Runs against vsftpd on 127.0.0.1:2121 started by .ci/start-ftp (user ckftp, home /srv/ckftp).</summary>
public class Ftp2Tests
{
    const string Home = "/srv/ckftp";
    static readonly DateTime Old = new(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc), Newer = new(2021, 1, 2, 3, 4, 5, DateTimeKind.Utc);

    static Chilkat.Ftp2 Connected()
    {
        foreach (var e in new DirectoryInfo(Home).GetFileSystemInfos()) if (e is DirectoryInfo d) d.Delete(true); else e.Delete();
        var ftp = new Chilkat.Ftp2 { Hostname = "127.0.0.1", Port = 2121, Username = "ckftp", Password = "ckftp-pass" };
        Assert.True(ftp.Connect(), ftp.LastErrorText);
        return ftp;
    }

    static string Tree(params string[] files)
    {
        string root = Path.Combine(Path.GetTempPath(), "ftp2-" + Guid.NewGuid());
        foreach (var f in files) Put(Path.Combine(root, f), f, Old);
        return root;
    }

    static void Put(string path, string text, DateTime t)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        File.SetLastWriteTimeUtc(path, t);
    }

    [Fact]
    public void ConnectsAsksSystAndRefusesUnlock()
    {
        var ftp = Connected();
        Assert.Equal("UNIX Type: L8", ftp.Syst());
        var task = ftp.SystAsync();
        Assert.False(task.Run()); // already running
        Assert.Equal("UNIX Type: L8", task.Finish());
        Assert.True(ftp.Disconnect());
        Assert.Null(ftp.Syst());
        Assert.Contains("not connected", ftp.LastErrorText);
        Assert.False(ftp.UnlockComponent("anything"));
        var bad = new Chilkat.Ftp2 { Hostname = "127.0.0.1", Port = 2121, Username = "ckftp", Password = "wrong" };
        Assert.False(bad.Connect());
        Assert.False(bad.LastMethodSuccess);
    }

    [Fact]
    public void SyncsUpAndDownByMode()
    {
        var ftp = Connected();
        string local = Tree("a.txt", "sub/b.txt");
        Assert.True(ftp.SyncRemoteTree2(local, 2, false, true), ftp.LastErrorText);
        Assert.Empty(Directory.GetFileSystemEntries(Home));
        Assert.True(ftp.SyncRemoteTree2(local, 2, false, false), ftp.LastErrorText);
        Assert.True(File.Exists(Path.Combine(Home, "a.txt")));
        Assert.False(Directory.Exists(Path.Combine(Home, "sub")));
        Assert.True(ftp.SyncRemoteTree(local, 2), ftp.LastErrorText);
        Assert.Equal("sub/b.txt", File.ReadAllText(Path.Combine(Home, "sub", "b.txt")));
        Assert.Equal(Old, File.GetLastWriteTimeUtc(Path.Combine(Home, "sub", "b.txt")));

        string down = Path.Combine(Path.GetTempPath(), "ftp2-" + Guid.NewGuid());
        var task = ftp.SyncLocalDirAsync(down, 1);
        Assert.Equal(true, task.Finish());
        Assert.True(File.Exists(Path.Combine(down, "a.txt")));
        Assert.False(File.Exists(Path.Combine(down, "sub", "b.txt")));
        Assert.True(ftp.SyncLocalTree(down, 1), ftp.LastErrorText);
        Assert.Equal(Old, File.GetLastWriteTimeUtc(Path.Combine(down, "sub", "b.txt")));

        // mode 0: the newer side wins each way; mode 2 and 1 skip files of the same size and time.
        Put(Path.Combine(Home, "a.txt"), "remote newer", Newer);
        Put(Path.Combine(down, "sub", "b.txt"), "local newer", Newer);
        Put(Path.Combine(down, "c.txt"), "only local", Old);
        Assert.True(ftp.SyncLocalTree(down, 0), ftp.LastErrorText);
        Assert.Equal("remote newer", File.ReadAllText(Path.Combine(down, "a.txt")));
        Assert.Equal("local newer", File.ReadAllText(Path.Combine(Home, "sub", "b.txt")));
        Assert.Equal("only local", File.ReadAllText(Path.Combine(Home, "c.txt")));
        Put(Path.Combine(Home, "a.txt"), "REMOTE NEWER", Newer);
        foreach (var start in new Func<Task>[] { () => ftp.SyncRemoteTreeAsync(down, 2), () => ftp.SyncLocalTreeAsync(local, 1), () => ftp.SyncRemoteTree2Async(local, 0, true, false) })
            Assert.Equal(true, start().Finish());
        Assert.Equal("REMOTE NEWER", File.ReadAllText(Path.Combine(Home, "a.txt")));
        Assert.Equal("REMOTE NEWER", File.ReadAllText(Path.Combine(local, "a.txt")));
        Assert.Equal("local newer", File.ReadAllText(Path.Combine(local, "sub", "b.txt")));
        Directory.Delete(local, true);
        Directory.Delete(down, true);
    }

    [Fact]
    public void SyncErrorPaths()
    {
        var ftp = new Chilkat.Ftp2();
        Assert.False(ftp.SyncRemoteTree(Path.GetTempPath(), 2));
        Assert.Contains("not connected", ftp.LastErrorText);
        ftp = Connected();
        Assert.False(ftp.SyncRemoteTree(Path.GetTempPath(), 3));
        Assert.Contains("mode 3", ftp.LastErrorText);
        Assert.False(ftp.SyncLocalTree(Path.Combine(Path.GetTempPath(), "no-such-" + Guid.NewGuid()), 2));
        Assert.Contains("no such local directory", ftp.LastErrorText);
    }
}
