using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A JSON object.
	/// </summary>
	public class JsonObject : CkObject
	{
		private bool m_needDisposal;
		private IntPtr m_pObj;

		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern IntPtr CkJsonObjectU_CreateW();
		[DllImport("chilkatMono-9_5_0", CharSet = CharSet.Unicode)]
		private static extern void CkJsonObjectU_DisposeW(IntPtr pObj);

		public JsonObject()
		{
			m_pObj = CkJsonObjectU_CreateW();
			m_needDisposal = true;
		}

		public JsonObject(IntPtr pObj)
		{
			m_pObj = pObj;
			m_needDisposal = true;
		}

		~JsonObject()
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
				CkJsonObjectU_DisposeW(tmp);
			}
		}

		public IntPtr getImpl()
		{
			return m_pObj;
		}
	}
}
