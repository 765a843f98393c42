/*
 * Adds nothing to CDB2_V91; CDBMSMngr picks it for DB2 major 9 with minor 5 or 6.
 */
namespace DRAVAVEX.DorriNia
{
    class CDB2_V95 : CDB2_V91
    {
		# region 列挙型
        #endregion		

        #region 定数
        #endregion		

		#region CDB2_V95 のコンストラクタ
		/// <summary>
		/// CDB2_V95 のコンストラクタ
		/// </summary>
		public CDB2_V95()
		{
		}
		#endregion

        #region 変数
        #endregion

    }
}
