// Stand-in for the vendor's native library chilkatMono-9_5_0: class Asn; hands the work to .NET (System.Formats.Asn1
// reads and writes the values; the tree is our own). The XML: one element per item named by its tag (sequence, set,
// int, oid, utf8, contextSpecific tag="n" ...); text strings and OIDs as text, other primitive contents in hex.
using System.Formats.Asn1;
using System.Numerics;
using System.Text;
using System.Xml.Linq;

namespace ChilkatMono;

/// <summary>One ASN.1 item: a tag, and the content octets or the sub-items.</summary>
public sealed class AsnNode
{
    public TagClass Class; public int Number; public bool Constructed;
    public byte[] Content = [];
    public readonly List<AsnNode> Items = new();

    static readonly Dictionary<int, string> Names = new()
    {
        [1] = "bool", [2] = "int", [3] = "bits", [4] = "octets", [5] = "null", [6] = "oid", [10] = "enumerated", [12] = "utf8", [16] = "sequence",
        [17] = "set", [18] = "numeric", [19] = "printable", [20] = "t61", [22] = "ia5", [23] = "utctime", [24] = "gentime", [26] = "visible", [28] = "universal", [30] = "bmp",
    };

    public static AsnNode Parse(ReadOnlySpan<byte> d, out int used)
    {
        var tag = Asn1Tag.Decode(d, out _);
        AsnDecoder.ReadEncodedValue(d, AsnEncodingRules.BER, out int off, out int len, out used);
        var n = new AsnNode { Class = tag.TagClass, Number = tag.TagValue, Constructed = tag.IsConstructed };
        var c = d.Slice(off, len);
        if (!n.Constructed) n.Content = c.ToArray();
        for (int u; n.Constructed && !c.IsEmpty; c = c[u..]) n.Items.Add(Parse(c, out u));
        return n;
    }

    public static AsnNode Parse(byte[] d) => Parse(d, out _);
    public static AsnNode Of(Action<AsnWriter> write) { var w = new AsnWriter(AsnEncodingRules.DER); write(w); return Parse(w.Encode()); }

    public byte[] ContentBytes => Constructed ? Items.SelectMany(i => i.Der()).ToArray() : Content;

    public byte[] Der()
    {
        var c = ContentBytes;
        var tag = new Asn1Tag(Class, Number, Constructed);
        var h = new byte[tag.CalculateEncodedSize()];
        tag.Encode(h);
        var len = c.Length < 128 ? [(byte)c.Length] : BitConverter.GetBytes(c.Length).Reverse().SkipWhile(b => b == 0).ToArray();
        return [.. h, .. c.Length < 128 ? [] : new[] { (byte)(0x80 | len.Length) }, .. len, .. c];
    }

    public bool Universal(params int[] n) => Class == TagClass.Universal && n.Contains(Number);
    public string Name => Class switch
    {
        TagClass.ContextSpecific => "contextSpecific", TagClass.Application => "application", TagClass.Private => "private",
        _ => Names.GetValueOrDefault(Number, "universal"),
    };
    static Encoding TextEncoding(int n) => n switch { 12 => Encoding.UTF8, 30 => Encoding.BigEndianUnicode, 28 => new UTF32Encoding(true, false), _ => Encoding.Latin1 };
    bool IsText => Universal(12, 18, 19, 20, 22, 23, 24, 26, 28, 30);

    /// <summary>The content as text: strings and times as they are, OIDs dotted, integers in decimal (unless hexInt), others in hex.</summary>
    public string Text(bool hexInt)
    {
        if (Constructed) return "";
        if (IsText) return TextEncoding(Number).GetString(Content);
        if (Universal(6)) return AsnDecoder.ReadObjectIdentifier(Der(), AsnEncodingRules.BER, out _);
        if (Universal(2, 10) && !hexInt) return new BigInteger(Content, false, true).ToString();
        return Convert.ToHexString(Content);
    }

    public void SetText(string s, bool hexInt)
    {
        if (Constructed) throw new InvalidOperationException("a constructed item has no text content");
        Content = IsText ? TextEncoding(Number).GetBytes(s) : Universal(6) ? Of(w => w.WriteObjectIdentifier(s)).Content
            : Universal(2, 10) && !hexInt ? BigInteger.Parse(s).ToByteArray(false, true) : Convert.FromHexString(s);
    }

    public XElement Xml()
    {
        var e = new XElement(Name);
        if (Class != TagClass.Universal || Name == "universal") e.SetAttributeValue("tag", Number);
        if (Constructed && Class != TagClass.Universal) e.SetAttributeValue("constructed", 1);
        if (Constructed) e.Add(Items.Select(i => i.Xml())); else e.Value = Text(true);
        return e;
    }

