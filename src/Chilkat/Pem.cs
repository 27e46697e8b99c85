using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A PEM bundle of certificates and keys.
	/// </summary>
	public class Pem : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkPemU_DisposeW(IntPtr pObj);

		public Pem(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~Pem()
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
				CkPemU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
