// Stand-in for the vendor's native library chilkatMono-9_5_0: class StringBuilder; hands the work to .NET.
using System.Text;
using System.Text.RegularExpressions;

namespace ChilkatMono;

public sealed partial class StringBuilderObj : CkBase
{
    public readonly StringBuilder Sb = new();
    public string Text { get => Sb.ToString(); set => Sb.Clear().Append(value); }

    /// <summary>A word is bounded by the ends or by characters other than alphanumerics, underscore and dash.</summary>
    static Regex Word(string word, bool caseSensitive) =>
        new(@"(?<![\w-])" + Regex.Escape(word) + @"(?![\w-])", caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);

    public bool ContainsWord(string word, int cs) => Word(word, cs != 0).IsMatch(Text);

    public int Replace(string value, string replacement, StringComparison cmp)
    {
        if (string.IsNullOrEmpty(value)) throw new ArgumentException("the value to replace is empty");
        string s = Text;
        int n = 0;
        var r = new StringBuilder();
        for (int i = 0, j; ; i = j + value.Length, n++)
        {
            j = s.IndexOf(value, i, cmp);
            if (j < 0) { r.Append(s, i, s.Length - i); break; }
            r.Append(s, i, j - i).Append(replacement);
        }
        Text = r.ToString();
        return n;
    }

    public int ReplaceWord(string value, string replacement)
    {
        int n = 0;
        Text = Word(value, true).Replace(Text, _ => { n++; return replacement ?? ""; });
        return n;
    }

    /// <summary>The spans between each beginMark and the next endMark: (start of begin, start of inside, end of inside, end of end).</summary>
    IEnumerable<(int, int, int, int)> Spans(string begin, string end)
    {
        string s = Text;
        for (int i = 0; ;)
        {
            int b = s.IndexOf(begin, i, StringComparison.Ordinal);
            if (b < 0) yield break;
            int e = s.IndexOf(end, b + begin.Length, StringComparison.Ordinal);
            if (e < 0) yield break;
            yield return (b, b + begin.Length, e, e + end.Length);
            i = e + end.Length;
        }
    }

    public string GetAfterBetween(string after, string begin, string end)
    {
        int a = string.IsNullOrEmpty(after) ? 0 : Text.IndexOf(after, StringComparison.Ordinal);
        if (a < 0) return null;
        var sub = new StringBuilderObj { Text = Text[(a + (after ?? "").Length)..] };
        return sub.GetBetween(begin, end);
    }

    public string GetBetween(string begin, string end)
    {
        foreach (var (_, i, e, _) in Spans(begin, end)) return Text[i..e];
        return null;
    }

    public int ReplaceBetween(string begin, string end, string value, string replacement)
    {
        string s = Text;
        int n = 0, last = 0;
        var r = new StringBuilder();
        foreach (var (_, i, e, _) in Spans(begin, end).ToList())
        {
            var inner = new StringBuilderObj { Text = s[i..e] };
            n += inner.Replace(value, replacement, StringComparison.Ordinal);
            r.Append(s, last, i - last).Append(inner.Text);
            last = e;
        }
        Text = r.Append(s, last, s.Length - last).ToString();
        return n;
    }

    public bool ReplaceAllBetween(string begin, string end, string replacement, bool replaceMarks)
    {
        string s = Text;
        int last = 0;
        var r = new StringBuilder();
        var spans = Spans(begin, end).ToList();
        foreach (var (b, i, e, x) in spans)
        {
            r.Append(s, last, (replaceMarks ? b : i) - last).Append(replacement);
            last = replaceMarks ? x : e;
        }
        Text = r.Append(s, last, s.Length - last).ToString();
        return spans.Count > 0;
    }

    /// <summary>The parts between delimiters, leaving delimiters inside double quotes or after a backslash when asked.</summary>
    List<string> Parts(string delimiter, int exceptDoubleQuoted, int exceptEscaped)
    {
        if (string.IsNullOrEmpty(delimiter)) throw new ArgumentException("no delimiter given");
        var parts = new List<string>();
        var cur = new StringBuilder();
        bool quoted = false;
        string s = Text;
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (exceptEscaped != 0 && c == '\\' && i + 1 < s.Length) { cur.Append(c).Append(s[++i]); continue; }
            if (exceptDoubleQuoted != 0 && c == '"') quoted = !quoted;
            if (c == delimiter[0] && !quoted) { parts.Add(cur.ToString()); cur.Clear(); }
            else cur.Append(c);
        }
        parts.Add(cur.ToString());
        return parts;
    }

    public string GetNth(int index, string delimiter, int q, int e)
    {
        var parts = Parts(delimiter, q, e);
        return index >= 0 && index < parts.Count ? parts[index] : throw new ArgumentException($"there is no part {index}");
    }

    public bool SetNth(int index, string value, string delimiter, int q, int e)
    {
        if (index < 0) throw new ArgumentException("negative index");
        var parts = Parts(delimiter, q, e);
        while (parts.Count <= index) parts.Add("");
        parts[index] = value ?? "";
        Text = string.Join(delimiter[0], parts);
        return true;
    }

    public string LastNLines(int n, bool crlf)
    {
        var lines = Text.Replace("\r\n", "\n").Split('\n').ToList();
        if (lines.Count > 0 && lines[^1] == "") lines.RemoveAt(lines.Count - 1);
        string eol = crlf ? "\r\n" : "\n";
        return string.Concat(lines.Skip(Math.Max(lines.Count - Math.Max(n, 0), 0)).Select(l => l + eol));
    }

    public bool LoadFile(string path, string charset)
    {
        using var r = new StreamReader(path, N.Charset(charset), true);
        Text = r.ReadToEnd();
        return true;
    }

    public bool WriteFile(string path, string charset, bool bom)
    {
        var enc = N.Charset(charset);
        File.WriteAllBytes(path, [.. (bom ? enc.GetPreamble() : []), .. enc.GetBytes(Text)]);
        return true;
    }

    public void SecureClear()
    {
        for (int i = 0; i < Sb.Length; i++) Sb[i] = '\0';
        Sb.Clear();
    }
}

