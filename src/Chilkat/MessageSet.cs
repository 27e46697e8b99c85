using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A set of IMAP message sequence numbers or UIDs.
	/// </summary>
	public class MessageSet : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkMessageSetU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkMessageSetU_DisposeW(IntPtr pObj);

		public MessageSet()
		{
			m_pObj = CkMessageSetU_CreateW();
			m_needDisposal = true;
		}

		public MessageSet(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~MessageSet()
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
				CkMessageSetU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
