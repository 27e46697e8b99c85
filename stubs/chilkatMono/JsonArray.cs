// Stand-in for the vendor's native library chilkatMono-9_5_0: class JsonArray; hands the work to .NET (System.Text.Json.Nodes).
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ChilkatMono;

/// <summary>A JSON array node; ArrayAt/ObjectAt hand out views of the nodes inside it (JsonArrayObj, JsonObjectObj).</summary>
public sealed partial class JsonArrayObj : CkBase
{
    public JsonArray Arr = new();
    public bool EmitCompact = true, EmitCrlf;

    JsonNode At(int i) => i >= 0 && i < Arr.Count ? Arr[i] : throw new ArgumentOutOfRangeException(nameof(i), $"index {i} is out of range (size {Arr.Count})");
    JsonValueKind Kind(int i) => At(i)?.GetValueKind() ?? JsonValueKind.Null;

    /// <summary>Inserts before index; -1 (or Size) appends.</summary>
    public bool Insert(int i, JsonNode n)
    {
        if (i == -1) i = Arr.Count;
        if (i < 0 || i > Arr.Count) throw new ArgumentOutOfRangeException(nameof(i), $"index {i} is out of range (size {Arr.Count})");
        Arr.Insert(i, n);
        return true;
    }

    public bool Set(int i, JsonNode n) { At(i); Arr[i] = n; return true; }
    public bool Delete(int i) { At(i); Arr.RemoveAt(i); return true; }

    public static JsonNode Number(string s)
    {
        try { if (JsonNode.Parse(s ?? "") is JsonValue v && v.GetValueKind() == JsonValueKind.Number) return v; } catch (JsonException) { }
        throw new FormatException($"not a number: {s}");
    }

    /// <summary>Replaces the content in place, so that views of this array see it.</summary>
    public bool Load(string json)
    {
        var a = JsonNode.Parse(json ?? "") as JsonArray ?? throw new FormatException("the JSON text is not an array");
        var items = a.ToArray();
        a.Clear();
        Arr.Clear();
        foreach (var n in items) Arr.Add(n);
        return true;
    }

    public string Emit() => Arr.ToJsonString(new JsonSerializerOptions
    {
        WriteIndented = !EmitCompact, NewLine = EmitCrlf ? "\r\n" : "\n",
        Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
    });

    /// <summary>A string's text; the JSON text of any other item.</summary>
    public string StringAt(int i) => At(i) is JsonValue v && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : At(i)?.ToJsonString() ?? "null";
    public int IntAt(int i)
    {
        var s = StringAt(i);
        return int.TryParse(s, out int n) ? n : (int)double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
    }
    public bool BoolAt(int i) => Kind(i) switch { JsonValueKind.True => true, JsonValueKind.False => false, _ => throw new InvalidOperationException($"item {i} is not a boolean") };
    public bool IsNullAt(int i) => Kind(i) == JsonValueKind.Null;
    /// <summary>1 string, 2 number, 3 object, 4 array, 5 boolean, 6 null; -1 when the index is out of range.</summary>
    public int TypeAt(int i) => i < 0 || i >= Arr.Count ? -1 : Kind(i) switch
    {
        JsonValueKind.String => 1, JsonValueKind.Number => 2, JsonValueKind.Object => 3, JsonValueKind.Array => 4, JsonValueKind.Null => 6, _ => 5,
    };
    public JsonArrayObj ArrayAt(int i) => new() { Arr = At(i) as JsonArray ?? throw new InvalidOperationException($"item {i} is not an array") };
    public JsonObjectObj ObjectAt(int i) => new() { Node = At(i) as JsonObject ?? throw new InvalidOperationException($"item {i} is not an object") };
}

