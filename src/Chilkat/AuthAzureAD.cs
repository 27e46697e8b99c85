using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Azure AD authentication of HTTP requests.
	/// </summary>
	public class AuthAzureAD : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureADU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureADU_DisposeW(IntPtr pObj);

		public AuthAzureAD()
		{
			m_pObj = CkAuthAzureADU_CreateW();
			m_needDisposal = true;
		}

		public AuthAzureAD(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~AuthAzureAD()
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
				CkAuthAzureADU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
