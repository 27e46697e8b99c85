using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// An ordered chain of certificates.
	/// </summary>
	public class CertChain : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCertChainU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCertChainU_DisposeW(IntPtr pObj);

		public CertChain()
		{
			m_pObj = CkCertChainU_CreateW();
			m_needDisposal = true;
		}

		public CertChain(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~CertChain()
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
				CkCertChainU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
