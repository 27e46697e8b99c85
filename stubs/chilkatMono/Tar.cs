// Stand-in for the vendor's native library chilkatMono-9_5_0: class Tar; hands the work to .NET (System.Formats.Tar,
// GZipStream) and SharpZipLib (bzip2, .Z input); the .deb's `ar` container is written here.
using System.Formats.Tar;
using System.IO.Compression;
using System.IO.Enumeration;
using System.Text;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Lzw;
using TarHeader = ICSharpCode.SharpZipLib.Tar.TarHeader;

namespace ChilkatMono;

public sealed partial class TarObj : CkBase
{
    public string Charset = "utf-8", DirPrefix = "", GroupName = "", UserName = "", MustMatch = "", MustNotMatch = "",
        UntarFromDir = "", UntarMatchPattern = "*", WriteFormat = "gnu", XmlListing = "";
    public int DirMode = 493, FileMode = 420, ScriptFileMode = 493, GroupId, UserId, PercentDoneScale = 100, UntarMaxCount;
    public bool CaptureXmlListing = true, MatchCaseSensitive, NoAbsolutePaths, SuppressOutput, UntarCaseSensitive, UntarDebugLog, UntarDiscardPaths;
    public IntPtr NextTarFileFn;
    /// <summary>Files to archive (path on disk, name in the tar) and directory roots (prefix or null, path).</summary>
    readonly List<(string Path, string Name)> files = new();
    public readonly List<(string Prefix, string Root)> Roots = new();

    public bool AddFile(string path, string name)
    {
        if (!File.Exists(path)) throw new FileNotFoundException("no such file: " + path);
        files.Add((path, name ?? path));
        return true;
    }

    public bool AddDirRoot(string prefix, string root)
    {
        if (!Directory.Exists(root)) throw new DirectoryNotFoundException("no such directory: " + root);
        Roots.Add((prefix, root));
        return true;
    }

    /// <summary>A name as the tar holds it: '/' separators, DirPrefix in front, no root when NoAbsolutePaths.</summary>
    string TarName(string name)
    {
        name = name.Replace('\\', '/');
        if (DirPrefix != "") name = DirPrefix.TrimEnd('/') + "/" + name;
        return NoAbsolutePaths ? name.TrimStart('/') is var n && n.Length > 1 && n[1] == ':' ? n[2..].TrimStart('/') : n : name;
    }

    /// <summary>Every entry to write: (path on disk, name in the tar, is a directory). A root is named as given
    /// (AddDirRoot) or by its prefix (AddDirRoot2), followed by the path within it.</summary>
    IEnumerable<(string Path, string Name, bool Dir)> Entries()
    {
        foreach (var (path, name) in files) yield return (path, TarName(name), false);
        foreach (var (prefix, root) in Roots)
        {
            string top = prefix ?? root.TrimEnd('/', '\\');
            if (prefix == null) yield return (root, TarName(top) + "/", true);
            foreach (var e in Directory.EnumerateFileSystemEntries(root, "*", SearchOption.AllDirectories).Order())
            {
                bool dir = Directory.Exists(e);
                string rel = Path.GetRelativePath(root, e);
                yield return (e, TarName(top == "" ? rel : top.TrimEnd('/') + "/" + rel) + (dir ? "/" : ""), dir);
            }
        }
    }

