using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A date and time.
	/// </summary>
	public class CkDateTime : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCkDateTimeU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCkDateTimeU_DisposeW(IntPtr pObj);

		public CkDateTime()
		{
			m_pObj = CkCkDateTimeU_CreateW();
			m_needDisposal = true;
		}

		public CkDateTime(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~CkDateTime()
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
				CkCkDateTimeU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
