using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Azure shared access signature authentication of HTTP requests.
	/// </summary>
	public class AuthAzureSAS : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureSASU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureSASU_DisposeW(IntPtr pObj);

		public AuthAzureSAS()
		{
			m_pObj = CkAuthAzureSASU_CreateW();
			m_needDisposal = true;
		}

		public AuthAzureSAS(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~AuthAzureSAS()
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
				CkAuthAzureSASU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
