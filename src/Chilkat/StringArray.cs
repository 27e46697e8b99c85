using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A list of strings.
	/// </summary>
	public class StringArray : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkStringArrayU_DisposeW(IntPtr pObj);

		public StringArray(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~StringArray()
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
				CkStringArrayU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
