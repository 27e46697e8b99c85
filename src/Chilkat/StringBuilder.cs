using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace Chilkat {

    //! This class is used for efficient string concatenation.
    public class StringBuilder : CkObject
    {


	/// <summary>
	/// True while this object still owns m_pObj and must free it; set once in a constructor and
	/// cleared only by disposeUnmanaged.
	/// </summary>
	bool m_needDisposal;
	/// <summary>
	/// Native handle for the builder; IntPtr.Zero once disposed.
	/// </summary>
	IntPtr m_pObj;

	/// <summary>
	/// Every entry point is the W variant with CharSet.Unicode, and string arguments are marshalled
	/// as LPWStr, i.e. UTF-16. The library name must match the native file the runtime loads, or
	/// the first call throws DllNotFoundException.
	/// </summary>
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern IntPtr CkStringBuilderU_CreateW();
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern void CkStringBuilderU_DisposeW(IntPtr handle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_getIntValueW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern void CkStringBuilderU_putIntValueW(IntPtr objHandle, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_getLastMethodSuccessW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern void CkStringBuilderU_putLastMethodSuccessW(IntPtr objHandle, int newVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_getLengthW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_AppendW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_AppendBdW(IntPtr objHandle, IntPtr binData, [MarshalAs(UnmanagedType.LPWStr)]string charset, int offset, int numBytes);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_AppendEncodedW(IntPtr objHandle, IntPtr binaryData, [MarshalAs(UnmanagedType.LPWStr)]string encoding);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_AppendIntW(IntPtr objHandle, int value);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_AppendInt64W(IntPtr objHandle, long value);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_AppendLineW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value, int crlf);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_AppendSbW(IntPtr objHandle, IntPtr sb);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern void CkStringBuilderU_ClearW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ContainsW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string str, int caseSensitive);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ContainsWordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string word, int caseSensitive);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ContentsEqualW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string str, int caseSensitive);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ContentsEqualSbW(IntPtr objHandle, IntPtr sb, int caseSensitive);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_DecodeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string encoding, [MarshalAs(UnmanagedType.LPWStr)]string charset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_EncodeW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string encoding, [MarshalAs(UnmanagedType.LPWStr)]string charset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_EndsWithW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string substr, int caseSensitive);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_EntityDecodeW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern IntPtr CkStringBuilderU_getAfterBetweenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string searchAfter, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern IntPtr CkStringBuilderU_getAsStringW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern IntPtr CkStringBuilderU_getBetweenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_GetDecodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string encoding, IntPtr pRetVal);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern IntPtr CkStringBuilderU_getEncodedW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string encoding, [MarshalAs(UnmanagedType.LPWStr)]string charset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern IntPtr CkStringBuilderU_getNthW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)]string delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern IntPtr CkStringBuilderU_lastNLinesW(IntPtr objHandle, int numLines, int bCrlf);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_LoadFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path, [MarshalAs(UnmanagedType.LPWStr)]string charset);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_PrependW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ReplaceW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string replacement);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ReplaceAllBetweenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark, [MarshalAs(UnmanagedType.LPWStr)]string replacement, int replaceMarks);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ReplaceBetweenW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string beginMark, [MarshalAs(UnmanagedType.LPWStr)]string endMark, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string replacement);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ReplaceIW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value, int replacement);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ReplaceWordW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string replacement);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern void CkStringBuilderU_SecureClearW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_SetNthW(IntPtr objHandle, int index, [MarshalAs(UnmanagedType.LPWStr)]string value, [MarshalAs(UnmanagedType.LPWStr)]string delimiterChar, int exceptDoubleQuoted, int exceptEscaped);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_SetStringW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string value);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_StartsWithW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string substr, int caseSensitive);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ToCRLFW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ToLFW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ToLowercaseW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_ToUppercaseW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_TrimW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_TrimInsideSpacesW(IntPtr objHandle);
	[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)] private static extern int CkStringBuilderU_WriteFileW(IntPtr objHandle, [MarshalAs(UnmanagedType.LPWStr)]string path, [MarshalAs(UnmanagedType.LPWStr)]string charset, int emitBom);


	// Constructor
	public  StringBuilder()
	  {
	    // A new native builder is created, and this object owns it, so the finalizer or
	    // disposeUnmanaged frees it.
	    m_pObj = CkStringBuilderU_CreateW();
	    m_needDisposal = true;
	  }

	/// <summary>
	/// This wraps an existing native handle and takes ownership of it, because m_needDisposal is
	/// set to true. Disposal frees it, so the same pointer must not be wrapped twice or freed
	/// elsewhere.
	/// </summary>
	public StringBuilder(System.IntPtr pObj)
	  {
	    m_pObj = pObj;
	    m_needDisposal = true;
	  }

	// Destructor
	~StringBuilder()
	  {
	    // This runs on the finalizer thread. It touches only the native handle, so no other
	    // managed object is relied on here.
	    disposeUnmanaged();
	  }

	protected override void disposeUnmanaged()
	  {
	    // This class can skip the disposeManaged since it has no
	    // member variables that hold the encapsulation of C++ objects.
	    if  (m_needDisposal)
	      {
		// The flag is cleared and the handle zeroed before the native free. A second call, such as
		// the finalizer running after an explicit dispose, then finds m_needDisposal false and
		// never frees the same handle twice.
		m_needDisposal = false;
                IntPtr tmp = m_pObj;
                // After disposal every member passes IntPtr.Zero to the native side instead of the
                // freed address.
                m_pObj = System.IntPtr.Zero;
		CkStringBuilderU_DisposeW(tmp);
	      }
	  }

	/// <summary>
	/// The handle stays owned by this object and is valid only until disposal; after that this
	/// returns IntPtr.Zero. AppendSb and ContentsEqualSb pass another builder's handle through
	/// here, so that builder must outlive the call.
	/// </summary>
	public IntPtr getImpl()
	  {
	    return m_pObj;
	  }

	public int IntValue {
	    get {
	      // Nothing is cached on the managed side, so each get or set crosses into native code.
	      return CkStringBuilderU_getIntValueW(m_pObj);
	    }
	    set {
	      CkStringBuilderU_putIntValueW(m_pObj,value);
	    }
	  }


	//! Indicates whether or not the last method called succeeded.
	public bool LastMethodSuccess {
	    get {
	      // Any nonzero native value counts as true, not just 1.
	      return CkStringBuilderU_getLastMethodSuccessW(m_pObj) == 0 ? false : true;
	    }
	    set {
	      // The native side receives exactly 1 or 0.
	      CkStringBuilderU_putLastMethodSuccessW(m_pObj,value ? 1 : 0);
	    }
	  }


	//! Returns the number of characters in the StringBuilder.
	public int Length {
	    get {
	      // Read from the native builder on each access; the count is in characters, per the
	      // member comment.
	      return CkStringBuilderU_getLengthW(m_pObj);
	    }
	  }


	//! <p>Appends a new string to the StringBuilder.</p>
	public System.Boolean Append(string value)
	  {
	    
	    
	    
	    // The native call reports success as an int: 0 maps to false, anything else to true. The
	    // other bool-returning members here follow the same mapping.
	    System.Int32 retVal = CkStringBuilderU_AppendW(m_pObj,value);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Appends a portion of binary data, using the specified
	//! charset encoding.</p>
	public System.Boolean AppendBd(Chilkat.BinData binData, string charset, int offset, int numBytes)
	  {
	    
	    
	    
	    // A null BinData is passed as IntPtr.Zero rather than throwing, so the native side decides
	    // the outcome.
	    System.Int32 retVal = CkStringBuilderU_AppendBdW(m_pObj,((binData == null) ? System.IntPtr.Zero : binData.getImpl()),charset,offset,numBytes);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Appends binary data as an encoded string, <i>BinaryData</i>, a byte array representing
	//! binary data that is to be encoded into a string. The encoding is determined by the
	//! <i>Encoding</i> parameter, which may be any of the following strings:</p>
	//! <ul>
	//! <li> base64 </li>
	//! <li> modBase64 </li>
	//! <li> base32 </li>
	//! <li> base16 </li>
	//! <li> hex </li>
	//! <li> url </li>
	//! <li> quoted-printable </li>
	//! <li> base58 </li>
	//! </ul>
	public System.Boolean AppendEncoded(System.Byte[] binaryData, string encoding)
	  {
	    
	    
	    
	    // A native byte container is created for the call and copied from the managed array. Both
	    // the container and any unmanaged copy are released only after the native call returns,
	    // because the native side reads them during the call.
	    IntPtr binaryData_Cpp = newCkByteData();
	    IntPtr binaryData_NM = ckFromBytes(binaryData, binaryData_Cpp);
	    System.Int32 retVal = CkStringBuilderU_AppendEncodedW(m_pObj,binaryData_Cpp,encoding);
	    // ckFromBytes may return IntPtr.Zero, and then there is no unmanaged buffer to free.
	    if (binaryData_NM != System.IntPtr.Zero) {Marshal.FreeHGlobal(binaryData_NM);}
	    disposeCkByteData(binaryData_Cpp);
	    return retVal == 0 ? false : true;
	  }

	//! <p>Appends an integer as an ASCII string to the StringBuilder.</p>
	public System.Boolean AppendInt(int value)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_AppendIntW(m_pObj,value);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Appends a 64-bit signed integer as an ASCII string to the StringBuilder.</p>
	public System.Boolean AppendInt64(System.Int64 value)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_AppendInt64W(m_pObj,value);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Appends a string to the StringBuilder and then adds a line-ending.
	//! Line-endings can be specified as either CRLF or LF.</p>
	public System.Boolean AppendLine(string value, bool crlf)
	  {
	    
	    
	    
	    // Convert.ToInt32 maps true to 1 and false to 0, which is how every bool flag in this
	    // class reaches the native side.
	    System.Int32 retVal = CkStringBuilderU_AppendLineW(m_pObj,value,System.Convert.ToInt32(crlf));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Appends the value of another StringBuilder object to the contents
	//! of this StringBuilder object.</p>
	public System.Boolean AppendSb(Chilkat.StringBuilder sb)
	  {
	    
	    
	    
	    // A null builder becomes IntPtr.Zero; the result then comes from the native call, not from
	    // a managed exception.
	    System.Int32 retVal = CkStringBuilderU_AppendSbW(m_pObj,((sb == null) ? System.IntPtr.Zero : sb.getImpl()));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Clears the string memory.</p>
	public void Clear()
	  {
	    CkStringBuilderU_ClearW(m_pObj);
	  }

	//! <p>Returns true if the specified string exists anywhere within the
	//! StringBuilder's value.</p>
	public System.Boolean Contains(string str, bool caseSensitive)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_ContainsW(m_pObj,str,System.Convert.ToInt32(caseSensitive));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Returns true if the specified word exists anywhere within the
	//! StringBuilder's value. A word consists of word-characters only,
	//! where word-characters are alphanumeric, underscore and dash.</p>
	public System.Boolean ContainsWord(string word, bool caseSensitive)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_ContainsWordW(m_pObj,word,System.Convert.ToInt32(caseSensitive));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Returns true if the StringBuilder's contents are exactly equal
	//! to <i>str</i>.</p>
	public System.Boolean ContentsEqual(string str, bool caseSensitive)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_ContentsEqualW(m_pObj,str,System.Convert.ToInt32(caseSensitive));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Returns true if the contents of this StringBuilder is exactly equal
	//! to the contents of another Stringbuilder.</p>
	public System.Boolean ContentsEqualSb(Chilkat.StringBuilder sb, bool caseSensitive)
	  {
	    
	    
	    
	    // Null compares as IntPtr.Zero. Whether that equals anything is up to the native side.
	    System.Int32 retVal = CkStringBuilderU_ContentsEqualSbW(m_pObj,((sb == null) ? System.IntPtr.Zero : sb.getImpl()),System.Convert.ToInt32(caseSensitive));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Decodes the value of the StringBuilder. The <i>Encoding</i> argument may be one of the
	//! following:</p>
	//! <ul>
	//! <li> base64 </li>
	//! <li> modBase64 </li>
	//! <li> base32 </li>
	//! <li> base16 </li>
	//! <li> hex </li>
	//! <li> url </li>
	//! <li> quoted-printable </li>
	//! <li> base58 </li>
	//! </ul>
	public System.Boolean Decode(string encoding, string charset)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_DecodeW(m_pObj,encoding,charset);
	    
	    return retVal == 0 ? false : true;
	  }

	//! Encodes the content of the StringBuilder as a string.
	//! Encodes the string based on
	//! <i>Encoding</i>. The allowed encoding strings
	//! are:
	//! <ul>
	//! <li> base64 </li>
	//! <li> modBase64 </li>
	//! <li> base32 </li>
	//! <li> base16 </li>
	//! <li> hex </li>
	//! <li> hexlower </li>
	//! <li> url </li>
	//! <li> quoted-printable </li>
	//! <li> base58 </li>
	//! </ul>
	public System.Boolean Encode(string encoding, string charset)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_EncodeW(m_pObj,encoding,charset);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Returns true if the specified substring exists at the end
	//! of the StringBuilder's value.</p>
	public System.Boolean EndsWith(string substr, bool caseSensitive)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_EndsWithW(m_pObj,substr,System.Convert.ToInt32(caseSensitive));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Replaces XML entities with their respective unicode characters.</p>
	public System.Boolean EntityDecode()
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_EntityDecodeW(m_pObj);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Searches for the nth occurrence, starting at the beginning, of the
	//! <i>searchAfter</i> string that occurs within the string appearing between the
	//! <i>beginMark</i> and <i>endMark</i> strings.
	//! If <i>searchAfter</i> is the empty string, then the returned number will be the nth occurrence
	//! of <i>beginMark</i>.
	//! <p>Returns the part of the string between <i>beginMark</i> and <i>endMark</i>
	//! after <i>searchAfter</i>. Returns
	//! an EMPTY STRING upon failure.</p>
	public System.String GetAfterBetween(string searchAfter, string beginMark, string endMark)
	  {
	    
	    
	          System.IntPtr retValPtr = CkStringBuilderU_getAfterBetweenW(m_pObj,searchAfter,beginMark,endMark);
	    
	    // The returned pointer is converted to a managed string. Per the member comment, failure
	    // shows up as an empty string, not null, so callers cannot tell "not found" from "found
	    // but empty" without LastMethodSuccess.
	    return ckFromUni(retValPtr);
	    

	  }

	//! <p>Returns the string values as a standard .NET string.</p>
	public System.String GetAsString()
	  {
	    
	    
	          System.IntPtr retValPtr = CkStringBuilderU_getAsStringW(m_pObj);
	    
	    // The whole contents are copied into a new managed string on each call, so repeated calls
	    // on a large builder cost a full copy each time.
	    return ckFromUni(retValPtr);
	    

	  }

	//! <p>Searches for the first occurrence of the <i>beginMark</i> string in the
	//! StringBuilder's value. If found, the portion of the string after the first
	//! occurrance of <i>beginMark</i> is searched for the first occurrance of <i>endMark</i>.
	//! Returns
	//! the part of the string between <i>beginMark</i> and <i>endMark</i>. Returns
	//! an EMPTY STRING on failure.</p>
	public System.String GetBetween(string beginMark, string endMark)
	  {
	    
	    
	          System.IntPtr retValPtr = CkStringBuilderU_getBetweenW(m_pObj,beginMark,endMark);
	    
	    // Only the first beginMark and the first endMark after it are used. For "a[x]b[y]" with
	    // "[" and "]" the result is "x".
	    return ckFromUni(retValPtr);
	    

	  }


	//! <p>Returns the unencoded value of the StringBuilder. The <i>encoding</i>
	//! argument can be any of the strings allowed as an encoding.</p>
	public System.Byte[] GetDecoded(string encoding)
	  {
	    
	    
	    
	    // The decoded bytes land in a native container that this method owns.
	    IntPtr binaryData_Cpp = newCkByteData();
	    CkStringBuilderU_GetDecodedW(m_pObj,encoding,binaryData_Cpp);
	    // The bytes are copied into a managed array before the container is disposed, since the
	    // data is gone once it is freed.
	    System.Byte[] binaryData_Nm = ckToBytes(binaryData_Cpp);
	    disposeCkByteData(binaryData_Cpp);
	    return binaryData_Nm;
	  }

	//! Returns the encoded content of the StringBuilder.
	//! Encodes the string based on
	//! <i>encoding</i>. The allowed encoding strings
	//! are:
	//! <ul>
	//! <li> base64 </li>
	//! <li> modBase64 </li>
	//! <li> base32 </li>
	//! <li> base16 </li>
	//! <li> hex </li>
	//! <li> hexlower </li>
	//! <li> url </li>
	//! <li> quoted-printable </li>
	//! <li> base58 </li>
	//! </ul>
	public System.String GetEncoded(string encoding, string charset)
	  {
	    
	    
	    
	          System.IntPtr retValPtr = CkStringBuilderU_getEncodedW(m_pObj,encoding,charset);
	    
	    return ckFromUni(retValPtr);
	    

	  }

	//! <p>Returns the nth part of the StringBuilder's contents, where parts are separated
	//! by <i>delimiterChar</i>. (The first part is at index 0.)</p>
	public System.String GetNth(int index, string delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
	  {
	    
	    
	    
	          // Index is zero-based. For "a,b,c" with delimiter "," index 1 gives "b". The two
	          // flags go over as 1 or 0.
	          System.IntPtr retValPtr = CkStringBuilderU_getNthW(m_pObj,index,delimiterChar,System.Convert.ToInt32(exceptDoubleQuoted),System.Convert.ToInt32(exceptEscaped));
	    
	    return ckFromUni(retValPtr);
	    

	  }

	//! <p>Returns the last N lines of the StringBuilder's value, where lines are delimited by either
	//! CRLF or LF line-endings.
	//! If bCrlf =
	//! true, then the CRLF line-ending is used, otherwise the LF line-ending
	//! is used.</p>
	public System.String LastNLines(int numLines, bool bCrlf)
	  {
	    
	    
	    
	          // bCrlf picks the line ending used in the returned text, per the member comment; it
	          // does not change the builder.
	          System.IntPtr retValPtr = CkStringBuilderU_lastNLinesW(m_pObj,numLines,System.Convert.ToInt32(bCrlf));
	    
	    return ckFromUni(retValPtr);
	    

	  }

	//! <p>Loads a file into a StringBuilder. The StringBuilder's value is set to the contents of the file. The <i>charset</i> indicates the charset encoding of the file
	//! being loaded. The possible values of this argument are: "utf-8", "utf-16", "windows-1252", and others. Textual data loaded
	//! will be converted to the encoding matching that of the StringBuilder object.
	//! If the charset is an empty string or is NULL, then the charset is taken as the current character encoding of the StringBuilder.</p>
	//! 
	//! <p>Some popular charsets include "utf-8", "iso-8859-1", "utf-16", "windows-1252", "Big5", "us-ascii", and any
	//! of the russian char sets.</p>
	public System.Boolean LoadFile(string path, string charset)
	  {
	    
	    
	    
	    // Per the member comment, an empty or null charset means the builder's current character
	    // encoding is used.
	    System.Int32 retVal = CkStringBuilderU_LoadFileW(m_pObj,path,charset);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Prepends a new string to the StringBuilder.</p>
	public System.Boolean Prepend(string value)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_PrependW(m_pObj,value);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Replaces all occurrences of a pattern with another. Return value
	//! is the number of replacements. The <i>Value</i> cannot
	//! be an empty string.</p>
	//! <p>Note: If the return value indicates any replacement has occurred this indicates the StringBuilder value
	//! has been modified.</p>
	public System.Int32 Replace(string value, string replacement)
	  {
	    
	    
	    
	    // The native count is returned unchanged, so 0 means nothing was replaced and the contents
	    // are unmodified. Per the member comment, an empty value is not allowed.
	    System.Int32 retVal = CkStringBuilderU_ReplaceW(m_pObj,value,replacement);
	    
	    return retVal;
	  }

	//! <p>Replaces text between a begin tag and end tag.
	//! If true is passed in <i>ReplaceMarks</i>, then
	//! the begin tag and end tag are also replaced (and
	//! therefore not included in the result). If there
	//! are multiple occurrences of <i>BeginMark</i> and
	//! <i>endMark</i> pairs, then all are replaced.</p>
	public System.Boolean ReplaceAllBetween(string beginMark, string endMark, string replacement, bool replaceMarks)
	  {
	    
	    
	    
	    // This reports only success or failure, unlike ReplaceBetween, which returns a count.
	    System.Int32 retVal = CkStringBuilderU_ReplaceAllBetweenW(m_pObj,beginMark,endMark,replacement,System.Convert.ToInt32(replaceMarks));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Replaces all the text between a begin mark tag and
	//! end mark tag. Returns the number of replacements. Upon
	//! return, the StringBuilder's value contains the modified
	//! string.</p>
	public System.Int32 ReplaceBetween(string beginMark, string endMark, string value, string replacement)
	  {
	    
	    
	    
	    // The count is returned as is; 0 means no occurrence of value between the marks was
	    // changed.
	    System.Int32 retVal = CkStringBuilderU_ReplaceBetweenW(m_pObj,beginMark,endMark,value,replacement);
	    
	    return retVal;
	  }

	//! <p>Replaces all instances of a string with another. Works like
	//! <b>Replace</b> except the comparison is case-insensitive. This method
	//! returns the number of replacements. Upon
	//! return, the StringBuilder's string contains
	//! the modified value.</p>
	public System.Int32 ReplaceI(string value, int replacement)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_ReplaceIW(m_pObj,value,replacement);
	    
	    return retVal;
	  }

	//! <p>This method replaces all word matches. It works like Replace, but ignores
	//! occurrences embedded in larger words. It returns the number of replacements. Upon
	//! return, the StringBuilder's string is modified
	//! with any replacements that occurred. A occurs when it is bounded on each side by
	//! either the beginning or end of the string, or by a non-word character. Word
	//! characters are alphanumeric, underscore, and dash.</p>
	public System.Int32 ReplaceWord(string value, string replacement)
	  {
	    
	    
	    
	    // Only matches bounded by the string ends or by non-word characters count. Replacing "cat"
	    // in "cat catalog" gives 1.
	    System.Int32 retVal = CkStringBuilderU_ReplaceWordW(m_pObj,value,replacement);
	    
	    return retVal;
	  }

	//! <p>Free memory held by the object, and also clears the memory before freeing.</p>
	public void SecureClear()
	  {
	    // Unlike Clear, this also wipes the memory before freeing it, per the member comment.
	    CkStringBuilderU_SecureClearW(m_pObj);
	  }

	//! <p>Sets the nth part of the StringBuilder's contents, where parts are separated
	//! by <i>delimiterChar</i>. (The first part is at index 0.)</p>
	public System.Boolean SetNth(int index, string value, string delimiterChar, bool exceptDoubleQuoted, bool exceptEscaped)
	  {
	    
	    
	    
	    // Index is zero-based, as in GetNth. The result is only success or failure, so an
	    // out-of-range index is reported as false rather than by an exception.
	    System.Int32 retVal = CkStringBuilderU_SetNthW(m_pObj,index,value,delimiterChar,System.Convert.ToInt32(exceptDoubleQuoted),System.Convert.ToInt32(exceptEscaped));
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Sets the value of the StringBuilder to a new string - destroying
	//! any data contained in the StringBuilder's previous value.</p>
	public System.Boolean SetString(string value)
	  {
	    
	    
	    
	    // The previous contents are discarded, not appended to.
	    System.Int32 retVal = CkStringBuilderU_SetStringW(m_pObj,value);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Returns true if the specified substring exists at the beginning
	//! of the StringBuilder's value.</p>
	public System.Boolean StartsWith(string substr, bool caseSensitive)
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_StartsWithW(m_pObj,substr,System.Convert.ToInt32(caseSensitive));
	    
	    return retVal == 0 ? false : true;
	  }

	//! Converts all LF line-endings to CR LF.
	public System.Boolean ToCRLF()
	  {
	    
	    
	    
	    // Only LF is converted, per the member comment. For "a\nb" the result is "a\r\nb".
	    System.Int32 retVal = CkStringBuilderU_ToCRLFW(m_pObj);
	    
	    return retVal == 0 ? false : true;
	  }

	//! Converts all CR and CRLF line-endings to LF.
	public System.Boolean ToLF()
	  {
	    
	    
	    
	    // Lone CR and CRLF both become LF. For "a\r\nb\rc" the result is "a\nb\nc".
	    System.Int32 retVal = CkStringBuilderU_ToLFW(m_pObj);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Changes all uppercase characters to lowercase in the StringBuilder's string. The modified string is left in the StringBuilder object.</p>
	public System.Boolean ToLowercase()
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_ToLowercaseW(m_pObj);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Changes all lowercase characters to uppercase in the StringBuilder's string. The modified string is left in the StringBuilder object.</p>
	public System.Boolean ToUppercase()
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_ToUppercaseW(m_pObj);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Trims spaces and other white-space words (i.e. CRLF,
	//! tab, newline) so no white-space is in the beginning or
	//! end. When called, any leading and trailing white-space-words
	//! and spaces are removed. Internal spaces and
	//! white-space-words are not changed. The modified value
	//! is left in the StringBuilder object.</p>
	public System.Boolean Trim()
	  {
	    
	    
	    
	    System.Int32 retVal = CkStringBuilderU_TrimW(m_pObj);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Trims internal spaces and white-space words to a single
	//! space char. When called, all consecutive interior spaces
	//! are removed and replaced with a single space char (0x20).
	//! Other white-space words such as CRLF, tab, newline
	//! are replaced with a single space char (0x20).
	//! The value is left in the StringBuilder's object.</p>
	public System.Boolean TrimInsideSpaces()
	  {
	    
	    
	    
	    // Each interior run of whitespace becomes one 0x20. For "a \t\r\n b" the result is "a b".
	    System.Int32 retVal = CkStringBuilderU_TrimInsideSpacesW(m_pObj);
	    
	    return retVal == 0 ? false : true;
	  }

	//! <p>Writes the string content of a StringBuilder to a file. The <i>Charset</i> indicates the character encoding of
	//! the file.
	//! It is possible to specify the "utf-16" charset, and the file that is produced will be in
	//! UCS-2 format for Unicode characters outside of the set representable in one UCS-2 character. If the Windows
	//! 1252 charset is specified, non-windows-1252 codepoints are converted to a loss character.
	//! If the loss character is '?', then the resulting file will contain question marks instead of the intended characters.
	//! If the charset is Windows-1252, then viable alternatives are "utf-8", "utf-16".</p>
	//! 
	//! <p>Some popular charsets include "utf-8", "iso-8859-1", "utf-16", "windows-1252", "Big5", "us-ascii", and any
	//! of the russian char sets.</p>
	public System.Boolean WriteFile(string path, string charset, bool emitBom)
	  {
	    
	    
	    
	    // emitBom goes over as 1 or 0. Per the member comment, characters the chosen charset
	    // cannot hold are written as a loss character.
	    System.Int32 retVal = CkStringBuilderU_WriteFileW(m_pObj,path,charset,System.Convert.ToInt32(emitBom));
	    
	    return retVal == 0 ? false : true;
	  }



    }
}
