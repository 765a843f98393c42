/*
 * Adds nothing to CDB2_V95; CDBMSMngr picks it for DB2 9.7 and later, and for any major above 9.
 */
namespace DRAVAVEX.DorriNia
{
    class CDB2_V97 : CDB2_V95
    {
		# region 列挙型
        #endregion		

        #region 定数
        #endregion		

		#region CDB2_V97 のコンストラクタ
		/// <summary>
		/// CDB2_V97 のコンストラクタ
		/// </summary>
		public CDB2_V97()
		{
		}
		#endregion

        #region 変数
        #endregion

    }
}
