/*
 * Wraps one native cryptography object behind a managed class. Each property and method forwards
 * to one exported function through P/Invoke, passing the handle held in m_pObj. Settings such as
 * algorithms, keys, IV, salt and encodings are not kept in managed fields: setters push them into
 * the native object, and later calls on the same handle run against that state. Byte arrays travel
 * through temporary native byte buffers that are created, filled, passed and released inside each
 * call. Strings go out as UTF-16 pointers and come back as pointers that ckFromUni turns into
 * managed strings, while booleans cross as ints with zero meaning false. The handle is released
 * once through disposeUnmanaged, which the finalizer also calls, and callback delegates are kept
 * in fields so they stay reachable while native code holds pointers to them.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Provides the functionality to encrypt and decrypt large amounts of arbitrary data.
	/// </summary>
	public class Crypt2 : CkObject
	{
		/// <summary>
		/// True while this wrapper still has a native object to release; disposeUnmanaged tests and
		/// clears it, so the release happens once even when both an explicit disposal and the
		/// finalizer reach that method.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// Handle that every entry point receives as its first argument, so all configuration and
		/// all results live in the one native object it names; it becomes IntPtr.Zero after
		/// disposal, and getImpl then returns zero.
		/// </summary>
		private System.IntPtr m_pObj;
		/// <summary>
		/// Native code holds only a function pointer made from a delegate, and that pointer stays
		/// valid only while the delegate is reachable from managed code. Storing each registered
		/// delegate in a field keeps it alive as long as this wrapper, and registering a new one
		/// overwrites the old reference.
		/// </summary>
		private TextData m_textDataCb;
		/// <summary>
		/// Keeps the delegate last passed to setPercentDoneCb reachable; it is assigned before the
		/// native registration, so native code never has a pointer whose delegate is unreferenced.
		/// </summary>
		private PercentDone m_percentDoneCb;
		/// <summary>
		/// Holds the delegate given to setAbortCheckCb for the same reachability reason; null is
		/// stored as given when a caller clears the callback.
		/// </summary>
		private AbortCheck m_abortCheckCb;
		/// <summary>
		/// Holds the delegate given to setProgressInfoCb; it is only written, never read, because
		/// its job is to be a live reference.
		/// </summary>
		private ProgressInfo m_progressInfoCb;
		/// <summary>
		/// Holds the delegate given to setTaskIdCompletedCb; native code keeps a pointer to it
		/// after the registering call returns, so it must outlive that call.
		/// </summary>
		private TaskIdCompleted m_taskIdCompletedCb;

		/// <summary>
		/// Creates the native object and returns its handle. Every declaration in this block names
		/// its export through EntryPoint and uses CharSet.Unicode, and string parameters are marked
		/// LPWStr, so managed strings cross as null-terminated UTF-16 pointers and a null string
		/// crosses as a null pointer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_Create2W", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_Create2W(int bCallbackOwned);
		/// <summary>
		/// Releases a native object; only disposeUnmanaged calls it, with a handle it has already
		/// detached from m_pObj, so this wrapper never passes the same handle to it twice.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_DisposeW(System.IntPtr pObj);
		/// <summary>
		/// Boolean properties are declared with int on both sides instead of bool; the managed
		/// properties turn any nonzero getter result into true and send 1 or 0 to the setter.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getAbortCurrentW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getAbortCurrentW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putAbortCurrentW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putAbortCurrentW(System.IntPtr pObj, int newVal);
		/// <summary>
		/// Integer properties cross as plain 32-bit ints in both directions, with no conversion and
		/// no range check on this side.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getBCryptWorkFactorW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getBCryptWorkFactorW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putBCryptWorkFactorW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putBCryptWorkFactorW(System.IntPtr pObj, int newVal);
		/// <summary>
		/// Only a getter is declared for the block size, which is why the BlockSize property below
		/// is read-only.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getBlockSizeW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getBlockSizeW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getCadesEnabledW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getCadesEnabledW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCadesEnabledW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesEnabledW(System.IntPtr pObj, int newVal);
		/// <summary>
		/// String getters are declared to return IntPtr rather than string, so the marshaller
		/// neither copies nor frees the native text; the property hands the pointer to ckFromUni to
		/// build the managed string.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_cadesSigPolicyHashW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_cadesSigPolicyHashW(System.IntPtr pObj);
		/// <summary>
		/// String setters receive the value as an LPWStr argument; the marshalled UTF-16 text is
		/// valid only for the duration of the call, so native code has to copy it to keep it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCadesSigPolicyHashW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyHashW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_cadesSigPolicyIdW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_cadesSigPolicyIdW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCadesSigPolicyIdW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyIdW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_cadesSigPolicyUriW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_cadesSigPolicyUriW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCadesSigPolicyUriW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCadesSigPolicyUriW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_charsetW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_charsetW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCharsetW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCharsetW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_cipherModeW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_cipherModeW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCipherModeW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCipherModeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_compressionAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_compressionAlgorithmW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCompressionAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCompressionAlgorithmW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_cryptAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_cryptAlgorithmW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putCryptAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putCryptAlgorithmW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_debugLogFilePathW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putDebugLogFilePathW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_encodingModeW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_encodingModeW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putEncodingModeW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putEncodingModeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getFirstChunkW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getFirstChunkW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putFirstChunkW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putFirstChunkW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hashAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hashAlgorithmW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putHashAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putHashAlgorithmW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getHavalRoundsW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getHavalRoundsW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putHavalRoundsW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putHavalRoundsW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getHeartbeatMsW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getHeartbeatMsW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putHeartbeatMsW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putHeartbeatMsW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getIncludeCertChainW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getIncludeCertChainW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putIncludeCertChainW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putIncludeCertChainW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getInitialCountW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getInitialCountW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putInitialCountW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putInitialCountW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getIterationCountW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getIterationCountW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putIterationCountW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putIterationCountW(System.IntPtr pObj, int newVal);
		/// <summary>
		/// Byte-valued properties go through a native byte buffer handle instead of a managed
		/// array: the getter writes into pRetVal and the setter reads pNewVal, and the managed
		/// wrappers create and release those buffers around each call.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getIVW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_getIVW(System.IntPtr pObj, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putIVW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putIVW(System.IntPtr pObj, System.IntPtr pNewVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getKeyLengthW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getKeyLengthW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putKeyLengthW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putKeyLengthW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getLastChunkW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getLastChunkW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putLastChunkW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putLastChunkW(System.IntPtr pObj, int newVal);
		/// <summary>
		/// The three error getters and the version getter have no put function, so the matching
		/// properties are read-only.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_lastErrorHtmlW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_lastErrorTextW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_lastErrorXmlW(System.IntPtr pObj);
		/// <summary>
		/// Unlike the error texts, the success flag has both a getter and a setter, so the managed
		/// property can overwrite it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getLastMethodSuccessW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putLastMethodSuccessW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_macAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_macAlgorithmW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putMacAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putMacAlgorithmW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		/// <summary>
		/// The signer count has only a getter; managed code can read it but never set it.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getNumSignerCertsW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getNumSignerCertsW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_oaepHashW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_oaepHashW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putOaepHashW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepHashW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getOaepPaddingW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getOaepPaddingW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putOaepPaddingW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putOaepPaddingW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getPaddingSchemeW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getPaddingSchemeW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putPaddingSchemeW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPaddingSchemeW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_pbesAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_pbesAlgorithmW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putPbesAlgorithmW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPbesAlgorithmW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_pbesPasswordW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_pbesPasswordW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putPbesPasswordW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPbesPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_pkcs7CryptAlgW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_pkcs7CryptAlgW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putPkcs7CryptAlgW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putPkcs7CryptAlgW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getRc2EffectiveKeyLengthW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getRc2EffectiveKeyLengthW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putRc2EffectiveKeyLengthW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putRc2EffectiveKeyLengthW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getSaltW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_getSaltW(System.IntPtr pObj, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putSaltW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putSaltW(System.IntPtr pObj, System.IntPtr pNewVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getSecretKeyW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_getSecretKeyW(System.IntPtr pObj, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putSecretKeyW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putSecretKeyW(System.IntPtr pObj, System.IntPtr pNewVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_signingAlgW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_signingAlgW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putSigningAlgW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putSigningAlgW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_uuFilenameW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_uuFilenameW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putUuFilenameW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putUuFilenameW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_uuModeW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_uuModeW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putUuModeW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putUuModeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_getVerboseLoggingW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_putVerboseLoggingW(System.IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_versionW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_versionW(System.IntPtr pObj);
		/// <summary>
		/// Adds a certificate by handle and returns void, so the managed AddEncryptCert has no
		/// status to pass on.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_AddEncryptCertW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_AddEncryptCertW(System.IntPtr pObj, System.IntPtr cert);
		/// <summary>
		/// Methods with byte[] input take the handle of a native byte buffer rather than a managed
		/// array; the wrapper fills that buffer before the call and releases it after.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_AddPfxSourceDataW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_AddPfxSourceDataW(System.IntPtr pObj, System.IntPtr pfxBytes, [MarshalAs(UnmanagedType.LPWStr)]string pfxPassword);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_AddPfxSourceFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_AddPfxSourceFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string pfxFilePath, [MarshalAs(UnmanagedType.LPWStr)]string pfxPassword);
		/// <summary>
		/// Entry points of this shape take and return text only: inputs cross as UTF-16, the result
		/// comes back as a native string pointer, and there is no separate status value.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_aesKeyUnwrapW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_aesKeyUnwrapW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string kek, [MarshalAs(UnmanagedType.LPWStr)]string wrappedKeyData, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_aesKeyWrapW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_aesKeyWrapW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string kek, [MarshalAs(UnmanagedType.LPWStr)]string keyData, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_bCryptHashW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_bCryptHashW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string password);
		/// <summary>
		/// Verification entry points return an int that the wrappers map to bool, with zero as
		/// false and any other value as true.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_BCryptVerifyW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_BCryptVerifyW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string password, [MarshalAs(UnmanagedType.LPWStr)]string bcryptHash);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_bytesToStringW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_bytesToStringW(System.IntPtr pObj, System.IntPtr inData, [MarshalAs(UnmanagedType.LPWStr)]string charset);
		/// <summary>
		/// Entry points with a pRetVal parameter write their byte output into that buffer and
		/// return an int status; every managed wrapper in this class that calls one discards that
		/// status and returns only the converted buffer.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_ByteSwap4321W", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_ByteSwap4321W(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CkDecryptFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CkDecryptFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string srcFile, [MarshalAs(UnmanagedType.LPWStr)]string destFile);
		/// <summary>
		/// Async entry points return the handle of a native task object instead of a result; zero
		/// means no task was created.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CkDecryptFileAsyncW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_CkDecryptFileAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string srcFile, [MarshalAs(UnmanagedType.LPWStr)]string destFile);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CkEncryptFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CkEncryptFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string srcFile, [MarshalAs(UnmanagedType.LPWStr)]string destFile);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CkEncryptFileAsyncW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_CkEncryptFileAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string srcFile, [MarshalAs(UnmanagedType.LPWStr)]string destFile);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_ClearEncryptCertsW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_ClearEncryptCertsW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CompressBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CompressBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_compressBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_compressBytesENCW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CompressStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CompressStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_compressStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_compressStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		/// <summary>
		/// The CRC entry points return the checksum directly as an unsigned 32-bit value, with no
		/// buffer and no status.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CrcBytesW", CharSet = CharSet.Unicode)]
		private static extern uint CkCrypt2U_CrcBytesW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string crcAlg, System.IntPtr byteData);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CrcFileW", CharSet = CharSet.Unicode)]
		private static extern uint CkCrypt2U_CrcFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string crcAlg, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CrcFileAsyncW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_CrcFileAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string crcAlg, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CreateDetachedSignatureW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateDetachedSignatureW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inFilePath, [MarshalAs(UnmanagedType.LPWStr)]string sigFilePath);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CreateP7MW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateP7MW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string p7mPath);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_CreateP7SW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_CreateP7SW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string p7sPath);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DecodeW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecodeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, [MarshalAs(UnmanagedType.LPWStr)]string encoding, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_decodeStringW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_decodeStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inStr, [MarshalAs(UnmanagedType.LPWStr)]string charset, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		/// <summary>
		/// Entry points that take another wrapper type receive that object's native handle; the
		/// managed methods pass getImpl() of the argument, or IntPtr.Zero when the argument is
		/// null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DecryptBdW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBdW(System.IntPtr pObj, System.IntPtr bd);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DecryptBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DecryptBytesENCW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptBytesENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_decryptEncodedW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_decryptEncodedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encodedEncryptedData);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DecryptSbW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptSbW(System.IntPtr pObj, System.IntPtr bdIn, System.IntPtr sbOut);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DecryptStreamW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_DecryptStreamW(System.IntPtr pObj, System.IntPtr strm);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_DecryptStreamAsyncW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_DecryptStreamAsyncW(System.IntPtr pObj, System.IntPtr strm);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_decryptStringW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_decryptStringW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_decryptStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_decryptStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_encodeW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_encodeW(System.IntPtr pObj, System.IntPtr byteData, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_encodeStringW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_encodeStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string strToEncode, [MarshalAs(UnmanagedType.LPWStr)]string charsetName, [MarshalAs(UnmanagedType.LPWStr)]string toEncodingName);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_EncryptBdW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptBdW(System.IntPtr pObj, System.IntPtr bd);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_EncryptBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_encryptBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_encryptBytesENCW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_encryptEncodedW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_encryptEncodedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_EncryptSbW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptSbW(System.IntPtr pObj, System.IntPtr sbIn, System.IntPtr bdOut);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_EncryptStreamW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptStreamW(System.IntPtr pObj, System.IntPtr strm);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_EncryptStreamAsyncW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_EncryptStreamAsyncW(System.IntPtr pObj, System.IntPtr strm);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_EncryptStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_EncryptStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_encryptStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_encryptStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_genEncodedSecretKeyW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_genEncodedSecretKeyW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string password, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_GenerateSecretKeyW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_GenerateSecretKeyW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string password, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_generateUuidW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_generateUuidW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_genRandomBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_genRandomBytesENCW(System.IntPtr pObj, int numBytes);
		/// <summary>
		/// Certificate and chain getters return a handle to a native object; zero means none, and
		/// the wrapper maps it to null.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_GetDecryptCertW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_GetDecryptCertW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getEncodedAadW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_getEncodedAadW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getEncodedAuthTagW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_getEncodedAuthTagW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getEncodedIVW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_getEncodedIVW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getEncodedKeyW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_getEncodedKeyW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getEncodedSaltW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_getEncodedSaltW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_GetLastCertW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_GetLastCertW(System.IntPtr pObj);
		/// <summary>
		/// Index arguments cross as plain ints; no bounds check is declared or performed on the
		/// managed side.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_getSignatureSigningTimeStrW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_getSignatureSigningTimeStrW(System.IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_GetSignerCertW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_GetSignerCertW(System.IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_GetSignerCertChainW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_GetSignerCertChainW(System.IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hashBdENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hashBdENCW(System.IntPtr pObj, System.IntPtr bd);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashBeginBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBeginBytesW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashBeginStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBeginStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string strData);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hashBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hashBytesENCW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashFileAsyncW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_HashFileAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hashFileENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hashFileENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashFileENCAsyncW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_HashFileENCAsyncW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashFinalW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashFinalW(System.IntPtr pObj, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hashFinalENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hashFinalENCW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashMoreBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashMoreBytesW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashMoreStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashMoreStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string strData);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HashStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HashStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hashStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hashStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HasSignatureSigningTimeW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HasSignatureSigningTimeW(System.IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HmacBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HmacBytesW(System.IntPtr pObj, System.IntPtr inBytes, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hmacBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hmacBytesENCW(System.IntPtr pObj, System.IntPtr inBytes);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_HmacStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_HmacStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inText, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_hmacStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_hmacStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inText);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_InflateBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_InflateBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_InflateBytesENCW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_InflateBytesENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_inflateStringW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_inflateStringW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_inflateStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_inflateStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_IsUnlockedW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_IsUnlockedW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_macBdENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_macBdENCW(System.IntPtr pObj, System.IntPtr bd);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_MacBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_MacBytesW(System.IntPtr pObj, System.IntPtr inBytes, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_macBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_macBytesENCW(System.IntPtr pObj, System.IntPtr inBytes);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_MacStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_MacStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inText, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_macStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_macStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inText);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_mySqlAesDecryptW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_mySqlAesDecryptW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string strEncryptedHex, [MarshalAs(UnmanagedType.LPWStr)]string strPassword);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_mySqlAesEncryptW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_mySqlAesEncryptW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string strData, [MarshalAs(UnmanagedType.LPWStr)]string strPassword);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_OpaqueSignBdW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignBdW(System.IntPtr pObj, System.IntPtr bd);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_OpaqueSignBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_opaqueSignBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_opaqueSignBytesENCW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_OpaqueSignStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueSignStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_opaqueSignStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_opaqueSignStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_OpaqueVerifyBdW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBdW(System.IntPtr pObj, System.IntPtr bd);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_OpaqueVerifyBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBytesW(System.IntPtr pObj, System.IntPtr p7s, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_OpaqueVerifyBytesENCW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_OpaqueVerifyBytesENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string p7s, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_opaqueVerifyStringW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_opaqueVerifyStringW(System.IntPtr pObj, System.IntPtr p7s);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_opaqueVerifyStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_opaqueVerifyStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string p7s);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_pbkdf1W", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_pbkdf1W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string password, [MarshalAs(UnmanagedType.LPWStr)]string charset, [MarshalAs(UnmanagedType.LPWStr)]string hashAlg, [MarshalAs(UnmanagedType.LPWStr)]string salt, int iterationCount, int outputKeyBitLen, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_pbkdf2W", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_pbkdf2W(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string password, [MarshalAs(UnmanagedType.LPWStr)]string charset, [MarshalAs(UnmanagedType.LPWStr)]string hashAlg, [MarshalAs(UnmanagedType.LPWStr)]string salt, int iterationCount, int outputKeyBitLen, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_pkcs7ExtractDigestW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_pkcs7ExtractDigestW(System.IntPtr pObj, int signerIndex, [MarshalAs(UnmanagedType.LPWStr)]string pkcs7);
		/// <summary>
		/// The randomizing entry points take only the object handle and return void, so their
		/// effect is visible only through later reads of the object's state.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_RandomizeIVW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_RandomizeIVW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_RandomizeKeyW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_RandomizeKeyW(System.IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_ReadFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_ReadFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filename, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_reEncodeW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_reEncodeW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string encodedData, [MarshalAs(UnmanagedType.LPWStr)]string fromEncoding, [MarshalAs(UnmanagedType.LPWStr)]string toEncoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SaveLastErrorW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetDecryptCertW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetDecryptCertW(System.IntPtr pObj, System.IntPtr cert);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetDecryptCert2W", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetDecryptCert2W(System.IntPtr pObj, System.IntPtr cert, System.IntPtr key);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetEncodedAadW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncodedAadW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string aadStr, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetEncodedAuthTagW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncodedAuthTagW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string authTagStr, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		/// <summary>
		/// Unlike the Aad and AuthTag setters above, which return an int, the IV, key and salt
		/// setters return void, so their managed wrappers cannot report a failure.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetEncodedIVW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedIVW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string ivStr, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetEncodedKeyW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedKeyW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string keyStr, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetEncodedSaltW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetEncodedSaltW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string saltStr, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetEncryptCertW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetEncryptCertW(System.IntPtr pObj, System.IntPtr cert);
		/// <summary>
		/// The HMAC key setters return void, while the MAC key setters that follow return an int
		/// status that their wrappers turn into bool.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkWylbg9S_TuiKvbeNckHeukaM", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyBytesW(System.IntPtr pObj, System.IntPtr keyBytes);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkPiudc3P_OugSqemXtyRugnezuR", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyEncodedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string key, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkFhpcb4V_CjkCzwmGyvBmgizhA", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetHmacKeyStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string key);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetMacKeyBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyBytesW(System.IntPtr pObj, System.IntPtr keyBytes);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetMacKeyEncodedW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyEncodedW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string key, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetMacKeyStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetMacKeyStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string key);
		/// <summary>
		/// The password-based key setter also returns void, leaving no status for
		/// SetSecretKeyViaPassword to return.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetSecretKeyViaPasswordW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_SetSecretKeyViaPasswordW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string password);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetSigningCertW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetSigningCertW(System.IntPtr pObj, System.IntPtr cert);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetSigningCert2W", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetSigningCert2W(System.IntPtr pObj, System.IntPtr cert, System.IntPtr privateKey);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SetVerifyCertW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SetVerifyCertW(System.IntPtr pObj, System.IntPtr cert);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_signBdENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_signBdENCW(System.IntPtr pObj, System.IntPtr dataToSign);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SignBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SignBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_signBytesENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_signBytesENCW(System.IntPtr pObj, System.IntPtr data);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_signSbENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_signSbENCW(System.IntPtr pObj, System.IntPtr sb);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_SignStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_SignStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_signStringENCW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_signStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_StringToBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_StringToBytesW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inStr, [MarshalAs(UnmanagedType.LPWStr)]string charset, System.IntPtr pRetVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_trimEndingWithW", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr CkCrypt2U_trimEndingWithW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inStr, [MarshalAs(UnmanagedType.LPWStr)]string ending);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_UnlockComponentW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_UnlockComponentW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string unlockCode);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_UseCertVaultW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_UseCertVaultW(System.IntPtr pObj, System.IntPtr vault);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyBdENCW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBdENCW(System.IntPtr pObj, System.IntPtr data, [MarshalAs(UnmanagedType.LPWStr)]string encodedSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyBytesW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBytesW(System.IntPtr pObj, System.IntPtr data, System.IntPtr sig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyBytesENCW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyBytesENCW(System.IntPtr pObj, System.IntPtr data, [MarshalAs(UnmanagedType.LPWStr)]string encodedSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyDetachedSignatureW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyDetachedSignatureW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string p7sFilename);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyP7MW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyP7MW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string p7mPath, [MarshalAs(UnmanagedType.LPWStr)]string destPath);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyP7SW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyP7SW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string inFilename, [MarshalAs(UnmanagedType.LPWStr)]string p7sFilename);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifySbENCW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifySbENCW(System.IntPtr pObj, System.IntPtr sb, [MarshalAs(UnmanagedType.LPWStr)]string encodedSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyStringW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyStringW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, System.IntPtr sig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_VerifyStringENCW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_VerifyStringENCW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string str, [MarshalAs(UnmanagedType.LPWStr)]string encodedSig);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_WriteFileW", CharSet = CharSet.Unicode)]
		private static extern int CkCrypt2U_WriteFileW(System.IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string filename, System.IntPtr fileData);
		/// <summary>
		/// Registration entry points take the delegate itself; the marshaller makes a native
		/// function pointer for it that stays callable only while the delegate is reachable, hence
		/// the m_*Cb fields.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_setFnAbortCheckW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnAbortCheckW(System.IntPtr pObj, AbortCheck delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_setFnPercentDoneW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnPercentDoneW(System.IntPtr pObj, PercentDone delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_setFnProgressInfoW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnProgressInfoW(System.IntPtr pObj, ProgressInfo delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnTaskIdCompletedW(System.IntPtr pObj, TaskIdCompleted delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint="CkCrypt2U_setFnTextDataW", CharSet = CharSet.Unicode)]
		private static extern void CkCrypt2U_setFnTextDataW(System.IntPtr pObj, TextData delegateFn);

		/// <summary>
		/// Default constructor. 
		/// </summary>
		public Crypt2()
		{
			// Creates and owns a new native object; no managed setting is applied afterwards, so
			// every property starts with whatever value the native object has on creation.
			m_pObj = CkCrypt2U_Create2W(1);
			// Marks the handle for release so disposeUnmanaged frees it exactly once.
			m_needDisposal = true;
		}

		/// <summary>
		/// Wraps an existing native object.
		/// </summary>
		public Crypt2(System.IntPtr pNative)
		{
			// Adopts a handle produced elsewhere, such as one returned by another wrapper; because
			// m_needDisposal is set, this wrapper releases the native object when disposed, so
			// nothing else may release the same handle.
			m_pObj = pNative;
			m_needDisposal = true;
		}

		/// <summary>
		/// Detaches the handle and releases it at most once; the flag and the field are cleared
		/// before CkCrypt2U_DisposeW runs, so a second call, such as the finalizer after an earlier
		/// disposal, finds the flag false and does nothing.
		/// </summary>
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				// Copies the handle into a local so the field can be zeroed before the native
				// release.
				System.IntPtr tmp = m_pObj;
				// After this line, getImpl and every member see IntPtr.Zero instead of a handle to
				// freed memory.
				m_pObj = System.IntPtr.Zero;
				CkCrypt2U_DisposeW(tmp);
			}
		}

		/// <summary>
		/// Fallback for wrappers that were never disposed; it goes through the same guarded
		/// release, so an object already disposed is not freed again.
		/// </summary>
		~Crypt2()
		{
			disposeUnmanaged();
		}

		/// <summary>
		/// Returns the native object pointer.
		/// </summary>
		public System.IntPtr getImpl()
		{
			// Lets other wrappers pass this object to native calls. The handle stays owned by this
			// instance, so callers must not release it, and it reads as IntPtr.Zero once this
			// instance is disposed.
			return m_pObj;
		}

		/// <summary>
		/// The field is written before the native registration, so the delegate is already
		/// referenced when native code receives its pointer; passing null stores null and forwards
		/// null to the native setter.
		/// </summary>
		public void setTextDataCb(TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkCrypt2U_setFnTextDataW(m_pObj,callbackObj);
		}


		/// <summary>
		/// Same order as setTextDataCb: keep the reference, then register. The handler receives the
		/// percent value and an out abort flag, as declared by PercentDone.
		/// </summary>
		public void setPercentDoneCb(PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkCrypt2U_setFnPercentDoneW(m_pObj,callbackObj);
		}


		/// <summary>
		/// Registers an AbortCheck handler after storing it; replacing the handler drops the old
		/// reference in the same call that hands the native side the new pointer.
		/// </summary>
		public void setAbortCheckCb(AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkCrypt2U_setFnAbortCheckW(m_pObj,callbackObj);
		}


		/// <summary>
		/// Registers a ProgressInfo handler, which receives a name string and a value string; the
		/// stored reference is what keeps it callable.
		/// </summary>
		public void setProgressInfoCb(ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkCrypt2U_setFnProgressInfoW(m_pObj,callbackObj);
		}


		/// <summary>
		/// Registers a TaskIdCompleted handler, which receives an int id; it is kept in
		/// m_taskIdCompletedCb so it lives as long as this wrapper.
		/// </summary>
		public void setTaskIdCompletedCb(TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkCrypt2U_setFnTaskIdCompletedW(m_pObj,callbackObj);
		}




		/// <summary>
		/// The getter converts the native int with != 0, and the setter sends 1 for true and 0 for
		/// false; for example, a native value of 2 reads back as true.
		/// </summary>
		public bool AbortCurrent {
			get { return CkCrypt2U_getAbortCurrentW(m_pObj) != 0; }
			set { CkCrypt2U_putAbortCurrentW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Forwarded unchanged in both directions; nothing here checks the value, so any range rule
		/// for the work factor can only come from native code.
		/// </summary>
		public int BCryptWorkFactor {
			get { return CkCrypt2U_getBCryptWorkFactorW(m_pObj); }
			set { CkCrypt2U_putBCryptWorkFactorW(m_pObj,value); }
		}

		/// <summary>
		/// Read-only because only a getter exists; each read asks the native object again.
		/// </summary>
		public int BlockSize {
			get { return CkCrypt2U_getBlockSizeW(m_pObj); }
		}

		/// <summary>
		/// Bool flag stored in the native object, with the same int mapping as AbortCurrent.
		/// </summary>
		public bool CadesEnabled {
			get { return CkCrypt2U_getCadesEnabledW(m_pObj) != 0; }
			set { CkCrypt2U_putCadesEnabledW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Each read calls the native getter and converts the returned pointer with ckFromUni;
		/// nothing is cached on the managed side, so a read reflects the current native value.
		/// </summary>
		public string CadesSigPolicyHash {
			get { return ckFromUni(CkCrypt2U_cadesSigPolicyHashW(m_pObj)); }
			set { CkCrypt2U_putCadesSigPolicyHashW(m_pObj,value); }
		}

		/// <summary>
		/// Same forwarding as CadesSigPolicyHash; a null assigned here reaches native code as a
		/// null pointer.
		/// </summary>
		public string CadesSigPolicyId {
			get { return ckFromUni(CkCrypt2U_cadesSigPolicyIdW(m_pObj)); }
			set { CkCrypt2U_putCadesSigPolicyIdW(m_pObj,value); }
		}

		/// <summary>
		/// Forwarded string setting; the native object holds it and no managed copy exists.
		/// </summary>
		public string CadesSigPolicyUri {
			get { return ckFromUni(CkCrypt2U_cadesSigPolicyUriW(m_pObj)); }
			set { CkCrypt2U_putCadesSigPolicyUriW(m_pObj,value); }
		}

		/// <summary>
		/// Charset is a native setting; methods such as EncryptStringENC pass strings without a
		/// charset argument, so how that text becomes bytes is decided in native code, not here.
		/// </summary>
		public string Charset {
			get { return ckFromUni(CkCrypt2U_charsetW(m_pObj)); }
			set { CkCrypt2U_putCharsetW(m_pObj,value); }
		}

		/// <summary>
		/// Stored only in the native object; no method here caches it or passes a mode of its own.
		/// </summary>
		public string CipherMode {
			get { return ckFromUni(CkCrypt2U_cipherModeW(m_pObj)); }
			set { CkCrypt2U_putCipherModeW(m_pObj,value); }
		}

		/// <summary>
		/// Native setting; the compress and inflate methods here take no algorithm argument, so
		/// none of them supplies one per call.
		/// </summary>
		public string CompressionAlgorithm {
			get { return ckFromUni(CkCrypt2U_compressionAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putCompressionAlgorithmW(m_pObj,value); }
		}

		/// <summary>
		/// Native setting; none of the encrypt or decrypt methods here take an algorithm argument.
		/// </summary>
		public string CryptAlgorithm {
			get { return ckFromUni(CkCrypt2U_cryptAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putCryptAlgorithmW(m_pObj,value); }
		}

		/// <summary>
		/// The path string is forwarded to the native object; this wrapper never opens or writes
		/// that file.
		/// </summary>
		public string DebugLogFilePath {
			get { return ckFromUni(CkCrypt2U_debugLogFilePathW(m_pObj)); }
			set { CkCrypt2U_putDebugLogFilePathW(m_pObj,value); }
		}

		/// <summary>
		/// The methods named with ENC take no encoding argument, while Encode, Decode, ReEncode and
		/// the GetEncoded and SetEncoded methods each take one explicitly.
		/// </summary>
		public string EncodingMode {
			get { return ckFromUni(CkCrypt2U_encodingModeW(m_pObj)); }
			set { CkCrypt2U_putEncodingModeW(m_pObj,value); }
		}

		/// <summary>
		/// Plain flag in native state; no method here sets or clears it, so it keeps whatever value
		/// was last assigned to it.
		/// </summary>
		public bool FirstChunk {
			get { return CkCrypt2U_getFirstChunkW(m_pObj) != 0; }
			set { CkCrypt2U_putFirstChunkW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Native setting; the hash methods here take no algorithm argument.
		/// </summary>
		public string HashAlgorithm {
			get { return ckFromUni(CkCrypt2U_hashAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putHashAlgorithmW(m_pObj,value); }
		}

		/// <summary>
		/// Integer forwarded unchanged in both directions.
		/// </summary>
		public int HavalRounds {
			get { return CkCrypt2U_getHavalRoundsW(m_pObj); }
			set { CkCrypt2U_putHavalRoundsW(m_pObj,value); }
		}

		/// <summary>
		/// Integer forwarded unchanged; the wrapper does not treat it as a time span or check its
		/// sign.
		/// </summary>
		public int HeartbeatMs {
			get { return CkCrypt2U_getHeartbeatMsW(m_pObj); }
			set { CkCrypt2U_putHeartbeatMsW(m_pObj,value); }
		}

		/// <summary>
		/// Bool flag with the same int mapping as the others.
		/// </summary>
		public bool IncludeCertChain {
			get { return CkCrypt2U_getIncludeCertChainW(m_pObj) != 0; }
			set { CkCrypt2U_putIncludeCertChainW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Forwarded integer; no bounds check here.
		/// </summary>
		public int InitialCount {
			get { return CkCrypt2U_getInitialCountW(m_pObj); }
			set { CkCrypt2U_putInitialCountW(m_pObj,value); }
		}

		/// <summary>
		/// Forwarded integer; Pbkdf1 and Pbkdf2 take their own iterationCount argument rather than
		/// reading this property on the managed side.
		/// </summary>
		public int IterationCount {
			get { return CkCrypt2U_getIterationCountW(m_pObj); }
			set { CkCrypt2U_putIterationCountW(m_pObj,value); }
		}

		/// <summary>
		/// The initialization vector to be used for encryption algorithms.
		/// </summary>
		public byte[] IV {
			// Reads through a temporary native buffer: create it, let the getter fill it, copy its
			// contents into a managed array with ckToBytes, and dispose it; the managed array is
			// the only result that outlives the call.
			get {
				System.IntPtr outBytes = newCkByteData();
				CkCrypt2U_getIVW(m_pObj,outBytes);
				// Conversion must happen before disposeCkByteData, because the buffer's contents
				// are gone once it is disposed.
				byte[] returnArray = ckToBytes(outBytes);
				disposeCkByteData(outBytes);
				return returnArray;
			}
			// Fills a temporary buffer from value with ckFromBytes; the pointer it returns, when
			// nonzero, is freed with Marshal.FreeHGlobal only after CkCrypt2U_putIVW has returned,
			// so the native setter reads valid memory.
			set {
				System.IntPtr inBytes = newCkByteData();
				System.IntPtr tmp_byte_ptr_value = ckFromBytes(value,inBytes);
				CkCrypt2U_putIVW(m_pObj,inBytes);
				if (tmp_byte_ptr_value != System.IntPtr.Zero) Marshal.FreeHGlobal(tmp_byte_ptr_value);
			}
		}

		/// <summary>
		/// Integer setting forwarded unchanged; no link to the length of SecretKey is enforced
		/// here.
		/// </summary>
		public int KeyLength {
			get { return CkCrypt2U_getKeyLengthW(m_pObj); }
			set { CkCrypt2U_putKeyLengthW(m_pObj,value); }
		}

		/// <summary>
		/// Same handling as FirstChunk: a plain native flag that no method here touches.
		/// </summary>
		public bool LastChunk {
			get { return CkCrypt2U_getLastChunkW(m_pObj) != 0; }
			set { CkCrypt2U_putLastChunkW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Read-only error report; each read asks native code again, so it reflects whichever call
		/// last updated it on this handle.
		/// </summary>
		public string LastErrorHtml {
			get { return ckFromUni(CkCrypt2U_lastErrorHtmlW(m_pObj)); }
		}

		/// <summary>
		/// Read-only; same fetch-and-convert pattern as the other string getters.
		/// </summary>
		public string LastErrorText {
			get { return ckFromUni(CkCrypt2U_lastErrorTextW(m_pObj)); }
		}

		/// <summary>
		/// Read-only; converted from a native pointer on every read.
		/// </summary>
		public string LastErrorXml {
			get { return ckFromUni(CkCrypt2U_lastErrorXmlW(m_pObj)); }
		}

		/// <summary>
		/// Indicates the success or failure of the most recent method called.
		/// </summary>
		public bool LastMethodSuccess {
			// Has a setter as well, so a caller can reset the flag; the getter applies the usual
			// nonzero-is-true rule.
			get { return CkCrypt2U_getLastMethodSuccessW(m_pObj) != 0; }
			set { CkCrypt2U_putLastMethodSuccessW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Native setting; the MAC methods here take no algorithm argument.
		/// </summary>
		public string MacAlgorithm {
			get { return ckFromUni(CkCrypt2U_macAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putMacAlgorithmW(m_pObj,value); }
		}

		/// <summary>
		/// The number of signer certificates present in the signature.
		/// </summary>
		public int NumSignerCerts {
			// Fetched from native code on each read; GetSignerCert, GetSignerCertChain and the
			// signing-time methods take an index but never compare it with this count.
			get { return CkCrypt2U_getNumSignerCertsW(m_pObj); }
		}

		/// <summary>
		/// Native string setting, forwarded unchanged.
		/// </summary>
		public string OaepHash {
			get { return ckFromUni(CkCrypt2U_oaepHashW(m_pObj)); }
			set { CkCrypt2U_putOaepHashW(m_pObj,value); }
		}

		/// <summary>
		/// Bool flag with the same int mapping.
		/// </summary>
		public bool OaepPadding {
			get { return CkCrypt2U_getOaepPaddingW(m_pObj) != 0; }
			set { CkCrypt2U_putOaepPaddingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// Integer forwarded unchanged; the wrapper gives no meaning to particular values.
		/// </summary>
		public int PaddingScheme {
			get { return CkCrypt2U_getPaddingSchemeW(m_pObj); }
			set { CkCrypt2U_putPaddingSchemeW(m_pObj,value); }
		}

		/// <summary>
		/// Native string setting, forwarded unchanged.
		/// </summary>
		public string PbesAlgorithm {
			get { return ckFromUni(CkCrypt2U_pbesAlgorithmW(m_pObj)); }
			set { CkCrypt2U_putPbesAlgorithmW(m_pObj,value); }
		}

		/// <summary>
		/// The password is held only in the native object; each read converts it back into a
		/// managed string through ckFromUni.
		/// </summary>
		public string PbesPassword {
			get { return ckFromUni(CkCrypt2U_pbesPasswordW(m_pObj)); }
			set { CkCrypt2U_putPbesPasswordW(m_pObj,value); }
		}

		/// <summary>
		/// Native string setting, forwarded unchanged.
		/// </summary>
		public string Pkcs7CryptAlg {
			get { return ckFromUni(CkCrypt2U_pkcs7CryptAlgW(m_pObj)); }
			set { CkCrypt2U_putPkcs7CryptAlgW(m_pObj,value); }
		}

		/// <summary>
		/// Integer forwarded unchanged.
		/// </summary>
		public int Rc2EffectiveKeyLength {
			get { return CkCrypt2U_getRc2EffectiveKeyLengthW(m_pObj); }
			set { CkCrypt2U_putRc2EffectiveKeyLengthW(m_pObj,value); }
		}

		/// <summary>
		/// The salt to be used with password-based encryption.
		/// </summary>
		public byte[] Salt {
			// Same buffer round trip as the IV getter: fill, convert with ckToBytes, dispose.
			get {
				System.IntPtr outBytes = newCkByteData();
				CkCrypt2U_getSaltW(m_pObj,outBytes);
				byte[] returnArray = ckToBytes(outBytes);
				disposeCkByteData(outBytes);
				return returnArray;
			}
			// Same release order as the IV setter: the HGlobal pointer from ckFromBytes is freed
			// only after the native setter returns.
			set {
				System.IntPtr inBytes = newCkByteData();
				System.IntPtr tmp_byte_ptr_value = ckFromBytes(value,inBytes);
				CkCrypt2U_putSaltW(m_pObj,inBytes);
				if (tmp_byte_ptr_value != System.IntPtr.Zero) Marshal.FreeHGlobal(tmp_byte_ptr_value);
			}
		}

		/// <summary>
		/// The secret key to be used for encryption or decryption.
		/// </summary>
		public byte[] SecretKey {
			// Same buffer round trip as the IV getter; the result is a managed array owned by the
			// garbage collector.
			get {
				System.IntPtr outBytes = newCkByteData();
				CkCrypt2U_getSecretKeyW(m_pObj,outBytes);
				byte[] returnArray = ckToBytes(outBytes);
				disposeCkByteData(outBytes);
				return returnArray;
			}
			// Same sequence as the IV setter, with the key bytes as input.
			set {
				System.IntPtr inBytes = newCkByteData();
				System.IntPtr tmp_byte_ptr_value = ckFromBytes(value,inBytes);
				CkCrypt2U_putSecretKeyW(m_pObj,inBytes);
				if (tmp_byte_ptr_value != System.IntPtr.Zero) Marshal.FreeHGlobal(tmp_byte_ptr_value);
			}
		}

		/// <summary>
		/// Native string setting, forwarded unchanged.
		/// </summary>
		public string SigningAlg {
			get { return ckFromUni(CkCrypt2U_signingAlgW(m_pObj)); }
			set { CkCrypt2U_putSigningAlgW(m_pObj,value); }
		}

		/// <summary>
		/// Native string setting, forwarded unchanged.
		/// </summary>
		public string UuFilename {
			get { return ckFromUni(CkCrypt2U_uuFilenameW(m_pObj)); }
			set { CkCrypt2U_putUuFilenameW(m_pObj,value); }
		}

		/// <summary>
		/// Native string setting, forwarded unchanged.
		/// </summary>
		public string UuMode {
			get { return ckFromUni(CkCrypt2U_uuModeW(m_pObj)); }
			set { CkCrypt2U_putUuModeW(m_pObj,value); }
		}

		/// <summary>
		/// Bool flag with the same int mapping.
		/// </summary>
		public bool VerboseLogging {
			get { return CkCrypt2U_getVerboseLoggingW(m_pObj) != 0; }
			set { CkCrypt2U_putVerboseLoggingW(m_pObj,value ? 1 : 0); }
		}

		/// <summary>
		/// <b>Version</b> is a string indicating the current version number of this component.
		/// </summary>
		public string Version {
			// Read-only; fetched and converted on each read.
			get { return ckFromUni(CkCrypt2U_versionW(m_pObj)); }
		}

		public void AddEncryptCert(Cert cert)
		{
			// A null cert is passed as IntPtr.Zero; because the native call returns void, this
			// method cannot tell the caller whether the certificate was taken.
			CkCrypt2U_AddEncryptCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());
		}

		/// <summary>
		/// Load a PFX from a byte buffer.
		/// </summary>
		public bool AddPfxSourceData(byte[] pfxBytes, string pfxPassword)
		{
			// The byte-input pattern used throughout: create a native byte buffer, let ckFromBytes
			// fill it from pfxBytes and keep the pointer it returns; after the native call, that
			// pointer, when nonzero, is freed with Marshal.FreeHGlobal and the buffer is disposed.
			System.IntPtr tmp_byte_ptr_pfxBytes = newCkByteData();
			System.IntPtr byte_provider_pfxBytes = ckFromBytes(pfxBytes,tmp_byte_ptr_pfxBytes);
			int retVal = CkCrypt2U_AddPfxSourceDataW(m_pObj,tmp_byte_ptr_pfxBytes,pfxPassword);
			// Released only after the native call has returned, so native code reads valid memory
			// for the whole call.
			if (byte_provider_pfxBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_pfxBytes);
			disposeCkByteData(tmp_byte_ptr_pfxBytes);

			// Any nonzero status counts as success: a native return of 1 gives true and 0 gives
			// false. Every bool-returning method in this class uses this same mapping.
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Loads and uses a .pfx/.p12 from a file.
		/// </summary>
		public bool AddPfxSourceFile(string pfxFilePath, string pfxPassword)
		{
			// The file is opened by native code; the wrapper only forwards the two strings.
			int retVal = CkCrypt2U_AddPfxSourceFileW(m_pObj,pfxFilePath,pfxPassword);

			return (retVal == 0) ? false : true;
		}

		public string AesKeyUnwrap(string kek, string wrappedKeyData, string encoding)
		{
			// Returns text only, with no status value; whether the call worked has to be read from
			// the object's last-method and last-error properties.
			System.IntPtr retVal = CkCrypt2U_aesKeyUnwrapW(m_pObj,kek,wrappedKeyData,encoding);
			return ckFromUni(retVal);
		}

		public string AesKeyWrap(string kek, string keyData, string encoding)
		{
			// Mirror of AesKeyUnwrap: the three strings are passed through and the native result
			// pointer is converted with ckFromUni.
			System.IntPtr retVal = CkCrypt2U_aesKeyWrapW(m_pObj,kek,keyData,encoding);
			return ckFromUni(retVal);
		}

		public string BCryptHash(string password)
		{
			// Only the password crosses the boundary; any other setting the native code uses comes
			// from the object's state, not from an argument here.
			System.IntPtr retVal = CkCrypt2U_bCryptHashW(m_pObj,password);
			return ckFromUni(retVal);
		}

		public bool BCryptVerify(string password, string bcryptHash)
		{
			// Nonzero from native code means true; no string comparison happens on the managed
			// side.
			int retVal = CkCrypt2U_BCryptVerifyW(m_pObj,password,bcryptHash);

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Converts a byte array to a string. The inData parameter contains the byte array to be converted.
		/// The charset is the character set of the bytes.
		/// </summary>
		public string BytesToString(byte[] inData, string charset)
		{
			System.IntPtr tmp_byte_ptr_inData = newCkByteData();
			System.IntPtr byte_provider_inData = ckFromBytes(inData,tmp_byte_ptr_inData);
			// The input buffer is disposed before the returned string pointer is converted; the
			// two are separate values.
			System.IntPtr retVal = CkCrypt2U_bytesToStringW(m_pObj,tmp_byte_ptr_inData,charset);
			if (byte_provider_inData != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_inData);
			disposeCkByteData(tmp_byte_ptr_inData);

			return ckFromUni(retVal);
		}

		public byte[] ByteSwap4321(byte[] data)
		{
			// The output buffer is created first, and the input side is released right after the
			// native call, before ckToBytes reads the output; the native status is dropped, so
			// this method alone cannot tell an empty result from a failure.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_ByteSwap4321W(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public bool CkDecryptFile(string srcFile, string destFile)
		{
			// Both paths are handled by native code; the bool is its status.
			int retVal = CkCrypt2U_CkDecryptFileW(m_pObj,srcFile,destFile);

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The asynchronous version of CkDecryptFile.
		/// </summary>
		public Task CkDecryptFileAsync(string srcFile, string destFile)
		{
			// Returns null rather than a Task when no task handle comes back; otherwise the handle
			// is wrapped in the namespace's Task type, not System.Threading.Tasks.Task, which this
			// file does not import.
			System.IntPtr retVal = CkCrypt2U_CkDecryptFileAsyncW(m_pObj,srcFile,destFile);
			if (retVal == System.IntPtr.Zero) return null;
			return new Task(retVal);
		}

		public bool CkEncryptFile(string srcFile, string destFile)
		{
			// Same forwarding as CkDecryptFile; the bool is the native status.
			int retVal = CkCrypt2U_CkEncryptFileW(m_pObj,srcFile,destFile);

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The asynchronous version of CkEncryptFile
		/// </summary>
		public Task CkEncryptFileAsync(string srcFile, string destFile)
		{
			// Same null-or-Task mapping as CkDecryptFileAsync.
			System.IntPtr retVal = CkCrypt2U_CkEncryptFileAsyncW(m_pObj,srcFile,destFile);
			if (retVal == System.IntPtr.Zero) return null;
			return new Task(retVal);
		}

		/// <summary>
		/// Clears all encryption certificates.
		/// </summary>
		public void ClearEncryptCerts()
		{
			// The native call returns void, so there is no status to pass on.
			CkCrypt2U_ClearEncryptCertsW(m_pObj);
		}

		public byte[] CompressBytes(byte[] data)
		{
			// Same byte-in, byte-out sequence as ByteSwap4321; the native status is discarded and
			// only the converted output buffer is returned.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_CompressBytesW(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string CompressBytesENC(byte[] data)
		{
			// Byte input, text output: the input buffer is built and released around the call, and
			// the returned pointer is turned into a string by ckFromUni.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr retVal = CkCrypt2U_compressBytesENCW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return ckFromUni(retVal);
		}

		public byte[] CompressString(string str)
		{
			// Text input needs no temporary buffer; only the output buffer is created, converted
			// and disposed.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_CompressStringW(m_pObj,str,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string CompressStringENC(string str)
		{
			// Text in, text out: nothing is allocated on the managed side.
			System.IntPtr retVal = CkCrypt2U_compressStringENCW(m_pObj,str);

			return ckFromUni(retVal);
		}

		public uint CrcBytes(string crcAlg, byte[] byteData)
		{
			System.IntPtr tmp_byte_ptr_byteData = newCkByteData();
			System.IntPtr byte_provider_byteData = ckFromBytes(byteData,tmp_byte_ptr_byteData);
			// The checksum is returned directly; there is no separate status value, so the uint is
			// the whole result.
			uint retVal = CkCrypt2U_CrcBytesW(m_pObj,crcAlg,tmp_byte_ptr_byteData);
			if (byte_provider_byteData != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_byteData);
			disposeCkByteData(tmp_byte_ptr_byteData);

			return retVal;
		}

		public uint CrcFile(string crcAlg, string path)
		{
			// The file is read by native code; the uint result is returned as it arrives.
			uint retVal = CkCrypt2U_CrcFileW(m_pObj,crcAlg,path);

			return retVal;
		}

		/// <summary>
		/// The asynchronous version of CrcFile.
		/// </summary>
		public Task CrcFileAsync(string crcAlg, string path)
		{
			// Same null-or-Task mapping as the other async methods.
			System.IntPtr retVal = CkCrypt2U_CrcFileAsyncW(m_pObj,crcAlg,path);
			if (retVal == System.IntPtr.Zero) return null;
			return new Task(retVal);
		}

		public bool CreateDetachedSignature(string inFilePath, string sigFilePath)
		{
			// Both paths are forwarded to native code; the bool is its status.
			int retVal = CkCrypt2U_CreateDetachedSignatureW(m_pObj,inFilePath,sigFilePath);

			return (retVal == 0) ? false : true;
		}

		public bool CreateP7M(string inFilename, string p7mPath)
		{
			// Both paths are forwarded; the bool is the native status.
			int retVal = CkCrypt2U_CreateP7MW(m_pObj,inFilename,p7mPath);

			return (retVal == 0) ? false : true;
		}

		public bool CreateP7S(string inFilename, string p7sPath)
		{
			// Same forwarding as CreateP7M.
			int retVal = CkCrypt2U_CreateP7SW(m_pObj,inFilename,p7sPath);

			return (retVal == 0) ? false : true;
		}

		public byte[] Decode(string str, string encoding)
		{
			// Text input, byte output; the native status is dropped and the converted buffer is
			// returned.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_DecodeW(m_pObj,str,encoding,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string DecodeString(string inStr, string charset, string encoding)
		{
			// All three strings are forwarded, and the result pointer is converted with ckFromUni.
			System.IntPtr retVal = CkCrypt2U_decodeStringW(m_pObj,inStr,charset,encoding);

			return ckFromUni(retVal);
		}

		public bool DecryptBd(BinData bd)
		{
			// Only the BinData handle is passed and only a status comes back, so any result of the
			// call stays on the native side rather than being returned here.
			int retVal = CkCrypt2U_DecryptBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl());

			return (retVal == 0) ? false : true;
		}

		public byte[] DecryptBytes(byte[] data)
		{
			// Byte-in, byte-out; both buffers exist only for the length of this method, and the
			// status is dropped.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_DecryptBytesW(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public byte[] DecryptBytesENC(string str)
		{
			// Text in, bytes out; only the output buffer is needed.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_DecryptBytesENCW(m_pObj,str,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string DecryptEncoded(string encodedEncryptedData)
		{
			// Text in, text out; no buffers.
			System.IntPtr retVal = CkCrypt2U_decryptEncodedW(m_pObj,encodedEncryptedData);

			return ckFromUni(retVal);
		}

		public bool DecryptSb(BinData bdIn, StringBuilder sbOut)
		{
			// StringBuilder here is a wrapper type with getImpl, not System.Text.StringBuilder,
			// which this file does not import; each null argument becomes IntPtr.Zero.
			int retVal = CkCrypt2U_DecryptSbW(m_pObj,(bdIn == null) ? System.IntPtr.Zero : bdIn.getImpl(),(sbOut == null) ? System.IntPtr.Zero : sbOut.getImpl());

			return (retVal == 0) ? false : true;
		}

		public bool DecryptStream(Stream strm)
		{
			// Stream is a wrapper passed by handle, not System.IO.Stream, which this file does not
			// import.
			int retVal = CkCrypt2U_DecryptStreamW(m_pObj,(strm == null) ? System.IntPtr.Zero : strm.getImpl());

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The asynchronous version of DecryptStream.
		/// </summary>
		public Task DecryptStreamAsync(Stream strm)
		{
			// A null strm is sent as IntPtr.Zero; a zero task handle comes back as null instead of
			// a Task.
			System.IntPtr retVal = CkCrypt2U_DecryptStreamAsyncW(m_pObj,(strm == null) ? System.IntPtr.Zero : strm.getImpl());
			if (retVal == System.IntPtr.Zero) return null;
			return new Task(retVal);
		}

		public string DecryptString(byte[] data)
		{
			// Byte input, text output; the input buffer is freed before the result pointer is
			// converted.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr retVal = CkCrypt2U_decryptStringW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return ckFromUni(retVal);
		}

		public string DecryptStringENC(string str)
		{
			// Text in, text out; no buffers.
			System.IntPtr retVal = CkCrypt2U_decryptStringENCW(m_pObj,str);

			return ckFromUni(retVal);
		}

		public string Encode(byte[] byteData, string encoding)
		{
			// Byte input plus an explicit encoding name; the result string comes from ckFromUni.
			System.IntPtr tmp_byte_ptr_byteData = newCkByteData();
			System.IntPtr byte_provider_byteData = ckFromBytes(byteData,tmp_byte_ptr_byteData);
			System.IntPtr retVal = CkCrypt2U_encodeW(m_pObj,tmp_byte_ptr_byteData,encoding);
			if (byte_provider_byteData != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_byteData);
			disposeCkByteData(tmp_byte_ptr_byteData);

			return ckFromUni(retVal);
		}

		public string EncodeString(string strToEncode, string charsetName, string toEncodingName)
		{
			// The three strings are forwarded; no charset conversion happens on the managed side.
			System.IntPtr retVal = CkCrypt2U_encodeStringW(m_pObj,strToEncode,charsetName,toEncodingName);

			return ckFromUni(retVal);
		}

		public bool EncryptBd(BinData bd)
		{
			// Same handle-only call as DecryptBd; the bool is the native status.
			int retVal = CkCrypt2U_EncryptBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl());

			return (retVal == 0) ? false : true;
		}

		public byte[] EncryptBytes(byte[] data)
		{
			// Byte-in, byte-out: the output buffer first, then the input buffer filled by
			// ckFromBytes; after the call the HGlobal pointer and the input buffer are released,
			// then the output is copied with ckToBytes and disposed. The native status is dropped.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_EncryptBytesW(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string EncryptBytesENC(byte[] data)
		{
			// Byte input, text output, with the same release order as BytesToString.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr retVal = CkCrypt2U_encryptBytesENCW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return ckFromUni(retVal);
		}

		public string EncryptEncoded(string str)
		{
			// Text in, text out; no buffers.
			System.IntPtr retVal = CkCrypt2U_encryptEncodedW(m_pObj,str);

			return ckFromUni(retVal);
		}

		public bool EncryptSb(StringBuilder sbIn, BinData bdOut)
		{
			// Input and output are both wrapper handles; a null for either becomes IntPtr.Zero.
			int retVal = CkCrypt2U_EncryptSbW(m_pObj,(sbIn == null) ? System.IntPtr.Zero : sbIn.getImpl(),(bdOut == null) ? System.IntPtr.Zero : bdOut.getImpl());

			return (retVal == 0) ? false : true;
		}

		public bool EncryptStream(Stream strm)
		{
			// Handle-only call; the bool is the native status.
			int retVal = CkCrypt2U_EncryptStreamW(m_pObj,(strm == null) ? System.IntPtr.Zero : strm.getImpl());

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// The asynchronous version of EncryptStream
		/// </summary>
		public Task EncryptStreamAsync(Stream strm)
		{
			// Same mapping as DecryptStreamAsync: a null Task when no task handle comes back.
			System.IntPtr retVal = CkCrypt2U_EncryptStreamAsyncW(m_pObj,(strm == null) ? System.IntPtr.Zero : strm.getImpl());
			if (retVal == System.IntPtr.Zero) return null;
			return new Task(retVal);
		}

		public byte[] EncryptString(string str)
		{
			// Text in, bytes out; the status is dropped.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_EncryptStringW(m_pObj,str,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string EncryptStringENC(string str)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_encryptStringENCW(m_pObj,str);

			return ckFromUni(retVal);
		}

		public string GenEncodedSecretKey(string password, string encoding)
		{
			// Both strings are forwarded; the key comes back as text through ckFromUni.
			System.IntPtr retVal = CkCrypt2U_genEncodedSecretKeyW(m_pObj,password,encoding);

			return ckFromUni(retVal);
		}

		public byte[] GenerateSecretKey(string password)
		{
			// Text in, bytes out; only the output buffer is handled here, and the status is
			// dropped.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_GenerateSecretKeyW(m_pObj,password,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string GenerateUuid()
		{
			// No input besides the handle; the result pointer is converted with ckFromUni.
			System.IntPtr retVal = CkCrypt2U_generateUuidW(m_pObj);

			return ckFromUni(retVal);
		}

		public string GenRandomBytesENC(int numBytes)
		{
			// numBytes is forwarded without a check, so zero or negative counts reach native code
			// unchanged.
			System.IntPtr retVal = CkCrypt2U_genRandomBytesENCW(m_pObj,numBytes);

			return ckFromUni(retVal);
		}

		public Cert GetDecryptCert()
		{
			// A zero handle means there is no certificate to return, so the method gives null;
			// otherwise a new Cert wrapper is built around the handle.
			System.IntPtr retVal = CkCrypt2U_GetDecryptCertW(m_pObj);
			if (retVal == System.IntPtr.Zero) return null;
			return new Cert(retVal);
		}

		public string GetEncodedAad(string encoding)
		{
			// The encoding name is forwarded and the text result converted; GetEncodedAuthTag,
			// GetEncodedIV, GetEncodedKey and GetEncodedSalt have the same shape.
			System.IntPtr retVal = CkCrypt2U_getEncodedAadW(m_pObj,encoding);

			return ckFromUni(retVal);
		}

		public string GetEncodedAuthTag(string encoding)
		{
			System.IntPtr retVal = CkCrypt2U_getEncodedAuthTagW(m_pObj,encoding);

			return ckFromUni(retVal);
		}

		public string GetEncodedIV(string encoding)
		{
			// Returns the IV as text in the named encoding, while the IV property returns raw
			// bytes through a buffer.
			System.IntPtr retVal = CkCrypt2U_getEncodedIVW(m_pObj,encoding);

			return ckFromUni(retVal);
		}

		public string GetEncodedKey(string encoding)
		{
			System.IntPtr retVal = CkCrypt2U_getEncodedKeyW(m_pObj,encoding);

			return ckFromUni(retVal);
		}

		public string GetEncodedSalt(string encoding)
		{
			System.IntPtr retVal = CkCrypt2U_getEncodedSaltW(m_pObj,encoding);

			return ckFromUni(retVal);
		}

		public Cert GetLastCert()
		{
			// Same null-or-wrap mapping as GetDecryptCert.
			System.IntPtr retVal = CkCrypt2U_GetLastCertW(m_pObj);
			if (retVal == System.IntPtr.Zero) return null;
			return new Cert(retVal);
		}

		public string GetSignatureSigningTimeStr(int index)
		{
			// The index is forwarded without a bounds check against NumSignerCerts.
			System.IntPtr retVal = CkCrypt2U_getSignatureSigningTimeStrW(m_pObj,index);

			return ckFromUni(retVal);
		}

		public Cert GetSignerCert(int index)
		{
			// index is not checked here; null comes back only when native code returns a zero
			// handle.
			System.IntPtr retVal = CkCrypt2U_GetSignerCertW(m_pObj,index);
			if (retVal == System.IntPtr.Zero) return null;
			return new Cert(retVal);
		}

		public CertChain GetSignerCertChain(int index)
		{
			// Returns a CertChain wrapper around the native handle, or null when the handle is
			// zero.
			System.IntPtr retVal = CkCrypt2U_GetSignerCertChainW(m_pObj,index);
			if (retVal == System.IntPtr.Zero) return null;
			return new CertChain(retVal);
		}

		public string HashBdENC(BinData bd)
		{
			// Handle in, text out; a null bd is sent as IntPtr.Zero.
			System.IntPtr retVal = CkCrypt2U_hashBdENCW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl());

			return ckFromUni(retVal);
		}

		public bool HashBeginBytes(byte[] data)
		{
			// The managed side keeps no hashing state. Whatever this call starts, and whatever
			// HashMoreBytes, HashMoreString, HashFinal and HashFinalENC continue, lives in the
			// native object behind m_pObj, so all of these calls must go to the same instance.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			int retVal = CkCrypt2U_HashBeginBytesW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return (retVal == 0) ? false : true;
		}

		public bool HashBeginString(string strData)
		{
			// String form of HashBeginBytes; the same rule about native state applies.
			int retVal = CkCrypt2U_HashBeginStringW(m_pObj,strData);

			return (retVal == 0) ? false : true;
		}

		public byte[] HashBytes(byte[] data)
		{
			// One-shot byte hash using the byte-in, byte-out sequence; the native status is
			// dropped.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_HashBytesW(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string HashBytesENC(byte[] data)
		{
			// Byte input, text output.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr retVal = CkCrypt2U_hashBytesENCW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return ckFromUni(retVal);
		}

		public byte[] HashFile(string path)
		{
			// The file is read by native code; only the output buffer is handled here.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_HashFileW(m_pObj,path,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		/// <summary>
		/// The asynchronous version of HashFile
		/// </summary>
		public Task HashFileAsync(string path)
		{
			// Gives null for a zero task handle, otherwise a Task wrapper.
			System.IntPtr retVal = CkCrypt2U_HashFileAsyncW(m_pObj,path);
			if (retVal == System.IntPtr.Zero) return null;
			return new Task(retVal);
		}

		public string HashFileENC(string path)
		{
			// Text result for a file that native code reads.
			System.IntPtr retVal = CkCrypt2U_hashFileENCW(m_pObj,path);

			return ckFromUni(retVal);
		}

		/// <summary>
		/// The asynchronous version of HashFileENC
		/// </summary>
		public Task HashFileENCAsync(string path)
		{
			// Same null-or-Task mapping as HashFileAsync.
			System.IntPtr retVal = CkCrypt2U_HashFileENCAsyncW(m_pObj,path);
			if (retVal == System.IntPtr.Zero) return null;
			return new Task(retVal);
		}

		public byte[] HashFinal()
		{
			// Collects the native running result through an output buffer; the status is dropped.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_HashFinalW(m_pObj,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string HashFinalENC()
		{
			// Text form of HashFinal; it takes no input besides the handle.
			System.IntPtr retVal = CkCrypt2U_hashFinalENCW(m_pObj);

			return ckFromUni(retVal);
		}

		/// <summary>
		/// Hashes additional bytes.
		/// </summary>
		public bool HashMoreBytes(byte[] data)
		{
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			// The input buffer is released only after the native call, so native code has the data
			// for the whole call.
			int retVal = CkCrypt2U_HashMoreBytesW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Hashes additional bytes specified by a string.
		/// </summary>
		public bool HashMoreString(string strData)
		{
			// Forwards the string; the bool is the native status.
			int retVal = CkCrypt2U_HashMoreStringW(m_pObj,strData);

			return (retVal == 0) ? false : true;
		}

		public byte[] HashString(string str)
		{
			// Text in, bytes out.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_HashStringW(m_pObj,str,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string HashStringENC(string str)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_hashStringENCW(m_pObj,str);

			return ckFromUni(retVal);
		}

		public bool HasSignatureSigningTime(int index)
		{
			// index is forwarded unchecked; nonzero means true.
			int retVal = CkCrypt2U_HasSignatureSigningTimeW(m_pObj,index);

			return (retVal == 0) ? false : true;
		}

		public byte[] HmacBytes(byte[] inBytes)
		{
			// Byte-in, byte-out; no key is passed here, so any key has to be configured on the
			// native object beforehand.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_inBytes = newCkByteData();
			System.IntPtr byte_provider_inBytes = ckFromBytes(inBytes,tmp_byte_ptr_inBytes);
			CkCrypt2U_HmacBytesW(m_pObj,tmp_byte_ptr_inBytes,outBytes);
			if (byte_provider_inBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_inBytes);
			disposeCkByteData(tmp_byte_ptr_inBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string HmacBytesENC(byte[] inBytes)
		{
			// Byte input, text output.
			System.IntPtr tmp_byte_ptr_inBytes = newCkByteData();
			System.IntPtr byte_provider_inBytes = ckFromBytes(inBytes,tmp_byte_ptr_inBytes);
			System.IntPtr retVal = CkCrypt2U_hmacBytesENCW(m_pObj,tmp_byte_ptr_inBytes);
			if (byte_provider_inBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_inBytes);
			disposeCkByteData(tmp_byte_ptr_inBytes);

			return ckFromUni(retVal);
		}

		public byte[] HmacString(string inText)
		{
			System.IntPtr outBytes = newCkByteData();
			// Text in, bytes out.
			CkCrypt2U_HmacStringW(m_pObj,inText,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string HmacStringENC(string inText)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_hmacStringENCW(m_pObj,inText);

			return ckFromUni(retVal);
		}

		public byte[] InflateBytes(byte[] data)
		{
			// Byte-in, byte-out with the status dropped.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_InflateBytesW(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public byte[] InflateBytesENC(string str)
		{
			// Text in, bytes out.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_InflateBytesENCW(m_pObj,str,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string InflateString(byte[] data)
		{
			// Byte input, text output.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr retVal = CkCrypt2U_inflateStringW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return ckFromUni(retVal);
		}

		public string InflateStringENC(string str)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_inflateStringENCW(m_pObj,str);

			return ckFromUni(retVal);
		}

		public bool IsUnlocked()
		{
			// Nonzero means true.
			int retVal = CkCrypt2U_IsUnlockedW(m_pObj);

			return (retVal == 0) ? false : true;
		}

		public string MacBdENC(BinData bd)
		{
			// Handle in, text out; no key is passed, so any key has to be configured on the native
			// object beforehand.
			System.IntPtr retVal = CkCrypt2U_macBdENCW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl());

			return ckFromUni(retVal);
		}

		public byte[] MacBytes(byte[] inBytes)
		{
			// Byte-in, byte-out with the status dropped.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_inBytes = newCkByteData();
			System.IntPtr byte_provider_inBytes = ckFromBytes(inBytes,tmp_byte_ptr_inBytes);
			CkCrypt2U_MacBytesW(m_pObj,tmp_byte_ptr_inBytes,outBytes);
			if (byte_provider_inBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_inBytes);
			disposeCkByteData(tmp_byte_ptr_inBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string MacBytesENC(byte[] inBytes)
		{
			// Byte input, text output.
			System.IntPtr tmp_byte_ptr_inBytes = newCkByteData();
			System.IntPtr byte_provider_inBytes = ckFromBytes(inBytes,tmp_byte_ptr_inBytes);
			System.IntPtr retVal = CkCrypt2U_macBytesENCW(m_pObj,tmp_byte_ptr_inBytes);
			if (byte_provider_inBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_inBytes);
			disposeCkByteData(tmp_byte_ptr_inBytes);

			return ckFromUni(retVal);
		}

		public byte[] MacString(string inText)
		{
			// Text in, bytes out.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_MacStringW(m_pObj,inText,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string MacStringENC(string inText)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_macStringENCW(m_pObj,inText);

			return ckFromUni(retVal);
		}

		public string MySqlAesDecrypt(string strEncryptedHex, string strPassword)
		{
			// Both strings are forwarded; the result text is converted with ckFromUni, and no
			// status is returned.
			System.IntPtr retVal = CkCrypt2U_mySqlAesDecryptW(m_pObj,strEncryptedHex,strPassword);

			return ckFromUni(retVal);
		}

		public string MySqlAesEncrypt(string strData, string strPassword)
		{
			// Same forwarding as MySqlAesDecrypt.
			System.IntPtr retVal = CkCrypt2U_mySqlAesEncryptW(m_pObj,strData,strPassword);

			return ckFromUni(retVal);
		}

		public bool OpaqueSignBd(BinData bd)
		{
			// Handle-only call; the bool is the native status, and nothing else is returned here.
			int retVal = CkCrypt2U_OpaqueSignBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl());

			return (retVal == 0) ? false : true;
		}

		public byte[] OpaqueSignBytes(byte[] data)
		{
			// Byte-in, byte-out; no certificate or key is passed here, so signing material has to
			// be set on the native object first.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_OpaqueSignBytesW(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string OpaqueSignBytesENC(byte[] data)
		{
			// Byte input, text output.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr retVal = CkCrypt2U_opaqueSignBytesENCW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return ckFromUni(retVal);
		}

		public byte[] OpaqueSignString(string str)
		{
			// Text in, bytes out.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_OpaqueSignStringW(m_pObj,str,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string OpaqueSignStringENC(string str)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_opaqueSignStringENCW(m_pObj,str);

			return ckFromUni(retVal);
		}

		public bool OpaqueVerifyBd(BinData bd)
		{
			// Handle-only call; the bool is the native status.
			int retVal = CkCrypt2U_OpaqueVerifyBdW(m_pObj,(bd == null) ? System.IntPtr.Zero : bd.getImpl());

			return (retVal == 0) ? false : true;
		}

		public byte[] OpaqueVerifyBytes(byte[] p7s)
		{
			// Byte-in, byte-out; the native status is dropped, so the caller is left with the
			// returned bytes and the object's last-method properties.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_p7s = newCkByteData();
			System.IntPtr byte_provider_p7s = ckFromBytes(p7s,tmp_byte_ptr_p7s);
			CkCrypt2U_OpaqueVerifyBytesW(m_pObj,tmp_byte_ptr_p7s,outBytes);
			if (byte_provider_p7s != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_p7s);
			disposeCkByteData(tmp_byte_ptr_p7s);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public byte[] OpaqueVerifyBytesENC(string p7s)
		{
			// Text in, bytes out; the status is dropped.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_OpaqueVerifyBytesENCW(m_pObj,p7s,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string OpaqueVerifyString(byte[] p7s)
		{
			// Byte input, text output.
			System.IntPtr tmp_byte_ptr_p7s = newCkByteData();
			System.IntPtr byte_provider_p7s = ckFromBytes(p7s,tmp_byte_ptr_p7s);
			System.IntPtr retVal = CkCrypt2U_opaqueVerifyStringW(m_pObj,tmp_byte_ptr_p7s);
			if (byte_provider_p7s != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_p7s);
			disposeCkByteData(tmp_byte_ptr_p7s);

			return ckFromUni(retVal);
		}

		public string OpaqueVerifyStringENC(string p7s)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_opaqueVerifyStringENCW(m_pObj,p7s);

			return ckFromUni(retVal);
		}

		public string Pbkdf1(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
		{
			// All seven arguments are forwarded unchanged; iterationCount and outputKeyBitLen get
			// no range check here, and salt travels as a string, not as bytes.
			System.IntPtr retVal = CkCrypt2U_pbkdf1W(m_pObj,password,charset,hashAlg,salt,iterationCount,outputKeyBitLen,encoding);

			return ckFromUni(retVal);
		}

		public string Pbkdf2(string password, string charset, string hashAlg, string salt, int iterationCount, int outputKeyBitLen, string encoding)
		{
			// Same forwarding as Pbkdf1.
			System.IntPtr retVal = CkCrypt2U_pbkdf2W(m_pObj,password,charset,hashAlg,salt,iterationCount,outputKeyBitLen,encoding);

			return ckFromUni(retVal);
		}

		public string Pkcs7ExtractDigest(int signerIndex, string pkcs7)
		{
			// signerIndex is forwarded unchecked.
			System.IntPtr retVal = CkCrypt2U_pkcs7ExtractDigestW(m_pObj,signerIndex,pkcs7);

			return ckFromUni(retVal);
		}

		public void RandomizeIV()
		{
			// Void call with no status; its effect can only be observed through later reads of the
			// object.
			CkCrypt2U_RandomizeIVW(m_pObj);
		}

		public void RandomizeKey()
		{
			// Same void, no-status call, for the key.
			CkCrypt2U_RandomizeKeyW(m_pObj);
		}

		public byte[] ReadFile(string filename)
		{
			// The file is read by native code; only the output buffer is handled here, and the
			// status is dropped.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_ReadFileW(m_pObj,filename,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string ReEncode(string encodedData, string fromEncoding, string toEncoding)
		{
			// Three strings are forwarded; the result is converted with ckFromUni.
			System.IntPtr retVal = CkCrypt2U_reEncodeW(m_pObj,encodedData,fromEncoding,toEncoding);

			return ckFromUni(retVal);
		}

		/// <summary>
		/// Saves the LastErrorXml property to a file at path.
		/// </summary>
		public bool SaveLastError(string path)
		{
			// The path is handled by native code; the bool is its status.
			int retVal = CkCrypt2U_SaveLastErrorW(m_pObj,path);

			return (retVal == 0) ? false : true;
		}

		public bool SetDecryptCert(Cert cert)
		{
			// A null cert becomes IntPtr.Zero; the bool is the native status.
			int retVal = CkCrypt2U_SetDecryptCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());

			return (retVal == 0) ? false : true;
		}

		public bool SetDecryptCert2(Cert cert, PrivateKey key)
		{
			// Both handles are forwarded, each zero when its argument is null.
			int retVal = CkCrypt2U_SetDecryptCert2W(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl(),(key == null) ? System.IntPtr.Zero : key.getImpl());

			return (retVal == 0) ? false : true;
		}

		public bool SetEncodedAad(string aadStr, string encoding)
		{
			// Both strings are forwarded; the bool is the native status.
			int retVal = CkCrypt2U_SetEncodedAadW(m_pObj,aadStr,encoding);

			return (retVal == 0) ? false : true;
		}

		public bool SetEncodedAuthTag(string authTagStr, string encoding)
		{
			// Same forwarding as SetEncodedAad.
			int retVal = CkCrypt2U_SetEncodedAuthTagW(m_pObj,authTagStr,encoding);

			return (retVal == 0) ? false : true;
		}

		public void SetEncodedIV(string ivStr, string encoding)
		{
			// The native call returns void, so a bad ivStr or encoding name cannot be reported
			// through a return value here.
			CkCrypt2U_SetEncodedIVW(m_pObj,ivStr,encoding);
		}

		public void SetEncodedKey(string keyStr, string encoding)
		{
			// Void call like SetEncodedIV.
			CkCrypt2U_SetEncodedKeyW(m_pObj,keyStr,encoding);
		}

		public void SetEncodedSalt(string saltStr, string encoding)
		{
			// Void call like SetEncodedIV.
			CkCrypt2U_SetEncodedSaltW(m_pObj,saltStr,encoding);
		}

		public bool SetEncryptCert(Cert cert)
		{
			// A null cert becomes IntPtr.Zero; the bool is the native status.
			int retVal = CkCrypt2U_SetEncryptCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());

			return (retVal == 0) ? false : true;
		}

		public void SetHmacKeyBytes(byte[] keyBytes)
		{
			// Byte input only; the native setter returns void, so this method has no status
			// either.
			System.IntPtr tmp_byte_ptr_keyBytes = newCkByteData();
			System.IntPtr byte_provider_keyBytes = ckFromBytes(keyBytes,tmp_byte_ptr_keyBytes);
			CkCrypt2U_SetHmacKeyBytesW(m_pObj,tmp_byte_ptr_keyBytes);
			if (byte_provider_keyBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_keyBytes);
			disposeCkByteData(tmp_byte_ptr_keyBytes);
		}

		public void SetHmacKeyEncoded(string key, string encoding)
		{
			// Void call; both strings are forwarded.
			CkCrypt2U_SetHmacKeyEncodedW(m_pObj,key,encoding);
		}

		public void SetHmacKeyString(string key)
		{
			// Void call; the key text is forwarded.
			CkCrypt2U_SetHmacKeyStringW(m_pObj,key);
		}

		public bool SetMacKeyBytes(byte[] keyBytes)
		{
			// Same byte-input sequence as SetHmacKeyBytes, but here the native setter returns a
			// status that becomes the bool result.
			System.IntPtr tmp_byte_ptr_keyBytes = newCkByteData();
			System.IntPtr byte_provider_keyBytes = ckFromBytes(keyBytes,tmp_byte_ptr_keyBytes);
			int retVal = CkCrypt2U_SetMacKeyBytesW(m_pObj,tmp_byte_ptr_keyBytes);
			if (byte_provider_keyBytes != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_keyBytes);
			disposeCkByteData(tmp_byte_ptr_keyBytes);

			return (retVal == 0) ? false : true;
		}

		public bool SetMacKeyEncoded(string key, string encoding)
		{
			// Both strings are forwarded; nonzero means true.
			int retVal = CkCrypt2U_SetMacKeyEncodedW(m_pObj,key,encoding);

			return (retVal == 0) ? false : true;
		}

		public bool SetMacKeyString(string key)
		{
			// The key text is forwarded; nonzero means true.
			int retVal = CkCrypt2U_SetMacKeyStringW(m_pObj,key);

			return (retVal == 0) ? false : true;
		}

		public void SetSecretKeyViaPassword(string password)
		{
			// Void call; the password is forwarded and nothing is returned.
			CkCrypt2U_SetSecretKeyViaPasswordW(m_pObj,password);
		}

		public bool SetSigningCert(Cert cert)
		{
			// A null cert becomes IntPtr.Zero; the bool is the native status.
			int retVal = CkCrypt2U_SetSigningCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());

			return (retVal == 0) ? false : true;
		}

		public bool SetSigningCert2(Cert cert, PrivateKey privateKey)
		{
			// Both handles are forwarded, each zero when null.
			int retVal = CkCrypt2U_SetSigningCert2W(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl(),(privateKey == null) ? System.IntPtr.Zero : privateKey.getImpl());

			return (retVal == 0) ? false : true;
		}

		public bool SetVerifyCert(Cert cert)
		{
			// A null cert becomes IntPtr.Zero; the bool is the native status.
			int retVal = CkCrypt2U_SetVerifyCertW(m_pObj,(cert == null) ? System.IntPtr.Zero : cert.getImpl());

			return (retVal == 0) ? false : true;
		}

		public string SignBdENC(BinData dataToSign)
		{
			// A null dataToSign becomes IntPtr.Zero; the signature comes back as text.
			System.IntPtr retVal = CkCrypt2U_signBdENCW(m_pObj,(dataToSign == null) ? System.IntPtr.Zero : dataToSign.getImpl());

			return ckFromUni(retVal);
		}

		public byte[] SignBytes(byte[] data)
		{
			// Byte-in, byte-out with the status dropped.
			System.IntPtr outBytes = newCkByteData();
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			CkCrypt2U_SignBytesW(m_pObj,tmp_byte_ptr_data,outBytes);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string SignBytesENC(byte[] data)
		{
			// Byte input, text output.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr retVal = CkCrypt2U_signBytesENCW(m_pObj,tmp_byte_ptr_data);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return ckFromUni(retVal);
		}

		public string SignSbENC(StringBuilder sb)
		{
			// Wrapper handle in, text out; null becomes IntPtr.Zero.
			System.IntPtr retVal = CkCrypt2U_signSbENCW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl());

			return ckFromUni(retVal);
		}

		public byte[] SignString(string str)
		{
			// Text in, bytes out.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_SignStringW(m_pObj,str,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string SignStringENC(string str)
		{
			// Text in, text out.
			System.IntPtr retVal = CkCrypt2U_signStringENCW(m_pObj,str);

			return ckFromUni(retVal);
		}

		/// <summary>
		/// Converts a string to a byte array. The inStr parameter contains the string to be converted.
		/// The charset is the character set of the resulting bytes.
		/// </summary>
		public byte[] StringToBytes(string inStr, string charset)
		{
			// Text plus a charset name in, bytes out; the status is dropped.
			System.IntPtr outBytes = newCkByteData();
			CkCrypt2U_StringToBytesW(m_pObj,inStr,charset,outBytes);
			byte[] returnArray = ckToBytes(outBytes);
			disposeCkByteData(outBytes);
			return returnArray;
		}

		public string TrimEndingWith(string inStr, string ending)
		{
			// Both strings are forwarded; the result comes from native code.
			System.IntPtr retVal = CkCrypt2U_trimEndingWithW(m_pObj,inStr,ending);

			return ckFromUni(retVal);
		}

		public bool UnlockComponent(string unlockCode)
		{
			// The unlock code is forwarded as UTF-16 text; IsUnlocked reads the state back later.
			int retVal = CkCrypt2U_UnlockComponentW(m_pObj,unlockCode);

			return (retVal == 0) ? false : true;
		}

		public bool UseCertVault(XmlCertVault vault)
		{
			// XmlCertVault is passed by handle; null becomes IntPtr.Zero.
			int retVal = CkCrypt2U_UseCertVaultW(m_pObj,(vault == null) ? System.IntPtr.Zero : vault.getImpl());

			return (retVal == 0) ? false : true;
		}

		public bool VerifyBdENC(BinData data, string encodedSig)
		{
			// BinData handle plus a text signature; nonzero means true.
			int retVal = CkCrypt2U_VerifyBdENCW(m_pObj,(data == null) ? System.IntPtr.Zero : data.getImpl(),encodedSig);

			return (retVal == 0) ? false : true;
		}

		public bool VerifyBytes(byte[] data, byte[] sig)
		{
			// Two input buffers are built and both stay alive across the single native call; each
			// pair of HGlobal pointer and buffer is released afterwards.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			System.IntPtr tmp_byte_ptr_sig = newCkByteData();
			System.IntPtr byte_provider_sig = ckFromBytes(sig,tmp_byte_ptr_sig);
			int retVal = CkCrypt2U_VerifyBytesW(m_pObj,tmp_byte_ptr_data,tmp_byte_ptr_sig);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);
			if (byte_provider_sig != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_sig);
			disposeCkByteData(tmp_byte_ptr_sig);

			return (retVal == 0) ? false : true;
		}

		public bool VerifyBytesENC(byte[] data, string encodedSig)
		{
			// Byte data plus a text signature; only one temporary buffer is needed.
			System.IntPtr tmp_byte_ptr_data = newCkByteData();
			System.IntPtr byte_provider_data = ckFromBytes(data,tmp_byte_ptr_data);
			int retVal = CkCrypt2U_VerifyBytesENCW(m_pObj,tmp_byte_ptr_data,encodedSig);
			if (byte_provider_data != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_data);
			disposeCkByteData(tmp_byte_ptr_data);

			return (retVal == 0) ? false : true;
		}

		public bool VerifyDetachedSignature(string inFilename, string p7sFilename)
		{
			// Both file names are forwarded; the bool is the native status.
			int retVal = CkCrypt2U_VerifyDetachedSignatureW(m_pObj,inFilename,p7sFilename);

			return (retVal == 0) ? false : true;
		}

		public bool VerifyP7M(string p7mPath, string destPath)
		{
			// Both paths are forwarded; the bool is the native status.
			int retVal = CkCrypt2U_VerifyP7MW(m_pObj,p7mPath,destPath);

			return (retVal == 0) ? false : true;
		}

		public bool VerifyP7S(string inFilename, string p7sFilename)
		{
			// Both file names are forwarded; the bool is the native status.
			int retVal = CkCrypt2U_VerifyP7SW(m_pObj,inFilename,p7sFilename);

			return (retVal == 0) ? false : true;
		}

		public bool VerifySbENC(StringBuilder sb, string encodedSig)
		{
			// Wrapper handle plus a text signature; null becomes IntPtr.Zero.
			int retVal = CkCrypt2U_VerifySbENCW(m_pObj,(sb == null) ? System.IntPtr.Zero : sb.getImpl(),encodedSig);

			return (retVal == 0) ? false : true;
		}

		public bool VerifyString(string str, byte[] sig)
		{
			// String plus a byte signature: only the signature needs a temporary buffer.
			System.IntPtr tmp_byte_ptr_sig = newCkByteData();
			System.IntPtr byte_provider_sig = ckFromBytes(sig,tmp_byte_ptr_sig);
			int retVal = CkCrypt2U_VerifyStringW(m_pObj,str,tmp_byte_ptr_sig);
			if (byte_provider_sig != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_sig);
			disposeCkByteData(tmp_byte_ptr_sig);

			return (retVal == 0) ? false : true;
		}

		public bool VerifyStringENC(string str, string encodedSig)
		{
			// Two strings forwarded; nonzero means true.
			int retVal = CkCrypt2U_VerifyStringENCW(m_pObj,str,encodedSig);

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Writes a binary file 
		/// </summary>
		public bool WriteFile(string filename, byte[] fileData)
		{
			// The byte-input sequence; the file itself is written by native code, and the bool is
			// its status.
			System.IntPtr tmp_byte_ptr_fileData = newCkByteData();
			System.IntPtr byte_provider_fileData = ckFromBytes(fileData,tmp_byte_ptr_fileData);
			int retVal = CkCrypt2U_WriteFileW(m_pObj,filename,tmp_byte_ptr_fileData);
			if (byte_provider_fileData != System.IntPtr.Zero) Marshal.FreeHGlobal(byte_provider_fileData);
			disposeCkByteData(tmp_byte_ptr_fileData);

			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Native code calls this with a UTF-16 pointer that the marshaller turns into a managed
		/// string.
		/// </summary>
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

		/// <summary>
		/// pctDone arrives as a 4-byte int, and abort is an out parameter marshalled as a 4-byte
		/// BOOL; C# makes the handler assign abort on every return, and that value is what native
		/// code reads back.
		/// </summary>
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Same out abort contract as PercentDone, without a progress value.
		/// </summary>
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);

		/// <summary>
		/// Both strings are marshalled from UTF-16 pointers into managed strings before the handler
		/// runs.
		/// </summary>
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);

		/// <summary>
		/// No MarshalAs attribute is needed, because a 32-bit int crosses unchanged.
		/// </summary>
		public delegate void TaskIdCompleted(int taskId);
	}
}
