using System;
using System.Collections.Generic;
using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DNE3.2(ver 3.1以前)/Append.de3のデータ格納用クラス
    /// </summary>
    public class CDne3AppendInfo : VCDne3JobInfo
    {
        #region 定数
        /// <summary>
        /// 追加
        /// </summary>
        public const int APPEND = 0;
        /// <summary>
        /// 接続
        /// </summary>
        public const int JOIN = 1;
        /// <summary>
        /// 追加(接続)
        /// </summary>
        public const int PLUS_APPEND = 2;
        /// <summary>
        /// 追加(接続)
        /// </summary>
        public const int APPEND_PLUS = 3;
        /// <summary>
        /// 接続(追加)
        /// </summary>
        public const int JOIN_PLUS = 4;

        /// <summary>
        /// レコード追加のデフォルト値：しない
        /// </summary>
        public const int DEF_RecAppend = 2;
        /// <summary>
        /// 項目一致の種類のデフォルト値：左一致
        /// </summary>
        public const int DEF_TypeMatching = 0;
        /// <summary>
        /// 元データ項目の順番のデフォルト値：優先しない
        /// </summary>
        public const int DEF_TypeOrder = 0;
        /// <summary>
        /// 出力項目数のデフォルト値：0
        /// </summary>
        public const int DEF_CntOutputClms = 0;
        /// <summary>
        /// ファイル種別のデフォルト値：0：元データ項目
        /// </summary>
        public const int DEF_FileType = 0;
        /// <summary>
        /// 項目出力順序のデフォルト値：0
        /// </summary>
        public const int DEF_IdxOrg = 0;

        /// <summary>
        /// 左一致
        /// </summary>
        public const int LEFT = 0;
        /// <summary>
        /// ==
        /// </summary>
        public const int EQUAL = 1;
        /// <summary>
        /// ！=
        /// </summary>
        public const int NOTEQ = 2;
        /// <summary>
        /// 一致のみ
        /// </summary>
        public const int MATCHING = 0;
        /// <summary>
        /// 元データ優先
        /// </summary>
        public const int SOURCE = 1;
        /// <summary>
        /// 照合データ優先
        /// </summary>
        public const int MASTER = 2;

        /// <summary>
        /// 元データ項目
        /// </summary>
        public const int FILE_TYPE_BASE = 0;
        /// <summary>
        /// 照合データ項目
        /// </summary>
        public const int FILE_TYPE_MASTER = 1;
        #endregion 定数

        /// <summary>
        /// 処理種別
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 元データの項目存在行
        /// </summary>
        public bool ExistsClmBase { get; set; }

        /// <summary>
        /// 照合データの項目存在行
        /// </summary>
        public bool ExistsClmMaster { get; set; }

        /// <summary>
        /// レコード追加種別
        /// </summary>
        public int RecAppend { get; set; }

        /// <summary>
        /// 元データファイル
        /// </summary>
        public string PathBase { get; set; }

        /// <summary>
        /// 照合データファイル
        /// </summary>
        public string PathMaster { get; set; }

        /// <summary>
        /// 追加データファイル
        /// </summary>
        public string PathAppend { get; set; }

        /// <summary>
        /// 出力データファイル
        /// </summary>
        public string PathOutput { get; set; }

        /// <summary>
        /// 元データの項目存在行
        /// </summary>
        public int IdxBase { get; set; }

        /// <summary>
        /// 照合データの項目存在行
        /// </summary>
        public int IdxMaster { get; set; }

        /// <summary>
        /// 項目値の変換対象
        /// </summary>
        public int TypeMatching { get; set; }

        /// <summary>
        /// 元データ項目の順序種別
        /// </summary>
        public int TypeOrder { get; set; }

        /// <summary>
        /// 出力項目数
        /// </summary>
        public int CntOutputClms { get; set; }

        /// <summary>
        /// 出力項目情報
        /// </summary>
        public List<SColumnInfo> ColumnInfo { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CDne3AppendInfo() : base()
        {
            ColumnInfo = new List<SColumnInfo>();
        }

        /// <summary>
        /// 出力情報のId文字列を取得する
        /// </summary>
        /// <returns>出力情報のId文字列</returns>
        public string GetColumnInfoString()
        {
            string strRet = string.Empty;
            // Entries are joined with commas and no trailing comma. Master-file columns get a
            // leading "-". For example, {BASE,3},{MASTER,5} gives "3,-5", and an empty list gives
            // "".
            for (int iCnt = 0; iCnt < this.ColumnInfo.Count; iCnt++)
            {
                // ファイル種別が照合データだった場合
                if (FILE_TYPE_MASTER == ColumnInfo[iCnt].FileType)
                {
                    // A master column with IdxOrg 0 comes out as "-0", which keeps it distinct
                    // from the base column "0".
                    strRet += string.Format("-{0}", ColumnInfo[iCnt].IdxOrg.ToString());
                }
                else
                {
                    strRet += ColumnInfo[iCnt].IdxOrg.ToString();
                }

                if (ColumnInfo.Count - 1 > iCnt)
                {
                    strRet += ",";
                }
            }

            return strRet;
        }

        /// <summary>
        /// Ver3.x用 出力項目情報格納クラス
        /// </summary>
        public struct SColumnInfo
        {
            /// <summary>
            /// 項目の種類
            /// </summary>
            public int FileType { get; set; }

            /// <summary>
            /// 元の項目の列番号
            /// </summary>
            public int IdxOrg { get; set; }
        };
    }
}
