using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// OAuth 1.0a signing of HTTP requests.
	/// </summary>
	public class OAuth1 : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkOAuth1U_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkOAuth1U_DisposeW(IntPtr pObj);

		public OAuth1()
		{
			m_pObj = CkOAuth1U_CreateW();
			m_needDisposal = true;
		}

		public OAuth1(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~OAuth1()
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
				CkOAuth1U_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
