using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// An asynchronous method call, run on a background thread.
	/// </summary>
	public class Task : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkTaskU_DisposeW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_RunW(IntPtr pObj);
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern int CkTaskU_FinishW(IntPtr pObj, IntPtr outData);

		public Task(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~Task()
		{
			disposeUnmanaged();
		}

		// Called in finalizers to dispose of unmanaged C++ resources created by the constructors.
		protected override void disposeUnmanaged()
		{
			if (m_needDisposal) {
				m_needDisposal = false;
				IntPtr tmp = m_pObj;
				m_pObj = IntPtr.Zero;
				CkTaskU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}

		/// <summary>
		/// Starts the task on a background thread.
		/// </summary>
		/// <returns>true for success, false for failure (already started).</returns>
		public bool Run()
		{
			int retVal = CkTaskU_RunW(m_pObj);
			return (retVal == 0) ? false : true;
		}

		/// <summary>
		/// Waits for the task to end (running it first if it was never started) and returns the
		/// original method's return value: a bool, int, long, string or byte[]; true for a method
		/// that returns an object (taken with LoadTaskResult); null for a void method or a null result.
		/// </summary>
		public object Finish()
		{
			IntPtr d = newCkByteData();
			int kind = CkTaskU_FinishW(m_pObj, d);
			byte[] b = ckToBytes(d);
			disposeCkByteData(d);
			switch (kind) {
				case 1: return b[0] != 0;
				case 2: return BitConverter.ToInt32(b, 0);
				case 3: return BitConverter.ToInt64(b, 0);
				case 4: return System.Text.Encoding.Unicode.GetString(b);
				case 5: return b;
				case 6: return true;
				default: return null;
			}
		}
	}
}
