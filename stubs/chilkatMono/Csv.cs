// Stand-in for the vendor's native library chilkatMono-9_5_0: class Csv; hands the work to .NET (the CSV reader and
// writer are written here: quoted fields, any delimiter, optional backslash escapes, optional header row).
using System.Text;
using System.Text.RegularExpressions;

namespace ChilkatMono;

/// <summary>A table of rows of cells, with column names when HasColumnNames.</summary>
public sealed partial class CsvObj : CkBase
{
    public bool AutoTrim, Crlf = true, EscapeBackslash, HasColumnNames;
    public string Delimiter = ",";
    public List<string> Cols = new();
    public List<List<string>> Rows = new();

    string Delim => string.IsNullOrEmpty(Delimiter) ? "," : Delimiter;
    public int NumColumns => HasColumnNames ? Cols.Count : Rows.Select(r => r.Count).DefaultIfEmpty(0).Max();
    List<string> Row(int r) => r >= 0 && r < Rows.Count ? Rows[r] : throw new ArgumentOutOfRangeException(nameof(r), $"row {r} is out of range ({Rows.Count} rows)");
    public int Index(string name) => Cols.IndexOf(name) is int i and >= 0 ? i : throw new KeyNotFoundException($"no column named {name}");

    public bool Load(string text)
    {
        string d = Delim;
        var rows = new List<List<string>>();
        var row = new List<string>();
        var f = new StringBuilder();
        bool quoted = false, inQuotes = false;
        void Cell() { row.Add(AutoTrim ? f.ToString().Trim() : f.ToString()); f.Clear(); quoted = false; }
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\\' && EscapeBackslash && i + 1 < text.Length) f.Append(text[++i]);
            else if (inQuotes)
            {
                if (c != '"') f.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"') f.Append(text[++i]);
                else inQuotes = false;
            }
            else if (c == '"' && (f.Length == 0 || AutoTrim && f.ToString().Trim().Length == 0)) { f.Clear(); inQuotes = quoted = true; }
            else if (string.CompareOrdinal(text, i, d, 0, d.Length) == 0) { Cell(); i += d.Length - 1; }
            else if (c is '\r' or '\n')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                if (row.Count > 0 || f.Length > 0 || quoted) { Cell(); rows.Add(row); row = new(); }
            }
            else f.Append(c);
        }
        if (inQuotes) throw new FormatException("a quoted field is not closed");
        if (row.Count > 0 || f.Length > 0 || quoted) { Cell(); rows.Add(row); }
        Cols = HasColumnNames && rows.Count > 0 ? rows[0] : new();
        if (HasColumnNames && rows.Count > 0) rows.RemoveAt(0);
        Rows = rows;
        return true;
    }

    public string Save()
    {
        string d = Delim, nl = Crlf ? "\r\n" : "\n";
        string Field(string s)
        {
            s ??= "";
            if (EscapeBackslash) s = s.Replace("\\", "\\\\");
            return s.Contains(d) || s.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0 || s.Trim() != s ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
        var sb = new StringBuilder();
        foreach (var r in (HasColumnNames && Cols.Count > 0 ? Rows.Prepend(Cols) : Rows)) sb.Append(string.Join(d, r.Select(Field))).Append(nl);
        return sb.ToString();
    }

    public string Cell(int r, int c) => c >= 0 && c < Math.Max(Row(r).Count, NumColumns) ? (c < Rows[r].Count ? Rows[r][c] : "") : throw new ArgumentOutOfRangeException(nameof(c), $"column {c} is out of range");

    public bool SetCell(int r, int c, string v)
    {
        if (r < 0 || c < 0) throw new ArgumentOutOfRangeException(nameof(r), "negative row or column");
        while (Rows.Count <= r) Rows.Add(new());
        while (Rows[r].Count <= c) Rows[r].Add("");
        Rows[r][c] = v ?? "";
        return true;
    }

    public bool SetColumnName(int c, string name)
    {
        if (c < 0) throw new ArgumentOutOfRangeException(nameof(c));
        while (Cols.Count <= c) Cols.Add("");
        Cols[c] = name ?? "";
        return HasColumnNames = true;
    }

    public bool DeleteColumn(int c)
    {
        if (c < 0 || c >= NumColumns) throw new ArgumentOutOfRangeException(nameof(c), $"column {c} is out of range");
        foreach (var r in Rows.Append(Cols)) if (c < r.Count) r.RemoveAt(c);
        return true;
    }

    /// <summary>True when a cell of the row matches the pattern (* any run of characters, ? one character).</summary>
    public bool RowMatches(int r, string pattern, bool caseSensitive)
    {
        var re = new Regex("^" + Regex.Escape(pattern ?? "").Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.Singleline | (caseSensitive ? 0 : RegexOptions.IgnoreCase));
        return Row(r).Any(re.IsMatch);
    }

    public bool Sort(string name, bool ascending, bool caseSensitive)
    {
        int c = Index(name);
        var cmp = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
        Func<List<string>, string> key = r => c < r.Count ? r[c] : "";
        Rows = (ascending ? Rows.OrderBy(key, cmp) : Rows.OrderByDescending(key, cmp)).ToList();
        return true;
    }
}

