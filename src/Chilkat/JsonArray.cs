/*
 * Wraps one native JSON array handle, held in m_pObj, behind a managed class so callers can
 * insert, read, replace and delete elements, load and emit text, and inspect logging and error
 * state. Every property and method passes m_pObj to a matching P/Invoke entry point in the
 * chilkatMono-9_5_0 library and then converts the result. Native ints become bool by testing
 * against zero, returned string pointers go through the inherited ckFromUni, and returned element
 * handles are wrapped in new JsonArray or JsonObject instances. The handle is created or adopted
 * in a constructor and released by disposeUnmanaged, which the finalizer also calls. After that
 * release, members keep passing IntPtr.Zero to native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Chilkat {

	//! @brief	http://www.chilkatsoft.com/refdoc/csJsonArrayRef.html
	public class JsonArray : CkObject{

		#region Chilkat Internal

		/// <summary>
		/// Every import binds to a W entry point with CharSet.Unicode, and string parameters are
		/// marshaled as LPWStr, so .NET strings cross as UTF-16 wide pointers. String results come
		/// back as raw IntPtr and are turned into strings only inside the wrapper members, never by
		/// the marshaler.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_CreateW")]
		private static extern IntPtr CkJsonArrayU_CreateW();

		/// <summary>
		/// Called only from disposeUnmanaged, which hands each wrapper's handle to it at most once.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_DisposeW")]
		private static extern void CkJsonArrayU_DisposeW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_debugLogFilePathW")]
		private static extern IntPtr CkJsonArrayU_debugLogFilePathW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_putDebugLogFilePathW")]
		private static extern void CkJsonArrayU_putDebugLogFilePathW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_getEmitCompactW")]
		private static extern int CkJsonArrayU_getEmitCompactW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_putEmitCompactW")]
		private static extern void CkJsonArrayU_putEmitCompactW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_getEmitCrlfW")]
		private static extern int CkJsonArrayU_getEmitCrlfW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_putEmitCrlfW")]
		private static extern void CkJsonArrayU_putEmitCrlfW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_lastErrorHtmlW")]
		private static extern IntPtr CkJsonArrayU_lastErrorHtmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_lastErrorTextW")]
		private static extern IntPtr CkJsonArrayU_lastErrorTextW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_lastErrorXmlW")]
		private static extern IntPtr CkJsonArrayU_lastErrorXmlW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_getLastMethodSuccessW")]
		private static extern int CkJsonArrayU_getLastMethodSuccessW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_putLastMethodSuccessW")]
		private static extern void CkJsonArrayU_putLastMethodSuccessW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_getSizeW")]
		private static extern int CkJsonArrayU_getSizeW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_getVerboseLoggingW")]
		private static extern int CkJsonArrayU_getVerboseLoggingW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_putVerboseLoggingW")]
		private static extern void CkJsonArrayU_putVerboseLoggingW(IntPtr pObj, int newVal);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_versionW")]
		private static extern IntPtr CkJsonArrayU_versionW(IntPtr pObj);

		/// <summary>
		/// The Add*At imports take an index and return an int status that the wrappers reduce to
		/// bool. AddNumberAt and SetNumberAt take the number as a string rather than as a numeric
		/// type.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_AddArrayAtW")]
		private static extern int CkJsonArrayU_AddArrayAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_AddBoolAtW")]
		private static extern int CkJsonArrayU_AddBoolAtW(IntPtr pObj, int index, int value);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_AddIntAtW")]
		private static extern int CkJsonArrayU_AddIntAtW(IntPtr pObj, int index, int value);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_AddNullAtW")]
		private static extern int CkJsonArrayU_AddNullAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_AddNumberAtW")]
		private static extern int CkJsonArrayU_AddNumberAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string numericStr);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_AddObjectAtW")]
		private static extern int CkJsonArrayU_AddObjectAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_AddStringAtW")]
		private static extern int CkJsonArrayU_AddStringAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string value);

		/// <summary>
		/// ArrayAt and ObjectAt return a native handle rather than a status, and a zero handle is
		/// the only failure signal the wrappers check.
		/// </summary>
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_ArrayAtW")]
		private static extern IntPtr CkJsonArrayU_ArrayAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_BoolAtW")]
		private static extern int CkJsonArrayU_BoolAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_DeleteAtW")]
		private static extern int CkJsonArrayU_DeleteAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_emitW")]
		private static extern IntPtr CkJsonArrayU_emitW(IntPtr pObj);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_EmitSbW")]
		private static extern int CkJsonArrayU_EmitSbW(IntPtr pObj, IntPtr sb);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_IntAtW")]
		private static extern int CkJsonArrayU_IntAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_IsNullAtW")]
		private static extern int CkJsonArrayU_IsNullAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_LoadW")]
		private static extern int CkJsonArrayU_LoadW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string jsonArray);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_LoadSbW")]
		private static extern int CkJsonArrayU_LoadSbW(IntPtr pObj, IntPtr sb);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_ObjectAtW")]
		private static extern IntPtr CkJsonArrayU_ObjectAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_SaveLastErrorW")]
		private static extern int CkJsonArrayU_SaveLastErrorW(IntPtr pObj, [MarshalAs(UnmanagedType.LPWStr)]string path);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_SetBoolAtW")]
		private static extern int CkJsonArrayU_SetBoolAtW(IntPtr pObj, int index, int value);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_SetIntAtW")]
		private static extern int CkJsonArrayU_SetIntAtW(IntPtr pObj, int index, int value);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_SetNullAtW")]
		private static extern int CkJsonArrayU_SetNullAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_SetNumberAtW")]
		private static extern int CkJsonArrayU_SetNumberAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string value);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_SetStringAtW")]
		private static extern int CkJsonArrayU_SetStringAtW(IntPtr pObj, int index, [MarshalAs(UnmanagedType.LPWStr)]string value);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_stringAtW")]
		private static extern IntPtr CkJsonArrayU_stringAtW(IntPtr pObj, int index);

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode, EntryPoint = "CkJsonArrayU_TypeAtW")]
		private static extern int CkJsonArrayU_TypeAtW(IntPtr pObj, int index);



		#endregion

		/// <summary>
		/// True while this wrapper must release m_pObj. It is cleared before the native dispose
		/// call, so a second call to disposeUnmanaged, for example from the finalizer, does
		/// nothing.
		/// </summary>
		private bool m_needDisposal;
		/// <summary>
		/// This native handle is the first argument of every import, and it becomes IntPtr.Zero
		/// once disposed.
		/// </summary>
		private IntPtr m_pObj;

		public JsonArray() : base()
		{
			// A fresh native array is created here, so this wrapper owns it and releases it on
			// disposal.
			m_pObj = CkJsonArrayU_CreateW();
			m_needDisposal = true;
		}

		public JsonArray(IntPtr p) : base()
		{
			// Adopts an existing handle, such as one returned by ArrayAt, and marks it for
			// disposal. Two wrappers built on the same pointer would each pass it to
			// CkJsonArrayU_DisposeW.
			m_pObj = p;
			m_needDisposal = true;
		}

		protected override void disposeUnmanaged()
		{
			if (m_needDisposal)
			{
				// Clearing the flag first means any later call skips this block entirely.
				m_needDisposal = false;
				// The pointer is copied out so m_pObj can be zeroed before the native release.
				// After this, members pass IntPtr.Zero instead of the freed handle.
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				JsonArray.CkJsonArrayU_DisposeW(tmp);
			}
		}

		~JsonArray()
		{
			// Finalizer path: releases the handle only if no earlier disposeUnmanaged call did,
			// because m_needDisposal makes both paths share one release.
			this.disposeUnmanaged();
		}

		public IntPtr getImpl()
		{
			// Exposes the raw handle so other wrappers can pass this array to native calls, the
			// way EmitSb and LoadSb use sb.getImpl(). Ownership stays with this wrapper.
			return m_pObj;
		}

		
		
		public string DebugLogFilePath{
			get {
				// The path is read back from native memory through ckFromUni, and the setter sends
				// the string as a wide pointer.
				return JsonArray.ckFromUni(JsonArray.CkJsonArrayU_debugLogFilePathW(m_pObj));
			}
			set {
				JsonArray.CkJsonArrayU_putDebugLogFilePathW(m_pObj,value);
			}
		}
				
		
		public bool EmitCompact{
			get {
				// Native flags are ints, and any nonzero value reads as true, so 1 or 2 both give
				// true. The setter writes 1 for true and 0 for false.
				return (0 != JsonArray.CkJsonArrayU_getEmitCompactW(m_pObj));
			}
			set {
				JsonArray.CkJsonArrayU_putEmitCompactW(m_pObj,value ? 1 : 0);
			}
		}
				
		
		public bool EmitCrlf{
			get {
				return (0 != JsonArray.CkJsonArrayU_getEmitCrlfW(m_pObj));
			}
			set {
				JsonArray.CkJsonArrayU_putEmitCrlfW(m_pObj,value ? 1 : 0);
			}
		}
				
		
		public string LastErrorHtml{
			get {
				// The three error properties have no setter. Each get fetches from the native
				// object, and the wrapper caches nothing.
				return JsonArray.ckFromUni(JsonArray.CkJsonArrayU_lastErrorHtmlW(m_pObj));
			}
		}
		
		public string LastErrorText{
			get {
				return JsonArray.ckFromUni(JsonArray.CkJsonArrayU_lastErrorTextW(m_pObj));
			}
		}
		
		public string LastErrorXml{
			get {
				return JsonArray.ckFromUni(JsonArray.CkJsonArrayU_lastErrorXmlW(m_pObj));
			}
		}
		
		public bool LastMethodSuccess{
			get {
				// Unlike the error properties, this flag has a setter. It is read like the other
				// flags, with nonzero meaning true.
				return (0 != JsonArray.CkJsonArrayU_getLastMethodSuccessW(m_pObj));
			}
			set {
				JsonArray.CkJsonArrayU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
			}
		}
				
		
		public int Size{
			get {
				// The native count is returned unchanged. The wrapper never checks any index
				// against Size, so every index, including a negative one, goes straight to native
				// code.
				return JsonArray.CkJsonArrayU_getSizeW(m_pObj);
			}
		}
		
		public bool VerboseLogging{
			get {
				return (0 != JsonArray.CkJsonArrayU_getVerboseLoggingW(m_pObj));
			}
			set {
				JsonArray.CkJsonArrayU_putVerboseLoggingW(m_pObj,value ? 1 : 0);
			}
		}
				
		
		public string Version{
			get {
				return JsonArray.ckFromUni(JsonArray.CkJsonArrayU_versionW(m_pObj));
			}
		}
		

		// method: AddArrayAt
		public bool AddArrayAt(int index)
		{
			// Each Add*At returns false for a native status of 0 and true for any other value.
			int retVal = JsonArray.CkJsonArrayU_AddArrayAtW(m_pObj,index);
			return (retVal == 0) ? false : true;
		}

		// method: AddBoolAt
		public bool AddBoolAt(int index, bool value)
		{
			// The bool becomes 1 or 0 before crossing, because the import takes an int.
			int retVal = JsonArray.CkJsonArrayU_AddBoolAtW(m_pObj,index,((value == true)?1:0));
			return (retVal == 0) ? false : true;
		}

		// method: AddIntAt
		public bool AddIntAt(int index, int value)
		{
			int retVal = JsonArray.CkJsonArrayU_AddIntAtW(m_pObj,index,value);
			return (retVal == 0) ? false : true;
		}

		// method: AddNullAt
		public bool AddNullAt(int index)
		{
			int retVal = JsonArray.CkJsonArrayU_AddNullAtW(m_pObj,index);
			return (retVal == 0) ? false : true;
		}

		// method: AddNumberAt
		public bool AddNumberAt(int index, string numericStr)
		{
			// numericStr is passed as text and not parsed here, so its format is checked only on
			// the native side, if at all.
			int retVal = JsonArray.CkJsonArrayU_AddNumberAtW(m_pObj,index,numericStr);
			return (retVal == 0) ? false : true;
		}

		// method: AddObjectAt
		public bool AddObjectAt(int index)
		{
			int retVal = JsonArray.CkJsonArrayU_AddObjectAtW(m_pObj,index);
			return (retVal == 0) ? false : true;
		}

		// method: AddStringAt
		public bool AddStringAt(int index, string value)
		{
			int retVal = JsonArray.CkJsonArrayU_AddStringAtW(m_pObj,index,value);
			return (retVal == 0) ? false : true;
		}

		// method: ArrayAt
		public JsonArray ArrayAt(int index)
		{
			// A zero handle means no array came back, so null is returned instead of a wrapper
			// around IntPtr.Zero. Otherwise the new JsonArray adopts the handle and will dispose
			// it.
			IntPtr pRetObj = JsonArray.CkJsonArrayU_ArrayAtW(m_pObj,index);
			if(pRetObj == IntPtr.Zero) {
				return null;
			}
			return new JsonArray(pRetObj);
		}

		// method: BoolAt
		public bool BoolAt(int index)
		{
			int retVal = JsonArray.CkJsonArrayU_BoolAtW(m_pObj,index);
			// A nonzero native result reads as true; 0 reads as false.
			return (retVal == 0) ? false : true;
		}

		// method: DeleteAt
		public bool DeleteAt(int index)
		{
			// The same status-to-bool conversion as the Add*At methods applies here.
			int retVal = JsonArray.CkJsonArrayU_DeleteAtW(m_pObj,index);
			return (retVal == 0) ? false : true;
		}

		// method: Emit
		public string Emit()
		{
			IntPtr ptrVal = JsonArray.CkJsonArrayU_emitW(m_pObj);
			// The wrapper does no formatting itself; it only converts the returned text pointer
			// through ckFromUni.
			return JsonArray.ckFromUni(ptrVal);
		}

		// method: EmitSb
		public bool EmitSb(StringBuilder sb)
		{
			// A null sb is sent as IntPtr.Zero rather than dereferenced, so no
			// NullReferenceException can arise in this wrapper.
			int retVal = JsonArray.CkJsonArrayU_EmitSbW(m_pObj,(sb==null) ? IntPtr.Zero : sb.getImpl());
			return (retVal == 0) ? false : true;
		}

		// method: IntAt
		public int IntAt(int index)
		{
			// The native int is returned as is, with no status conversion, unlike the
			// bool-returning members.
			int intResult = JsonArray.CkJsonArrayU_IntAtW(m_pObj,index);
			return intResult;
		}

		// method: IsNullAt
		public bool IsNullAt(int index)
		{
			int retVal = JsonArray.CkJsonArrayU_IsNullAtW(m_pObj,index);
			// The result is 1 or another nonzero value for true and 0 for false, the same as every
			// other flag here.
			return (retVal == 0) ? false : true;
		}

		// method: Load
		public bool Load(string jsonArray)
		{
			// The whole JSON text crosses as one wide string, and only the int status comes back.
			int retVal = JsonArray.CkJsonArrayU_LoadW(m_pObj,jsonArray);
			return (retVal == 0) ? false : true;
		}

		// method: LoadSb
		public bool LoadSb(StringBuilder sb)
		{
			// Null handling is the same as in EmitSb: a null builder becomes IntPtr.Zero.
			int retVal = JsonArray.CkJsonArrayU_LoadSbW(m_pObj,(sb==null) ? IntPtr.Zero : sb.getImpl());
			return (retVal == 0) ? false : true;
		}

		// method: ObjectAt
		public JsonObject ObjectAt(int index)
		{
			IntPtr pRetObj = JsonArray.CkJsonArrayU_ObjectAtW(m_pObj,index);
			if(pRetObj == IntPtr.Zero) {
				return null;
			}
			// Same pattern as ArrayAt, except that the handle is adopted by a JsonObject, which
			// then owns it.
			return new JsonObject(pRetObj);
		}

		// method: SaveLastError
		public bool SaveLastError(string path)
		{
			// The path string is forwarded unchanged, and only the bool status returns to the
			// caller.
			int retVal = JsonArray.CkJsonArrayU_SaveLastErrorW(m_pObj,path);
			return (retVal == 0) ? false : true;
		}

		// method: SetBoolAt
		public bool SetBoolAt(int index, bool value)
		{
			// The bool is converted to an int in the same way as in AddBoolAt.
			int retVal = JsonArray.CkJsonArrayU_SetBoolAtW(m_pObj,index,((value == true)?1:0));
			return (retVal == 0) ? false : true;
		}

		// method: SetIntAt
		public bool SetIntAt(int index, int value)
		{
			int retVal = JsonArray.CkJsonArrayU_SetIntAtW(m_pObj,index,value);
			// The value and index pass through unchanged, and the status is reduced to bool.
			return (retVal == 0) ? false : true;
		}

		// method: SetNullAt
		public bool SetNullAt(int index)
		{
			int retVal = JsonArray.CkJsonArrayU_SetNullAtW(m_pObj,index);
			// Unlike AddNullAt, this targets an existing index; the wrapper itself does not check
			// that the index exists.
			return (retVal == 0) ? false : true;
		}

		// method: SetNumberAt
		public bool SetNumberAt(int index, string value)
		{
			int retVal = JsonArray.CkJsonArrayU_SetNumberAtW(m_pObj,index,value);
			// Like AddNumberAt, this sends the number as text for the native side to interpret.
			return (retVal == 0) ? false : true;
		}

		// method: SetStringAt
		public bool SetStringAt(int index, string value)
		{
			int retVal = JsonArray.CkJsonArrayU_SetStringAtW(m_pObj,index,value);
			// The string crosses as a wide pointer, and the int status becomes bool.
			return (retVal == 0) ? false : true;
		}

		// method: StringAt
		public string StringAt(int index)
		{
			IntPtr ptrVal = JsonArray.CkJsonArrayU_stringAtW(m_pObj,index);
			// The element text is read through ckFromUni, with no null check on the pointer in
			// this wrapper.
			return JsonArray.ckFromUni(ptrVal);
		}

		// method: TypeAt
		public int TypeAt(int index)
		{
			int intResult = JsonArray.CkJsonArrayU_TypeAtW(m_pObj,index);
			// The native type code is returned unchanged, and this class defines no names for its
			// values.
			return intResult;
		}





	}

}
