using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Google OAuth2 authentication of HTTP requests.
	/// </summary>
	public class AuthGoogle : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAuthGoogleU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthGoogleU_DisposeW(IntPtr pObj);

		public AuthGoogle()
		{
			m_pObj = CkAuthGoogleU_CreateW();
			m_needDisposal = true;
		}

		public AuthGoogle(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~AuthGoogle()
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
				CkAuthGoogleU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
