// Stand-in for the vendor's native library chilkatMono-9_5_0: class XmlDSig; hands the work to .NET: System.Xml, the
// C14N transforms of System.Security.Cryptography.Xml (made directly, nothing looked up by name), and .NET's hashes,
// HMAC, RSA, ECDSA and DSA. SignedInfo and each reference are checked here, since SignedXml checks them only together.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace ChilkatMono;

public sealed partial class XmlDSigObj : CkBase
{
    const string Ds = "http://www.w3.org/2000/09/xmldsig#";
    XmlDocument doc;
    List<XmlElement> sigs = new();
    public int Selector;
    public bool WithComments;
    public AsymmetricAlgorithm PublicKey;
    public byte[] HmacKey;
    public XmlCertVaultObj Vault;
    readonly Dictionary<int, byte[]> refData = new();

    public int NumSignatures => sigs.Count;
    XmlElement Sig => CertUtil.At(sigs, Selector);
    static XmlElement Child(XmlElement e, string name) => e?.GetElementsByTagName(name, Ds).OfType<XmlElement>().FirstOrDefault(x => x.ParentNode == e);
    XmlElement SignedInfo => Child(Sig, "SignedInfo") ?? throw new CryptographicException("the signature has no SignedInfo");
    public List<XmlElement> Refs => sigs.Count == 0 ? new() : SignedInfo.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Reference" && e.NamespaceURI == Ds).ToList();
    public static bool External(XmlElement r) => r.GetAttribute("URI") is var u && u != "" && !u.StartsWith('#');

    public bool Load(string xml)
    {
        var d = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
        d.LoadXml(xml ?? throw new ArgumentException("no XML given"));
        var found = d.GetElementsByTagName("Signature", Ds).OfType<XmlElement>().ToList();
        if (found.Count == 0) throw new CryptographicException("no XML signature (ds:Signature) found in the document");
        (doc, sigs, Selector) = (d, found, 0);
        refData.Clear();
        return true;
    }

    public void SetRefData(int i, byte[] data) { CertUtil.At(Refs, i); refData[i] = data; }

    public XmlElement KeyInfo => Child(Sig, "KeyInfo");

    /// <summary>The key in the KeyInfo: an RSA or EC KeyValue, or an X509 certificate.</summary>
    public AsymmetricAlgorithm KeyInfoKey()
    {
        var ki = KeyInfo ?? throw new CryptographicException("the signature has no KeyInfo");
        string Text(string name) => ki.GetElementsByTagName(name, Ds).Cast<XmlNode>().FirstOrDefault()?.InnerText;
        if (Text("X509Certificate") is { } c) return Key(CertUtil.LoadCert(Convert.FromBase64String(c)));
        if (Text("Modulus") is { } m) return RSA.Create(new RSAParameters { Modulus = Convert.FromBase64String(m), Exponent = Convert.FromBase64String(Text("Exponent")) });
        if (ki.GetElementsByTagName("ECKeyValue", "http://www.w3.org/2009/xmldsig11#").Cast<XmlElement>().FirstOrDefault() is { } ec)
        {
            var curve = ECCurve.CreateFromValue(ec["NamedCurve", ec.NamespaceURI]?.GetAttribute("URI").Replace("urn:oid:", "") ?? "");
            var pt = Convert.FromBase64String(ec["PublicKey", ec.NamespaceURI]?.InnerText ?? "");
            int n = (pt.Length - 1) / 2;
            return ECDsa.Create(new ECParameters { Curve = curve, Q = new ECPoint { X = pt[1..(n + 1)], Y = pt[(n + 1)..] } });
        }
        throw new CryptographicException("the KeyInfo holds no key this stand-in reads (RSAKeyValue, ECKeyValue or X509Certificate)");
    }

    static AsymmetricAlgorithm Key(X509Certificate2 c) => (AsymmetricAlgorithm)c.GetRSAPublicKey() ?? (AsymmetricAlgorithm)c.GetECDsaPublicKey() ?? c.GetDSAPublicKey();

