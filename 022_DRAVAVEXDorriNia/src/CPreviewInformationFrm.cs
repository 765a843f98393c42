/*
 * Shows the expanded SQL of the currently selected SQL sentence manager in an embedded child panel
 * and lets the user count its rows, preview rows in a grid, save the extract-condition file
 * through the main form, or export rows to CSV. The main form pushes the current CSQLSentenceMngr
 * in through SetSqlSentence, and that sets both the read-only SQL text box and m_cSQLSentenceMngr.
 * The preview and CSV buttons both go through ExePreview. ExePreview runs the cross-join check,
 * then the join-condition check, then the injection filter, and only then queries the database.
 * The "omit as" checkbox is stored inverted as UseAsPhrase, both on the sentence manager and on
 * CSQLInformationMngr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 抽出データ確認フォーム
    /// </summary>
    public partial class CPreviewInformationFrm : Form
    {
        #region 定数定義

        /// <summary>
        /// フォームの内容
        /// </summary>
        private const string STR_FORM_CONTENTS = "抽出データの件数や内容の確認ができます。";

        /// <summary>
        /// 件数取得エラー文言
        /// </summary>
        private const string STR_ERR_GET_COUNT = "問題が検出されたため、件数を取得できませんでした。\nSQL文を指定してください。";

        /// <summary>
        /// データ取得エラー文言
        /// </summary>
        private const string STR_ERR_GET_DATA = "問題が検出されたため、データを取得できませんでした。\nSQL文を指定してください。";

        /// <summary>
        /// 表示限界超え文言
        /// </summary>
        private const string STR_OVERFLOW = "表示できる制限を超えました。";

        /// <summary>
        /// 直積結合警告文言
        /// </summary>
        private const string MSG_LIMIT_CROSS_JOIN = "この抽出条件には、直積結合となってしまう設定が含まれています。\n" +
                                                    "想定しない取得件数を出力する可能性があります。\n操作を続けますか？";

        /// <summary>
        /// 結合条件が矛盾している文言(結合推移により、間接結合の矛盾が発生)
        /// </summary>
        private const string MSG_CONTRADICTORY_JOIN_CONDITION = "複数の結合条件(包含関係)が矛盾しているため、処理がエラーとなるか、または、想定しない取得件数となる場合があります。\n" +
                                                                "処理を続けますか？";

        /// <summary>
        /// 結合条件が重複している文言
        /// </summary>
        private const string MSG_DUPLICATE_JOIN_CONDITION = "複数の結合条件(包含関係)が重複しているため、処理がエラーとなるか、または、想定しない取得件数となる場合があります。\n" +
                                                            "処理を続けますか？";

        /// <summary>
        /// 数珠つなぎになっていない文言
        /// </summary>
        private const string MSG_NO_LINE_JOIN_CONDITION = "定義された全ての結合条件が数珠つなぎになっていないため、想定しない取得件数となる場合があります。\n" +
                                                          "処理を続けますか？";

        /// <summary>
        /// ループ状になっている文言
        /// </summary>
        private const string MSG_RING_JOIN_CONDITION = "テーブル結合がループ状に設定されているため、想定しない取得件数を出力する可能性があります。\n" +
                                                        "処理を続けますか？";

        /// <summary>
        /// 結合条件のカラムの属性が一致していない文言
        /// </summary>
        private const string MSG_NO_MACH_JOIN_CONDITION = "カラム属性が一致しない結合条件が設定されているため、DBMSによっては自動変換できずにエラーとなる場合があります。\n" +
                                                            "処理を続けますか？";

        /// <summary>
        /// 件数確認ボタン文言
        /// </summary>
        private const string STR_GET_DATA_COUNT = "件数確認";

        /// <summary>
        /// プレビューボタン文言
        /// </summary>
        private const string STR_PREVIEW = "プレビュー";

        /// <summary>
        /// 抽出条件ファイル保存ボタン文言
        /// </summary>
        private const string STR_SAVE = "抽出条件\nファイル保存";

        /// <summary>
        /// CSVファイル保存ボタン文言
        /// </summary>
        private const string STR_CSV_SAVE = "CSVファイル\n保存";
        #endregion

        /// <summary>
        /// メインフォーム
        /// </summary>
        CMainFrm m_cMainFrm;

        /// <summary>
        /// 使用中のSQL文管理クラス
        /// 
        /// SQL文の文言・表示名(SQL動作タブコントロールに記載される文言)を保持
        /// </summary>
        private CSQLSentenceMngr m_cSQLSentenceMngr = null;

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cMainFrm">メインフォーム</param>
        public CPreviewInformationFrm(CMainFrm cMainFrm)
        {
            // InitializeComponent must run first, because Initialize overwrites text, ranges and
            // sizes on the controls it creates.
            InitializeComponent();

            //メインフォーム取得
            this.m_cMainFrm = cMainFrm;

            //初期化
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            // DPI Mode
            this.AutoScaleMode = AutoScaleMode.Dpi;


            //メインフォームにアタッチさせる
            this.TopLevel = false;

            //フォーム枠線を非表示にする
            this.FormBorderStyle = FormBorderStyle.None;

            //このフォーム自体のスクロールバー
            this.AutoScroll = true;

            //各コントロールの文言等調整
            this.btnCountCheck.Text = STR_GET_DATA_COUNT;
            // The button captions are replaced with the constants. STR_SAVE and STR_CSV_SAVE
            // contain "\n", so they wrap onto two lines inside the 50-pixel-high buttons.
            this.btnConfirmPreview.Text = STR_PREVIEW;
            this.btnSave.Text = STR_SAVE;
            this.lblContents.Text = STR_FORM_CONTENTS;
            this.btnCsvSave.Text = STR_CSV_SAVE;

            //ダイアログの設定
            this.SaveFileDialog.Filter = "csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

            //プレビューの件数設定
            this.numUpDown.Maximum = SCDBAccessCommon.MAX_PREVIEW_COUNT;
            // Value is set after Maximum is replaced with MAX_PREVIEW_COUNT. NumericUpDown rejects
            // a Value outside its current Minimum..Maximum range, so this order matters.
            this.numUpDown.Value = 50;
            // The label is built from the same constant, formatted with thousands separators. For
            // example, a limit of 10000 yields "指定無し(最大10,000件)".
            this.rbAllNum.Text = string.Format("指定無し(最大{0}件)", string.Format("{0:#,##0}", SCDBAccessCommon.MAX_PREVIEW_COUNT));

            //件数取得処理の設定上限
            this.numUpDownOutput.Maximum = int.MaxValue;

            //初期値設定
            this.numUpDownOutput.Value = 50;

            // タブのサイズ指定に関する設定
            this.tabMainConfirm.SizeMode = TabSizeMode.Fixed;                           // サイズに関して固定
            // Only the tab width changes. The height is taken from the current ItemSize, so the
            // designer height of 25 is kept.
            this.tabMainConfirm.ItemSize = new Size(SCDBAccessCommon.TAB_CONTROL_WIDTH, this.tabMainConfirm.ItemSize.Height);       // タブの幅を設定

            //ダブルバッファリングを有効にする
            this.dgvDataPreview.DoubleBufferedProperty = true;
        }

        /// <summary>
        /// 他のフォームで破棄までは必要としないが、
        /// ＋プロパティを持っているので気になるため、
        /// フォーム解放処理
        /// </summary>
        public void Release()
        {
            //DataGridViewのリソースを解放する。
            this.dgvDataPreview.Dispose();

            // Only the grid is disposed here, not the form. After this call, anything that reaches
            // m_cMainFrm, such as the count, preview or save handlers, no longer has a main form
            // to call.
            this.m_cMainFrm = null;
        }
        #endregion

        #region イベント実装

        // 抽出条件の「件数指定指定」方法の選択に関するイベント
        private void rbNumSpecify_CheckedChanged(object sender, EventArgs e)
        {
            // The count box is editable only in "specify count" mode. ExePreview reads numUpDown
            // only when rbNumSpecify is checked.
            numUpDown.Enabled = rbNumSpecify.Checked;

            // The two radio buttons mirror each other. CheckedChanged fires only when Checked
            // actually changes, so the mutual assignments stop after one round instead of looping.
            this.rbAllNum.Checked = !this.rbNumSpecify.Checked;
        }

        /// <summary>
        /// This is the counterpart of rbNumSpecify_CheckedChanged. Unchecking "all" checks
        /// "specify", which in turn re-enables numUpDown.
        /// </summary>
        private void rbAllNum_CheckedChanged(object sender, EventArgs e)
        {
            this.rbNumSpecify.Checked = !this.rbAllNum.Checked;
        }

        // 抽出確認の「件数指定指定」方法の選択に関するイベント
        private void rbNumSpecifyOutput_CheckedChanged(object sender, EventArgs e)
        {
            // This is the same pattern for the CSV row limit. numUpDownOutput is read in
            // ExePreview only when rbNumSpecifyOutput is checked.
            this.numUpDownOutput.Enabled = this.rbNumSpecifyOutput.Checked;

            this.rbAllNumOutput.Checked = !this.rbNumSpecifyOutput.Checked;
        }

        /// <summary>
        /// This is the mirror of rbNumSpecifyOutput_CheckedChanged. It keeps exactly one of the two
        /// output modes checked.
        /// </summary>
        private void rbAllNumOutput_CheckedChanged(object sender, EventArgs e)
        {
            this.rbNumSpecifyOutput.Checked = !this.rbAllNumOutput.Checked;
        }

        /// <summary>
        /// 件数取得ボタンクリック時のイベント
        /// 
        /// 抽出SQLから件数取得用のSQLを作成して、抽出件数を求める。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">EventArgsの派生クラス</param>
        private void btnCountCheck_Click(object sender, EventArgs e)
        {
            // Every exit from this block, including the early return for empty SQL, passes through
            // finally, which re-enables both buttons.
            try
            {
                //SQL文を作成していない状態でボタンをクリックすると警告
                //または、ボタンが押下できない状態にする
                if (this.ctbExpandSqlSentence.Text.Length == 0)
                {
                    // An empty SQL text box means SetSqlSentence has supplied no SQL. The user
                    // gets a message, and no count query is built or run.
                    CDBAException cExp1 = new CDBAException(STR_ERR_GET_COUNT, "データ抽出設定");
                    cExp1.OutPutMessage();
                    return;
                }

                //文字列を空にする
                this.tbCountCheck.Text = "";

                //件数取得用SQL取得
                string strCountSQLSentence = this.m_cMainFrm.CreateCountSQL();

                //デバッグモードの場合はSQL文を表示
                if (SCDBAccessCommon.IsDebugMode())
                {
                    SCDBAccessCommon.ShowSQLDebugView(strCountSQLSentence);
                }

                //取得したSQLを使用して、対象SQLの件数を取得する
                DataTable dtResult = new DataTable();

                // 処理が終わるまでボタンを押せないようにする。
                this.btnConfirmPreview.Enabled = false;
                this.btnCountCheck.Enabled = false;

                // The count SQL is built by the main form, not taken from the text box. It is run
                // with a row limit of 1 and an empty item-name list, and the first cell of the
                // first row is then read as the count.
                if (SCDBAccessCommon.GetSqlSentenceData(strCountSQLSentence,
                                                         1,
                                                         "データ件数を確認中です。",
                                                         m_cMainFrm.SchemaMngr.GetConnectInfo(),
                                                         dtResult,
                                                         new List<string>()))
                {
                    //取得できた場合はそのデータの件数を
                    //件数の確認にセットする。
                    //ここの件数は全件の物のみ対応
                    string strCount = dtResult.Rows[0][0].ToString();
                    
                    // The count text is parsed as long and shown with separators; for example,
                    // "1234567" becomes "1,234,567". A value beyond the long range shows
                    // STR_OVERFLOW instead. Any other parse failure is rethrown and reaches the
                    // generic catch below.
                    try
                    {
                        //文字をlong型で変換
                        tbCountCheck.Text = string.Format("{0:#,##0}", long.Parse(strCount));
                    }
                    //バインド変数指定で使用された場合の件数オーバーフローの場合
                    catch (OverflowException)
                    {
                        tbCountCheck.Text = STR_OVERFLOW;
                    }
                    //想定外
                    catch
                    {
                        throw;
                    }
                }

                // Returning here still runs the finally block, so the buttons disabled above are
                // always re-enabled.
                return;
            }
            catch (CDBAException e3)
            {
                // A CDBAException raised by the helpers already carries its own message and is
                // shown as it is.
                e3.OutPutMessage();
            }
            catch (Exception e4)
            {
                // Any other exception is wrapped with the form's title so the user sees its
                // message the same way. The original exception is kept in the Exception property.
                CDBAException cExp1 = new CDBAException(e4.Message, "データ抽出設定")
                { Exception = e4 };
                cExp1.OutPutMessage();
            }
            finally
            {
                // 処理が終わったらボタンを押せるように戻す。
                this.btnConfirmPreview.Enabled = true;
                // Both buttons are restored together, because the count and preview paths each
                // disable both while a query runs.
                this.btnCountCheck.Enabled = true;
            }
        }

        /// <summary>
        /// プレビューボタンクリック時のイベント
        /// 
        /// 抽出SQLを使用して、指定件数分のデータを取得し、そのデータをDataGridViewにバインドする
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">EventArgsの派生クラス</param>
        private void btnConfirmPreview_Click(object sender, EventArgs e)
        {
            // The preview button and the CSV button share ExePreview, so both go through the same
            // join and injection checks before any query runs.
            this.ExePreview(EOutputType.Preview);
        }

        /// <summary>
        /// ExePreview is public, so the main form can trigger a preview or CSV export directly. The
        /// eOutputType argument picks which branch runs after the checks.
        /// </summary>
        public void ExePreview(EOutputType eOutputType)
        {
            try
            {
                //SQL文を作成していない状態でボタンをクリックすると警告
                //または、ボタンが押下できない状態にする
                if (this.ctbExpandSqlSentence.Text.Length == 0)
                {
                    CDBAException cExp1 = new CDBAException(STR_ERR_GET_DATA, "データ抽出設定");
                    cExp1.OutPutMessage();
                    return;
                }

                Dictionary<string, List<string>> dicJoinTables;
                // This fills a map from table name to the column names used in join conditions. It
                // is used below to test whether each selected column takes part in a join.
                this.m_cMainFrm.GetJoinTableName(out dicJoinTables);

                Dictionary<string, List<string>> dicSelectTable;
                // This fills a map from table name to the selected column names. Every
                // table/column pair in it is walked by the cross-join check below.
                this.m_cMainFrm.GetColumnSelectTable(out dicSelectTable);

                //判定のために入れておく、テーブル名とカラム
                //直積になっているか判断するために使用
                string strPreTableName = null;
                // strPreTableName and strPreColumnName are assigned only once, from the first
                // pair. Every later pair is therefore compared with that first pair, not with its
                // immediate predecessor.
                string strPreColumnName = null;
                // isConfirm records that the user answered Yes to the cross-join warning. It ends
                // both loops and skips the join-condition check further down.
                bool isConfirm = false;
                //既存結合テーブルに含まれないテーブル(結合テーブルとの結合条件がないという判定)が取得結果に含まれるテーブルが一つでもあったか
                foreach (string strTableName in dicSelectTable.Keys)
                {
                    // The first pair that is missing from the join map triggers the warning. For
                    // example, with selected {T1:[a], T2:[b]} and joins {T1:[a]}, T1.a passes and
                    // T2.b triggers it.
                    foreach (string strColumnName in dicSelectTable[strTableName])
                    {
                        //最初のテーブルとカラムの場合は判定に使用しない。
                        //値を入れるのみ
                        if (strPreTableName == null || strPreColumnName == null)
                        {
                            strPreTableName = strTableName;
                            strPreColumnName = strColumnName;

                            //テーブルまたはカラムが一つの場合は直積とはならないため確認不要
                            if (1 >= dicSelectTable.Count && 1 >= dicSelectTable[strTableName].Count)
                            {
                                // The first pair skips the join lookup only when there is exactly
                                // one table and that table has exactly one selected column.
                                continue;
                            }

                            //結合テーブルにテーブルがなければ直積になるので、確認を出す
                            if (!dicJoinTables.ContainsKey(strTableName) || !dicJoinTables[strTableName].Contains(strColumnName))
                            {
                                //確認警告を出して
                                CDBAException cExp1 = new CDBAException(MSG_LIMIT_CROSS_JOIN, "データ抽出設定")
                                { IconType = MessageBoxIcon.Warning, ButtonType = MessageBoxButtons.YesNo };
                                // Answering No abandons the whole operation. Answering Yes sets
                                // isConfirm and breaks the inner loop; the check after the loop
                                // then breaks the outer one.
                                if (DialogResult.No == cExp1.OutPutMessage())
                                {
                                    //いいえを選択したら処理を抜ける
                                    return;
                                }
                                else
                                {
                                    isConfirm = true;
                                }
                                break;
                            }

                            //ここまで来たら、結合テーブルに含まれていたのでここで処理終了
                            continue;
                        }
                        else
                        {
                            //2個目以降の対象の場合は、前回の対象と同じテーブルとカラムでないかを確認する
                            if (strTableName != strPreTableName || strColumnName != strPreColumnName)
                            {
                                //テーブル結合の対象のテーブルとカラムの構成をみて、直積になっていないか確認する。
                                //確認するポイント
                                //既存で結合テーブルに含まれないテーブル(結合テーブルとの結合条件がないという判定)が取得結果に含まれる場合

                                //上記でhitするテーブルが結合テーブルに含まれていないかを確認する
                                if (!dicJoinTables.ContainsKey(strTableName) || !dicJoinTables[strTableName].Contains(strColumnName))
                                {
                                    //確認警告を出して
                                    CDBAException cExp1 = new CDBAException(MSG_LIMIT_CROSS_JOIN, "データ抽出設定")
                                    { IconType = MessageBoxIcon.Warning, ButtonType = MessageBoxButtons.YesNo };
                                    // This is the same Yes/No handling as for the first pair. It
                                    // applies to any later pair that differs from the first pair
                                    // and is absent from the join map.
                                    if (DialogResult.No == cExp1.OutPutMessage())
                                    {
                                        //いいえを選択したら処理を抜ける
                                        return;
                                    }
                                    else
                                    {
                                        isConfirm = true;
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    // This propagates the inner break, so the warning is shown at most once per
                    // run.
                    if (isConfirm)
                    {
                        //確認箇所がある場合は、上の階層の出力部分を抜ける
                        break;
                    }
                }

                // The join-condition check runs only when no cross-join warning was shown. Because
                // a No answer has already returned, at most one of these two dialogs appears.
                if (!isConfirm)
                {
                    //上記判定で警告していない場合は結合条件の確認
                    //直積はないが結合条件の定義を誤っている可能性も無くはないので。
                    CTableJoinFrm.EJoinState eJoinState = this.m_cMainFrm.CheckJoinCondition();

                    // CheckJoinCondition returns a single state. Any state other than NONE leads
                    // to a Yes/No confirmation.
                    if(CTableJoinFrm.EJoinState.NONE != eJoinState)
                    {
                        //警告対象の結合であれば、確認メッセージを表示

                        //何で警告しているかを表示
                        string strMsg = string.Empty;

                        // Each listed join state selects its matching warning text for the
                        // confirmation dialog.
                        switch (eJoinState)
                        {
                            case CTableJoinFrm.EJoinState.CONTRADICTORY:
                                strMsg = MSG_CONTRADICTORY_JOIN_CONDITION;
                                break;
                            
                            case CTableJoinFrm.EJoinState.DUPLICATE:
                                strMsg = MSG_DUPLICATE_JOIN_CONDITION;
                                break;
                            
                            case CTableJoinFrm.EJoinState.DIVISION:
                                strMsg = MSG_NO_LINE_JOIN_CONDITION;
                                break;
                            
                            case CTableJoinFrm.EJoinState.RING:
                                strMsg = MSG_RING_JOIN_CONDITION;
                                break;

                            case CTableJoinFrm.EJoinState.NO_MATCH_ATTR:
                                strMsg = MSG_NO_MACH_JOIN_CONDITION;
                                break;

                            default:
                                break;
                        }
                            
                        CDBAException cExp1 = new CDBAException(strMsg, "データ抽出設定")
                        { IconType = MessageBoxIcon.Warning, ButtonType = MessageBoxButtons.YesNo };
                        // Answering No aborts before any SQL is run. Answering Yes continues to
                        // the SQL selection and the injection check.
                        if (DialogResult.No == cExp1.OutPutMessage())
                        {
                            //いいえを選択したら処理を抜ける
                            return;
                        }
                    }
                }

                //プレビューで確認をしているSQL文はas表記はありの状態にして、各所で参照できるようにしておく。
                //取得したSQLを使用して、対象SQLの件数を取得する
                string strOutputSqlSentence = this.ctbExpandSqlSentence.Text;

                // The text box always holds the SQL with as phrases. When UseAsPhrase is false,
                // meaning the checkbox is checked, the manager's as-less SQL is run instead.
                if (!this.m_cSQLSentenceMngr.UseAsPhrase)
                {
                    //ファイル出力用等 as句がないSQLを明示的に使用したい場合はas句なしSQLを使用する。
                    strOutputSqlSentence = this.m_cSQLSentenceMngr.SqlSentenceWithoutAsPhrase;
                }

                //デバッグモードの場合はSQL文を表示
                if (SCDBAccessCommon.IsDebugMode())
                {
                    SCDBAccessCommon.ShowSQLDebugView(strOutputSqlSentence);
                }

                string strDangerKey = string.Empty;
                // The SQL that will actually be run is screened by the connected DBMS's filter.
                // strDangerKey receives the matched word, which is inserted into the warning text.
                CFilterWord.EError eErrCode = m_cMainFrm.SchemaMngr.DBMS.IsDangerSqlInjection(strOutputSqlSentence, out strDangerKey);

                //リストにヒットしたら
                if (CFilterWord.EError.NONE != eErrCode)
                {                    
                    //危険性の高いワードが入力されています。ワード：　{0}　の機能は、セキュリティ面で危険性が高いです。
                    CDBAException cExp1 = new CDBAException(eErrCode.ToStringMsg(strDangerKey), "データ抽出設定")
                    { IconType = MessageBoxIcon.Warning };
                    // Any result other than NONE shows the warning and stops. This happens before
                    // the buttons are disabled and before any database access.
                    cExp1.OutPutMessage();
                    return;
                }

                // A fresh table is used on each run, so a successful preview replaces the grid's
                // previous data source.
                DataTable dtResult = new DataTable();

                // 処理が終わるまでボタンを押せないようにする。
                this.btnConfirmPreview.Enabled = false;
                // From here on, early returns such as a cancelled save dialog still reach finally,
                // which re-enables both buttons.
                this.btnCountCheck.Enabled = false;

                if (EOutputType.Preview == eOutputType)
                {
                    // "All" mode still caps the preview at MAX_PREVIEW_COUNT. Otherwise the
                    // numUpDown value is used; for example, 50 fetches at most 50 rows.
                    int iRow = SCDBAccessCommon.MAX_PREVIEW_COUNT;

                    //件数取得モードの場合
                    if (this.rbNumSpecify.Checked)
                    {
                        iRow = (int)this.numUpDown.Value;
                    }


                    //取得したSQLを使用して、データを取得する
                    if (SCDBAccessCommon.GetSqlSentenceData(strOutputSqlSentence,
                                                             iRow,
                                                             "データ取得中です。",
                                                             m_cMainFrm.SchemaMngr.GetConnectInfo(),
                                                             dtResult,
                                                             this.m_cSQLSentenceMngr.ItemName))
                    {
                        //取得できた場合はそのデータをデータグリッドビューにセットする。
                        this.dgvDataPreview.DataSource = dtResult;

                        //タブをプレビュー画面に切り替え
                        this.tabMainConfirm.SelectedTab = this.tbpPreview;

                        // Column sizing runs after switching to the preview tab. DisplayedCells
                        // measures only the rows currently shown, so the grid must be visible when
                        // it does.
                        this.dgvDataPreview.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                    }
                }
                else if (EOutputType.Csv == eOutputType)
                {
                    //初期ディレクトリの指定
                    this.SaveFileDialog.InitialDirectory = this.m_cMainFrm.DBAExtractInfo.OutputFileDefaultDirectory;

                    // Cancelling the dialog writes nothing. The finally block still restores the
                    // buttons.
                    if (DialogResult.OK != this.SaveFileDialog.ShowDialog())
                    {
                        return;
                    }

                    // For CSV, "all" means int.MaxValue rather than the preview cap.
                    // numUpDownOutput's Maximum is int.MaxValue, so its cast to int below always
                    // fits.
                    int iRow = int.MaxValue;

                    if (rbNumSpecifyOutput.Checked)
                    {
                        //ファイル出力のデータ件数は設定した値全て
                        //プレビューとは意味が違う。
                        iRow = (int)numUpDownOutput.Value;
                    }

                    int iRowCount;
                    // The rows are written to the chosen file using the same as-phrase choice and
                    // item names as the preview.
                    if (SCDBAccessCommon.OutPutSqlSentenceData(
                                                                  SaveFileDialog.FileName
                                                              , strOutputSqlSentence
                                                              , iRow
                                                              , m_cMainFrm.SchemaMngr.GetConnectInfo()
                                                              , this.m_cSQLSentenceMngr.ItemName
                                                              , out iRowCount))
                    {
                        // The user is asked only after a successful write. Yes opens the saved
                        // file by passing its path to SCExecuteTool.StartProcess.
                        if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo(STR_FIN_CSV_SAVE))
                        {
                            //csvファイルが確定できたらそのcsvを開く
                            SCExecuteTool.StartProcess(false, new ProcessStartInfo(this.SaveFileDialog.FileName));
                        }
                    }
                }

                // Like the count path, this return still runs the finally block.
                return;
            }
            catch (CDBAException e3)
            {
                // A CDBAException raised by the helpers is shown with its own message.
                e3.OutPutMessage();
            }
            catch (Exception e4)
            {
                // Unexpected exceptions are wrapped under the same title, and the original is kept
                // in Exception.
                CDBAException cExp1 = new CDBAException(e4.Message, "データ抽出設定")
                { Exception = e4 };
                cExp1.OutPutMessage();
            }
            finally
            {
                // 処理が終わったらボタンを押せるように戻す。
                this.btnConfirmPreview.Enabled = true;
                // Both buttons are re-enabled on every path, including the early returns after
                // they were disabled.
                this.btnCountCheck.Enabled = true;
            }
        }

        #region ファイル出力処理

        /// <summary>
        /// This message is shown only when OutPutSqlSentenceData reports success.
        /// </summary>
        private const string STR_FIN_CSV_SAVE = "CSVファイルの保存が正常に終了しました。\r\n\r\n出力結果を表示しますか？";

        /// <summary>
        /// Saving the extract-condition file is done entirely by the main form; this form holds
        /// nothing to save.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //メインフォームで処理を行う
            this.m_cMainFrm.SaveExtractFile();
        }

        /// <summary>
        /// CSV export reuses ExePreview, so it goes through the same warnings and injection check
        /// as the preview.
        /// </summary>
        private void btnCsvSave_Click(object sender, EventArgs e)
        {
            this.ExePreview(EOutputType.Csv);
        }

        #endregion

        /// <summary>
        /// データグリッドビューに行番号を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDataPreview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The row numbers are drawn after each row paints, using the shared helper.
            SCDBAccessCommon.SetDataGridViewRowNo(this.dgvDataPreview, e);
        }

        /// <summary>
        /// カラム追加時、またはデータソースの設定時に実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDataPreview_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            //表示中のカラム数で均等な幅になるように幅を決定する値
            e.Column.FillWeight = 1f;
        }

        /// <summary>
        /// 件数指定でテキストボックスに入力中にフォーカスが外れると文字が(指定無し)になるが、値が無くてエラーが出る場合があるためその対応
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">EventArgsの派生クラス</param>
        private void numUpDown_Leave(object sender, EventArgs e)
        {
            // If the user clears the box and leaves it, Text is empty. Both Text and Value are
            // reset to 50, so the next preview reads a valid count.
            if (string.IsNullOrEmpty(numUpDown.Text))
            {
                numUpDown.Text = 50.ToString();
                numUpDown.Value = 50;
            }
        }
        #endregion

        #region アクション機能
        public void SearchTarget()
        {
        }

        /// <summary>
        /// This always returns false, so callers never find a search target on this form.
        /// </summary>
        public bool IsExistSearchTarget()
        {
            return false;
        }

        public void ReplaceTarget()
        {
        }

        /// <summary>
        /// This always returns false, so callers never find a replace target on this form.
        /// </summary>
        public bool IsExistReplaceTarget()
        {
            return false;
        }
        /// <summary>
        /// プロジェクト削除に伴う、該当プロジェクトSQL文のクリア機能
        /// </summary>
        public void SettingClear()
        {
            //1.対象SQL文削除
            this.ctbExpandSqlSentence.Text = "";

            //2.プレビューデータのデータグリッドビュー削除
            this.dgvDataPreview.DataSource = new DataTable();

            //3.タブの表示先をSQL設定にして、確認SQL文表示部分が見えないようにする
            this.tabMainConfirm.SelectedTab = this.tbpSqlSentence;
        }

        /// <summary>
        /// メインフォームで選択されているSQL文を取得する
        /// </summary>
        /// <param name="cSQLSentenceMngr"></param>
        public void SetSqlSentence(CSQLSentenceMngr cSQLSentenceMngr)
        {
            //すでに設定値として表示中のSQL文が変更されている場合は件数等の情報はクリアする
            if (this.ctbExpandSqlSentence.Text != cSQLSentenceMngr.SqlSentence)
            {
                // The results are reset only when the SQL text differs. Passing a manager with the
                // same SQL keeps the current count and grid contents.
                this.ctbExpandSqlSentence.Text = cSQLSentenceMngr.SqlSentence;

                //取得件数はクリア
                this.tbCountCheck.Text = "";

                //取得したデータはクリア
                this.dgvDataPreview.DataSource = new DataTable();
            }

            // The manager reference is replaced even when the text is unchanged. ExePreview and
            // the checkbox handler read UseAsPhrase and ItemName from it.
            this.m_cSQLSentenceMngr = cSQLSentenceMngr;
        }

        /// <summary>
        /// 情報取得情報取得
        /// </summary>
        /// <param name="cSQLInformationMngr"></param>
        public void GetSQLInformation(CSQLInformationMngr cSQLInformationMngr)
        {
            // The checkbox means "omit as", so checked stores UseAsPhrase as false.
            cSQLInformationMngr.UseAsPhrase = (!this.cbUseAsPhrase.Checked);
        }

        /// <summary>
        /// 情報設定
        /// </summary>
        /// <param name="cSQLInformationMngr"></param>
        public void SetSQLInformation(CSQLInformationMngr cSQLInformationMngr)
        {
            // Changing Checked here raises cbUseAsPhrase_CheckedChanged, which also copies the
            // inverted value into the current sentence manager when one is set.
            this.cbUseAsPhrase.Checked = (!cSQLInformationMngr.UseAsPhrase);
        }

        /// <summary>
        /// as句なしSQL使用チェックボックス変更時に、プロジェクトのas句なしSQL使用フラグ更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbUseAsPhrase_CheckedChanged(object sender, EventArgs e)
        {
            // m_cSQLSentenceMngr stays null until SetSqlSentence is first called, so toggling
            // before then changes only the checkbox.
            if (m_cSQLSentenceMngr != null)
            {
                m_cSQLSentenceMngr.UseAsPhrase = (!this.cbUseAsPhrase.Checked);
            }
        }
        #endregion

        #region 定数定義
        /// <summary>
        /// This selects which branch ExePreview runs after its checks: Preview fills the grid, and
        /// Csv writes a file.
        /// </summary>
        public enum EOutputType
        {
            Preview,
            Csv
        }
        #endregion
    }
}
