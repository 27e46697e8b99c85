using Xunit;

namespace Chilkat.Tests;

public class DirTreeTests
{
    static string MakeTree()
    {
        string root = Path.Combine(Path.GetTempPath(), "dirtree-" + Guid.NewGuid());
        Directory.CreateDirectory(Path.Combine(root, "sub"));
        File.WriteAllText(Path.Combine(root, "a.txt"), "12345");
        File.WriteAllText(Path.Combine(root, "sub", "b.txt"), "xy");
        return root;
    }

    static List<string> Walk(Chilkat.DirTree t)
    {
        var seen = new List<string>();
        Assert.True(t.BeginIterate());
        while (!t.DoneIterating)
        {
            seen.Add($"{t.RelativePath}|{t.IsDirectory}|{t.FileSize32}|{t.FileSize64}|{t.FullPath == Path.Combine(t.BaseDir, t.RelativePath)}");
            Assert.True(t.AdvancePosition());
        }
        seen.Sort(StringComparer.Ordinal);
        return seen;
    }

    [Fact]
    public void WalksTreeRecursiveOrNot()
    {
        string root = MakeTree();
        var t = new Chilkat.DirTree { BaseDir = root, Recurse = true };
        Assert.Equal(new[] { "a.txt|False|5|5|True", "sub/b.txt|False|2|2|True", "sub|True|0|0|True" }, Walk(t));
        t.Recurse = false;
        Assert.Equal(new[] { "a.txt|False|5|5|True", "sub|True|0|0|True" }, Walk(t));
        Assert.False(t.AdvancePosition());
        Assert.Contains("done", t.LastErrorText);
        Directory.Delete(root, true);
    }

    [Fact]
    public void MissingBaseDirFails()
    {
        var t = new Chilkat.DirTree { BaseDir = Path.Combine(Path.GetTempPath(), "no-such-" + Guid.NewGuid()) };
        Assert.False(t.BeginIterate());
        Assert.Contains("no such directory", t.LastErrorText);
        Assert.True(t.DoneIterating);
    }
}
