/*
 * Extends COracle9 so that Oracle BINARY_DOUBLE and BINARY_FLOAT columns count as numeric, can be
 * used in aggregation and get their own GROUP BY choices. Type names are compared after
 * SCDBAccessCommon.GetRemoveIdentity and upper-casing, and all other types go to COracle9.
 * CDBMSMngr creates this class for Oracle major 10, and COracle11 inherits it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    class COracle10 : COracle9
    {
        #region 定数
        /// <summary>
        /// Both names are compared with an upper-cased type name, so they must stay upper case.
        /// </summary>
        private const string STR_BINARY_DOUBLE = "BINARY_DOUBLE";
        private const string STR_BINARY_FLOAT = "BINARY_FLOAT";
        #endregion				

		#region COracle10 コンストラクタ
		/// <summary>
		/// COracle10 コンストラクタ
		/// </summary>
		public COracle10()
		{
		}
		#endregion

        #region 数値型かどうかを返す
        /// <summary>
        /// 数値型かどうかを返す
        /// </summary>
        /// <param name="ColumnType">数値型かどうかを返す型</param>
        /// <returns>true:数値型	false:数値型でない</returns>
        public override bool IsNumericType(string ColumnType)
        {
            // Base types are tried first, and the two binary types are added only when COracle9
            // answers false.
            bool bRet = base.IsNumericType(ColumnType);
            if (!bRet)
            {
                string sColumeType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
                if (sColumeType == STR_BINARY_DOUBLE || sColumeType == STR_BINARY_FLOAT)
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        #endregion

        #region GROUP BY の集計方法を返す
        /// <summary>
        /// GROUP BY の集計方法を返す
        /// </summary>
        /// <param name="ColumnType">GROUP BY の集計方法を返す型</param>
        /// <param name="MethodName">GROUP BY の集計方法</param>
        public override void GetGroupByType(string ColumnType, ref List<string> MethodName)
        {
            // The list is cleared before either branch, so entries from an earlier call on the
            // caller's list do not stay.
            MethodName.Clear();
            string sColumeType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
            if (sColumeType == STR_BINARY_DOUBLE || sColumeType == STR_BINARY_FLOAT)
            {
                // Both binary types get the same six choices: none, sum, count, average, minimum,
                // maximum.
                MethodName.Add("指定なし");
                MethodName.Add("合計");
                MethodName.Add("件数");
                MethodName.Add("平均");
                MethodName.Add("最小");
                MethodName.Add("最大");
            }
            else
            {
                base.GetGroupByType(ColumnType, ref MethodName);
            }
        }
        #endregion

        #region カラムの型が集計で使用可能かどうかを返す
        /// <summary>
        /// カラムの型が集計で使用可能かどうかを返す
        /// </summary>
        /// <param name="ColumnType">集計で使用可能かどうか返す型</param>
        /// <returns>true：使用可能	false：使用不可</returns>
        public override bool CanUseColumnType(string ColumnType)
        {
            bool bRet = false;

            // If the base answers true, the binary-type check is skipped.
            bRet = base.CanUseColumnType(ColumnType);
            if (!bRet)
            {
                string sColumeType = SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper();
                if (sColumeType == STR_BINARY_DOUBLE || sColumeType == STR_BINARY_FLOAT)
                {
                    bRet = true;
                }
            }

            return bRet;
        }
        #endregion
    }
}
