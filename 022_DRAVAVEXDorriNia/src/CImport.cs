using System.Runtime.InteropServices;

using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// P/Invoke declarations for dnhOdbc.dll. None of the functions takes a handle, so the library
    /// holds one ODBC object and one CSV output object itself. Create calls must precede the calls
    /// that use them, and Delete calls must follow them. Each returns only a bool, and error text
    /// is fetched separately with GetErrorMsg. The StringBuilder passed to GetErrorMsg or
    /// GetSynonymName must already have enough capacity, because the native side writes into that
    /// buffer.
    /// </summary>
    public class CImport
    {
        #region ネイティブライブラリインポート

        /// <summary>
        /// 新規オブジェクトの作成
        /// </summary>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "CreateOdbcObject")]
        public extern static bool CreateOdbcObject();
        /// <summary>
        /// ODBCデータベースに接続
        /// </summary>
        /// <param name="pszBuffer">接続文字列</param>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "ODBCConncet")]
        public extern static bool ODBCConncet(string pszBuffer);
        /// <summary>
        /// SQLの同義語用変数にテーブル（ビュー）名に使用している同義語名とスキーマ名をセットします
        /// </summary>
        /// <param name="TableName">テーブル（ビュー）名</param>
        /// <param name="nTableNameLen">テーブル名の長さ</param>
        /// <param name="SchemaName">同義語のスキーマ名</param>
        /// <param name="nSchemaNameLen">スキーマ名の長さ</param>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "SQLBindSynonymName")]
        public extern static bool SQLBindSynonymName(string TableName, int nTableNameLen, string SchemaName, int nSchemaNameLen);
        /// <summary>
        /// 同義語名とスキーマ名の取得
        /// </summary>
        /// <param name="SynonymName">同義語名</param>
        /// <param name="ulSynonymNameLen">同義語名の長さ</param>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="nSchemaNameLen">スキーマ名の長さ</param>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "GetSynonymName")]
        public extern static bool GetSynonymName(StringBuilder SynonymName, out int ulSynonymNameLen, StringBuilder SchemaName, out int nSchemaNameLen);

        /// <summary>
        /// オブジェクトの削除
        /// </summary>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "DeleteOdbcObject")]
        public extern static bool DeleteOdbcObject();

        /// <summary>
        /// CSVファイル出力用オブジェクトを作成します。
        /// </summary>
        /// <param name="FilePath">CSVファイルパス</param>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "CreateCsvOutPutObject")]
        public extern static bool CreateCsvOutPutObject(string FilePath);

        /// <summary>
        /// CSVファイルの書込みします。
        /// </summary>
        /// <param name="pszBuffer">書込みデータ</param>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "WriteBlockData")]
        public extern static bool WriteBlockData(string pszBuffer);

        /// <summary>
        /// ライブラリが持っているエラーメッセージを取得します。
        /// </summary>
        /// <param name="pszErrorMsg">エラーメッセージ</param>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "GetErrorMsg")]
        public extern static bool GetErrorMsg(System.Text.StringBuilder pszErrorMsg);

        /// <summary>
        /// CSVファイル出力用オブジェクトを削除します。
        /// </summary>
        /// <returns>結果</returns>
        [DllImport("dnhOdbc.dll", EntryPoint = "DeleteCsvOutPutObject")]
        public extern static bool DeleteCsvOutPutObject();

        #endregion
    }
}
