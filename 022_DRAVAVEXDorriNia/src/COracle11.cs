/*
 * Adds nothing to COracle10; CDBMSMngr uses it for Oracle major 11 and any higher major.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    class COracle11 : COracle10
    {
        #region COracle11 コンストラクタ
        /// <summary>
        /// COracle11 コンストラクタ
        /// </summary>
        public COracle11()
		{
		}
		#endregion
    }
}
