using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Base class of every Chilkat wrapper: disposal of the native object and the marshalling of
	/// strings and byte data (CkByteData) to and from the native library.
	/// </summary>
	public class CkObject
	{
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkByteData_Create();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkByteData_Dispose(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkByteData_borrowData(IntPtr pObj, IntPtr data, int len);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkByteData_getSize(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkByteData_getData(IntPtr pObj);

		// Called in finalizers to release the native object.
		protected virtual void disposeUnmanaged()
		{
		}

		// Reads a string returned by the native library (owned by the native object).
		protected static string ckFromUni(IntPtr p)
		{
			return (p == IntPtr.Zero) ? null : Marshal.PtrToStringUni(p);
		}

		protected static IntPtr newCkByteData()
		{
			return CkByteData_Create();
		}

		protected static void disposeCkByteData(IntPtr ckByteData)
		{
			CkByteData_Dispose(ckByteData);
		}

		// Copies bytes into a CkByteData; the caller frees the returned buffer after the call.
		protected static IntPtr ckFromBytes(byte[] bytes, IntPtr ckByteData)
		{
			if (bytes == null) {
				return IntPtr.Zero;
			}
			IntPtr buf = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
			Marshal.Copy(bytes, 0, buf, bytes.Length);
			CkByteData_borrowData(ckByteData, buf, bytes.Length);
			return buf;
		}

		protected static byte[] ckToBytes(IntPtr ckByteData)
		{
			byte[] bytes = new byte[CkByteData_getSize(ckByteData)];
			if (bytes.Length > 0) {
				Marshal.Copy(CkByteData_getData(ckByteData), bytes, 0, bytes.Length);
			}
			return bytes;
		}
	}
}