static unsafe class JsonArrayApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_CreateW")] static IntPtr Create() => N.New(new JsonArrayObj());
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getEmitCompactW")] static int getEmitCompact(IntPtr p) => N.Obj<JsonArrayObj>(p).EmitCompact ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putEmitCompactW")] static void putEmitCompact(IntPtr p, int v) => N.Obj<JsonArrayObj>(p).EmitCompact = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getEmitCrlfW")] static int getEmitCrlf(IntPtr p) => N.Obj<JsonArrayObj>(p).EmitCrlf ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_putEmitCrlfW")] static void putEmitCrlf(IntPtr p, int v) => N.Obj<JsonArrayObj>(p).EmitCrlf = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_getSizeW")] static int getSize(IntPtr p) => N.Obj<JsonArrayObj>(p).Arr.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddArrayAtW")] static int AddArrayAt(IntPtr p, int i) => N.B<JsonArrayObj>(p, o => o.Insert(i, new JsonArray()));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddBoolAtW")] static int AddBoolAt(IntPtr p, int i, int v) => N.B<JsonArrayObj>(p, o => o.Insert(i, v != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddIntAtW")] static int AddIntAt(IntPtr p, int i, int v) => N.B<JsonArrayObj>(p, o => o.Insert(i, v));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddNullAtW")] static int AddNullAt(IntPtr p, int i) => N.B<JsonArrayObj>(p, o => o.Insert(i, null));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddNumberAtW")] static int AddNumberAt(IntPtr p, int i, IntPtr s) => N.B<JsonArrayObj>(p, o => o.Insert(i, JsonArrayObj.Number(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddObjectAtW")] static int AddObjectAt(IntPtr p, int i) => N.B<JsonArrayObj>(p, o => o.Insert(i, new JsonObject()));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_AddStringAtW")] static int AddStringAt(IntPtr p, int i, IntPtr s) => N.B<JsonArrayObj>(p, o => o.Insert(i, N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_ArrayAtW")] static IntPtr ArrayAt(IntPtr p, int i) => N.Out<JsonArrayObj>(p, o => o.ArrayAt(i));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_BoolAtW")] static int BoolAt(IntPtr p, int i) => N.I<JsonArrayObj>(p, o => o.BoolAt(i) ? 1 : 0);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_DeleteAtW")] static int DeleteAt(IntPtr p, int i) => N.B<JsonArrayObj>(p, o => o.Delete(i));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_emitW")] static IntPtr emit(IntPtr p) => N.Str<JsonArrayObj>(p, o => o.Emit(), "", "Emit");
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_EmitSbW")] static int EmitSb(IntPtr p, IntPtr sb) => N.B<JsonArrayObj>(p, o => N.Ref<StringBuilderObj>(sb).Sb.Append(o.Emit()) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_IntAtW")] static int IntAt(IntPtr p, int i) => N.I<JsonArrayObj>(p, o => o.IntAt(i));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_IsNullAtW")] static int IsNullAt(IntPtr p, int i) => N.I<JsonArrayObj>(p, o => o.IsNullAt(i) ? 1 : 0);
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_LoadW")] static int Load(IntPtr p, IntPtr s) => N.B<JsonArrayObj>(p, o => o.Load(N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_LoadSbW")] static int LoadSb(IntPtr p, IntPtr sb) => N.B<JsonArrayObj>(p, o => o.Load(N.Ref<StringBuilderObj>(sb).Text));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_ObjectAtW")] static IntPtr ObjectAt(IntPtr p, int i) => N.Out<JsonArrayObj>(p, o => o.ObjectAt(i));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetBoolAtW")] static int SetBoolAt(IntPtr p, int i, int v) => N.B<JsonArrayObj>(p, o => o.Set(i, v != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetIntAtW")] static int SetIntAt(IntPtr p, int i, int v) => N.B<JsonArrayObj>(p, o => o.Set(i, v));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetNullAtW")] static int SetNullAt(IntPtr p, int i) => N.B<JsonArrayObj>(p, o => o.Set(i, null));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetNumberAtW")] static int SetNumberAt(IntPtr p, int i, IntPtr s) => N.B<JsonArrayObj>(p, o => o.Set(i, JsonArrayObj.Number(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_SetStringAtW")] static int SetStringAt(IntPtr p, int i, IntPtr s) => N.B<JsonArrayObj>(p, o => o.Set(i, N.S(s)));
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_stringAtW")] static IntPtr stringAt(IntPtr p, int i) => N.Str<JsonArrayObj>(p, o => o.StringAt(i), null, "StringAt");
    [UnmanagedCallersOnly(EntryPoint = "CkJsonArrayU_TypeAtW")] static int TypeAt(IntPtr p, int i) => N.I<JsonArrayObj>(p, o => o.TypeAt(i), -1);
}