static unsafe class StringBuilderApi
{
    static StringComparison Cmp(int caseSensitive) => caseSensitive != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_CreateW")] static IntPtr Create() => N.New(new StringBuilderObj());
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getIntValueW")] static int getIntValue(IntPtr p) => int.TryParse(N.Obj<StringBuilderObj>(p).Text.Trim(), out int v) ? v : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_putIntValueW")] static void putIntValue(IntPtr p, int v) => N.Obj<StringBuilderObj>(p).Text = v.ToString();
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getLengthW")] static int getLength(IntPtr p) => N.Obj<StringBuilderObj>(p).Sb.Length;
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendW")] static int Append(IntPtr p, IntPtr value) => N.B<StringBuilderObj>(p, o => o.Sb.Append(N.S(value)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendBdW")] static int AppendBd(IntPtr p, IntPtr binData, IntPtr charset, int offset, int numBytes) => N.B<StringBuilderObj>(p, o =>
    {
        var b = N.Ref<BinDataObj>(binData).Data;
        o.Sb.Append(N.Charset(N.S(charset)).GetString(b, offset, numBytes > 0 ? numBytes : b.Length - offset));
        return true;
    });
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendEncodedW")] static int AppendEncoded(IntPtr p, IntPtr data, IntPtr encoding) => N.B<StringBuilderObj>(p, o => o.Sb.Append(N.Encode(N.Data(data), N.S(encoding))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendIntW")] static int AppendInt(IntPtr p, int value) => N.B<StringBuilderObj>(p, o => o.Sb.Append(value) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendInt64W")] static int AppendInt64(IntPtr p, long value) => N.B<StringBuilderObj>(p, o => o.Sb.Append(value) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendLineW")] static int AppendLine(IntPtr p, IntPtr value, int crlf) => N.B<StringBuilderObj>(p, o => o.Sb.Append(N.S(value)).Append(crlf != 0 ? "\r\n" : "\n") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_AppendSbW")] static int AppendSb(IntPtr p, IntPtr sb) => N.B<StringBuilderObj>(p, o => o.Sb.Append(N.Ref<StringBuilderObj>(sb).Text) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ClearW")] static void Clear(IntPtr p) => N.Obj<StringBuilderObj>(p).Sb.Clear();
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContainsW")] static int Contains(IntPtr p, IntPtr str, int cs) => N.B<StringBuilderObj>(p, o => o.Text.Contains(N.S(str), Cmp(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContainsWordW")] static int ContainsWord(IntPtr p, IntPtr word, int cs) => N.B<StringBuilderObj>(p, o => o.ContainsWord(N.S(word), cs));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContentsEqualW")] static int ContentsEqual(IntPtr p, IntPtr str, int cs) => N.B<StringBuilderObj>(p, o => string.Equals(o.Text, N.S(str), Cmp(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ContentsEqualSbW")] static int ContentsEqualSb(IntPtr p, IntPtr sb, int cs) => N.B<StringBuilderObj>(p, o => string.Equals(o.Text, N.Ref<StringBuilderObj>(sb).Text, Cmp(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_DecodeW")] static int Decode(IntPtr p, IntPtr encoding, IntPtr charset) => N.B<StringBuilderObj>(p, o => (o.Text = N.Charset(N.S(charset)).GetString(N.Decode(o.Text, N.S(encoding)))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_EncodeW")] static int Encode(IntPtr p, IntPtr encoding, IntPtr charset) => N.B<StringBuilderObj>(p, o => (o.Text = N.Encode(N.Charset(N.S(charset)).GetBytes(o.Text), N.S(encoding))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_EndsWithW")] static int EndsWith(IntPtr p, IntPtr str, int cs) => N.B<StringBuilderObj>(p, o => o.Text.EndsWith(N.S(str), Cmp(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_EntityDecodeW")] static int EntityDecode(IntPtr p) => N.B<StringBuilderObj>(p, o => (o.Text = System.Net.WebUtility.HtmlDecode(o.Text)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getAfterBetweenW")] static IntPtr getAfterBetween(IntPtr p, IntPtr after, IntPtr begin, IntPtr end) => N.Str<StringBuilderObj>(p, o => o.GetAfterBetween(N.S(after), N.S(begin), N.S(end)), "");
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getAsStringW")] static IntPtr getAsString(IntPtr p) => N.Str<StringBuilderObj>(p, o => o.Text);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getBetweenW")] static IntPtr getBetween(IntPtr p, IntPtr begin, IntPtr end) => N.Str<StringBuilderObj>(p, o => o.GetBetween(N.S(begin), N.S(end)), "");
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_GetDecodedW")] static int GetDecoded(IntPtr p, IntPtr encoding, IntPtr outData) => N.Bytes<StringBuilderObj>(p, outData, o => N.Decode(o.Text, N.S(encoding)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getEncodedW")] static IntPtr getEncoded(IntPtr p, IntPtr encoding, IntPtr charset) => N.Str<StringBuilderObj>(p, o => N.Encode(N.Charset(N.S(charset)).GetBytes(o.Text), N.S(encoding)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_getNthW")] static IntPtr getNth(IntPtr p, int index, IntPtr delimiter, int q, int e) => N.Str<StringBuilderObj>(p, o => o.GetNth(index, N.S(delimiter), q, e), "");
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_lastNLinesW")] static IntPtr lastNLines(IntPtr p, int n, int crlf) => N.Str<StringBuilderObj>(p, o => o.LastNLines(n, crlf != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_LoadFileW")] static int LoadFile(IntPtr p, IntPtr path, IntPtr charset) => N.B<StringBuilderObj>(p, o => o.LoadFile(N.S(path), N.S(charset)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_PrependW")] static int Prepend(IntPtr p, IntPtr value) => N.B<StringBuilderObj>(p, o => o.Sb.Insert(0, N.S(value)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceW")] static int Replace(IntPtr p, IntPtr value, IntPtr replacement) => N.I<StringBuilderObj>(p, o => o.Replace(N.S(value), N.S(replacement), StringComparison.Ordinal));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceAllBetweenW")] static int ReplaceAllBetween(IntPtr p, IntPtr begin, IntPtr end, IntPtr replacement, int replaceMarks) => N.B<StringBuilderObj>(p, o => o.ReplaceAllBetween(N.S(begin), N.S(end), N.S(replacement), replaceMarks != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceBetweenW")] static int ReplaceBetween(IntPtr p, IntPtr begin, IntPtr end, IntPtr value, IntPtr replacement) => N.I<StringBuilderObj>(p, o => o.ReplaceBetween(N.S(begin), N.S(end), N.S(value), N.S(replacement)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceIW")] static int ReplaceI(IntPtr p, IntPtr value, int replacement) => N.I<StringBuilderObj>(p, o => o.Replace(N.S(value), replacement.ToString(), StringComparison.OrdinalIgnoreCase));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ReplaceWordW")] static int ReplaceWord(IntPtr p, IntPtr value, IntPtr replacement) => N.I<StringBuilderObj>(p, o => o.ReplaceWord(N.S(value), N.S(replacement)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_SecureClearW")] static void SecureClear(IntPtr p) => N.Obj<StringBuilderObj>(p).SecureClear();
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_SetNthW")] static int SetNth(IntPtr p, int index, IntPtr value, IntPtr delimiter, int q, int e) => N.B<StringBuilderObj>(p, o => o.SetNth(index, N.S(value), N.S(delimiter), q, e));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_SetStringW")] static int SetString(IntPtr p, IntPtr value) => N.B<StringBuilderObj>(p, o => (o.Text = N.S(value) ?? "") != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_StartsWithW")] static int StartsWith(IntPtr p, IntPtr str, int cs) => N.B<StringBuilderObj>(p, o => o.Text.StartsWith(N.S(str), Cmp(cs)));
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToCRLFW")] static int ToCRLF(IntPtr p) => N.B<StringBuilderObj>(p, o => (o.Text = o.Text.Replace("\r\n", "\n").Replace("\n", "\r\n")) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToLFW")] static int ToLF(IntPtr p) => N.B<StringBuilderObj>(p, o => (o.Text = o.Text.Replace("\r\n", "\n").Replace('\r', '\n')) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToLowercaseW")] static int ToLowercase(IntPtr p) => N.B<StringBuilderObj>(p, o => (o.Text = o.Text.ToLowerInvariant()) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_ToUppercaseW")] static int ToUppercase(IntPtr p) => N.B<StringBuilderObj>(p, o => (o.Text = o.Text.ToUpperInvariant()) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_TrimW")] static int Trim(IntPtr p) => N.B<StringBuilderObj>(p, o => (o.Text = o.Text.Trim()) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_TrimInsideSpacesW")] static int TrimInsideSpaces(IntPtr p) => N.B<StringBuilderObj>(p, o => (o.Text = Regex.Replace(o.Text, @"\s+", " ")) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkStringBuilderU_WriteFileW")] static int WriteFile(IntPtr p, IntPtr path, IntPtr charset, int emitBom) => N.B<StringBuilderObj>(p, o => o.WriteFile(N.S(path), N.S(charset), emitBom != 0));
}
