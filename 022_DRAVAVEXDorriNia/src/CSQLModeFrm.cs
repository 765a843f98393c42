/*
 * Hosts an SQL editing child form that sits inside the main form, turns the typed SQL into a
 * runnable statement through the main form's SQL information manager, and either previews the rows
 * in a grid or writes them to a CSV file. Each successful preview pushes the editor text onto a
 * newest-first history, which is held in three parallel stores (hash list, hash-to-text
 * dictionary, list view) kept at the same index order. Twenty variable text boxes pass their
 * values to the main form's variable manager when they lose focus, and SetVariableValue reads
 * those values back. Search and replace dialogs drive the editor through the TextEditSearch,
 * TextEditReplace and TextEditAllReplace callbacks, which share state only through the editor's
 * selection. Static file directory and name fields remember the last SQL import or export location
 * across instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// SQLモードチャイルドフォーム
    /// </summary>
    public partial class CSQLModeFrm : Form
    {
        /// <summary>
        /// メインフォーム
        /// </summary>
        private CMainFrm m_cMainFrm;

        /// <summary>
        /// 最大長さ
        /// </summary>
        private const int MAXLEN_SQL_SENTENCE = 64000;

        /// <summary>
        /// 履歴最大数
        /// </summary>
        private const int MAX_HISTORY_COUNT = 50;

        /// <summary>
        /// 履歴最大バイト数
        /// </summary>
        private const int MAX_HISTORY_SQL_BYTE = 200;

        /// <summary>
        /// 履歴一覧の列幅調整値
        /// </summary>
        private const int ADJUST_HISTORY_COLUMN_WIDTH = 25;
        /// <summary>
        /// SQL履歴ハッシュリスト
        /// </summary>
        private List<int> m_SQLHistoryHashList = new List<int>();

        /// <summary>
        /// SQL履歴
        /// </summary>
        private Dictionary<int, string> m_SQLHistory = new Dictionary<int, string>();
        /// <summary>
        /// SQLファイルディレクトリー
        /// </summary>
        private static string m_SQLFileDirectory;
        /// <summary>
        /// SQLファイル名
        /// </summary>
        private static string m_SQLFileName;

        /// <summary>
        /// Overwrites the designer's label text in Initialize, so this string is the one the user
        /// sees.
        /// </summary>
        private const string STR_EDIT_EXPLANATION = "UIモードで各設定を行ってからSQLモードに切り替えると設定したSQL文が表示されます。必要に応じて編集してください。";

        private const string STR_SHOW_PREVIEW_MESSAGE = "プレビュー表示中です。";

        private const string STR_CANCEL_MESSAGE = "キャンセルしました。";

        private const string STR_NOT_SELECT_HISTORY = "履歴を選択してください。";

        /// <summary>
        /// Filled with MAX_HISTORY_COUNT in Initialize, which gives "履歴(50個まで)" and replaces the
        /// designer's "10個まで" caption.
        /// </summary>
        private const string STR_HISTORY_GROUP_TEXT = "履歴({0}個まで)";

        /// <summary>
        /// btnHistory_Click decides which state the history pane is in by comparing the button text
        /// with this string, so the two history captions must stay distinct and match exactly.
        /// </summary>
        private const string STR_SHOW_HISTORY = "履歴表示";

        private const string STR_NON_SHOW_HISTORY = "履歴非表示";

        private const string STR_PREVIEW = "プレビュー"; 

        /// <summary>
        /// The embedded \n splits the caption over two lines on the 75x50 button.
        /// </summary>
        private const string STR_SAVE = "抽出条件\nファイル保存";

        private const string MSG_CLEAR = "SQL文の内容をクリアしてもよろしいですか？";


        private const string MSG_CHANGE = "現在のSQL文をクリアして、選択した履歴の内容に置き換えます。\nよろしいですか？";

        /// <summary>
        /// 他のフォームからの抽出ファイル更新要求
        /// </summary>
        public bool UpdateExtract { get; set; }

        /// <summary>
        /// 列挙型
        /// </summary>
        public enum EOutputType
        {
            /// <summary>
            /// Selects the branch in ExePreview: Preview fills the grid and records history, Csv
            /// writes to a file chosen by the user and records nothing.
            /// </summary>
            Preview,
            Csv
        }
        /// <summary>
        /// 変数テキストボックスリスト
        /// </summary>
        private List<TextBox> m_tbGlobal = new List<TextBox>();

        private const string STR_CSV_SAVE = "CSVファイル\n保存";

        private const string STR_FIN_CSV_SAVE = "CSVファイルの保存が正常に終了しました。\r\n\r\n出力結果を表示しますか？";

        /// <summary>
        /// CSQLModeFrm の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="cMainFrm">
        /// メインフォーム
        /// </param>
        public CSQLModeFrm(CMainFrm cMainFrm)
        {
            // InitializeComponent must run first because Initialize below reads and changes the
            // controls it creates.
            InitializeComponent();
            m_cMainFrm = cMainFrm;

            Initialize();

        }

        /// <summary>
        /// SQLモードチャイルドフォームを初期化する
        /// </summary>
        public void Initialize()
        {
            // Setting TopLevel to false lets the main form host this form as a child control; a
            // top-level form cannot be added to another control's collection.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            //タブボタン押下時のチャイルドフォーム処理

            //TOP LEVELをFALSEにする
            this.TopLevel = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.AutoScroll = true;

            //テキストの設定
            btnConfirmPreview.Text = STR_PREVIEW;
            btnSave.Text = STR_SAVE;

            // Raises the editor's byte limit from the designer's 32000 to 64000, while its
            // MaxLength stays at 32000 from the designer; the other two boxes only get MaxLength
            // raised.
            scrtbSqlSentence.MaxByteLength = MAXLEN_SQL_SENTENCE;

            scrtbExpandSqlSentence.MaxLength = MAXLEN_SQL_SENTENCE;
            scrtbSqlHistory.MaxLength = MAXLEN_SQL_SENTENCE;
            //全角フォントを半角フォントに変更しない
            scrtbSqlSentence.DualFont = false;


            lbExplanation.Text = STR_EDIT_EXPLANATION;
            // With MAX_HISTORY_COUNT of 50 the caption reads "履歴(50個まで)", which matches the
            // trimming limit in AddSQLHistory.
            gbSqlHistory.Text = string.Format(STR_HISTORY_GROUP_TEXT, MAX_HISTORY_COUNT);

            // Ties the preview spin box's upper bound to the same constant that the "all" preview
            // option uses, so a specified count can never exceed the unspecified one.
            numUpDown.Maximum = SCDBAccessCommon.MAX_PREVIEW_COUNT;
            rbAllNum.Text = string.Format("指定無し(最大{0}件)", string.Format("{0:#,##0}", SCDBAccessCommon.MAX_PREVIEW_COUNT));

            // The CSV count has no practical ceiling, and its starting value of 50 is taken from
            // MAX_HISTORY_COUNT.
            numUpDownOutput.Maximum = Int32.MaxValue;
            numUpDownOutput.Value = MAX_HISTORY_COUNT;

            // ">>" marks the variable panel as shown; btnVariable_Click reads this text to decide
            // which way to toggle, so it must agree with the panel's initial uncollapsed state.
            btnVariable.Text = ">>";

            // The details view with no header style needs one column to show any item text;
            // lvSqlHistroy_Resize keeps its width in step with the list afterwards.
            ColumnHeader header = new ColumnHeader("");
            header.Width = lvSqlHistroy.Width;
            lvSqlHistroy.Columns.Add(header);

            // タブコントロールのサイズを固定にする
            tabMainControl.SizeMode = TabSizeMode.Fixed;
            // タブのサイズを調整する
            tabMainControl.ItemSize = new Size(SCDBAccessCommon.TAB_CONTROL_WIDTH, tabMainControl.ItemSize.Height);
            // タブコントロールのサイズを固定にする
            tabMainConfirm.SizeMode = TabSizeMode.Fixed;
            // タブのサイズを調整する
            tabMainConfirm.ItemSize = new Size(SCDBAccessCommon.TAB_CONTROL_WIDTH, tabMainConfirm.ItemSize.Height);

            // The reflect button stays off until a history item is selected, and the three
            // SQL-dependent buttons stay off until scrtbSqlSentence_TextChanged sees non-blank
            // text.
            btnReflect.Enabled = false;
            btnConfirmPreview.Enabled = btnSqlExport.Enabled = btnSqlExpand.Enabled = false;

            btnCsvSave.Text = STR_CSV_SAVE;

            SaveFileDialog.Filter = @"csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";


            // The list order is what makes index i stand for variable i+1 in SetVariableValue, so
            // the boxes must be added in ascending order 01 to 20.
            m_tbGlobal.Add(tbGlobal01);
            m_tbGlobal.Add(tbGlobal02);
            m_tbGlobal.Add(tbGlobal03);
            m_tbGlobal.Add(tbGlobal04);
            m_tbGlobal.Add(tbGlobal05);
            m_tbGlobal.Add(tbGlobal06);
            m_tbGlobal.Add(tbGlobal07);
            m_tbGlobal.Add(tbGlobal08);
            m_tbGlobal.Add(tbGlobal09);
            m_tbGlobal.Add(tbGlobal10);
            m_tbGlobal.Add(tbGlobal11);
            m_tbGlobal.Add(tbGlobal12);
            m_tbGlobal.Add(tbGlobal13);
            m_tbGlobal.Add(tbGlobal14);
            m_tbGlobal.Add(tbGlobal15);
            m_tbGlobal.Add(tbGlobal16);
            m_tbGlobal.Add(tbGlobal17);
            m_tbGlobal.Add(tbGlobal18);
            m_tbGlobal.Add(tbGlobal19);
            m_tbGlobal.Add(tbGlobal20);
        }

        /// <summary>
        /// SQLモードチャイルドフォームのロード
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void CSQLModeFrm_Load(object sender, EventArgs e)
        {
            // Both dialogs show .txt files first, matching the ".txt" default name built below.
            SqlOpenDialog.Filter = @"テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
            SqlSaveDialog.Filter = @"テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";

            // The static location is reset to the main form's defaults on every load, and exports
            // and imports then replace it with the last folder and file used.
            m_SQLFileDirectory = m_cMainFrm.DBAExtractInfo.SpecFileDefaultDirectory;
            // The default file name is the data source name plus ".txt", for example a source
            // named "SALES" gives "SALES.txt".
            m_SQLFileName = m_cMainFrm.SchemaMngr.GetDataSourceName() + ".txt";
        }

        /// <summary>
        /// リリース
        /// </summary>
        public void Release()
        {
            // Dropping the main form reference and clearing the lists leaves this instance
            // unusable; any handler that touches m_cMainFrm after this would throw.
            m_cMainFrm = null;

            m_SQLHistoryHashList.Clear();
            m_SQLHistory.Clear();

            m_tbGlobal.Clear();
        }

        /// <summary>
        /// SQL文
        /// </summary>
        public string SqlSentence
        {
            get
            {
                // Same text that ExePreview, GetSelectCondition and the history code read; setting
                // it raises TextChanged and so marks UpdateExtract.
                return scrtbSqlSentence.Text;
            }

            set
            {
                scrtbSqlSentence.Text = value;
            }
        }

        /// <summary>
        /// 件数指定ラジオボタンの変更
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rbNumSpecify_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio handlers set each other; the ping-pong stops because CheckedChanged
            // fires only when the value actually changes.
            numUpDown.Enabled = rbNumSpecify.Checked;
            // Keeps the pair exclusive even though the radio buttons are set by code as well as by
            // clicks.
            rbAllNum.Checked = !rbNumSpecify.Checked;
        }

        /// <summary>
        /// 全件ラジオボタンのチェック
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rbAllNum_CheckedChanged(object sender, EventArgs e)
        {
            rbNumSpecify.Checked = !rbAllNum.Checked;
        }

        /// <summary>
        /// 件数指定ラジオボタンの変更（保存用）
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rbNumSpecifyOutput_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same mutual exclusion as the preview pair, applied to the CSV count controls.
            numUpDownOutput.Enabled = rbNumSpecifyOutput.Checked;
            rbAllNumOutput.Checked = !rbNumSpecifyOutput.Checked;
        }

        /// <summary>
        /// 全件ラジオボタンのチェック（保存用）
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rbAllNumOutput_CheckedChanged(object sender, System.EventArgs e)
        {
            rbNumSpecifyOutput.Checked = !rbAllNumOutput.Checked;
        }

        /// <summary>
        /// プレビュー画面の行番号を描く
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void dgvDataPreview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the row number for each painted row; the drawing itself is done by the shared
            // helper.
            SCDBAccessCommon.SetDataGridViewRowNo(dgvDataPreview, e);
        }

        /// <summary>
        /// 変数ボタンの押下時の処理。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void btnGlobal_Click(object sender, EventArgs e)
        {
            // Inserts a placeholder at the caret or over the selection, for example clicking
            // "$007" inserts "【変数:$007】", which the SQL information manager later expands.
            scrtbSqlSentence.SelectedText = string.Format("【変数:{0}】", ((Button)sender).Text);
        }

        /// <summary>
        /// 変数欄のフォーカスが外れたときの処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void tbGlobal_Leave(object sender, System.EventArgs e)
        {
            // The variable number comes from the sender's control name: "tbGlobal07" minus the
            // eight-character prefix leaves "07", which parses to 7. The designer also hooks each
            // btnGlobal button's Leave here; for those the cast to TextBox throws and the empty
            // catch swallows it, as it does any other exception.
            try
            {
                //変数番号
                int variableNumber = int.Parse(((TextBox)sender).Name.Remove(0, "tbGlobal".Length));
                //変数値
                string variableValue = ((TextBox)sender).Text;

                // Values are pushed to the shared variable manager on every focus loss, so the
                // manager always holds what the boxes show.
                m_cMainFrm.VariableMngr.SetCommonVariableValue(variableNumber, variableValue);
            }
            catch
            {
            }
        }

        /// <summary>
        /// SQLのクリアボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The editor is cleared only when the user answers Yes; any other answer leaves the
            // text untouched.
            if (new CDBAException(MSG_CLEAR, "データ抽出設定")
                    {
                        IconType = MessageBoxIcon.None,
                        ButtonType = MessageBoxButtons.YesNo
                    }.OutPutMessage() == DialogResult.Yes)
            {
                scrtbSqlSentence.Clear();
            }
        }

        /// <summary>
        /// SQLエクスポートボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnSqlExport_Click(object sender, EventArgs e)
        {
            // 操作ログ出力用
            SCExport.ERetValue status = SCExport.ERetValue.FAILED;
            // Holds the exception message for the operation log; it stays empty on success.
            string additionalInfo = "";

            // Starts the dialog at the remembered folder and file, which CSQLModeFrm_Load set or
            // the last import or export replaced.
            SqlSaveDialog.InitialDirectory = m_SQLFileDirectory;
            SqlSaveDialog.FileName = m_SQLFileName;
            string savepath = string.Empty;
            try
            {
                //ファイル保存ダイアログを表示
                if (DialogResult.OK == SqlSaveDialog.ShowDialog())
                {
                    savepath = SqlSaveDialog.FileName;
                    // Writes in Shift_JIS and overwrites any existing file; WriteLine adds a
                    // trailing newline after the editor text.
                    using (StreamWriter sw = new StreamWriter(savepath, false, Encoding.GetEncoding("shift_jis")))
                    {
                        sw.WriteLine(scrtbSqlSentence.Text);
                        status = SCExport.ERetValue.SUCCESS;
                        // The location is remembered only after a successful write, so a failed
                        // save keeps the previous defaults.
                        m_SQLFileDirectory = System.IO.Path.GetDirectoryName(savepath);
                        m_SQLFileName = System.IO.Path.GetFileName(savepath);
                    }
                }
                else
                {
                    // A cancelled dialog is marked so the finally block skips logging.
                    status = SCExport.ERetValue.CANCEL;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including encoding or I/O errors, is shown to the user and recorded
                // in the log with its message.
                status = SCExport.ERetValue.FAILED;

                // 操作ログに異常終了時のメッセージを格納する
                additionalInfo = ex.Message;
                //例外のログ出力
                new CDBAException(ex.Message, "データ抽出設定") { Exception = ex }.OutPutMessage();

            }
            finally
            {
                // 操作キャンセル時以外は、操作ログを出力する
                if (SCExport.ERetValue.CANCEL != status)
                {
                    // 操作ログ情報
                    COperateHistoryLog.SOperateHistoryLog info
                        = new COperateHistoryLog.SOperateHistoryLog();
                    // The log entry is built in finally so that both success and failure are
                    // recorded; only CANCEL skips it.
                    info.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                    info.ActionProcess = "SQLエクスポート";
                    COperateHistoryLog.EResult result
                        = COperateHistoryLog.EResult.SUCCESS;
                    // The status starts as FAILED, so an exception thrown before the dialog
                    // returns is also logged as a failure.
                    if (SCExport.ERetValue.FAILED == status)
                    {
                        result = COperateHistoryLog.EResult.FAILED;
                    }
                    info.Result = COperateHistoryLog.ConvertString(result);
                    info.TagInformation = savepath;
                    info.AddInformation = additionalInfo;

                    COperateHistoryLog.Write(m_cMainFrm.DBAExtractInfo.LogClient, info);
                }
            }
        }

        /// <summary>
        /// SQLインポートボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnSqlImport_Click(object sender, EventArgs e)
        {
            // 操作ログ出力用
            SCExport.ERetValue status = SCExport.ERetValue.FAILED;
            string additionalInfo = "";

            try
            {
                // Unlike export, setting the dialog's start location happens inside try, so errors
                // from it are caught and logged.
                SqlOpenDialog.InitialDirectory = m_SQLFileDirectory;
                SqlOpenDialog.FileName = m_SQLFileName;
                //ファイル読込みダイアログを表示
                if (DialogResult.OK == SqlOpenDialog.ShowDialog())
                {
                    // Reads the whole file as Shift_JIS and replaces the editor text, which raises
                    // TextChanged and so updates the button states and UpdateExtract.
                    using (StreamReader sr = new StreamReader(SqlOpenDialog.FileName, Encoding.GetEncoding("shift_jis"), false))
                    {
                        scrtbSqlSentence.Text = sr.ReadToEnd();
                        status = SCExport.ERetValue.SUCCESS;
                        m_SQLFileDirectory = System.IO.Path.GetDirectoryName(SqlOpenDialog.FileName);
                        m_SQLFileName = System.IO.Path.GetFileName(SqlOpenDialog.FileName);
                    }
                }
                else
                {
                    status = SCExport.ERetValue.CANCEL;
                }
            }
            catch (Exception ex)
            {
                status = SCExport.ERetValue.FAILED;

                // 操作ログに異常終了時のメッセージを格納する
                additionalInfo = ex.Message;
                //例外のログ出力
                new CDBAException(ex.Message, "データ抽出設定") { Exception = ex }.OutPutMessage();

            }
            finally
            {
                // 操作キャンセル時以外は、操作ログを出力する
                if (SCExport.ERetValue.CANCEL != status)
                {
                    // 操作ログ情報
                    COperateHistoryLog.SOperateHistoryLog info
                        = new COperateHistoryLog.SOperateHistoryLog();
                    info.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                    info.ActionProcess = "SQLインポート";
                    COperateHistoryLog.EResult result
                        = COperateHistoryLog.EResult.SUCCESS;
                    if (SCExport.ERetValue.FAILED == status)
                    {
                        result = COperateHistoryLog.EResult.FAILED;
                    }
                    info.Result = COperateHistoryLog.ConvertString(result);
                    // The file name is taken from the dialog even on failure, so the log records
                    // the path that was attempted.
                    info.TagInformation = SqlOpenDialog.FileName;
                    info.AddInformation = additionalInfo;

                    COperateHistoryLog.Write(m_cMainFrm.DBAExtractInfo.LogClient, info);
                }
            }
        }

        /// <summary>
        /// 変数展開SQLボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnSqlExpand_Click(object sender, EventArgs e)
        {
            // Declared outside try so the finally block can release the manager whether conversion
            // succeeded or threw.
            CSQLInformationMngr cSQLInformationMngr = null;
            try
            {
                cSQLInformationMngr = m_cMainFrm.CrateSQLInformation();
                // Shows the statement with variables expanded, then switches to the confirmation
                // tab's SQL page so the user sees the result at once.
                scrtbExpandSqlSentence.Text = cSQLInformationMngr.CompleteConvertSQL(scrtbSqlSentence.Text).ToString();
                tabMainControl.SelectedTab = tbpConfirm;
                tabMainConfirm.SelectedTab = tbpSqlSentence;
            }
            catch (CDBAException cdbaExp)
            {
                // Application exceptions show their own message; any other exception is wrapped so
                // that both kinds use the same dialog.
                cdbaExp.OutPutMessage();
            }
            catch (Exception exp)
            {
                new CDBAException(exp.Message, "データ抽出設定") { Exception = exp }.OutPutMessage();
            }
            finally
            {
                if (cSQLInformationMngr != null)
                {
                    cSQLInformationMngr.Release();
                }
            }
        }

        /// <summary>
        /// プレビューボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The preview button and btnCsvSave_Click share ExePreview, and the output type
            // selects which branch runs.
            ExePreview(EOutputType.Preview);
        }

        /// <summary>
        /// プレビューの表示を行う
        /// </summary>
        /// <param name="eOutputType">画面表示の場合は EOutputType.Preview,CSV出力の場合は EOutputType.Csv</param>
        public void ExePreview(EOutputType eOutputType)
        {
            try
            {
                // Only a completely empty editor is rejected here; the buttons are enabled on
                // trimmed text, so whitespace-only text can still reach this method through the
                // CSV button.
                if (scrtbSqlSentence.Text.Length == 0)
                {
                    new CDBAException("SQL文を指定してください。", "データ抽出設定")
                    {
                        IconType = MessageBoxIcon.Warning
                    }.OutPutMessage();
                    return;
                }

                // The SQL information manager expands the variables; its result is what gets
                // checked and executed, not the raw editor text.
                CSQLInformationMngr cSQLInformationMngr = m_cMainFrm.CrateSQLInformation();
                string retSql =cSQLInformationMngr.CompleteConvertSQL(scrtbSqlSentence.Text).ToString();
                cSQLInformationMngr.Release();

                //SQLインジェクション
                string err;
                // The expanded statement is screened by the connected DBMS's filter before
                // anything runs, and any error code other than NONE stops with a warning.
                CFilterWord.EError eErrCode = m_cMainFrm.SchemaMngr.DBMS.IsDangerSqlInjection(retSql, out err);
                if (eErrCode != CFilterWord.EError.NONE)
                {
                    new CDBAException(eErrCode.ToStringMsg(err), "データ抽出設定")
                    {
                        IconType = MessageBoxIcon.Warning
                    }.OutPutMessage();
                    return;
                }

                // Disabled during the query; the finally block turns it back on on every path,
                // including the early returns above.
                btnConfirmPreview.Enabled = false;

                //取得データ格納用
                DataTable dataTable = new DataTable();

                if (eOutputType == EOutputType.Preview)
                {
                    int maxCount = SCDBAccessCommon.MAX_PREVIEW_COUNT;
                    if (rbNumSpecify.Checked)
                    {
                        // A specified count takes the spin box value (1 to MAX_PREVIEW_COUNT);
                        // otherwise the preview is capped at MAX_PREVIEW_COUNT.
                        maxCount = (int)numUpDown.Value;
                    }

                    if (SCDBAccessCommon.GetSqlSentenceData(retSql, maxCount, "データ取得中です。", m_cMainFrm.SchemaMngr.GetConnectInfo(), dataTable, new List<string>()))
                    {
                        // Setting the source to null first clears the previous result's binding
                        // before the new table is attached.
                        dgvDataPreview.DataSource = null;
                        dgvDataPreview.DataSource = dataTable;

                        dgvDataPreview.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                        //展開後のSQL文を表示する
                        scrtbExpandSqlSentence.Text = retSql;
                        // Puts the caret at the end of the expanded SQL.
                        scrtbExpandSqlSentence.SelectionStart = scrtbExpandSqlSentence.Text.Length;
                        //プレビュー画面で正常に値が返ってきた場合
                        tabMainControl.SelectedTab = tbpConfirm;
                        tabMainConfirm.SelectedTab = tbpPreview;
                        // History is recorded only after a preview that returned data
                        // successfully; CSV output never adds to it.
                        AddSQLHistory(scrtbSqlSentence.Text);
                    }
                }
                else if (eOutputType == EOutputType.Csv)
                {
                    // With "all" selected the CSV count is int.MaxValue, which in effect means no
                    // limit.
                    int maxCount = int.MaxValue;

                    if (rbNumSpecifyOutput.Checked)
                    {
                        maxCount = (int)numUpDownOutput.Value;
                    }

                    // Cancelling the file dialog returns early; the finally block still re-enables
                    // the preview button.
                    if (SaveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    int outCount;
                    if (SCDBAccessCommon.OutPutSqlSentenceData(SaveFileDialog.FileName, retSql, maxCount, m_cMainFrm.SchemaMngr.GetConnectInfo(), new List<string>(),out outCount))
                    {
                        // After a successful write the user may open the file with its associated
                        // program.
                        if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo(STR_FIN_CSV_SAVE))
                        {
                            SCExecuteTool.StartProcess(false,new ProcessStartInfo(SaveFileDialog.FileName));
                        }
                    }
                }
            }
            catch (CDBAException cdbaExp)
            {
                cdbaExp.OutPutMessage();
            }
            catch (Exception exp)
            {
                new CDBAException(exp.Message, "データ抽出設定") { Exception = exp }.OutPutMessage();
            }
            finally
            {
                btnConfirmPreview.Enabled = true;
            }
        }

        /// <summary>
        /// SQL履歴の追加
        /// </summary>
        /// <param name="SqlSentence">SQL文</param>
        private void AddSQLHistory(string SqlSentence)
        {
            //履歴ハッシュ値の取得
            int hashValue = SqlSentence.GetHashCode();

            //SQL文が既に存在していたら処理しない
            foreach (int wkHashValue in m_SQLHistoryHashList)
            {
                // Duplicates are detected by comparing hash codes, and a repeat leaves the history
                // order unchanged, so re-running an old statement does not move it to the top.
                if (wkHashValue == hashValue)
                {
                    return;
                }
            }

            //先頭に挿入する
            m_SQLHistoryHashList.Insert(0, hashValue);
            // The hash list, this dictionary and the list view items are all inserted at the
            // front, so index i in the list view always matches index i in m_SQLHistoryHashList.
            m_SQLHistory.Add(hashValue, SqlSentence);

            //リストビューのアイテムを作成する
            ListViewItem item = new ListViewItem();
            // The list shows the statement cut by the helper to MAX_HISTORY_SQL_BYTE (200) bytes;
            // the full text stays in the dictionary.
            item.Text = SCDBAccessCommon.GetCutByteUnite(SqlSentence,MAX_HISTORY_SQL_BYTE);

            //先頭に挿入する
            lvSqlHistroy.Items.Insert(0, item);


            //履歴数を超えた場合は古いものから消していく
            if (MAX_HISTORY_COUNT < m_SQLHistoryHashList.Count)
            {
                // Once the 51st entry is added, the last (oldest) entry is removed from all three
                // stores so they stay aligned at 50.
                int removeHashValue = m_SQLHistoryHashList[m_SQLHistoryHashList.Count - 1];

                m_SQLHistoryHashList.Remove(removeHashValue);
                m_SQLHistory.Remove(removeHashValue);

                if (0 < lvSqlHistroy.Items.Count)
                {
                    lvSqlHistroy.Items[lvSqlHistroy.Items.Count - 1].Remove();
                    
                }
            }
        }

        /// <summary>
        /// 履歴一覧項目変更イベント
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void lvSqlHistroy_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The reflect button follows whether anything is selected; the event fires for
            // deselection too.
            if (0 < lvSqlHistroy.SelectedItems.Count)
            {
                btnReflect.Enabled = true;
            }
            else
            {
                btnReflect.Enabled = false;
            }
            // Uses the index alignment with the hash list to find the full text; the bound check
            // guards against an index outside the list.
            if (e.ItemIndex < m_SQLHistoryHashList.Count)
            {
                int hashValue = m_SQLHistoryHashList[e.ItemIndex];
                string sql;
                if (m_SQLHistory.TryGetValue(hashValue, out sql))
                {
                    scrtbSqlHistory.Text = sql;
                }
            }
        }

        /// <summary>
        /// SQL編集への反映ボタン押下時の処理。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnReflect_Click(object sender, EventArgs e)
        {
            // An empty history preview means nothing has been selected yet, so a warning is shown
            // instead.
            if (0 < scrtbSqlHistory.Text.Length)
            {
                // Asks for confirmation only when there is existing SQL that would be overwritten;
                // an empty editor is replaced without asking.
                if (0 < scrtbSqlSentence.Text.Length)
                {
                    CDBAException cDBAExp = new CDBAException(MSG_CHANGE, "データ抽出設定");
                    cDBAExp.ButtonType = MessageBoxButtons.OKCancel;
                    cDBAExp.IconType = MessageBoxIcon.Warning;

                    if (DialogResult.Cancel == cDBAExp.OutPutMessage())
                    {
                        return;
                    }
                }
                scrtbSqlSentence.Text = scrtbSqlHistory.Text;  //SQL履歴項目の内容をSQL文に反映させる
                // Moves the caret to the end of the copied text.
                scrtbSqlSentence.SelectionStart = scrtbSqlSentence.Text.Length;
            }
            else
            {
                new CDBAException(STR_NOT_SELECT_HISTORY, "データ抽出設定")
                {
                    IconType = MessageBoxIcon.Warning
                }.OutPutMessage();
            }
        }

        /// <summary>
        /// 履歴表示ボタン押下時の処理。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            // The button caption is the only record of the pane state: "履歴表示" means hidden, so
            // clicking shows it and switches the caption.
            if (btnHistory.Text == STR_SHOW_HISTORY)
            {
                scSql.Panel2Collapsed = false;
                btnHistory.Text = STR_NON_SHOW_HISTORY;
            }
            else
            {
                scSql.Panel2Collapsed = true;
                btnHistory.Text = STR_SHOW_HISTORY;
            }
        }

        /// <summary>
        /// 変数表示切替ボタン押下時イベント
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void btnVariable_Click(object sender, EventArgs e)
        {
            // ">>" means the variable panel is visible, so clicking hides it; Initialize sets ">>"
            // to match the panel's starting state.
            if (btnVariable.Text == ">>")
            {
                scVariable.Panel2Collapsed = true;
                btnVariable.Text = "<<";
            }
            else
            {
                scVariable.Panel2Collapsed = false;
                btnVariable.Text = ">>";
            }
        }

        /// <summary>
        /// 履歴一覧リサイズイベント。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void lvSqlHistroy_Resize(object sender, EventArgs e)
        {
            if (0 < lvSqlHistroy.Columns.Count)
            {
                // Leaves 25 pixels for the scroll bar and border, for example a 582-pixel list
                // gives a 557-pixel column.
                lvSqlHistroy.Columns[0].Width = lvSqlHistroy.Width - ADJUST_HISTORY_COLUMN_WIDTH;
            }
        }

        /// <summary>
        /// 「保存」ボタン押下時の処理。
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving the extract file is done entirely by the main form.
            m_cMainFrm.SaveExtractFile();
        }

        /// <summary>
        /// 「CSV保存」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnCsvSave_Click(object sender, EventArgs e)
        {
            ExePreview(EOutputType.Csv);
        }

        /// <summary>
        /// SQL文変更時のイベント
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void scrtbSqlSentence_TextChanged(object sender, EventArgs e)
        {
            // Any change, including text set through SqlSentence, SetColumnSelectInfo or import,
            // flags the extract as changed for the other forms.
            UpdateExtract = true;

            // Trimming means text made only of spaces or line breaks counts as empty and keeps the
            // three SQL buttons off.
            string sqlSentence = scrtbSqlSentence.Text.Trim();

            if (0 < sqlSentence.Length)
            {
                btnConfirmPreview.Enabled = btnSqlExport.Enabled = btnSqlExpand.Enabled = true;
            }
            else
            {
                btnConfirmPreview.Enabled = btnSqlExport.Enabled = btnSqlExpand.Enabled = false;
            }
        }

        /// <summary>
        /// タブが変更された時の処理。
        /// </summary>
        /// <param name="sender">呼出し元のオブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void tabMainControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Search and replace only work on the SQL edit tab (see IsExistSearchTarget), so any
            // open dialog is closed when the tab changes.
            CSearchDlg.SearchDlgClose();
            CReplaceDlg.ReplaceDlgClose();
        }

        /// <summary>
        /// プレビュー列追加時の処理。
        /// </summary>
        /// <param name="sender">呼出し元のオブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void dgvDataPreview_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // 列幅の均等化
            e.Column.FillWeight = 1f;
        }


        /// <summary>
        /// フォーカスが外れたとき。
        /// </summary>
        /// <param name="sender">呼出し元のオブジェクト。</param>
        /// <param name="e">イベント。</param>
        private void numUpDown_Leave(object sender, EventArgs e)
        {
            // An empty spin box is reset to 50, the value of MAX_HISTORY_COUNT; both Text and
            // Value are set so the display and the number agree.
            if (string.IsNullOrEmpty(numUpDown.Text))
            {
                numUpDown.Text = MAX_HISTORY_COUNT.ToString();
                numUpDown.Value = MAX_HISTORY_COUNT;
            }
        }

        /// <summary>
        ///  SQLエディットの置換処理（すべて置換の場合）
        /// </summary>
        /// <param name="sReplaceInfo">置換情報</param>
        /// <returns>常に-1</returns>
        private int TextEditAllReplace(SCSearchCommon.SReplaceInfo sReplaceInfo)
        {
            // With case ignored, both texts are upper-cased only for matching; the replacement is
            // still written into the original text.
            string searchWord = sReplaceInfo.SearchWord;
            string srhSqlSentence = scrtbSqlSentence.Text;

            if (sReplaceInfo.eUpperLowerCase == SCSearchCommon.EUpperLowerCase.IGNORE)
            {
                srhSqlSentence = srhSqlSentence.ToUpper();
                searchWord = searchWord.ToUpper();
            }
            //検索開始位置
            int searchStartIndex = 0;
            //検索ヒット位置
            int searchHitIndex;
            //置換数
            int searchCount = 0;

            //置換
            while (-1 != (searchHitIndex = srhSqlSentence.IndexOf(searchWord, searchStartIndex)))
            {
                scrtbSqlSentence.SelectionStart = searchHitIndex;
                scrtbSqlSentence.SelectionLength = searchWord.Length;
                scrtbSqlSentence.SelectedText = sReplaceInfo.ReplaceWord;

                scrtbSqlSentence.SelectionStart = searchHitIndex;
                scrtbSqlSentence.SelectionLength = sReplaceInfo.ReplaceWord.Length;

                // SelectionLength was just set to the replacement's length, so this is hit plus
                // replacement length.
                searchStartIndex = searchHitIndex + scrtbSqlSentence.SelectionLength;

                ++searchCount;

                // The search copy is rebuilt after every replacement because the text length and
                // positions have changed.
                srhSqlSentence = scrtbSqlSentence.Text;
                if (sReplaceInfo.eUpperLowerCase == SCSearchCommon.EUpperLowerCase.IGNORE)
                {
                    srhSqlSentence = srhSqlSentence.ToUpper();
                }
            }
            new CDBAException(string.Format("{0}件の置換を完了しました。", searchCount), "データ抽出設定")
            {
                IconType = MessageBoxIcon.Information
            }.OutPutMessage();

            //置換後の領域選択
            if (sReplaceInfo.eDirect == SCSearchCommon.EDirect.DOWN)
            {
                // Leaves the caret at the start for a downward direction or at the end for upward,
                // ready for the next search in that direction.
                scrtbSqlSentence.SelectionStart = 0;
            }
            else
            {
                scrtbSqlSentence.SelectionStart = scrtbSqlSentence.Text.Length;
            }

            scrtbSqlSentence.SelectionLength = 0;
            // Always returns -1 to the replace dialog after replacing everything.
            return (-1);
        }

        /// <summary>
        ///  SQLエディットの置換処理（次を検索の場合）
        /// </summary>
        /// <param name="sReplaceInfo">置換情報</param>
        /// <returns>エラー:-1/正常</returns>
        private int TextEditReplace(SCSearchCommon.SReplaceInfo sReplaceInfo)
        {
            bool replaced = false;

            // A selection matching the search word (for example one left by the last search) is
            // replaced in place first.
            if (0 < scrtbSqlSentence.SelectionLength)
            {
                string searchWord = sReplaceInfo.SearchWord;
                string selectedWord = scrtbSqlSentence.SelectedText;

                if (sReplaceInfo.eUpperLowerCase == SCSearchCommon.EUpperLowerCase.IGNORE)
                {
                    selectedWord = selectedWord.ToUpper();
                    searchWord = searchWord.ToUpper();
                }
                if (searchWord == selectedWord)
                {
                    scrtbSqlSentence.SelectedText = sReplaceInfo.ReplaceWord;

                    replaced = true;

                    // For an upward search the replaced word is selected again so the following
                    // TextEditSearch starts just before it.
                    if (sReplaceInfo.eDirect == SCSearchCommon.EDirect.UP)
                    {
                        scrtbSqlSentence.SelectionStart -= sReplaceInfo.ReplaceWord.Length;
                        scrtbSqlSentence.SelectionLength = sReplaceInfo.ReplaceWord.Length;
                    }
                }
            }

            // Finds the next match from the current selection; this is also the return value when
            // the in-place replacement already happened.
            int retIndex = TextEditSearch(sReplaceInfo);

            // When nothing was selected or the selection did not match, the match found is
            // replaced and the search runs again so the following match is selected.
            if ((-1 != retIndex) && (replaced == false))
            {
                scrtbSqlSentence.SelectedText = sReplaceInfo.ReplaceWord;

                scrtbSqlSentence.SelectionStart = retIndex;
                scrtbSqlSentence.SelectionLength = sReplaceInfo.ReplaceWord.Length;

                retIndex = TextEditSearch(sReplaceInfo);
            }

            return (retIndex);
        }

        /// <summary>
        /// SQLエディットの検索処理
        /// </summary>
        /// <param name="sReplaceInfo">置換情報＝検索文字列</param>
        /// <returns>返値=エラー:-1/正常</returns>
        private int TextEditSearch(SCSearchCommon.SReplaceInfo sReplaceInfo)
        {

            string RetrieDisplayCondition = sReplaceInfo.SearchWord;
            string ratrieEditTxt = scrtbSqlSentence.Text;

            if (sReplaceInfo.eUpperLowerCase == SCSearchCommon.EUpperLowerCase.IGNORE)
            {
                ratrieEditTxt = ratrieEditTxt.ToUpper();
                RetrieDisplayCondition = RetrieDisplayCondition.ToUpper();
            }
            int startIndex = scrtbSqlSentence.SelectionStart;
            // With a selection, searching down starts just past it and searching up starts one
            // character before its start, so the current match is never found again.
            if (0 < scrtbSqlSentence.SelectionLength)//逆向きの時はマイナス1の位置から
            {
                if (sReplaceInfo.eDirect == SCSearchCommon.EDirect.DOWN)
                {
                    startIndex += scrtbSqlSentence.SelectionLength;
                }
                else
                {
                    startIndex--;
                }
            }
            int retIndex;
            // A selection at position 0 while searching up gives -1, which is treated as no more
            // matches.
            if (-1 == startIndex)
            {
                retIndex = -1;
            }
            else if (sReplaceInfo.eDirect == SCSearchCommon.EDirect.DOWN)
            {
                retIndex = ratrieEditTxt.IndexOf(RetrieDisplayCondition, startIndex);
            }
            else
            {
                retIndex = ratrieEditTxt.LastIndexOf(RetrieDisplayCondition, startIndex);
            }

            // When no match is found, a message is shown and the caret is moved to the start
            // (down) or the last character (up) so the next search wraps around.
            if (-1 == retIndex)
            {
                new CDBAException("最後まで検索しました。", "データ抽出設定")
                {
                    IconType = MessageBoxIcon.Information
                }.OutPutMessage();
                if (sReplaceInfo.eDirect == SCSearchCommon.EDirect.DOWN)
                {
                    scrtbSqlSentence.SelectionStart = 0;
                }
                else if (0 < scrtbSqlSentence.Text.Length)
                {
                    scrtbSqlSentence.SelectionStart = scrtbSqlSentence.Text.Length - 1;
                }
                else
                {
                    scrtbSqlSentence.SelectionStart = 0;
                }
                scrtbSqlSentence.SelectionLength = 0;
            }
            else
            {
                scrtbSqlSentence.SelectionStart = retIndex;
                // Selects the match so that a following TextEditReplace or TextEditSearch
                // continues from it.
                scrtbSqlSentence.SelectionLength = RetrieDisplayCondition.Length;
            }
            return (retIndex);
        }

        /// <summary>
        ///  検索サブ画面表示
        /// </summary>
        public void SearchTarget()
        {
            // Passes TextEditSearch as the callback that the shared search dialog calls for each
            // find.
            SCDBAccessCommon.ShowSearchDialog(this, TextEditSearch);
        }

        /// <summary>
        /// 検索対象が存在するか判定する
        /// </summary>
        public bool IsExistSearchTarget()
        {
            bool ret = false;
            // Search and replace are offered only while the SQL edit tab is selected.
            if (tabMainControl.SelectedTab == this.tbpSqlEdit)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        ///  置換サブ画面表示
        /// </summary>
        public void ReplaceTarget()
        {
            // The replace dialog gets all three callbacks: single find, replace-and-find-next and
            // replace-all.
            SCDBAccessCommon.ShowReplaceDialog(this, TextEditSearch, TextEditReplace, TextEditAllReplace);
        }

        /// <summary>
        /// 置換対象が存在するか判定する
        /// </summary>
        public bool IsExistReplaceTarget()
        {
            bool ret = false;
            if (tabMainControl.SelectedTab == this.tbpSqlEdit)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 初期タブを選択する
        /// </summary>
        public void SetInitialTab()
        {
            // Resets both tab controls to the edit page and the preview page.
            tabMainControl.SelectedTab = tbpSqlEdit;
            tabMainConfirm.SelectedTab = tbpPreview;
        }

        /// <summary>
        /// 選択モード条件を取得する
        /// </summary>
        public void GetSelectCondition(CSQLInformationMngr cSQLInformationMngr)
        {
            // Copies the editor text into the manager so that it is saved along with the extract
            // settings.
            cSQLInformationMngr.SqlModeSentence = scrtbSqlSentence.Text;
        }

        /// <summary>
        /// SQL情報からSQL文を設定する
        /// </summary>
        /// <param name="cSQLInformationMngr">SQL情報</param>
        public void SetColumnSelectInfo(CSQLInformationMngr cSQLInformationMngr)
        {
            // Loading settings replaces the editor text, which raises TextChanged and so sets
            // UpdateExtract.
            scrtbSqlSentence.Text = cSQLInformationMngr.SqlModeSentence;
        }

        /// <summary>
        /// 変数を設定する
        /// </summary>
        public void SetVariableValue()
        {
            //変数を画面表示に反映する
            string variableValue;

            // Variable numbers are 1-based: index 0 (tbGlobal01) reads variable 1. A box is
            // updated only when the manager reports a value, so other boxes keep their text.
            for (int intVariableNumber = 0; intVariableNumber < m_tbGlobal.Count; intVariableNumber++)
            {
                if (m_cMainFrm.VariableMngr.GetCommonVariableValue(intVariableNumber + 1, out variableValue))
                {
                    m_tbGlobal[intVariableNumber].Text = variableValue;
                }
            }
        }

        /// <summary>
        /// SQL文にフォーカスを移す
        /// </summary>
        public void SetGlobalVariable()
        {
            //SQL文入力欄にフォーカスを移す
            scrtbSqlSentence.Focus();
        }
    }
}
