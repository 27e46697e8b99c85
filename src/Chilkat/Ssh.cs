using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// An SSH connection.
	/// </summary>
	public class Ssh : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkSshU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkSshU_DisposeW(IntPtr pObj);

		public Ssh()
		{
			m_pObj = CkSshU_CreateW();
			m_needDisposal = true;
		}

		public Ssh(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~Ssh()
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
				CkSshU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