    public bool WriteTar(string path, int kind)
    {
        var format = WriteFormat.ToLowerInvariant() switch
        {
            "gnu" => TarEntryFormat.Gnu, "pax" or "posix" => TarEntryFormat.Pax, "ustar" => TarEntryFormat.Ustar, "v7" => TarEntryFormat.V7,
            _ => throw new ArgumentException("unknown WriteFormat: " + WriteFormat + " (gnu, pax, ustar, v7)"),
        };
        var list = Entries().ToList();
        if (list.Count == 0) throw new InvalidOperationException("nothing to archive: call AddFile or AddDirRoot first");
        var (enc, raw) = (N.Charset(Charset), new MemoryStream());
        using var fs = File.Create(path);
        using (var z = kind == 1 ? new GZipStream(fs, CompressionLevel.Optimal, true) : kind == 2 ? new BZip2OutputStream(fs) { IsStreamOwner = false } : (System.IO.Stream)fs)
        using (var w = new TarWriter(enc.CodePage == 65001 ? z : raw, format, true))
        {
            for (int i = 0; i < list.Count; i++)
            {
                var (src, name, dir) = list[i];
                var type = dir ? TarEntryType.Directory : format == TarEntryFormat.V7 ? TarEntryType.V7RegularFile : TarEntryType.RegularFile;
                TarEntry e = format switch
                {
                    TarEntryFormat.V7 => new V7TarEntry(type, name),
                    TarEntryFormat.Ustar => new UstarTarEntry(type, name),
                    TarEntryFormat.Pax => new PaxTarEntry(type, name),
                    _ => new GnuTarEntry(type, name),
                };
                bool exec = !OperatingSystem.IsWindows() && !dir && (File.GetUnixFileMode(src) & UnixFileMode.UserExecute) != 0;
                (e.Mode, e.Uid, e.Gid, e.ModificationTime) = ((UnixFileMode)(dir ? DirMode : exec ? ScriptFileMode : FileMode), UserId, GroupId, File.GetLastWriteTimeUtc(src));
                if (e is PosixTarEntry px) (px.UserName, px.GroupName) = (UserName, GroupName);
                using var data = dir ? null : File.OpenRead(src);
                if (!dir) e.DataStream = data;
                w.WriteEntry(e);
                Step(i + 1, list.Count);
            }
            w.Dispose();
            if (raw.Length > 0) z.Write(Recode(raw.ToArray(), enc));
        }
        return true;
    }

    /// <summary>A tar as TarWriter wrote it (UTF-8 names), its name, link and ustar prefix fields and GNU long names
    /// encoded with enc (Charset); pax records stay UTF-8, as pax says.</summary>
    static byte[] Recode(byte[] tar, Encoding enc)
    {
        var o = new MemoryStream();
        for (int i = 0; i + 512 <= tar.Length;)
        {
            var h = tar[i..(i += 512)];
            if (h.All(b => b == 0)) { o.Write(h); continue; }
            long size = TarHeader.ParseOctal(h, 124, 12);
            var data = tar[i..(i + (int)size)];
            i += (int)(size + 511) / 512 * 512;
            if (h[156] is (byte)'L' or (byte)'K')
                TarHeader.GetOctalBytes((data = enc.GetBytes(Encoding.UTF8.GetString(data))).Length, h, 124, 12);
            else if (h[156] is not ((byte)'x' or (byte)'g'))
                foreach (var (at, len) in new[] { (0, 100), (157, 100), (345, 155) })
                {
                    var f = enc.GetBytes(Encoding.UTF8.GetString(h, at, len).TrimEnd('\0'));
                    if (f.Length > len) throw new ArgumentException("a name is too long in " + enc.WebName + ": " + Encoding.UTF8.GetString(h, at, len));
                    Array.Clear(h, at, len);
                    f.CopyTo(h, at);
                }
            h.AsSpan(148, 8).Fill((byte)' ');
            Encoding.ASCII.GetBytes(Convert.ToString(h.Sum(b => b), 8).PadLeft(6, '0') + "\0 ").CopyTo(h, 148);
            o.Write(h); o.Write(data); o.Write(new byte[(512 - data.Length % 512) % 512]);
        }
        return o.ToArray();
    }

    int lastPct = -1;

    /// <summary>Fires PercentDone (0..PercentDoneScale) when it moves, and AbortCheck; throws when asked to stop.</summary>
    void Step(long done, long total)
    {
        int pct = total > 0 ? (int)(done * Math.Max(PercentDoneScale, 1) / total) : 0;
        if ((pct != lastPct && PercentDone(lastPct = pct)) || Aborted()) throw new OperationCanceledException("aborted by the application");
    }

    /// <summary>The tar inside a file or bytes: gzip, bzip2 and .Z are unpacked; kind 1..3 demands that packing.</summary>
    static System.IO.Stream Open(System.IO.Stream s, int kind)
    {
        var h = new byte[3];
        int n = s.ReadAtLeast(h, 3, false);
        s.Position = 0;
        int found = n >= 2 && h[0] == 0x1f ? (h[1] == 0x8b ? 1 : h[1] == 0x9d ? 3 : 0) : n == 3 && h[0] == 'B' && h[1] == 'Z' && h[2] == 'h' ? 2 : 0;
        if (kind != 0 && found != kind) throw new InvalidDataException("not a " + new[] { "", "gzip", "bzip2", ".Z (compress)" }[kind] + " file");
        return found switch { 1 => new GZipStream(s, CompressionMode.Decompress), 2 => new BZip2InputStream(s), 3 => new LzwInputStream(s), _ => s };
    }

