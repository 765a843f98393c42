using System.Collections.Generic;
using System.Data;

namespace DRAVAVEX.DorriNia
{
    //各DB接続クラスの基底クラス
    public abstract class VCConnect
    {
        #region 定数宣言
        //テーブル情報定義
        protected const string STR_TABLES          = "Tables";
        /// <summary>
        /// These are the collection names passed to DbConnection.GetSchema.
        /// </summary>
        protected const string STR_VIEWS           = "Views";
        /// <summary>
        /// The name of the schema collection used to list synonyms.
        /// </summary>
        protected const string STR_SYNONYMS        = "Synonyms";

        //DBMSに取得する値
        protected const string STR_TABLE = "TABLE";
        /// <summary>
        /// These are table-type values that a DBMS may report in its TABLE_TYPE column.
        /// </summary>
        protected const string STR_VIEW  = "VIEW";
        /// <summary>
        /// The table-type value a DBMS may report for a synonym.
        /// </summary>
        protected const string STR_SYNONYM = "SYNONYM";
        /// <summary>
        /// The table-type value a DBMS may report for an alias.
        /// </summary>
        protected const string STR_ALIAS = "ALIAS";
        /// <summary>
        /// The table-type value a DBMS may report for a system table.
        /// </summary>
        protected const string STR_SYSTEM_TABLE = "SYSTEM TABLE";
        //テーブル種別名
        protected const string STR_TABLE_TYPE         = "TABLE_TYPE";
        //スキーマ名
        protected const string STR_TABLE_SCHEM        = "TABLE_SCHEM";
        //テーブル名
        protected const string STR_TABLE_NAME         = "TABLE_NAME";

        //カラム情報定義
        protected const string STR_COLUMN             = "Columns";
        /// <summary>
        /// This is the column name read from the Columns schema rows.
        /// </summary>
        protected const string STR_COLUMN_NAME        = "COLUMN_NAME";
        /// <summary>
        /// This is the type-name column in the schema data.
        /// </summary>
        protected const string STR_TYPE_NAME          = "TYPE_NAME";

        //テーブルオーナー名
        protected const string STR_TABLE_OWNER        = "TABLE_OWNER";

        //インデックス情報定義
        protected const string STR_INDEX              = "Indexes";

        #endregion

        #region メンバ変数定義

        //DBMS名
        protected string m_DBMSName;

        #endregion

        #region アクセス系メソッド

        /// <summary>
        /// Connectionを開く
        /// </summary>
        public abstract void Open();

        /// <summary>
        /// Connectionを閉じる
        /// </summary>
        public abstract void Close();

        /// <summary>
        ///  Connectionのキャンセルを行う
        /// </summary>
        public abstract void Cancel();

        /// <summary>
        ///  SQL文の発行を行う
        /// </summary>
        /// <param name="SQLString">SQL文</param>
        /// <returns>成否</returns>
        public abstract bool SQLPublication(string SQLString);

        #endregion

        #region データベース情報取得系メソッド

        /// <summary>
        /// テーブル名一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableNameList">テーブル名一覧</param>
        /// <returns>成否</returns>
        public abstract bool GetTableNames(string SchemaName, List<SCDBAccessCommon.STableName> TableNameList);

        /// <summary>
        /// ビュー名一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="ViewNameList">ビュー名一覧</param>
        /// <returns>成否</returns>
        public abstract bool GetViewNames(string SchemaName, List<SCDBAccessCommon.STableName> ViewNameList);

        /// <summary>
        /// シノニム名一覧を取得する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="SynonymNameList">シノニム名一覧</param>
        /// <returns>成否</returns>
        public abstract bool GetSynonymNames(string SchemaName, List<SCDBAccessCommon.STableName> SynonymNameList);

        /// <summary>
        /// データベース情報を取得する
        /// </summary>
        /// <param name="sDataBaseInfo">データベース情報</param>
        /// <returns>成否</returns>
        public abstract bool GetDataBaseInfo(out SCDBAccessCommon.SDataBaseInfo sDataBaseInfo);

        #endregion

        #region テーブル項目関連メソッド
        /// <summary>
        /// 属性名一覧を取得
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnNameList">属性名一覧</param>
        /// <param name="ColumnAttrNameList">属性名と型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public abstract bool GetColumnNames(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList);

        /// <summary>
        /// 属性名一覧を取得(ORACLE用)
        /// </summary>
        /// <param name="SchemaName">アクセスするＤＢのスキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnNameList">属性名一覧</param>
        /// <param name="ColumnAttrNameList">型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public abstract bool GetColumnNamesOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnNameList, Dictionary<string, string> ColumnAttrNameList);

        /// <summary>
        /// SQL実行時の属性名を取得
        /// </summary>
        /// <param name="FieldNames">属性名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public abstract bool GetFieldName(List<string> FieldNames);

        /// <summary>
        /// 属性と型名一覧を取得
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnAttrList">属性名と型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public abstract bool GetDataTypeInfo(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList);

        /// <summary>
        /// 属性と型名一覧を取得（ORACLE用）
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <param name="ColumnAttrList">属性名と型名一覧</param>
        /// <returns>取得結果（False:失敗 True:成功）</returns>
        public abstract bool GetDataTypeInfoOfOracle(string SchemaName, string TableName, Dictionary<string, string> ColumnAttrList);

        /// <summary>
        /// インデックス一覧を取得
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        /// <returns>インデックス情報</returns>
        public abstract DataTable GetIndexsInfo(string SchemaName, string TableName);
        #endregion

        #region 取得系メソッド

        /// <summary>
        /// １レコード取得
        /// </summary>
        /// <param name="RowDBData">１レコードのデータ</param>
        /// <returns>正常：True / 異常 ：False</returns>
        public abstract bool GetNextRowDBData(List<object> RowDBData);

        /// <summary>
        /// 指定列分のデータを取得する
        /// </summary>
        /// <param name="ColumnDBData">列ごとのデータ</param>
        /// <param name="nColumnCnt">カウンタ</param>
        /// <param name="nMaxRecord">最大レコード数</param>
        /// <returns>正常：True / 異常 ：False</returns>
        public abstract bool GetColumnDBData(List<string> ColumnDBData, int nColumnCnt, int nMaxRecord);

        #endregion
    }
}
