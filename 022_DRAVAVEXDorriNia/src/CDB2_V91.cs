/*
 * Extends the DB2 handling of CDB2_V82 so that the DECFLOAT column type counts as numeric, can be
 * used in aggregation and gets its own GROUP BY choices. IsNumericType and CanUseColumnType ask
 * the base class first and add DECFLOAT only when it says no, while GetGroupByType tests DECFLOAT
 * first and passes every other type to the base. Each check compares the type after
 * SCDBAccessCommon.GetRemoveIdentity and upper-casing, so "decfloat" also matches. CDBMSMngr
 * creates this class for DB2 major version 9 with a minor below 5.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    class CDB2_V91 : CDB2_V82
    {
		# region 列挙型
        #endregion		

        #region 定数
        /// <summary>
        /// The type name is upper-cased before it is compared with this constant, so the constant
        /// must stay upper case.
        /// </summary>
        private const string STR_DECFLOAT = "DECFLOAT";
        #endregion		

		#region CDB2_V91 のコンストラクタ
		/// <summary>
		/// CDB2_V91 のコンストラクタ
		/// </summary>
		public CDB2_V91()
		{
		}
		#endregion

        #region 変数
        #endregion

		#region 数値型かどうかを返す
		/// <summary>
		/// 数値型かどうかを返す
		/// </summary>
        /// <param name="ColumnType">数値型かどうかを返す型</param>
        /// <returns>true:数値型	false:数値型でない</returns>
		public override bool IsNumericType(string ColumnType)
		{
            bool bRet = base.IsNumericType(ColumnType);
            if (!bRet)
            {
                if (SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper() == STR_DECFLOAT)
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
            // The list is cleared before either branch, so entries the caller's list held from an
            // earlier call do not stay beside the DECFLOAT choices.
            MethodName.Clear();
            if (SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper() == STR_DECFLOAT)
            {
                // DECFLOAT gets six choices in this order: none, sum, count, average, minimum,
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


            // 数値型 or datetime
            bRet = base.CanUseColumnType(ColumnType);

            // decfloat
            if (!bRet)
            {
                if (SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper() == STR_DECFLOAT)
                {
                    bRet = true;
                }
            }

            return bRet;
        }		
        #endregion
    }
}
