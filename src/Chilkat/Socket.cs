using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A connection that other objects can use as a tunnel.
	/// </summary>
	public class Socket : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSocketU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSocketU_DisposeW(IntPtr pObj);

		public Socket()
		{
			m_pObj = CkSocketU_CreateW();
			m_needDisposal = true;
		}

		public Socket(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~Socket()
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
				CkSocketU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
