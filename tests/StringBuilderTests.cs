using Xunit;

namespace Chilkat.Tests;

public class StringBuilderTests
{
    static Chilkat.StringBuilder Sb(string s)
    {
        var sb = new Chilkat.StringBuilder();
        sb.SetString(s);
        return sb;
    }

    [Fact]
    public void BuildsContent()
    {
        var sb = Sb("b");
        Assert.True(sb.Prepend("a"));
        Assert.True(sb.AppendInt(1) && sb.AppendInt64(20000000000) && sb.AppendLine("x", true));
        Assert.True(sb.AppendSb(Sb("end")));
        Assert.Equal("ab120000000000x\r\nend", sb.GetAsString());
        Assert.Equal(20, sb.Length);
        sb.SetString(" 17 ");
        Assert.Equal(17, sb.IntValue);
        sb.IntValue = 5;
        Assert.Equal("5", sb.GetAsString());
        sb.Clear();
        Assert.Equal("", sb.GetAsString());
        sb.Append("secret");
        sb.SecureClear();
        Assert.Equal(0, sb.Length);
    }

    [Fact]
    public void QueriesAndSearches()
    {
        var sb = Sb("Name: <b>Ann</b>, Job: <b>pilot-in-chief</b>\n1\n2\n3\n");
        Assert.True(sb.Contains("ANN", false));
        Assert.False(sb.Contains("ANN", true));
        Assert.True(sb.ContainsWord("pilot-in-chief", true));
        Assert.False(sb.ContainsWord("pilot", true));
        Assert.True(sb.StartsWith("name", false) && sb.EndsWith("3\n", true));
        Assert.True(sb.ContentsEqual(sb.GetAsString().ToUpperInvariant(), false));
        Assert.True(sb.ContentsEqualSb(Sb(sb.GetAsString()), true));
        Assert.Equal("Ann", sb.GetBetween("<b>", "</b>"));
        Assert.Equal("pilot-in-chief", sb.GetAfterBetween("Job:", "<b>", "</b>"));
        Assert.Equal("", sb.GetBetween("<i>", "</i>"));
        Assert.False(sb.LastMethodSuccess);
        Assert.Equal("2\r\n3\r\n", sb.LastNLines(2, true));
        var csv = Sb("a,\"b,c\",d\\,e,f");
        Assert.Equal("\"b,c\"", csv.GetNth(1, ",", true, false));
        Assert.Equal("d\\,e", csv.GetNth(2, ",", true, true));
        Assert.Equal("c\"", csv.GetNth(2, ",", false, false));
        Assert.Equal("", csv.GetNth(9, ",", true, true));
        Assert.False(csv.LastMethodSuccess);
    }

    [Fact]
    public void EditsInPlace()
    {
        var sb = Sb("cat Cat concat cat-like");
        Assert.Equal(3, sb.Replace("cat", "dog"));
        Assert.Equal("dog Cat condog dog-like", sb.GetAsString());
        Assert.Equal(3, sb.ReplaceI("DOG", 7));
        Assert.Equal("7 Cat con7 7-like", sb.GetAsString());
        Assert.Equal(0, sb.Replace("", "x"));
        Assert.False(sb.LastMethodSuccess);
        sb.SetString("cat concat cat-like cat");
        Assert.Equal(2, sb.ReplaceWord("cat", "dog"));
        Assert.Equal("dog concat cat-like dog", sb.GetAsString());
        sb.SetString("a[x x]b[x]c");
        Assert.Equal(3, sb.ReplaceBetween("[", "]", "x", "y"));
        Assert.Equal("a[y y]b[y]c", sb.GetAsString());
        Assert.True(sb.ReplaceAllBetween("[", "]", "-", false));
        Assert.Equal("a[-]b[-]c", sb.GetAsString());
        Assert.True(sb.ReplaceAllBetween("[", "]", "", true));
        Assert.Equal("abc", sb.GetAsString());
        Assert.False(sb.ReplaceAllBetween("[", "]", "", true));
        sb.SetString("a,b");
        Assert.True(sb.SetNth(3, "z", ",", false, false));
        Assert.Equal("a,b,,z", sb.GetAsString());
        sb.SetString("  A\r\nb \t c\n");
        Assert.True(sb.ToCRLF());
        Assert.Equal("  A\r\nb \t c\r\n", sb.GetAsString());
        Assert.True(sb.ToLF() && sb.Trim() && sb.TrimInsideSpaces() && sb.ToUppercase());
        Assert.Equal("A B C", sb.GetAsString());
        Assert.True(sb.ToLowercase());
        sb.SetString("&lt;a&gt; &amp; &#65;");
        Assert.True(sb.EntityDecode());
        Assert.Equal("<a> & A", sb.GetAsString());
    }

    [Fact]
    public void EncodesAndDecodes()
    {
        var sb = Sb("Héllo");
        Assert.Equal("48C3A96C6C6F", sb.GetEncoded("hex", "utf-8"));
        Assert.Equal("48e96c6c6f", sb.GetEncoded("hexlower", "iso-8859-1"));
        Assert.True(sb.Encode("base64", "utf-8"));
        Assert.Equal("SMOpbGxv", sb.GetAsString());
        Assert.Equal(new byte[] { 0x48, 0xC3, 0xA9, 0x6C, 0x6C, 0x6F }, sb.GetDecoded("base64"));
        Assert.True(sb.Decode("base64", "utf-8"));
        Assert.Equal("Héllo", sb.GetAsString());
        foreach (var enc in new[] { "base32", "base58", "modBase64", "url", "quoted-printable" })
        {
            var e = Sb("Héllo wörld=?");
            Assert.True(e.Encode(enc, "utf-8"), enc);
            Assert.True(e.Decode(enc, "utf-8"), enc);
            Assert.Equal("Héllo wörld=?", e.GetAsString());
        }
        var appended = Sb("x=");
        Assert.True(appended.AppendEncoded(new byte[] { 0x66, 0x6f, 0x6f }, "base64"));
        Assert.Equal("x=Zm9v", appended.GetAsString());
        Assert.False(sb.Encode("no-such-encoding", "utf-8"));
        Assert.False(sb.LastMethodSuccess);
        Assert.Equal("Héllo", sb.GetAsString());
        Assert.False(sb.Decode("hex", "utf-8"));
    }

    [Fact]
    public void LoadsAndWritesFiles()
    {
        string path = Path.Combine(Path.GetTempPath(), "sb-" + Guid.NewGuid() + ".txt");
        var sb = Sb("Grüße");
        Assert.True(sb.WriteFile(path, "utf-16", true));
        Assert.Equal(new byte[] { 0xFF, 0xFE, (byte)'G', 0 }, File.ReadAllBytes(path)[..4]);
        Assert.True(sb.WriteFile(path, "windows-1252", false));
        Assert.Equal(5, new FileInfo(path).Length);
        var loaded = new Chilkat.StringBuilder();
        Assert.True(loaded.LoadFile(path, "windows-1252"));
        Assert.Equal("Grüße", loaded.GetAsString());
        File.Delete(path);
        Assert.False(loaded.LoadFile(path, "utf-8"));
        Assert.False(loaded.LastMethodSuccess);
    }
}