    public static AsnNode FromXml(XElement e)
    {
        string name = e.Name.LocalName;
        var n = new AsnNode { Number = (int?)e.Attribute("tag") ?? Names.FirstOrDefault(x => x.Value == name, new(-1, "")).Key };
        n.Class = name switch { "contextSpecific" => TagClass.ContextSpecific, "application" => TagClass.Application, "private" => TagClass.Private, _ => TagClass.Universal };
        if (n.Number < 0) throw new InvalidDataException("unknown ASN.1 element <" + name + ">");
        n.Constructed = n.Universal(16, 17) || (string)e.Attribute("constructed") == "1";
        if (n.Constructed) n.Items.AddRange(e.Elements().Select(FromXml)); else n.SetText(e.Value, true);
        return n;
    }
}

public sealed partial class AsnObj : CkBase
{
    /// <summary>The current item: a new Asn is an empty SEQUENCE; sub-item handles share the parent's tree.</summary>
    public AsnNode Node = new() { Number = 16, Constructed = true };

    public AsnNode Add(AsnNode n)
    {
        if (!Node.Constructed) throw new InvalidOperationException("the current item (" + Node.Name + ") is not constructed, so it takes no sub-items");
        Node.Items.Add(n);
        return n;
    }

    public bool Add(Action<AsnWriter> write) => Add(AsnNode.Of(write)) != null;
    public AsnNode AddNew(TagClass c, int n, bool constructed, byte[] content = null) => Add(new AsnNode { Class = c, Number = n, Constructed = constructed, Content = content ?? [] });
    public bool Load(byte[] d) { Node = AsnNode.Parse(d); return true; }

    public static DateTimeOffset When(string s) => string.IsNullOrWhiteSpace(s) || s.Trim().ToLowerInvariant() == "now" ? DateTimeOffset.UtcNow : DateTimeOffset.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
}

