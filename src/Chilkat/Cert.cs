using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A digital certificate, with its private key when it has one.
	/// </summary>
	public class Cert : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkCertU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkCertU_DisposeW(IntPtr pObj);

		public Cert()
		{
			m_pObj = CkCertU_CreateW();
			m_needDisposal = true;
		}

		public Cert(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~Cert()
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
				CkCertU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