    /// <summary>The vault's certificate named by the KeyInfo (certificate, issuer and serial, subject name or SKI).</summary>
    AsymmetricAlgorithm VaultKey()
    {
        var ki = KeyInfo;
        if (Vault == null || ki == null) return null;
        var texts = ki.GetElementsByTagName("*", Ds).Cast<XmlElement>().Where(e => !e.HasChildNodes || e.FirstChild is XmlText).Select(e => (e.LocalName, e.InnerText.Trim())).ToList();
        bool Named(X509Certificate2 c) => texts.Any(t => t switch
        {
            ("X509Certificate", var v) => Convert.ToBase64String(c.RawData) == v.Replace("\n", "").Replace("\r", "").Replace(" ", ""),
            ("X509SerialNumber", var v) => System.Numerics.BigInteger.Parse(v) == new System.Numerics.BigInteger(c.GetSerialNumber(), isUnsigned: true)
                && texts.Any(i => i.LocalName == "X509IssuerName" && new X500DistinguishedName(i.Item2).Format(false) == c.IssuerName.Format(false)),
            ("X509SubjectName", var v) => new X500DistinguishedName(v).RawData.AsSpan().SequenceEqual(c.SubjectName.RawData),
            ("X509SKI", var v) => c.Extensions.OfType<X509SubjectKeyIdentifierExtension>().Any(s => Convert.ToBase64String(Convert.FromHexString(s.SubjectKeyIdentifier)) == v),
            _ => false,
        });
        return Vault.Certs.FirstOrDefault(Named) is { } cert ? Key(cert) : null;
    }

    /// <summary>A copy of the element as a document of its own, with the namespaces declared above it (and, for inclusive
    /// C14N, the inherited xml:* attributes).</summary>
    static XmlDocument Alone(XmlElement e, Transform t)
    {
        var d = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
        var copy = (XmlElement)d.AppendChild(d.ImportNode(e, true));
        for (var p = e.ParentNode as XmlElement; p != null; p = p.ParentNode as XmlElement)
            foreach (XmlAttribute a in p.Attributes)
                if ((a.Prefix == "xmlns" || a.Name == "xmlns" || a.Prefix == "xml" && t is not XmlDsigExcC14NTransform) && !copy.HasAttribute(a.Name))
                    copy.Attributes.Append(d.CreateAttribute(a.Name, a.NamespaceURI)).Value = a.Value;
        return d;
    }

    /// <summary>C14N 1.0 inclusive or exclusive, with or without comments (algorithm URI or a short name).</summary>
    public static Transform C14n(string alg, bool comments, string prefixes = null)
    {
        alg = (alg ?? "").ToLowerInvariant();
        if (alg.Replace("_", "").Contains("c14n11") || alg.Contains("1.1")) throw new NotSupportedException("C14N 1.1 is not supported (C14N 1.0 inclusive or exclusive)");
        comments |= alg.EndsWith("#withcomments");
        if (alg.Contains("exc") || alg.Contains("excl")) return new XmlDsigExcC14NTransform(comments) { InclusiveNamespacesPrefixList = prefixes?.Replace(',', ' ') ?? "" };
        if (alg is "" or "c14n" or "1.0" || alg.Contains("c14n")) return comments ? new XmlDsigC14NWithCommentsTransform() : new XmlDsigC14NTransform();
        throw new ArgumentException("unknown canonicalization " + alg);
    }

    public static byte[] Canon(XmlDocument d, Transform t)
    {
        t.LoadInput(d);
        using var s = (Stream)t.GetOutput(typeof(Stream));
        var ms = new MemoryStream();
        s.CopyTo(ms);
        return ms.ToArray();
    }

    public static string Canonicalize(string xml, string id, string version, string prefixes, bool comments)
    {
        var d = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
        d.LoadXml(xml);
        var t = C14n(version, comments, prefixes);
        if (id != null)
            d = Alone(d.SelectNodes("//*").Cast<XmlElement>().FirstOrDefault(e => e.GetAttribute("Id") == id || e.GetAttribute("ID") == id || e.GetAttribute("id") == id)
                ?? throw new KeyNotFoundException("no element with the Id " + id), t);
        return System.Text.Encoding.UTF8.GetString(Canon(d, t));
    }

    static HashAlgorithmName Hash(string uri) => uri[(uri.LastIndexOfAny(['#', '-']) + 1)..] switch
    {
        "sha1" => HashAlgorithmName.SHA1, "sha256" => HashAlgorithmName.SHA256, "sha384" => HashAlgorithmName.SHA384, "sha512" => HashAlgorithmName.SHA512,
        _ => throw new NotSupportedException("unsupported algorithm " + uri),
    };

