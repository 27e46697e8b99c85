using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A parsed URL.
	/// </summary>
	public class Url : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkUrlU_DisposeW(IntPtr pObj);

		public Url(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~Url()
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
				CkUrlU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
