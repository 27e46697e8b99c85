// Stand-in for the vendor's native library chilkatMono-9_5_0: class Accounts; hands the work to .NET (System.Text.Json;
// RSA-OAEP and AES-GCM for the encrypted form).
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace ChilkatMono;

/// <summary>Account records: {"accounts":[{"name":"...", ...}, ...]}. Encrypted form: the RSA-OAEP-SHA256 wrapped AES-256 key
/// (one modulus long), the 12-byte nonce, the 16-byte tag, then the AES-GCM ciphertext of the JSON, in the given encoding.</summary>
public sealed partial class AccountsObj : CkBase
{
    JsonArray list = new();
    public string Json => new JsonObject { ["accounts"] = list.DeepClone() }.ToJsonString();

    public bool LoadJson(string json)
    {
        var a = JsonNode.Parse(json ?? "")?["accounts"] as JsonArray ?? throw new ArgumentException("the JSON holds no \"accounts\" array");
        if (a.Any(x => x?["name"] == null)) throw new ArgumentException("an account has no \"name\"");
        list = a;
        return true;
    }

    public bool Delete(string name) =>
        list.Remove(list.FirstOrDefault(x => (string)x["name"] == name) ?? throw new ArgumentException("no account named " + name));

    static RSA Rsa(CkBase key) => (key as PublicKeyObj)?.K as RSA ?? (key as PrivateKeyObj)?.K as RSA ?? throw new CryptographicException("an RSA key is needed");

    public string Encrypted(string enc, PublicKeyObj key)
    {
        var rsa = Rsa(key);
        byte[] aesKey = RandomNumberGenerator.GetBytes(32), nonce = RandomNumberGenerator.GetBytes(12), tag = new byte[16];
        var plain = Encoding.UTF8.GetBytes(Json);
        var ct = new byte[plain.Length];
        using (var gcm = new AesGcm(aesKey, 16)) gcm.Encrypt(nonce, plain, ct, tag);
        return N.Encode([.. rsa.Encrypt(aesKey, RSAEncryptionPadding.OaepSHA256), .. nonce, .. tag, .. ct], enc);
    }

    public bool LoadEncrypted(string data, string enc, PrivateKeyObj key)
    {
        var rsa = Rsa(key);
        var b = N.Decode(data, enc);
        int m = rsa.KeySize / 8;
        if (b.Length < m + 28) throw new CryptographicException("the data is too short");
        var plain = new byte[b.Length - m - 28];
        using (var gcm = new AesGcm(rsa.Decrypt(b[..m], RSAEncryptionPadding.OaepSHA256), 16)) gcm.Decrypt(b[m..(m + 12)], b[(m + 28)..], b[(m + 12)..(m + 28)], plain);
        return LoadJson(Encoding.UTF8.GetString(plain));
    }
}

static unsafe class AccountsApi
{
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_CreateW")] static IntPtr Create() => N.New(new AccountsObj());
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_DisposeW")] static void Dispose(IntPtr p) => N.Free(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_debugLogFilePathW")] static IntPtr debugLogFilePath(IntPtr p) => N.DebugLog(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_putDebugLogFilePathW")] static void putDebugLogFilePath(IntPtr p, IntPtr v) => N.PutDebugLog(p, v);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_lastErrorHtmlW")] static IntPtr lastErrorHtml(IntPtr p) => N.ErrHtml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_lastErrorTextW")] static IntPtr lastErrorText(IntPtr p) => N.ErrText(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_lastErrorXmlW")] static IntPtr lastErrorXml(IntPtr p) => N.ErrXml(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_getLastMethodSuccessW")] static int getLastMethodSuccess(IntPtr p) => N.Base(p).LastMethodSuccess ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_putLastMethodSuccessW")] static void putLastMethodSuccess(IntPtr p, int v) => N.Base(p).LastMethodSuccess = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_getVerboseLoggingW")] static int getVerboseLogging(IntPtr p) => N.Base(p).VerboseLogging ? 1 : 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_putVerboseLoggingW")] static void putVerboseLogging(IntPtr p, int v) => N.Base(p).VerboseLogging = v != 0;
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_versionW")] static IntPtr version(IntPtr p) => N.Version(p);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_SaveLastErrorW")] static int SaveLastError(IntPtr p, IntPtr path) => N.SaveLastError(p, path);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_DeleteAccountW")] static int DeleteAccount(IntPtr p, IntPtr name) => N.B<AccountsObj>(p, o => o.Delete(N.S(name)));
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_getEncryptedW")] static IntPtr getEncrypted(IntPtr p, IntPtr enc, IntPtr key) => N.Str<AccountsObj>(p, o => o.Encrypted(N.S(enc), N.Ref<PublicKeyObj>(key)));
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_getJsonW")] static IntPtr getJson(IntPtr p) => N.Str<AccountsObj>(p, o => o.Json);
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_LoadEncryptedW")] static int LoadEncrypted(IntPtr p, IntPtr data, IntPtr enc, IntPtr key) => N.B<AccountsObj>(p, o => o.LoadEncrypted(N.S(data), N.S(enc), N.Ref<PrivateKeyObj>(key)));
    [UnmanagedCallersOnly(EntryPoint = "CkAccountsU_LoadJsonW")] static int LoadJson(IntPtr p, IntPtr json) => N.B<AccountsObj>(p, o => o.LoadJson(N.S(json)));
}
