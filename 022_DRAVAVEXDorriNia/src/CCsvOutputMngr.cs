/*
 * Forwards CSV output calls to static CImport methods: OpenFile asks CImport to create the output
 * object, writes and error queries pass straight through, and Dispose asks it to delete the
 * object.
 */
using System.Text;

namespace DRAVAVEX.DorriNia
{
	class CCsvOutputMngr : System.IDisposable
	{
		private bool m_fDisposed;

		public CCsvOutputMngr()
		{
		}

		~CCsvOutputMngr()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool fDisposing)
		{
			// The flag makes repeated Dispose calls skip deletion, and the finalizer passes false,
			// so only an explicit Dispose deletes the object.
			if (!m_fDisposed) {
				if (fDisposing) {
					CImport.DeleteCsvOutPutObject();
				}
			}
			m_fDisposed = true;
		}

		public bool OpenFile(string FilePath)
		{
			return CImport.CreateCsvOutPutObject(FilePath);
		}

		public bool WriteBlockData(string pszBuffer)
		{
			return CImport.WriteBlockData(pszBuffer);
		}

		public bool GetErrorMsg(StringBuilder pszErrorMsg)
		{
			return CImport.GetErrorMsg(pszErrorMsg);
		}
	}
}