static unsafe class CsvApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_CreateW")] static IntPtr Create() => N.New(new CsvObj());
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getAutoTrimW")] static int getAutoTrim(IntPtr p) => N.Obj<CsvObj>(p).AutoTrim ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putAutoTrimW")] static void putAutoTrim(IntPtr p, int v) => N.Obj<CsvObj>(p).AutoTrim = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getCrlfW")] static int getCrlf(IntPtr p) => N.Obj<CsvObj>(p).Crlf ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putCrlfW")] static void putCrlf(IntPtr p, int v) => N.Obj<CsvObj>(p).Crlf = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_delimiterW")] static IntPtr delimiter(IntPtr p) => N.Base(p).Ret(N.Obj<CsvObj>(p).Delimiter);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putDelimiterW")] static void putDelimiter(IntPtr p, IntPtr v) => N.Obj<CsvObj>(p).Delimiter = N.S(v) ?? "";
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getEscapeBackslashW")] static int getEscapeBackslash(IntPtr p) => N.Obj<CsvObj>(p).EscapeBackslash ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putEscapeBackslashW")] static void putEscapeBackslash(IntPtr p, int v) => N.Obj<CsvObj>(p).EscapeBackslash = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getHasColumnNamesW")] static int getHasColumnNames(IntPtr p) => N.Obj<CsvObj>(p).HasColumnNames ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_putHasColumnNamesW")] static void putHasColumnNames(IntPtr p, int v) => N.Obj<CsvObj>(p).HasColumnNames = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getNumColumnsW")] static int getNumColumns(IntPtr p) => N.Obj<CsvObj>(p).NumColumns;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getNumRowsW")] static int getNumRows(IntPtr p) => N.Obj<CsvObj>(p).Rows.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DeleteColumnW")] static int DeleteColumn(IntPtr p, int c) => N.B<CsvObj>(p, o => o.DeleteColumn(c));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DeleteColumnByNameW")] static int DeleteColumnByName(IntPtr p, IntPtr name) => N.B<CsvObj>(p, o => o.DeleteColumn(o.Index(N.S(name))));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_DeleteRowW")] static int DeleteRow(IntPtr p, int r) => N.B<CsvObj>(p, o => o.Rows.Remove(o.Rows[r]));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getCellW")] static IntPtr getCell(IntPtr p, int r, int c) => N.Str<CsvObj>(p, o => o.Cell(r, c), null, "GetCell");
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getCellByNameW")] static IntPtr getCellByName(IntPtr p, int r, IntPtr name) => N.Str<CsvObj>(p, o => o.Cell(r, o.Index(N.S(name))), null, "GetCellByName");
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_getColumnNameW")] static IntPtr getColumnName(IntPtr p, int c) => N.Str<CsvObj>(p, o => o.Cols[c], null, "GetColumnName");
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_GetIndexW")] static int GetIndex(IntPtr p, IntPtr name) => N.I<CsvObj>(p, o => o.Index(N.S(name)), -1);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_GetNumColsW")] static int GetNumCols(IntPtr p, int r) => N.I<CsvObj>(p, o => o.Rows[r].Count, -1);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_LoadFileW")] static int LoadFile(IntPtr p, IntPtr path) => N.B<CsvObj>(p, o => o.Load(File.ReadAllText(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_LoadFile2W")] static int LoadFile2(IntPtr p, IntPtr path, IntPtr cs) => N.B<CsvObj>(p, o => o.Load(File.ReadAllText(N.S(path), N.Charset(N.S(cs)))));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_LoadFromStringW")] static int LoadFromString(IntPtr p, IntPtr s) => N.B<CsvObj>(p, o => o.Load(N.S(s) ?? ""));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_RowMatchesW")] static int RowMatches(IntPtr p, int r, IntPtr pat, int cs) => N.I<CsvObj>(p, o => o.RowMatches(r, N.S(pat), cs != 0) ? 1 : 0);
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SaveFileW")] static int SaveFile(IntPtr p, IntPtr path) => N.B<CsvObj>(p, o => { File.WriteAllText(N.S(path), o.Save()); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SaveFile2W")] static int SaveFile2(IntPtr p, IntPtr path, IntPtr cs) => N.B<CsvObj>(p, o => { File.WriteAllText(N.S(path), o.Save(), N.Charset(N.S(cs))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_saveToStringW")] static IntPtr saveToString(IntPtr p) => N.Str<CsvObj>(p, o => o.Save(), null, "SaveToString");
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SetCellW")] static int SetCell(IntPtr p, int r, int c, IntPtr v) => N.B<CsvObj>(p, o => o.SetCell(r, c, N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SetCellByNameW")] static int SetCellByName(IntPtr p, int r, IntPtr name, IntPtr v) => N.B<CsvObj>(p, o => o.SetCell(r, o.Index(N.S(name)), N.S(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SetColumnNameW")] static int SetColumnName(IntPtr p, int c, IntPtr name) => N.B<CsvObj>(p, o => o.SetColumnName(c, N.S(name)));
    [UnmanagedCallersOnly(EntryPoint = "CkCsvU_SortByColumnW")] static int SortByColumn(IntPtr p, IntPtr name, int asc, int cs) => N.B<CsvObj>(p, o => o.Sort(N.S(name), asc != 0, cs != 0));
}
