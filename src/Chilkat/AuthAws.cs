using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// AWS signature authentication of HTTP requests.
	/// </summary>
	public class AuthAws : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAuthAwsU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAwsU_DisposeW(IntPtr pObj);

		public AuthAws()
		{
			m_pObj = CkAuthAwsU_CreateW();
			m_needDisposal = true;
		}

		public AuthAws(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~AuthAws()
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
				CkAuthAwsU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
