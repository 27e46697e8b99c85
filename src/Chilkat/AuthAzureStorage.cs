using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Azure Storage shared key authentication of HTTP requests.
	/// </summary>
	public class AuthAzureStorage : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkAuthAzureStorageU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkAuthAzureStorageU_DisposeW(IntPtr pObj);

		public AuthAzureStorage()
		{
			m_pObj = CkAuthAzureStorageU_CreateW();
			m_needDisposal = true;
		}

		public AuthAzureStorage(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~AuthAzureStorage()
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
				CkAuthAzureStorageU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