static unsafe class AsnApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_CreateW")] static IntPtr Create() => N.New(new AsnObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getBoolValueW")] static int getBoolValue(IntPtr p) => N.Obj<AsnObj>(p).Node is { Content: [not 0] } n && n.Universal(1) ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putBoolValueW")] static void putBoolValue(IntPtr p, int v) => N.V<AsnObj>(p, o => o.Node.Content = o.Node.Universal(1) ? [(byte)(v != 0 ? 0xFF : 0)] : throw new InvalidOperationException("the item is not a BOOLEAN"));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getConstructedW")] static int getConstructed(IntPtr p) => N.Obj<AsnObj>(p).Node.Constructed ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_contentStrW")] static IntPtr contentStr(IntPtr p) => N.Str<AsnObj>(p, o => o.Node.Text(false), "");
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putContentStrW")] static void putContentStr(IntPtr p, IntPtr v) => N.V<AsnObj>(p, o => o.Node.SetText(N.S(v) ?? "", false));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getIntValueW")] static int getIntValue(IntPtr p) => N.Obj<AsnObj>(p).Node is var n && n.Universal(2, 10) && n.Content.Length is > 0 and <= 4 ? (int)new BigInteger(n.Content, false, true) : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_putIntValueW")] static void putIntValue(IntPtr p, int v) => N.V<AsnObj>(p, o => o.Node.Content = o.Node.Universal(2, 10) ? new BigInteger(v).ToByteArray(false, true) : throw new InvalidOperationException("the item is not an INTEGER"));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getNumSubItemsW")] static int getNumSubItems(IntPtr p) => N.Obj<AsnObj>(p).Node.Items.Count;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_tagW")] static IntPtr tag(IntPtr p) => N.Base(p).Ret(N.Obj<AsnObj>(p).Node.Name);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getTagValueW")] static int getTagValue(IntPtr p) => N.Obj<AsnObj>(p).Node.Number;
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendBigIntW")] static int AppendBigInt(IntPtr p, IntPtr s, IntPtr enc) => N.B<AsnObj>(p, o => o.Add(w => w.WriteInteger(N.Decode(N.S(s), N.S(enc)) is { Length: > 0 } b ? new BigInteger(b, true, true) : BigInteger.Zero)));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendBitsW")] static int AppendBits(IntPtr p, IntPtr s, IntPtr enc) => N.B<AsnObj>(p, o => o.Add(w => w.WriteBitString(N.Decode(N.S(s), N.S(enc)))));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendBoolW")] static int AppendBool(IntPtr p, int v) => N.B<AsnObj>(p, o => o.Add(w => w.WriteBoolean(v != 0)));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendContextConstructedW")] static int AppendContextConstructed(IntPtr p, int t) => N.B<AsnObj>(p, o => o.AddNew(TagClass.ContextSpecific, t, true) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendContextPrimitiveW")] static int AppendContextPrimitive(IntPtr p, int t, IntPtr s, IntPtr enc) => N.B<AsnObj>(p, o => o.AddNew(TagClass.ContextSpecific, t, false, N.Decode(N.S(s), N.S(enc))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendIntW")] static int AppendInt(IntPtr p, int v) => N.B<AsnObj>(p, o => o.Add(w => w.WriteInteger(v)));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendNullW")] static int AppendNull(IntPtr p) => N.B<AsnObj>(p, o => o.Add(w => w.WriteNull()));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendOctetsW")] static int AppendOctets(IntPtr p, IntPtr s, IntPtr enc) => N.B<AsnObj>(p, o => o.Add(w => w.WriteOctetString(N.Decode(N.S(s), N.S(enc)))));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendOidW")] static int AppendOid(IntPtr p, IntPtr s) => N.B<AsnObj>(p, o => o.Add(w => w.WriteObjectIdentifier(N.S(s))));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSequenceW")] static int AppendSequence(IntPtr p) => N.B<AsnObj>(p, o => o.AddNew(TagClass.Universal, 16, true) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSequence2W")] static int AppendSequence2(IntPtr p) => N.B<AsnObj>(p, o => (o.Node = o.AddNew(TagClass.Universal, 16, true)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSequenceRW")] static IntPtr AppendSequenceR(IntPtr p) => N.Out<AsnObj>(p, o => new AsnObj { Node = o.AddNew(TagClass.Universal, 16, true) });
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSetW")] static int AppendSet(IntPtr p) => N.B<AsnObj>(p, o => o.AddNew(TagClass.Universal, 17, true) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSet2W")] static int AppendSet2(IntPtr p) => N.B<AsnObj>(p, o => (o.Node = o.AddNew(TagClass.Universal, 17, true)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendSetRW")] static IntPtr AppendSetR(IntPtr p) => N.Out<AsnObj>(p, o => new AsnObj { Node = o.AddNew(TagClass.Universal, 17, true) });
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendStringW")] static int AppendString(IntPtr p, IntPtr type, IntPtr s) => N.B<AsnObj>(p, o => o.Add(w => w.WriteCharacterString(CsrObj.AsnType(N.S(type)) ?? UniversalTagNumber.UTF8String, N.S(s) ?? "")));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_AppendTimeW")] static int AppendTime(IntPtr p, IntPtr fmt, IntPtr s) => N.B<AsnObj>(p, o => o.Add(w =>
    {
        var t = AsnObj.When(N.S(s));
        switch ((N.S(fmt) ?? "").ToLowerInvariant()) { case "utc": case "utctime": w.WriteUtcTime(t); break; case "generalized": case "gentime": case "generalizedtime": w.WriteGeneralizedTime(t); break; default: throw new ArgumentException("unknown time format " + N.S(fmt) + " (utc or generalized)"); }
    }));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_asnToXmlW")] static IntPtr asnToXml(IntPtr p) => N.Str<AsnObj>(p, o => o.Node.Xml().ToString());
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_DeleteSubItemW")] static int DeleteSubItem(IntPtr p, int i) => N.B<AsnObj>(p, o => o.Node.Items.Remove(CertUtil.At(o.Node.Items, i)));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_GetBinaryDerW")] static int GetBinaryDer(IntPtr p, IntPtr d) => N.Bytes<AsnObj>(p, d, o => o.Node.Der());
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getEncodedContentW")] static IntPtr getEncodedContent(IntPtr p, IntPtr enc) => N.Str<AsnObj>(p, o => N.Encode(o.Node.ContentBytes, N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_getEncodedDerW")] static IntPtr getEncodedDer(IntPtr p, IntPtr enc) => N.Str<AsnObj>(p, o => N.Encode(o.Node.Der(), N.S(enc)));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_GetLastSubItemW")] static IntPtr GetLastSubItem(IntPtr p) => N.Out<AsnObj>(p, o => new AsnObj { Node = CertUtil.At(o.Node.Items, o.Node.Items.Count - 1) });
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_GetSubItemW")] static IntPtr GetSubItem(IntPtr p, int i) => N.Out<AsnObj>(p, o => new AsnObj { Node = CertUtil.At(o.Node.Items, i) });
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadAsnXmlW")] static int LoadAsnXml(IntPtr p, IntPtr xml) => N.B<AsnObj>(p, o => (o.Node = AsnNode.FromXml(XElement.Parse(N.S(xml)))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadBinaryW")] static int LoadBinary(IntPtr p, IntPtr d) => N.B<AsnObj>(p, o => o.Load(N.Data(d)));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadBinaryFileW")] static int LoadBinaryFile(IntPtr p, IntPtr path) => N.B<AsnObj>(p, o => o.Load(File.ReadAllBytes(N.S(path))));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_LoadEncodedW")] static int LoadEncoded(IntPtr p, IntPtr s, IntPtr enc) => N.B<AsnObj>(p, o => o.Load(N.Decode(N.S(s), N.S(enc))));
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_SetEncodedContentW")] static int SetEncodedContent(IntPtr p, IntPtr s, IntPtr enc) =>
        N.B<AsnObj>(p, o => (o.Node.Content = o.Node.Constructed ? throw new InvalidOperationException("a constructed item's content is its sub-items") : N.Decode(N.S(s), N.S(enc))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkAsnU_WriteBinaryDerW")] static int WriteBinaryDer(IntPtr p, IntPtr path) => N.B<AsnObj>(p, o => { File.WriteAllBytes(N.S(path), o.Node.Der()); return true; });
}
