using System;

namespace DRAVAVEX.DorriNia
{
    #region スキーマ情報用データテーブルクラス
    /// <summary>
    /// DB2から取得したスキーマ情報取込ファイルにあわせたデータテーブルクラス
    /// </summary>
    public class CDne3DsnTableInfo
    {
        /// <summary>
        /// DB.スキーマの有無
        /// </summary>
        public Boolean HaveSchema;

        /// <summary>
        /// DB.スキーマ名
        /// </summary>
        public String SchemaName;

        /// <summary>
        /// テーブル名
        /// </summary>
        public String TableName;

        /// <summary>
        /// ボタン-順位
        /// </summary>
        public String ButtonOrder;

        /// <summary>
        /// ボタン-表示名
        /// </summary>
        public String ButtonName;

        /// <summary>
        /// キー(スキーマ名付きテーブル名)
        /// </summary>
        public String ColumnKey;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDne3DsnTableInfo()
        {
        }
    }
    #endregion
}