    public bool VerifyReference(int i)
    {
        var r = CertUtil.At(Refs, i);
        string uri = r.GetAttribute("URI");
        var transforms = Child(r, "Transforms")?.ChildNodes.OfType<XmlElement>().ToList() ?? new();
        var algs = transforms.Select(t => t.GetAttribute("Algorithm")).ToList();
        var c14n = transforms.LastOrDefault(t => !t.GetAttribute("Algorithm").EndsWith("enveloped-signature"));
        byte[] data;
        if (External(r))
        {
            data = refData.TryGetValue(i, out var d) ? d : throw new InvalidOperationException("reference " + i + " (" + uri + ") is external: supply its data with SetRefData*");
            if (c14n != null) { var x = new XmlDocument { PreserveWhitespace = true, XmlResolver = null }; x.Load(new MemoryStream(data)); data = Canon(x, Transform(c14n)); }
        }
        else
        {
            var copy = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            copy.LoadXml(doc.OuterXml);
            var sig = copy.GetElementsByTagName("Signature", Ds).OfType<XmlElement>().ElementAt(Selector);
            if (algs.Any(a => a.EndsWith("enveloped-signature"))) sig.ParentNode.RemoveChild(sig);
            string id = uri.TrimStart('#');
            var t = c14n != null ? Transform(c14n) : C14n("", WithComments && uri != "");
            var target = uri == "" ? copy : Alone(copy.SelectNodes("//*").Cast<XmlElement>().FirstOrDefault(e => e.GetAttribute("Id") == id || e.GetAttribute("ID") == id || e.GetAttribute("id") == id)
                ?? throw new KeyNotFoundException("no element with the Id " + id + " for reference " + i), t);
            data = Canon(target, t);
        }
        var digest = CryptographicOperations.HashData(Hash(Child(r, "DigestMethod")?.GetAttribute("Algorithm") ?? ""), data);
        if (!digest.AsSpan().SequenceEqual(Convert.FromBase64String(Child(r, "DigestValue")?.InnerText.Trim() ?? "")))
            throw new CryptographicException("the digest of reference " + i + " (" + uri + ") does not match");
        return true;
    }

    static Transform Transform(XmlElement t)
    {
        string alg = t.GetAttribute("Algorithm");
        if (!alg.Contains("c14n")) throw new NotSupportedException("unsupported transform " + alg);
        var incl = t.GetElementsByTagName("InclusiveNamespaces", "http://www.w3.org/2001/10/xml-exc-c14n#").Cast<XmlElement>().FirstOrDefault();
        return C14n(alg, false, incl?.GetAttribute("PrefixList"));
    }

    public bool Verify(bool refs)
    {
        var si = SignedInfo;
        var cm = Child(si, "CanonicalizationMethod") ?? throw new CryptographicException("the SignedInfo has no CanonicalizationMethod");
        var t = Transform(cm);
        var data = Canon(Alone(si, t), t);
        string method = Child(si, "SignatureMethod")?.GetAttribute("Algorithm") ?? "";
        var hash = Hash(method);
        var sig = Convert.FromBase64String(Child(Sig, "SignatureValue")?.InnerText.Trim() ?? "");
        string kind = method[(method.LastIndexOf('#') + 1)..].Split('-')[0];
        bool ok = kind switch
        {
            "hmac" => CryptographicOperations.FixedTimeEquals(CryptographicOperations.HmacData(hash, HmacKey ?? throw new InvalidOperationException("an HMAC signature: call SetHmacKey first"), data), sig),
            _ => (PublicKey ?? VaultKey() ?? KeyInfoKey()) switch
            {
                RSA rsa when kind == "rsa" => rsa.VerifyData(data, sig, hash, RSASignaturePadding.Pkcs1),
                ECDsa ec when kind == "ecdsa" => ec.VerifyData(data, sig, hash),
                DSA dsa when kind == "dsa" => dsa.VerifyData(data, sig, hash),
                var k => throw new CryptographicException("the key (" + k?.GetType().Name + ") does not fit the signature method " + method),
            },
        };
        if (!ok) throw new CryptographicException("the signature value does not match (SignedInfo changed, or the wrong key)");
        for (int i = 0; refs && i < Refs.Count; i++) VerifyReference(i);
        return true;
    }
}

