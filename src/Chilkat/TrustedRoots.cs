using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// This is an optional class that can be used to define specific trusted root certificates
	/// to be used when Chilkat verifies the certificate chain of a certificate.
	/// </summary>
	public class TrustedRoots : CkObject
	{
		// 
		// The AbortCheck delegate is called periodically and provides the application
		// an opportunity to inform the current blocking component method to abort.
		// 
		// If the application sets the value of the abort argument to true, then the 
		// blocking method will immediately abort with a return value indicating failure.
		// 
		public delegate void AbortCheck([MarshalAs(UnmanagedType.Bool)] out bool abort);
		// 
		// PercentDone indicates how much of a blocking operation is complete.
		//
		// If the application sets the value of the abort argument to true, then the 
		// blocking method will immediately abort with a return value indicating failure.
		// 
		public delegate void PercentDone([MarshalAs(UnmanagedType.I4)] int pctDone, [MarshalAs(UnmanagedType.Bool)] out bool abort);
		// 
		// ProgressInfo provides the application with additional information about how a 
		// blocking component operation is progressing.
		// 
		public delegate void ProgressInfo([MarshalAs(UnmanagedType.LPWStr)] string name, [MarshalAs(UnmanagedType.LPWStr)] string value);
		// 
		// TaskIdCompleted is called with the id of an asynchronous task that has completed.
		// 
		public delegate void TaskIdCompleted(int taskId);
		// 
		// TextData provides text data to the application.
		// 
		public delegate void TextData([MarshalAs(UnmanagedType.LPWStr)] string data);

		/// <summary>
		/// Sets the callback method to handle the AbortCheck event.
		/// </summary>
		public void setAbortCheckCb(TrustedRoots.AbortCheck callbackObj)
		{
			m_abortCheckCb = callbackObj;
			CkTrustedRootsU_setFnAbortCheckW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the callback method to handle the PercentDone event.
		/// </summary>
		public void setPercentDoneCb(TrustedRoots.PercentDone callbackObj)
		{
			m_percentDoneCb = callbackObj;
			CkTrustedRootsU_setFnPercentDoneW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the callback method to handle the ProgressInfo event.
		/// </summary>
		public void setProgressInfoCb(TrustedRoots.ProgressInfo callbackObj)
		{
			m_progressInfoCb = callbackObj;
			CkTrustedRootsU_setFnProgressInfoW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the callback method to handle the TaskIdCompleted event.
		/// </summary>
		public void setTaskIdCompletedCb(TrustedRoots.TaskIdCompleted callbackObj)
		{
			m_taskIdCompletedCb = callbackObj;
			CkTrustedRootsU_setFnTaskIdCompletedW(m_pObj, callbackObj);
		}

		/// <summary>
		/// Sets the callback method to handle the TextData event.
		/// </summary>
		public void setTextDataCb(TrustedRoots.TextData callbackObj)
		{
			m_textDataCb = callbackObj;
			CkTrustedRootsU_setFnTextDataW(m_pObj, callbackObj);
		}
		private TrustedRoots.AbortCheck m_abortCheckCb;
		private TrustedRoots.PercentDone m_percentDoneCb;
		private TrustedRoots.ProgressInfo m_progressInfoCb;
		private TrustedRoots.TaskIdCompleted m_taskIdCompletedCb;
		private TrustedRoots.TextData m_textDataCb;
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_Create2W", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_Create2W(int bCallbackOwned);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_DisposeW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_debugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_debugLogFilePathW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_putDebugLogFilePathW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putDebugLogFilePathW(IntPtr pObj, string newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_lastErrorHtmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_lastErrorHtmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_lastErrorTextW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_lastErrorTextW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_lastErrorXmlW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_lastErrorXmlW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_getLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getLastMethodSuccessW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_putLastMethodSuccessW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putLastMethodSuccessW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_getNumCertsW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getNumCertsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_getTrustSystemCaRootsW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getTrustSystemCaRootsW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_putTrustSystemCaRootsW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putTrustSystemCaRootsW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_getVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_getVerboseLoggingW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_putVerboseLoggingW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_putVerboseLoggingW(IntPtr pObj, int newVal);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_versionW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_versionW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_ActivateW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_ActivateW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_AddCertW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_AddCertW(IntPtr pObj, IntPtr cert);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_AddJavaKeyStoreW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_AddJavaKeyStoreW(IntPtr pObj, IntPtr keystore);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_AddJavaKeyStoreAsyncW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_AddJavaKeyStoreAsyncW(IntPtr pObj, IntPtr keystore);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_DeactivateW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_DeactivateW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_GetCertW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_GetCertW(IntPtr pObj, int index);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_LoadCaCertsPemW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_LoadCaCertsPemW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_LoadCaCertsPemAsyncW", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkTrustedRootsU_LoadCaCertsPemAsyncW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_SaveLastErrorW", CharSet = CharSet.Unicode)]
		private static extern int CkTrustedRootsU_SaveLastErrorW(IntPtr pObj, string path);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_setFnAbortCheckW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnAbortCheckW(IntPtr pObj, TrustedRoots.AbortCheck delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_setFnPercentDoneW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnPercentDoneW(IntPtr pObj, TrustedRoots.PercentDone delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_setFnProgressInfoW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnProgressInfoW(IntPtr pObj, TrustedRoots.ProgressInfo delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_setFnTaskIdCompletedW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnTaskIdCompletedW(IntPtr pObj, TrustedRoots.TaskIdCompleted delegateFn);
		[DllImport("chilkatMono-9_5_0", EntryPoint = "CkTrustedRootsU_setFnTextDataW", CharSet = CharSet.Unicode)]
		private static extern void CkTrustedRootsU_setFnTextDataW(IntPtr pObj, TrustedRoots.TextData delegateFn);

		public TrustedRoots()
		{
			m_pObj = CkTrustedRootsU_Create2W(1);
			m_needDisposal = true;
			
		}
		
		// The finalizer will be called by the .NET runtime's garbage collection
		// periodically when it determines this C# object is no longer in use by the application.
		~TrustedRoots()
		{
			disposeUnmanaged();

		}

		// Constructor used when a native method returns a pointer
		// to a native class instance.
		public TrustedRoots(IntPtr p)
		{
			m_pObj = p;
			m_needDisposal = true;
		}



		// Called in finalizers to dispose of unmanaged C++ resources created by the constructors.
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTrustedRootsU_DisposeW(tmp);
			}

		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Absolute path to the file for logging.
		/// </summary>
		public string DebugLogFilePath {
			get {
				return ckFromUni(CkTrustedRootsU_debugLogFilePathW(m_pObj));
			}
			set {
				CkTrustedRootsU_putDebugLogFilePathW(m_pObj,value);

			}
		}

		/// <summary>
		/// Provides additional information about the failure. This property is automatically reset to the empty string
		/// at the start of most method calls.
		/// Provides more detailed information about the last method call if it failed.
		/// This property is automatically reset to the empty string at the start of most methods.
		/// 
		/// Wenn eine Methode vorher fehlschlägt, liefert die LastErrorHtml den aktuellen Flehler im HTML-Format.Diese Property wird bei jedem neuen Aufruf auf "" gesetzt.
		/// 
		/// Se il metodo precedente è fallito, LastErrorHtml ritorna un messaggio di errore in formato HTML.
		///  Il valore di queste proprietà viene automaticamente re-impostato a stringa vuota all'inizio di ogni metodo.
		/// 
		/// このプロパティは、前回のメソッド呼び出しが失敗した場合、その失敗に関する追加情報を提供します。
		/// このプロパティの値は、ほとんどのメソッドの呼び出し開始時に自動的に空文字列にリセットされます。
		/// 
		/// 如果先前的方法失敗，LastErrorHtml 提供HTML格式的錯誤信息。
		/// 這個屬性的值在任何方法被調用的一開始便會被自動置空
		/// 
		/// 如果先前的方法失败，LastErrorHtml 提供HTML格式的错误信息。
		/// 这个属性的值在任何方法被调用的一开始便会被自动置空
		/// 
		/// Se o método anterior falhou, LastErrorHtml contém a informação detalahda sobre a falha, em formato HTML.
		/// </summary>
		public string LastErrorHtml {
			get {
				return ckFromUni(CkTrustedRootsU_lastErrorHtmlW(m_pObj));
			}
		}

		/// <summary>
		/// Provides additional information about the failure. This property is automatically reset to the empty string
		/// at the start of most method calls.
		/// Provides more detailed information about the last method call if it failed.
		/// This property is automatically reset to the empty string at the start of most methods.
		/// 
		/// Wenn eine Methode vorher fehlschlägt, liefert die LastErrorText den aktuellen Flehler im naturalsprachigen Format.Diese Property wird bei jedem neuen Aufruf auf "" gesetzt.
		/// 
		/// Se il metodo precedente è fallito, LastErrorText ritorna un messaggio di errore in linguaggio naturale. 
		/// Il valore di queste proprietà viene automaticamente re-impostato a stringa vuota all'inizio di ogni metodo.
		/// 
		/// このプロパティは、前回のメソッド呼び出しが失敗した場合、その失敗に関する追加情報を提供します。
		/// このプロパティの値は、ほとんどのメソッドの呼び出し開始時に自動的に空文字列にリセットされます。
		/// 
		/// 如果先前的方法失敗，LastErrorText 提供自然語言格式的錯誤信息。
		/// 這個屬性的值在任何方法被調用的一開始便會被自動置空
		/// 
		/// 如果先前的方法失败，LastErrorText 提供自然语言格式的错误信息。
		/// 这个属性的值在任何方法被调用的一开始便会被自动置空
		/// </summary>
		public string LastErrorText {
			get {
				return ckFromUni(CkTrustedRootsU_lastErrorTextW(m_pObj));
			}
		}

		/// <summary>
		/// Provides additional information about the failure. This property is automatically reset to the empty string
		/// at the start of most method calls.
		/// Provides more detailed information about the last method call if it failed.
		/// This property is automatically reset to the empty string at the start of most methods.
		/// 
		/// Wenn eine Methode vorher fehlschlägt, liefert die LastErrorXml den aktuellen Flehler im XML-Format.Diese Property wird bei jedem neuen Aufruf auf "" gesetzt.
		/// 
		/// Se il metodo precedente è fallito, LastErrorXml ritorna un messaggio di errore in formato XML.
		/// Il valore di queste proprietà viene automaticamente re-impostato a stringa vuota all'inizio di ogni metodo.
		/// 
		/// このプロパティは、前回のメソッド呼び出しが失敗した場合、その失敗に関する追加情報を提供します。
		/// このプロパティの値は、ほとんどのメソッドの呼び出し開始時に自動的に空文字列にリセットされます。
		/// 
		/// 如果先前的方法失敗，LastErrorXml 提供XML格式的錯誤信息。
		/// 這個屬性的值在任何方法被調用的一開始便會被自動置空
		/// 
		/// 如果先前的方法失败，LastErrorXml 提供XML格式的错误信息。
		/// 这个属性的值在任何方法被调用的一开始便会被自动置空
		/// 
		/// Se o método anterior falhou, LastErrorXml contém a informação detalahda sobre a falha, em formato XML.
		/// </summary>
		public string LastErrorXml {
			get {
				return ckFromUni(CkTrustedRootsU_lastErrorXmlW(m_pObj));
			}
		}

		/// <summary>
		/// This property is automatically set to false when an object is instantiated.
		/// Each time a method is called, LastMethodSuccess is set to true if the method succeeded, or false if the
		/// method failed. Note: Some methods are void and do not change the value of this property. Methods that return
		/// a boolean indicate success/failure via the return value. Methods that return an integer, string, or object reference indicate
		/// failure by their return value. For these methods, LastMethodSuccess will be changed so that the caller can check for success without
		/// inspecting the return value.
		/// Applications should check the return value or the LastMethodSuccess property after each method call to determine if the called method
		/// succeeded or failed. If the method failed, further information is available via the LastError* properties.
		/// 
		/// Le propriété LastMethodSuccess est automatiquement mis à faux lorsqu’un objet est instancié.
		///  Chaque fois qu’une méthode est appelée, LastMethodSuccess est mise à jour pour indiquer si la méthode a été un succès ou un échec.
		///  Note: Certaines méthodes sont vides et ne changent pas la valeur de cette propriété. Les méthodes qui retournent un booléen indiquent si elles se sont terminées avec succès ou en erreur via leur valeur de retour.
		///  Les méthodes qui retournent un entier, une chaîne de caractères ou une référence à un objet indiquent l’echec via leur valeur de retour.
		///  Pour ces méthodes, LastMethodSuccess sera modifiée de façon à ce que l’appelant puisse vérifier la valeur de la valeur de retour sans avoir à l’interroger.
		/// 
		/// A propriedade LastMethodSuccess é automaticamente setada como false assim que um objeto é instanciado.
		/// 
		/// </summary>
		public bool LastMethodSuccess {
			get {
				return (CkTrustedRootsU_getLastMethodSuccessW(m_pObj) == 0) ? false : true;
			}
			set {
				CkTrustedRootsU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);

			}
		}

		/// <summary>
		/// The number of certificates in this set of trusted roots.
		/// 
		/// </summary>
		public int NumCerts {
			get {
				return CkTrustedRootsU_getNumCertsW(m_pObj);
			}
		}

		/// <summary>
		/// When true, the certificates installed on the system are also automatically trusted.
		/// 
		/// </summary>
		public bool TrustSystemCaRoots {
			get {
				return (CkTrustedRootsU_getTrustSystemCaRootsW(m_pObj) == 0) ? false : true;
			}
			set {
				CkTrustedRootsU_putTrustSystemCaRootsW(m_pObj,value ? 1 : 0);

			}
		}

		/// <summary>
		/// This property is not typically needed, but is available for debugging in case the application encounters
		/// unexpected behavior. When true, extra information is written to the DebugLogFilePath log file.
		/// 
		/// </summary>
		public bool VerboseLogging {
			get {
				return (CkTrustedRootsU_getVerboseLoggingW(m_pObj) == 0) ? false : true;
			}
			set {
				CkTrustedRootsU_putVerboseLoggingW(m_pObj,value ? 1 : 0);

			}
		}

		/// <summary>
		/// Version of the component/library, such as "5.0.0".
		/// 
		/// </summary>
		public string Version {
			get {
				return ckFromUni(CkTrustedRootsU_versionW(m_pObj));
			}
		}

		/// <summary>
		/// Activates the set of trusted roots.
		/// 
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool Activate()
		{
			int retVal = CkTrustedRootsU_ActivateW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Adds a certificate to the set of trusted roots.
		/// 
		/// </summary>
		/// <param name="cert">The certificate to add.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool AddCert(Cert cert)
		{
			int retVal = CkTrustedRootsU_AddCertW(m_pObj, cert == null ? IntPtr.Zero : cert.getImpl());
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Adds the certificates of a Java keystore to the set of trusted roots.
		/// </summary>
		/// <param name="keystore">The Java keystore to add.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool AddJavaKeyStore(JavaKeyStore keystore)
		{
			int retVal = CkTrustedRootsU_AddJavaKeyStoreW(m_pObj, keystore == null ? IntPtr.Zero : keystore.getImpl());
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to add the certificates of a Java keystore.
		/// </summary>
		/// <param name="keystore">The Java keystore to add.</param>
		/// <returns>returns the asynchronous Task, or null on failure.</returns>
		public Chilkat.Task AddJavaKeyStoreAsync(JavaKeyStore keystore)
		{
			IntPtr retObj = CkTrustedRootsU_AddJavaKeyStoreAsyncW(m_pObj, keystore == null ? IntPtr.Zero : keystore.getImpl());
			if (retObj == IntPtr.Zero) {
				return null;
			}
			else {
				Task obj = new Task(retObj);
				return obj;
			}
		}

		/// <summary>
		/// Deactivates the set of trusted roots.
		/// 
		/// </summary>
		/// <returns>true for success, false for failure.</returns>
		public bool Deactivate()
		{
			int retVal = CkTrustedRootsU_DeactivateW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Returns the trusted root certificate at the specified index.
		/// </summary>
		/// <param name="index">The index</param>
		/// <returns>The trusted root certificate at the specified index, or Null on failure</returns>
		public Chilkat.Cert GetCert(int index)
		{
			IntPtr objAddr = CkTrustedRootsU_GetCertW(m_pObj, index);

			if (objAddr == IntPtr.Zero) {
				return null;
			}
			else {
				Cert obj = new Cert(objAddr);
				return obj;
			}
		}

		/// <summary>
		/// Load one or more CA certificates from a PEM file containing zero or more certs.
		/// 
		/// </summary>
		/// <param name="path">Full path to the file containing zero or more CA certificates.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool LoadCaCertsPem(string path)
		{
			int retVal = CkTrustedRootsU_LoadCaCertsPemW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Creates an asynchronous task to load CA certificates from a PEM file.
		/// </summary>
		/// <param name="path">Full path to the file containing zero or more CA certificates.</param>
		/// <returns>returns the asynchronous Task, or null on failure.</returns>
		public Chilkat.Task LoadCaCertsPemAsync(string path)
		{
			IntPtr retObj = CkTrustedRootsU_LoadCaCertsPemAsyncW(m_pObj, path);
			if (retObj == IntPtr.Zero) {
				return null;
			}
			else {
				Task obj = new Task(retObj);
				return obj;
			}
		}

		/// <summary>
		/// Save the LastError* information to an XML file (UTF-8 encoded). This is intended to be used in error handling
		/// situations for later analysis by technical support.
		/// 
		/// </summary>
		/// <param name="path">The path of the file to save.</param>
		/// <returns>true for success, false for failure.</returns>
		public bool SaveLastError(string path)
		{
			int retVal = CkTrustedRootsU_SaveLastErrorW(m_pObj, path);
			return (retVal == 0) ? false : true;
		}
	}
}