    /// <summary>Runs f on each entry of the archive in s, names decoded with Charset (SharpZipLib's reader); records the XML listing when asked; PercentDone by the bytes read.</summary>
    void Each(System.IO.Stream s, int kind, bool listing, Func<TarEntry, bool> f)
    {
        lastPct = -1;
        var xml = new XElement("tar");
        var names = new Queue<string>();
        if (N.Charset(Charset) is var enc && enc.CodePage != 65001)
        {
            var t = new ICSharpCode.SharpZipLib.Tar.TarInputStream(Open(s, kind), enc);
            for (ICSharpCode.SharpZipLib.Tar.TarEntry x; (x = t.GetNextEntry()) != null;) names.Enqueue(x.Name);
            s.Position = 0;
        }
        using var r = new TarReader(Open(s, kind));
        if (r.GetNextEntry() is not { } first) throw new InvalidDataException("not a tar archive, or an empty one");
        for (TarEntry e = first; e != null; e = r.GetNextEntry())
        {
            if (e.EntryType is TarEntryType.GlobalExtendedAttributes) continue;
            if (names.TryDequeue(out var name)) e.Name = name;
            xml.Add(new XElement(e.EntryType == TarEntryType.Directory ? "dir" : "file", new XAttribute("path", e.Name), new XAttribute("size", e.Length),
                new XAttribute("mode", Convert.ToString((int)e.Mode, 8)), new XAttribute("time", e.ModificationTime.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ"))));
            if (!f(e)) break;
            Step(s.Position, s.Length);
        }
        if (listing) XmlListing = xml.ToString();
    }

    bool Match(string pattern, string name)
    {
        bool ignore = !(UntarCaseSensitive || MatchCaseSensitive);
        return pattern.IndexOfAny(new[] { '*', '?' }) >= 0 ? FileSystemName.MatchesSimpleExpression(pattern, name, ignore)
            : name.Contains(pattern, ignore ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
    }

    /// <summary>True when the entry passes UntarMatchPattern, MustMatch and MustNotMatch, and NextTarFile does not skip it.</summary>
    unsafe bool Wanted(TarEntry e)
    {
        string name = e.Name;
        if (!Match(UntarMatchPattern == "" ? "*" : UntarMatchPattern, name) || (MustMatch != "" && !Match(MustMatch, name)) || (MustNotMatch != "" && Match(MustNotMatch, name))) return false;
        int skip = 0;
        if (NextTarFileFn != IntPtr.Zero)
            fixed (char* c = name) ((delegate* unmanaged[Cdecl]<char*, long, int, int*, void>)NextTarFileFn)(c, e.Length, e.EntryType == TarEntryType.Directory ? 1 : 0, &skip);
        return skip == 0;
    }

    /// <summary>Extracts the wanted entries under UntarFromDir; returns how many were extracted.</summary>
    public int Untar(System.IO.Stream s, int kind)
    {
        string dir = Path.GetFullPath(UntarFromDir == "" ? "." : UntarFromDir);
        int count = 0, nFiles = 0;
        Each(s, kind, CaptureXmlListing, e =>
        {
            bool isDir = e.EntryType == TarEntryType.Directory;
            if (UntarMaxCount > 0 && nFiles >= UntarMaxCount) return false;
            if (!Wanted(e) || (isDir && UntarDiscardPaths)) return true;
            string name = UntarDiscardPaths ? Path.GetFileName(e.Name) : NoAbsolutePaths ? e.Name.TrimStart('/') : e.Name;
            string target = Path.GetFullPath(Path.Combine(dir, name));
            if (isDir) Directory.CreateDirectory(target);
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                e.ExtractToFile(target, true);
                nFiles++;
            }
            if (UntarDebugLog) Info("extracted " + target);
            count++;
            return true;
        });
        return count;
    }

    public int UntarFile(string path, int kind) { using var fs = File.OpenRead(path); return Untar(fs, kind); }

    public byte[] FirstMatching(byte[] tar, string pattern)
    {
        byte[] found = null;
        Each(new MemoryStream(tar), 0, false, e =>
        {
            if (e.DataStream == null || e.EntryType == TarEntryType.Directory || !Match(pattern ?? "*", e.Name)) return true;
            var m = new MemoryStream();
            e.DataStream.CopyTo(m);
            found = m.ToArray();
            return false;
        });
        return found ?? throw new FileNotFoundException("no entry matches " + pattern);
    }

    public string ListXml(string path) { using var fs = File.OpenRead(path); Each(fs, 0, true, _ => true); return XmlListing; }

    /// <summary>Reads every entry's data to its end, then checks every header's checksum (SharpZipLib's TarHeader).</summary>
    public bool Verify(string path)
    {
        using var fs = File.OpenRead(path);
        Each(fs, 0, false, e => { e.DataStream?.CopyTo(System.IO.Stream.Null); return true; });
        using var raw = Open(File.OpenRead(path), 0);
        var blocks = ICSharpCode.SharpZipLib.Tar.TarBuffer.CreateInputTarBuffer(raw, 1);
        for (byte[] b; !ICSharpCode.SharpZipLib.Tar.TarBuffer.IsEndOfArchiveBlock(b = blocks.ReadBlock());)
        {
            var h = new TarHeader();
            h.ParseBuffer(b, Encoding.UTF8);
            if (!h.IsChecksumValid) throw new InvalidDataException("header checksum is wrong: " + h.Name);
            for (long n = (h.Size + 511) / 512; n > 0; n--) blocks.SkipBlock();
        }
        return true;
    }

    /// <summary>A .deb: an `ar` archive of debian-binary, the control archive and the data archive.</summary>
    public static bool CreateDeb(string control, string data, string deb)
    {
        using var o = File.Create(deb);
        o.Write("!<arch>\n"u8);
        void Member(string name, byte[] b)
        {
            o.Write(Encoding.ASCII.GetBytes($"{name,-16}{DateTimeOffset.UtcNow.ToUnixTimeSeconds(),-12}0     0     100644  {b.Length,-10}`\n"));
            o.Write(b);
            if (b.Length % 2 == 1) o.WriteByte((byte)'\n');
        }
        Member("debian-binary", "2.0\n"u8.ToArray());
        foreach (var (kind, path) in new[] { ("control", control), ("data", data) })
        {
            var b = File.ReadAllBytes(path);
            string ext = b is [0x1f, 0x8b, ..] ? ".gz" : b is [(byte)'B', (byte)'Z', (byte)'h', ..] ? ".bz2" : b is [0xfd, (byte)'7', (byte)'z', (byte)'X', ..] ? ".xz" : b is [0x28, 0xb5, 0x2f, 0xfd, ..] ? ".zst" : "";
            Member(kind + ".tar" + ext, b);
        }
        return true;
    }
}

static unsafe class TarApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_Create2W")] static IntPtr Create2(int callbackOwned) => N.New(new TarObj());
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getHeartbeatMsW")] static int getHeartbeatMs(IntPtr p) => N.Base(p).HeartbeatMs;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putHeartbeatMsW")] static void putHeartbeatMs(IntPtr p, int v) => N.Base(p).HeartbeatMs = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UnlockComponentW")] static int UnlockComponent(IntPtr p, IntPtr code) => N.Unlock(p, "UnlockComponent");
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnAbortCheckW")] static void setFnAbortCheck(IntPtr p, IntPtr f) => N.Base(p).AbortCheckFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnPercentDoneW")] static void setFnPercentDone(IntPtr p, IntPtr f) => N.Base(p).PercentDoneFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnProgressInfoW")] static void setFnProgressInfo(IntPtr p, IntPtr f) => N.Base(p).ProgressInfoFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnTaskIdCompletedW")] static void setFnTaskIdCompleted(IntPtr p, IntPtr f) => N.Base(p).TaskIdCompletedFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnTextDataW")] static void setFnTextData(IntPtr p, IntPtr f) => N.Base(p).TextDataFn = f;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getCaptureXmlListingW")] static int getCaptureXmlListing(IntPtr p) => N.Obj<TarObj>(p).CaptureXmlListing ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putCaptureXmlListingW")] static void putCaptureXmlListing(IntPtr p, int v) => N.Obj<TarObj>(p).CaptureXmlListing = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_charsetW")] static IntPtr charset(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).Charset);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putCharsetW")] static void putCharset(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).Charset = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getDirModeW")] static int getDirMode(IntPtr p) => N.Obj<TarObj>(p).DirMode;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putDirModeW")] static void putDirMode(IntPtr p, int v) => N.Obj<TarObj>(p).DirMode = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_dirPrefixW")] static IntPtr dirPrefix(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).DirPrefix);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putDirPrefixW")] static void putDirPrefix(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).DirPrefix = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getFileModeW")] static int getFileMode(IntPtr p) => N.Obj<TarObj>(p).FileMode;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putFileModeW")] static void putFileMode(IntPtr p, int v) => N.Obj<TarObj>(p).FileMode = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getGroupIdW")] static int getGroupId(IntPtr p) => N.Obj<TarObj>(p).GroupId;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putGroupIdW")] static void putGroupId(IntPtr p, int v) => N.Obj<TarObj>(p).GroupId = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_groupNameW")] static IntPtr groupName(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).GroupName);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putGroupNameW")] static void putGroupName(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).GroupName = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getMatchCaseSensitiveW")] static int getMatchCaseSensitive(IntPtr p) => N.Obj<TarObj>(p).MatchCaseSensitive ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putMatchCaseSensitiveW")] static void putMatchCaseSensitive(IntPtr p, int v) => N.Obj<TarObj>(p).MatchCaseSensitive = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_mustMatchW")] static IntPtr mustMatch(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).MustMatch);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putMustMatchW")] static void putMustMatch(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).MustMatch = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_mustNotMatchW")] static IntPtr mustNotMatch(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).MustNotMatch);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putMustNotMatchW")] static void putMustNotMatch(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).MustNotMatch = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getNoAbsolutePathsW")] static int getNoAbsolutePaths(IntPtr p) => N.Obj<TarObj>(p).NoAbsolutePaths ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putNoAbsolutePathsW")] static void putNoAbsolutePaths(IntPtr p, int v) => N.Obj<TarObj>(p).NoAbsolutePaths = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getNumDirRootsW")] static int getNumDirRoots(IntPtr p) => N.Obj<TarObj>(p).Roots.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getPercentDoneScaleW")] static int getPercentDoneScale(IntPtr p) => N.Obj<TarObj>(p).PercentDoneScale;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putPercentDoneScaleW")] static void putPercentDoneScale(IntPtr p, int v) => N.Obj<TarObj>(p).PercentDoneScale = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getScriptFileModeW")] static int getScriptFileMode(IntPtr p) => N.Obj<TarObj>(p).ScriptFileMode;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putScriptFileModeW")] static void putScriptFileMode(IntPtr p, int v) => N.Obj<TarObj>(p).ScriptFileMode = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getSuppressOutputW")] static int getSuppressOutput(IntPtr p) => N.Obj<TarObj>(p).SuppressOutput ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putSuppressOutputW")] static void putSuppressOutput(IntPtr p, int v) => N.Obj<TarObj>(p).SuppressOutput = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarCaseSensitiveW")] static int getUntarCaseSensitive(IntPtr p) => N.Obj<TarObj>(p).UntarCaseSensitive ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarCaseSensitiveW")] static void putUntarCaseSensitive(IntPtr p, int v) => N.Obj<TarObj>(p).UntarCaseSensitive = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarDebugLogW")] static int getUntarDebugLog(IntPtr p) => N.Obj<TarObj>(p).UntarDebugLog ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarDebugLogW")] static void putUntarDebugLog(IntPtr p, int v) => N.Obj<TarObj>(p).UntarDebugLog = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarDiscardPathsW")] static int getUntarDiscardPaths(IntPtr p) => N.Obj<TarObj>(p).UntarDiscardPaths ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarDiscardPathsW")] static void putUntarDiscardPaths(IntPtr p, int v) => N.Obj<TarObj>(p).UntarDiscardPaths = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_untarFromDirW")] static IntPtr untarFromDir(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).UntarFromDir);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarFromDirW")] static void putUntarFromDir(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).UntarFromDir = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_untarMatchPatternW")] static IntPtr untarMatchPattern(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).UntarMatchPattern);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarMatchPatternW")] static void putUntarMatchPattern(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).UntarMatchPattern = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUntarMaxCountW")] static int getUntarMaxCount(IntPtr p) => N.Obj<TarObj>(p).UntarMaxCount;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUntarMaxCountW")] static void putUntarMaxCount(IntPtr p, int v) => N.Obj<TarObj>(p).UntarMaxCount = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getUserIdW")] static int getUserId(IntPtr p) => N.Obj<TarObj>(p).UserId;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUserIdW")] static void putUserId(IntPtr p, int v) => N.Obj<TarObj>(p).UserId = v;
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_userNameW")] static IntPtr userName(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).UserName);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putUserNameW")] static void putUserName(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).UserName = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_writeFormatW")] static IntPtr writeFormat(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).WriteFormat);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putWriteFormatW")] static void putWriteFormat(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).WriteFormat = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_xmlListingW")] static IntPtr xmlListing(IntPtr p) => N.Base(p).Ret(N.Obj<TarObj>(p).XmlListing);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_putXmlListingW")] static void putXmlListing(IntPtr p, IntPtr v) => N.Obj<TarObj>(p).XmlListing = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddDirRootW")] static int AddDirRoot(IntPtr p, IntPtr root) => N.B<TarObj>(p, o => o.AddDirRoot(null, N.S(root)));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddDirRoot2W")] static int AddDirRoot2(IntPtr p, IntPtr prefix, IntPtr root) => N.B<TarObj>(p, o => o.AddDirRoot(N.S(prefix) ?? "", N.S(root)));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddFileW")] static int AddFile(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.AddFile(N.S(path), null));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_AddFile2W")] static int AddFile2(IntPtr p, IntPtr path, IntPtr name) => N.B<TarObj>(p, o => o.AddFile(N.S(path), N.S(name)));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_CreateDebW")] static int CreateDeb(IntPtr p, IntPtr control, IntPtr data, IntPtr deb) => N.B<TarObj>(p, o => TarObj.CreateDeb(N.S(control), N.S(data), N.S(deb)));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_getDirRootW")] static IntPtr getDirRoot(IntPtr p, int i) => N.Str<TarObj>(p, o => o.Roots[i].Root);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_listXmlW")] static IntPtr listXml(IntPtr p, IntPtr path) => N.Str<TarObj>(p, o => o.ListXml(N.S(path)), "");
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_ListXmlAsyncW")] static IntPtr ListXmlAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.ListXml(s)); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarW")] static int Untar(IntPtr p, IntPtr path) => N.I<TarObj>(p, o => o.UntarFile(N.S(path), 0), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarAsyncW")] static IntPtr UntarAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.UntarFile(s, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarBz2W")] static int UntarBz2(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.UntarFile(N.S(path), 2) >= 0);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarBz2AsyncW")] static IntPtr UntarBz2Async(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.UntarFile(s, 2) >= 0); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarFirstMatchingToMemoryW")] static int UntarFirstMatchingToMemory(IntPtr p, IntPtr tar, IntPtr pattern, IntPtr outData) => N.Bytes<TarObj>(p, outData, o => o.FirstMatching(N.Data(tar), N.S(pattern)));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarFromMemoryW")] static int UntarFromMemory(IntPtr p, IntPtr tar) => N.I<TarObj>(p, o => o.Untar(new MemoryStream(N.Data(tar)), 0), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarFromMemoryAsyncW")] static IntPtr UntarFromMemoryAsync(IntPtr p, IntPtr tar) { var b = N.Data(tar); return N.Async<TarObj>(p, o => o.Untar(new MemoryStream(b), 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarGzW")] static int UntarGz(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.UntarFile(N.S(path), 1) >= 0);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarGzAsyncW")] static IntPtr UntarGzAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.UntarFile(s, 1) >= 0); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarZW")] static int UntarZ(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.UntarFile(N.S(path), 3) >= 0);
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_UntarZAsyncW")] static IntPtr UntarZAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.UntarFile(s, 3) >= 0); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_VerifyTarW")] static int VerifyTar(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.Verify(N.S(path)));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_VerifyTarAsyncW")] static IntPtr VerifyTarAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.Verify(s)); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarW")] static int WriteTar(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.WriteTar(N.S(path), 0));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarAsyncW")] static IntPtr WriteTarAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.WriteTar(s, 0)); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarBz2W")] static int WriteTarBz2(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.WriteTar(N.S(path), 2));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarBz2AsyncW")] static IntPtr WriteTarBz2Async(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.WriteTar(s, 2)); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarGzW")] static int WriteTarGz(IntPtr p, IntPtr path) => N.B<TarObj>(p, o => o.WriteTar(N.S(path), 1));
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_WriteTarGzAsyncW")] static IntPtr WriteTarGzAsync(IntPtr p, IntPtr path) { var s = N.S(path); return N.Async<TarObj>(p, o => o.WriteTar(s, 1)); }
    [UnmanagedCallersOnly(EntryPoint = "CkTarU_setFnNextTarFileW")] static void setFnNextTarFile(IntPtr p, IntPtr f) => N.Obj<TarObj>(p).NextTarFileFn = f;
}