static unsafe class XmlDSigApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_CreateW")] static IntPtr Create() => N.New(new XmlDSigObj());
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getNumReferencesW")] static int getNumReferences(IntPtr p) { try { return N.Obj<XmlDSigObj>(p).Refs.Count; } catch (Exception) { return 0; } }
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getNumSignaturesW")] static int getNumSignatures(IntPtr p) => N.Obj<XmlDSigObj>(p).NumSignatures;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getSelectorW")] static int getSelector(IntPtr p) => N.Obj<XmlDSigObj>(p).Selector;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putSelectorW")] static void putSelector(IntPtr p, int v) => N.Obj<XmlDSigObj>(p).Selector = v;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_getWithCommentsW")] static int getWithComments(IntPtr p) => N.Obj<XmlDSigObj>(p).WithComments ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_putWithCommentsW")] static void putWithComments(IntPtr p, int v) => N.Obj<XmlDSigObj>(p).WithComments = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_canonicalizeFragmentW")] static IntPtr canonicalizeFragment(IntPtr p, IntPtr xml, IntPtr id, IntPtr ver, IntPtr prefixes, int comments) =>
        N.Str<XmlDSigObj>(p, o => XmlDSigObj.Canonicalize(N.S(xml), N.S(id) is { Length: > 0 } f ? f : null, N.S(ver), N.S(prefixes), comments != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_canonicalizeXmlW")] static IntPtr canonicalizeXml(IntPtr p, IntPtr xml, IntPtr ver, int comments) => N.Str<XmlDSigObj>(p, o => XmlDSigObj.Canonicalize(N.S(xml), null, N.S(ver), null, comments != 0));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_GetKeyInfoW")] static IntPtr GetKeyInfo(IntPtr p) => N.Out<XmlDSigObj>(p, o => new XmlObj { Element = o.KeyInfo ?? throw new KeyNotFoundException("the signature has no KeyInfo") });
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_GetPublicKeyW")] static IntPtr GetPublicKey(IntPtr p) => N.Out<XmlDSigObj>(p, o => new PublicKeyObj { Key = o.KeyInfoKey() });
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_IsReferenceExternalW")] static int IsReferenceExternal(IntPtr p, int i) => N.B<XmlDSigObj>(p, o => XmlDSigObj.External(CertUtil.At(o.Refs, i)));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_LoadSignatureW")] static int LoadSignature(IntPtr p, IntPtr xml) => N.B<XmlDSigObj>(p, o => o.Load(N.S(xml)));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_LoadSignatureBdW")] static int LoadSignatureBd(IntPtr p, IntPtr bd) => N.B<XmlDSigObj>(p, o => o.Load(N.Charset("utf-8").GetString(N.Ref<BinDataObj>(bd)?.Data ?? throw new ArgumentException("no BinData given"))));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_LoadSignatureSbW")] static int LoadSignatureSb(IntPtr p, IntPtr sb) => N.B<XmlDSigObj>(p, o => o.Load(N.Ref<StringBuilderObj>(sb)?.Text));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_referenceUriW")] static IntPtr referenceUri(IntPtr p, int i) => N.Str<XmlDSigObj>(p, o => CertUtil.At(o.Refs, i).GetAttribute("URI"));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetHmacKeyW")] static int SetHmacKey(IntPtr p, IntPtr key, IntPtr enc) => N.B<XmlDSigObj>(p, o => (o.HmacKey = N.Decode(N.S(key), N.S(enc))) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetPublicKeyW")] static int SetPublicKey(IntPtr p, IntPtr k) => N.B<XmlDSigObj>(p, o => (o.PublicKey = N.Ref<PublicKeyObj>(k)?.Key ?? throw new ArgumentException("no public key given")) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetRefDataBdW")] static int SetRefDataBd(IntPtr p, int i, IntPtr bd) => N.B<XmlDSigObj>(p, o => { o.SetRefData(i, N.Ref<BinDataObj>(bd)?.Data ?? throw new ArgumentException("no BinData given")); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetRefDataFileW")] static int SetRefDataFile(IntPtr p, int i, IntPtr path) => N.B<XmlDSigObj>(p, o => { o.SetRefData(i, File.ReadAllBytes(N.S(path))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_SetRefDataSbW")] static int SetRefDataSb(IntPtr p, int i, IntPtr sb, IntPtr cs) =>
        N.B<XmlDSigObj>(p, o => { o.SetRefData(i, N.Charset(N.S(cs)).GetBytes(N.Ref<StringBuilderObj>(sb)?.Text ?? throw new ArgumentException("no StringBuilder given"))); return true; });
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_UseCertVaultW")] static int UseCertVault(IntPtr p, IntPtr v) => N.B<XmlDSigObj>(p, o => (o.Vault = N.Ref<XmlCertVaultObj>(v)) != null);
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_VerifyReferenceDigestW")] static int VerifyReferenceDigest(IntPtr p, int i) => N.B<XmlDSigObj>(p, o => o.VerifyReference(i));
    [UnmanagedCallersOnly(EntryPoint = "CkXmlDSigU_VerifySignatureW")] static int VerifySignature(IntPtr p, int refs) => N.B<XmlDSigObj>(p, o => o.Verify(refs != 0));
}
