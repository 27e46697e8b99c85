using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Binary data, filled and read by other Chilkat objects.
	/// </summary>
	public class BinData : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkBinDataU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkBinDataU_DisposeW(IntPtr pObj);

		public BinData()
		{
			m_pObj = CkBinDataU_CreateW();
			m_needDisposal = true;
		}

		public BinData(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~BinData()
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
				CkBinDataU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
