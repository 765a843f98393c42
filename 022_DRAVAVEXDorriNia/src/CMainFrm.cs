/*
 * Hosts a stepwise editor for database extraction settings. It offers a UI mode that walks five
 * steps (table selection, join, column selection, conditions, preview) and an SQL mode; each is a
 * child form docked in one panel, and SetForm shows one at a time. A CSchemaMngr built from the
 * connection info supplies schema data. CrateSQLInformation gathers every child form's state into
 * a CSQLInformationMngr, which is saved to or read back from an extraction condition file. Child
 * forms are created in the Load handler, rebuilt after a reconnect and released when the window
 * closes. Each child form's UpdateExtract flag, plus this form's own, is checked by IsContinue
 * before any action that would discard unsaved settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クラス名	：CMainFrm
    /// クラス概要	：メイン画面クラス
    /// </summary>
    public class CMainFrm : Form
    {
        /// <summary>
        /// データベース情報文字列
        /// </summary>
        private string m_DataBaseInfomationString;

        /// <summary>
        /// スキーマ管理
        /// </summary>
        private CSchemaMngr m_cSchemaMngr;

        /// <summary>
        /// 抽出設定情報
        /// </summary>
        private CDBAExtractInfo m_cDBAExtractInfo;

        /// <summary>
        /// SQLモード表示画面
        /// </summary>
        private CSQLModeFrm m_cSQLModeFrm;

        /// <summary>
        /// テーブル選択画面
        /// </summary>
        private CTableSelectFrm m_cTableSelectFrm;

        /// <summary>
        /// テーブル結合設定画面
        /// </summary>
        private CTableJoinFrm m_cTableJoinFrm;

        /// <summary>
        /// カラム選択画面
        /// </summary>
        private CColumnSelectFrm m_cColumnSelectFrm;

        /// <summary>
        /// データ選択条件設定画面
        /// </summary>
        private CWhereCondition m_cWhereConditionFrm;

        ///<summary>
        ///抽出プレビュー画面
        ///</summary>
        private CPreviewInformationFrm m_cPreviewInformationFrm;

        /// <summary>
        /// 抽出条件ファイル保存済みフラグ
        /// </summary>
        private bool m_fIsSpecFilePath = false;

        /// <summary>
        /// Title used while no extraction condition file is associated; FormInitialize puts it back
        /// after the first load and after every reconnect.
        /// </summary>
        private const string STR_STANDARD_TITLE = "DataNature Smart データ抽出設定";
        /// <summary>
        /// Title shown after a successful save or read; {0} becomes the full path of the spec file,
        /// so reading D:\work\a.ecox puts that whole path inside the brackets.
        /// </summary>
        private const string STR_EXTRACT_TITLE_FORMAT = "DataNature Smart データ抽出設定[{0}]";
        /// <summary>
        /// Mode switch texts. SetForm first writes the SQL-mode pair and overwrites it with the
        /// UI-mode pair only when SQL mode is entered, so after each completed switch the menu item
        /// and toolbar button name the mode that is not shown.
        /// </summary>
        private const string CHANGE_UI_MODE = "UIモードに変更(&M)";
        private const string CHANGE_SQL_MODE = "SQLモードに変更(&M)";
        private const string CHANGE_UI_MODE_TOOLTIP = "UIモードに変更";
        private const string CHANGE_SQL_MODE_TOOLTIP = "SQLモードに変更";

        /// <summary>
        /// 抽出条件ファイル保存パス
        /// </summary>
        static private String m_SpecFileDirectory;

        // 追加始め 2014.6.1 オープンソース調査
        private const string STR_FILE_FILRER = "xmlファイル|*.xml|すべてのファイル|*.*";
        // 追加終わり 2014.6.1 オープンソース調査

        // 固定メッセージ(Viewで表示を許可したテキスト)
        private const string MSG_IS_SAVE_SPEC_FILE = "設定した内容を保存しますか？";
        /// <summary>
        /// Warnings SetForm shows when a UI step is refused; they appear only when the switch
        /// starts from UI mode, because from SQL mode the same conditions redirect to STEP1 without
        /// a message.
        /// </summary>
        private const string MSG_NON_SELECT_TABLE_ON_STEP1 = "Step1でテーブルを選択してください。";
        private const string MSG_WRONG_SELECT_TABLE_ON_STEP1 = "テーブル結合を設定するには、Step1で2つ以上のテーブルを選択してください。";
        private const string MSG_NON_SELECT_COLUMN_ON_STEP3 = "Step3で抽出するカラムを選択してください。";
        private const string MSG_REFLECT_SQL_SENTENCE = "UIモードで設定した内容を、SQLモードに反映します。よろしいですか？";
        private const string MSG_SAVE_COMPLETE_EXTRACT_FILE = "抽出条件ファイルの保存が正常に終了しました。";
        /// <summary>
        /// Shown when the connected DBMS matches the name SetForm compares against and its
        /// VersionSupport is NON_SUPPORT_DOWN; in that case SetForm refuses every UI step other
        /// than STEP1.
        /// </summary>
        private const string MSG_NOT_USE_UI_MODE = "現在接続しているDBMSのバージョンでは、UIモードを使用することはできません。";

        /// <summary>
        /// 抽出条件ファイル名
        /// </summary>
        private static string m_SpecFileName;
        /// <summary>
        /// Used by ReadSpecFile when the file reports IsFalsifying: the cached database information
        /// text "X" is shown on the status bar as "[X]".
        /// </summary>
        private const string STR_FALSIFYING_FORMAT = "[{0}]";

        // ステップバー　ボタンテキスト
        private const string STR_STEP1_BUTTON = "Step1：\nテーブル選択";
        /// <summary>
        /// Step bar captions; the embedded \n splits each caption over two lines inside the 100 by
        /// 32 step buttons sized in InitializeComponent.
        /// </summary>
        private const string STR_STEP2_BUTTON = "Step2：\nテーブル結合";
        private const string STR_STEP3_BUTTON = "Step3：\nカラム選択";
        private const string STR_STEP4_BUTTON = "Step4：\nデータ選択条件";
        private const string STR_STEP5_BUTTON = "Step5：\n抽出プレビュ-";

        /// <summary>
        /// モードの種類（UIモードまたはSQLモード）
        /// </summary>
        private SCDBAccessCommon.EModeType m_eModeType = new SCDBAccessCommon.EModeType();

        /// <summary>
        /// フォームの種類
        /// </summary>
        private SCDBAccessCommon.EFormType m_eFormType = new SCDBAccessCommon.EFormType();

        /// <summary>
        /// 抽出条件の更新有無
        /// </summary>
        private bool UpdateExtract;

        //追加始め 2014.6.1 オープンソース調査
        /// <summary>
        /// テーブルID・カラムID・ボタンを保持
        /// </summary>
        private Dictionary<int, Dictionary<int, CButtonPanel>> m_ColumnButtonPanelList =
                                                   new Dictionary<int, Dictionary<int, CButtonPanel>>();
        //追加終わり 2014.6.1 オープンソース調査

        /// <summary>
        /// 変数データ一覧
        /// </summary>
        public CVariableItemMngr VariableItemMngr { get; set; }

        /// <summary>
        /// 移動オブジェクトコントローラ
        /// </summary>
        private CMovableController m_cMovableController = new CMovableController(
            CMovableController.EMoveDirection.NONE,
            CMovableController.ECursorChange.INNER);

        #region コンストラクタ

        /// <summary>
        /// メイン画面クラス　コンストラクタ
        /// </summary>
        /// <param name="sODBCConnectInfo">接続情報</param>
        /// <param name="cDBAExtractInfo">抽出設定情報</param>
        public CMainFrm(
            SCDBAccessCommon.SODBCConnectInfo   sODBCConnectInfo,
            CDBAExtractInfo                     cDBAExtractInfo)
        {
            // Designer controls must exist before Initialize, because Initialize sets step button
            // colours, texts and toolbar images on them.
            InitializeComponent();

            // Kept by reference; SpecFilePath, VariableMngr and the operation-log client are all
            // read through this object, and a successful save writes the new path back into it.
            m_cDBAExtractInfo = cDBAExtractInfo;

            // Only the schema manager and the static chrome are set up here. The child forms stay
            // null until the Load handler calls FormInitialize, so members that use them must not
            // run before the form is loaded.
            Initialize(sODBCConnectInfo);
        }

        
        /// <summary>
        /// 初期化処理（DBAccessの初期化）
        /// </summary>
        /// <param name="sODBCConnectInfo">接続情報</param>
        private void Initialize(SCDBAccessCommon.SODBCConnectInfo sODBCConnectInfo)
        {
            // DBAccess生成
            m_cSchemaMngr = new CSchemaMngr(sODBCConnectInfo);

            // メインウィンドウのタイトル
            this.Text = STR_STANDARD_TITLE;

            // ボタンステップバーのボタン背景
            this.cStep1Button.ButtonColor  = Color.FromArgb(0xDA, 0xDA, 0xDB);
            this.cStep2Button.ButtonColor  = Color.FromArgb(0xDA, 0xDA, 0xDB);
            this.cStep3Button.ButtonColor  = Color.FromArgb(0xDA, 0xDA, 0xDB);
            this.cStep4Button.ButtonColor  = Color.FromArgb(0xDA, 0xDA, 0xDB);
            this.cStep5Button.ButtonColor  = Color.FromArgb(0xDA, 0xDA, 0xDB);

            // ステップバー　ボタンテキストの配置調整
            this.cStep1Button.TextAlign = ContentAlignment.MiddleCenter;
            this.cStep2Button.TextAlign = ContentAlignment.MiddleCenter;
            this.cStep3Button.TextAlign = ContentAlignment.MiddleCenter;
            this.cStep4Button.TextAlign = ContentAlignment.MiddleCenter;
            this.cStep5Button.TextAlign = ContentAlignment.MiddleCenter;

            // ステップバー　ボタンテキストの設定
            this.cStep1Button.ButtonText = STR_STEP1_BUTTON;
            this.cStep2Button.ButtonText = STR_STEP2_BUTTON;
            this.cStep3Button.ButtonText = STR_STEP3_BUTTON;
            this.cStep4Button.ButtonText = STR_STEP4_BUTTON;
            this.cStep5Button.ButtonText = STR_STEP5_BUTTON;

            // Each step button is registered with the movable controller here and detached again
            // in CMainFrm_FormClosed, after FormRelease has run.
            this.m_cMovableController.Attach(this.cStep1Button);
            this.m_cMovableController.Attach(this.cStep2Button);
            this.m_cMovableController.Attach(this.cStep3Button);
            this.m_cMovableController.Attach(this.cStep4Button);
            this.m_cMovableController.Attach(this.cStep5Button);

            // アイコンを組込
            this.tsbSourceDataConnect.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K79_16px;
            this.tsbReadSpecFile.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K01_16px;
            this.tsbSaveSpecFile.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K02_16px;
            this.tsbPreview.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K90_16px;
            this.tsbHelp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K54_16px;
            // SetForm swaps this image for a different resource while SQL mode is shown and
            // restores this one on every switch back to UI mode.
            this.tsbChangeMode.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K91u_16px;
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void FormInitialize()
        {
            // 
            // SQLモードの初期化
            //
            this.m_cSQLModeFrm = new CSQLModeFrm(this);
            // Each child form is constructed with this main form, shown, docked to fill plMain and
            // stacked there. SetForm later hides all of them and makes one visible, so the order
            // of adding does not decide which screen is seen.
            this.m_cSQLModeFrm.Show();
            this.m_cSQLModeFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Controls.Add(this.m_cSQLModeFrm);


            //
            // テーブル選択画面初期化
            //
            this.m_cTableSelectFrm = new CTableSelectFrm(this);
            this.m_cTableSelectFrm.Show();
            this.m_cTableSelectFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Controls.Add(this.m_cTableSelectFrm);

            //
            // テーブル結合設定画面初期化
            //
            this.m_cTableJoinFrm = new CTableJoinFrm(this);
            this.m_cTableJoinFrm.Show();
            this.m_cTableJoinFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Controls.Add(this.m_cTableJoinFrm);

            //
            // カラム選択画面初期化
            //
            this.m_cColumnSelectFrm = new CColumnSelectFrm(this);
            this.m_cColumnSelectFrm.Show();
            this.m_cColumnSelectFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Controls.Add(this.m_cColumnSelectFrm);

            //
            // データ選択条件設定画面初期化
            //
            this.m_cWhereConditionFrm = new CWhereCondition(this);
            this.m_cWhereConditionFrm.Show();
            this.m_cWhereConditionFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Controls.Add(this.m_cWhereConditionFrm);

            //
            // 抽出プレビュー画面初期化
            //
            this.m_cPreviewInformationFrm = new CPreviewInformationFrm(this);
            this.m_cPreviewInformationFrm.Show();
            this.m_cPreviewInformationFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Controls.Add(this.m_cPreviewInformationFrm);

            // データベース情報の表示
            //追加始め 2014.6.1 オープンソース調査
            this.m_DataBaseInfomationString = m_cSchemaMngr.DataBaseInfomationString;
            this.slblDataBaseInfo.Text =this.m_DataBaseInfomationString;
            //追加終わり 2014.6.1 オープンソース調査

            if (0 == m_cSchemaMngr.GetSchemaList().Count)
            {
                // A connection with no schemas cannot use the step screens, so the form opens
                // straight into SQL mode and both mode switch controls are disabled. SetForm runs
                // none of its step checks for SQL mode, so whatever m_eFormType holds is stored
                // unchanged.
                m_eModeType = SCDBAccessCommon.EModeType.SQL_MODE;
                SetForm(m_eModeType, m_eFormType);

                // SQLモードへ変更を抑制
                this.tsmiModeChange.Enabled = false;
                this.tsbChangeMode.Enabled = false;
            }
            else
            {
                // STEP1 is exempt from every SetForm check, so opening on it cannot be refused.
                SetForm(SCDBAccessCommon.EModeType.UI_MODE, SCDBAccessCommon.EFormType.STEP1);
            }


            // Setting up the child forms could leave their flags raised, so all five are cleared
            // here; IsContinue then sees no pending changes right after a first load or a
            // reconnect.
            this.m_cTableSelectFrm.UpdateExtract = false;
            this.m_cTableJoinFrm.UpdateExtract = false;
            this.m_cColumnSelectFrm.UpdateExtract = false;
            this.m_cWhereConditionFrm.UpdateExtract = false;
            this.m_cSQLModeFrm.UpdateExtract = false;
            // After a reconnect this also drops any spec file path that the title was showing.
            this.Text = STR_STANDARD_TITLE;
            return;
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// DatBase情報の取得
        /// </summary>
        public CSchemaMngr SchemaMngr
        {
            get
            {
                return m_cSchemaMngr;
            }
        }

        /// <summary>
        /// 抽出設定情報の取得
        /// </summary>
        public CDBAExtractInfo DBAExtractInfo
        {
            get
            {
                return m_cDBAExtractInfo;
            }
        }

        /// <summary>
        /// GVの取得
        /// </summary>
        public CVariableMngr VariableMngr
        {
            get
            {
                // Delegates to the extract info object on each access, so every
                // CSQLInformationMngr built here receives the variable manager that the caller
                // supplied.
                return m_cDBAExtractInfo.VariableMngr;
            }
        }

        /// <summary>
        /// テーブルIDカラムIDボタンを保持しているクラスを取得する
        /// </summary>
        public Dictionary<int, Dictionary<int, CButtonPanel>> ColumnButtonPanelList
        {
            get
            {
                return m_ColumnButtonPanelList;
            }
        }

        /// <summary>
        /// 抽出条件ファイルパス
        /// </summary>
        public string SpecFilePath
        {
            // Reads and writes go straight through to the extract info object, so code holding
            // that object sees the same path as this form.
            get { return m_cDBAExtractInfo.SpecFilePath; }
            set { m_cDBAExtractInfo.SpecFilePath = value; }
        }

        /// <summary>
        /// DB接続成否取得
        /// </summary>
        public bool IsConnectSuccess
        {
            // Reflects whichever schema manager is current; SourceDataConnect replaces it after a
            // successful reconnect.
            get { return m_cSchemaMngr.IsConnectSuccess; }
        }

        /// <summary>
        /// DBAccessに接続する
        /// </summary>
        /// <returns>処理結果</returns>
        public bool Connection()
        { 
            // Connects through the current schema manager with the same false argument that
            // SourceDataConnect passes for its test connection.
            return m_cSchemaMngr.Connection(false);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 画面が表示される直前に発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void CMainFrm_Load(object sender, EventArgs e)
        {
            // フォーム初期化
            FormInitialize();

            // 抽出条件ファイル保存用の初期化
            //--------------------------------------
            if (String.IsNullOrEmpty(m_cDBAExtractInfo.SpecFilePath) == false)
            {
                // The save and read dialogs start in the folder of the given spec file, else in
                // the configured default folder, else on the desktop; a path of D:\work\a.ecox
                // gives D:\work. The field is static, so its value carries over to other instances
                // of this form in the same process.
                m_SpecFileDirectory = Path.GetDirectoryName(m_cDBAExtractInfo.SpecFilePath);
            }
            else if (String.IsNullOrEmpty(m_cDBAExtractInfo.SpecFileDefaultDirectory) == false)
            {
                m_SpecFileDirectory = m_cDBAExtractInfo.SpecFileDefaultDirectory;
            }
            else
            {
                m_SpecFileDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            // ディレクトリがない場合は作る
            if (!Directory.Exists(m_SpecFileDirectory))
            {
                try
                {
                    // Any failure to create the folder is swallowed; the dialogs are still given
                    // the path as their initial directory.
                    Directory.CreateDirectory(m_SpecFileDirectory);
                }
                catch
                {
                    // 作成できなかった場合は何もしない
                }
            }

            // ファイル名
            if (String.IsNullOrEmpty(m_cDBAExtractInfo.SpecFilePath) == false)
            {
                // The suggested file name follows the same order: the given file's own name, the
                // default name plus ".ecox" (a default name of sales gives sales.ecox), or the
                // current data source name plus ".ecox".
                m_SpecFileName = Path.GetFileName(m_cDBAExtractInfo.SpecFilePath);
            }
            else if (String.IsNullOrEmpty(m_cDBAExtractInfo.SpecFileDefaultName) == false)
            {
                m_SpecFileName = m_cDBAExtractInfo.SpecFileDefaultName + ".ecox";
            }
            else
            {
                m_SpecFileName = m_cSchemaMngr.GetDataSourceName() + ".ecox";
            }
            // Both dialogs share one filter whose first entry is the .ecox pattern, so that type
            // is preselected in each.
            this.SaveSpecFileDialog.Filter = this.ReadSpecFileDialog.Filter = "抽出条件ファイル(*.ecox)|*.ecox|すべてのファイル(*.*)|*.*";
            //--------------------------------------

            if (String.IsNullOrEmpty(m_cDBAExtractInfo.SpecFilePath) == false)
            {
                // A spec file passed in at start-up is read with fIgnoreConnectInfo true. That
                // path passes the schema manager by ref, so the read may put a different manager
                // in place.
                ReadSpecFile(m_cDBAExtractInfo.SpecFilePath, true);
            }

            // Reading the start-up file fills the child forms, so their flags are cleared again to
            // keep that load from counting as an unsaved change.
            m_cTableSelectFrm.UpdateExtract = false;
            m_cTableJoinFrm.UpdateExtract = false;
            m_cColumnSelectFrm.UpdateExtract = false;
            m_cWhereConditionFrm.UpdateExtract = false;
            m_cSQLModeFrm.UpdateExtract = false;

            // 画面を前面に表示する
            TopMost = true;
            // Turning TopMost on and straight off raises the window above others once without
            // leaving it permanently on top; Activate then gives it focus.
            TopMost = false;
            Activate();
        }

        /// <summary>
        /// ボタンステップパネルの背景色を変更する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void plButtonStepPanel_Paint(object sender, PaintEventArgs e)
        {
            // ボタンステップパネルの背景色設定
            LinearGradientBrush lgb_Base = new LinearGradientBrush(
                e.Graphics.VisibleClipBounds, Color.DimGray, Color.DarkGray, LinearGradientMode.Vertical);

            // Fills the visible clip area with a vertical gradient from DimGray at the top to
            // DarkGray at the bottom. The brush holds a GDI+ resource, hence the explicit Dispose
            // after each paint.
            e.Graphics.FillRectangle(lgb_Base, e.Graphics.VisibleClipBounds);
            lgb_Base.Dispose();
        }

        /// <summary>
        /// ウィンドウが閉じられる直前に発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void CMainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // WhereConditionのカーソル位置を保存
            if (m_cWhereConditionFrm != null)
            {
                 // Both child forms store their state through SetGlobalVariable before the
                 // unsaved-change prompt, so this also happens when the close is then cancelled.
                 this.m_cWhereConditionFrm.SetGlobalVariable();
            }

            // SQLモードのカーソル位置を保存
            if (m_cSQLModeFrm != null)
            {
                this.m_cSQLModeFrm.SetGlobalVariable();
            }

            // IsContinue may prompt and run a save; only a Cancel answer makes it return false,
            // which keeps the window open.
            if (!IsContinue())
            {
                e.Cancel = true;
            }

            // The search and replace dialogs are closed here whether or not the close was
            // cancelled.
            CSearchDlg.SearchDlgClose();
            CReplaceDlg.ReplaceDlgClose();
        }

        /// <summary>
        /// フォーム開放
        /// </summary>
        private void FormRelease()
        {
            // WhereConditionフォームのリソース開放
            if (m_cWhereConditionFrm != null)
            {
                // The condition form's settings are cleared before any child form is removed from
                // plMain or released.
                m_cWhereConditionFrm.SettingClear();
            }

            // フォーム削除
            this.plMain.Controls.Remove(this.m_cSQLModeFrm);
            // Child forms are taken out of plMain before Release and Dispose run, so the panel is
            // not left holding disposed controls.
            this.plMain.Controls.Remove(this.m_cTableSelectFrm);
            this.plMain.Controls.Remove(this.m_cTableJoinFrm);
            this.plMain.Controls.Remove(this.m_cColumnSelectFrm);
            this.plMain.Controls.Remove(this.m_cWhereConditionFrm);
            this.plMain.Controls.Remove(this.m_cPreviewInformationFrm);


            // SQLモードのリソース開放
            if (m_cSQLModeFrm != null)
            {
                // Each child form gets Release, then Dispose, then its field is set to null; the
                // null checks skip any form that is already gone.
                m_cSQLModeFrm.Release();
                m_cSQLModeFrm.Dispose();
            }
            m_cSQLModeFrm = null;

            // テーブル選択のリソース開放
            if (m_cTableSelectFrm != null)
            {
                m_cTableSelectFrm.Release();
                m_cTableSelectFrm.Dispose();
            }
            m_cTableSelectFrm = null;

            // テーブル結合設定のリソース開放
            if (m_cTableJoinFrm != null)
            {
                m_cTableJoinFrm.Release();
                m_cTableJoinFrm.Dispose();
            }
            m_cTableJoinFrm = null;

            // カラム選択のリソース開放
            if (m_cColumnSelectFrm != null)
            {
                m_cColumnSelectFrm.Release();
                m_cColumnSelectFrm.Dispose();
            }
            m_cColumnSelectFrm = null;

            // データ選択条件のリソース開放
            if (m_cWhereConditionFrm != null)
            {
                m_cWhereConditionFrm.Release();
                m_cWhereConditionFrm.Dispose();
            }
            m_cWhereConditionFrm = null;

            // 抽出プレビューのリソース開放
            if (m_cPreviewInformationFrm != null)
            {
                m_cPreviewInformationFrm.Release();
                m_cPreviewInformationFrm.Dispose();
            }
            m_cPreviewInformationFrm = null;

            // ボタンパネルの破棄
            foreach (int nTableId in this.m_ColumnButtonPanelList.Keys)
            {
                // Every button panel recorded by table ID and column ID is dumped before the outer
                // dictionary is cleared; callers fill the dictionary through
                // ColumnButtonPanelList.
                foreach (int nColumnId in this.m_ColumnButtonPanelList[nTableId].Keys)
                {
                    this.m_ColumnButtonPanelList[nTableId][nColumnId].Dump();
                }
            }

            m_ColumnButtonPanelList.Clear();
        }

        /// <summary>
        /// ウィンドウが閉じられた後、発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void CMainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only after FormClosing has let the close go ahead; the step buttons are
            // detached once the child forms have been released.
            FormRelease();
            this.m_cMovableController.Detach(this.cStep1Button);
            this.m_cMovableController.Detach(this.cStep2Button);
            this.m_cMovableController.Detach(this.cStep3Button);
            this.m_cMovableController.Detach(this.cStep4Button);
            this.m_cMovableController.Detach(this.cStep5Button);
        }

        /// <summary>
        /// 終了メニュークリック時に発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void msMainFileMenuFinish_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the unsaved-change prompt also guards this menu item.
            this.Close();
            return;
        }

        /// <summary>
        /// データソースで使用したDBを開いて作業を行う時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsmiSourceDataConnect_Click(object sender, EventArgs e)
        {
            SourceDataConnect();
        }

        /// <summary>
        /// データソースで使用するDBを開いて作業を行う
        /// </summary>
        private void SourceDataConnect()
        {
            // A reconnect rebuilds every child form, so unsaved settings are offered for saving
            // first; a Cancel answer abandons the reconnect.
            if (!IsContinue())
            {
                return;
            }

            // The dialog is prefilled from the current connection and reused across retries, so
            // the user's last entries are still there after a failed attempt.
            using (CDatabaseConnectDlg cDatabaseConnectDlg = new CDatabaseConnectDlg(m_cSchemaMngr.GetConnectInfo()))
            {
                // Loops until the dialog is closed without OK or a connection succeeds; a failed
                // connection, whether reported as false or as an exception, reopens the dialog.
                while (true)
                {
                    if (DialogResult.OK != cDatabaseConnectDlg.ShowDialog())
                    {
                        break;
                    }

                    // A separate schema manager is tried first, so the current one stays in use if
                    // the new connection fails.
                    CSchemaMngr cDBAccessTest = new CSchemaMngr(cDatabaseConnectDlg.GetConnectInfo());
                    bool bRtn = false;
                    string strError = "";
                    try
                    {

                        using (CProgressDialog cProgressDialog = new CProgressDialog())
                        {
                            cProgressDialog.Style = ProgressBarStyle.Marquee;
                            cProgressDialog.ProcessContents = "データベースに接続中です。";
                            cProgressDialog.CancelButtonVisible = false;
                            // The progress window is hidden when CDBAException.ActionMode is
                            // TASK_SCHEDULE and shown in every other mode.
                            cProgressDialog.Visible = ((CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true);
                            cProgressDialog.Show();
                            bRtn = cDBAccessTest.Connection(false);

                            // On success the connection info is saved, the tested manager becomes
                            // the current one, and the child forms are rebuilt while plMain is
                            // hidden.
                            if (bRtn == true)
                            {
                                SCDBAccessCommon.SaveConnectInfo(cDatabaseConnectDlg.GetConnectInfo());
                                m_cSchemaMngr = cDBAccessTest;

                                // 画面を再初期化する
                                plMain.Visible = false;
                                FormRelease();
                                FormInitialize();
                                // This return still passes through the finally block, which shows
                                // plMain again and logs the attempt as SUCCESS.
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message is kept for the operation log and also shown to the user;
                        // the loop then reopens the connect dialog.
                        strError = ex.Message;
                        new CDBAException(ex.Message, "データ抽出設定") { Exception = ex }.OutPutMessage();
                    }
                    finally
                    {
                        // Every attempt writes one log entry; its result follows bRtn and its tag
                        // is the data source name taken from the dialog.
                        plMain.Visible = true;
                        COperateHistoryLog.SOperateHistoryLog s = new COperateHistoryLog.SOperateHistoryLog();
                        s.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                        s.ActionProcess = "DBMS接続";
                        COperateHistoryLog.EResult enResult = COperateHistoryLog.EResult.SUCCESS;
                        if (bRtn == false)
                        {
                            enResult = COperateHistoryLog.EResult.FAILED;
                        }
                        s.Result = COperateHistoryLog.ConvertString(enResult);
                        s.TagInformation = cDatabaseConnectDlg.GetConnectInfo().DataSourceName;
                        s.AddInformation = strError;
                        COperateHistoryLog.Write(m_cDBAExtractInfo.LogClient, s);
                    }
                }
            }
        }

        /// <summary>
        /// 抽出条件ファイルの保存
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void msMainFileMenuSaveExtractFile_Click(object sender, EventArgs e)
        {
            SaveExtractFile();
            return;
        }

        /// <summary>
        /// 抽出条件ファイルの保存
        /// </summary>
        /// <returns>保存が成功したかのbool値</returns>
        public bool SaveExtractFile()
        {
            // Returns true only when the user confirms the dialog, the file is written with
            // ERetValue.OK and cFileMngr.ReName() succeeds. IsContinue relies on this value to
            // decide whether to ask again.
            bool bRet = false;

            // Moving focus to the first step button makes the previously focused control lose
            // focus before the settings are collected.
            this.cStep1Button.Focus();

            // The snapshot is taken before the dialog opens and released in the finally block
            // whatever the outcome, including a cancelled dialog.
            CSQLInformationMngr       m_cSQLInformation       = CrateSQLInformation();
            SCDBAccessCommon.ERetValue eRet                   = SCDBAccessCommon.ERetValue.NG;
            string                     strAddInfo             = "";

            //追加始め 2014.6.1 オープンソース調査
            this.SaveSpecFileDialog.FileName = m_SpecFileName;
            // The dialog starts from the last used folder and file name, which a successful save
            // below replaces with the file just written.
            this.SaveSpecFileDialog.InitialDirectory = m_SpecFileDirectory;
            //追加終わり 2014.6.1 オープンソース調査

            string strSpecFileName = string.Empty;
            try
            {
                //------------------------
                // 抽出条件ファイルの保存
                //----------------------------
                if (DialogResult.OK == this.SaveSpecFileDialog.ShowDialog())
                {
                    strSpecFileName = this.SaveSpecFileDialog.FileName;

                    string dneDataFolderPath;
                    // The write goes through a CFileMngr rooted at the client local app-data
                    // folder. WriteExtractConditionFile receives the path from
                    // cFileMngr.GetFilePath for the chosen name, and ReName must also succeed for
                    // the save to count.
                    CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientLocalAppData, out dneDataFolderPath);

                    using (CFileMngr cFileMngr = new CFileMngr(dneDataFolderPath))
                    {
                        CExtractConditionFile cExtractConditionFile = new CExtractConditionFile();
                        // The current mode and step are stored in the file so that ReadSpecFile
                        // can restore the same screen through SetForm.
                        m_cSQLInformation.ModeType = m_eModeType;
                        m_cSQLInformation.FormType = m_eFormType;

                        eRet = cExtractConditionFile.WriteExtractConditionFile(
                            cFileMngr.GetFilePath(strSpecFileName), m_cSchemaMngr, m_cSQLInformation);

                        if ((eRet == SCDBAccessCommon.ERetValue.OK) && (cFileMngr.ReName()))
                        {
                            new CDBAException(MSG_SAVE_COMPLETE_EXTRACT_FILE, "データ抽出設定") { IconType = MessageBoxIcon.Asterisk }.OutPutMessage();

                            // After a successful save the path is recorded, GetSpecFilePath starts
                            // reporting true, every dirty flag including this form's own is
                            // cleared and the title shows the new path.
                            m_fIsSpecFilePath = true;
                            m_cDBAExtractInfo.SpecFilePath = this.SaveSpecFileDialog.FileName;
                            this.m_cTableSelectFrm.UpdateExtract = false;
                            this.m_cTableJoinFrm.UpdateExtract = false;
                            this.m_cColumnSelectFrm.UpdateExtract = false;
                            this.m_cWhereConditionFrm.UpdateExtract = false;
                            this.m_cSQLModeFrm.UpdateExtract = false;
                            this.UpdateExtract = false;
                            this.Text = String.Format(STR_EXTRACT_TITLE_FORMAT, m_cDBAExtractInfo.SpecFilePath);

                            //追加始め 2014.6.1 オープンソース調査
                            m_SpecFileName = Path.GetFileName(strSpecFileName);
                            // The next save or read dialog opens on the file that was just saved.
                            m_SpecFileDirectory = Path.GetDirectoryName(strSpecFileName);
                            //追加終わり 2014.6.1 オープンソース調査
                            bRet = true;
                        }
                    }
                }
                //----------------------------
            }
            catch (Exception e)
            {
                // The exception is recorded for the log and shown to the user; bRet stays false.
                eRet = SCDBAccessCommon.ERetValue.NG;
                strAddInfo = e.Message;
                new CDBAException(e.Message, "データ抽出設定") { Exception = e }.OutPutMessage();
            }
            finally
            {
                // One log entry is written per call. A cancelled dialog is logged as FAILED with
                // an empty tag, because eRet stays NG. The log result follows eRet alone, while
                // the return value also depends on ReName.
                COperateHistoryLog.SOperateHistoryLog s = new COperateHistoryLog.SOperateHistoryLog();
                s.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                s.ActionProcess = "抽出条件ファイル保存";
                COperateHistoryLog.EResult enResult = COperateHistoryLog.EResult.FAILED;
                if (eRet == SCDBAccessCommon.ERetValue.OK)
                {
                    enResult = COperateHistoryLog.EResult.SUCCESS;
                }
                s.Result = COperateHistoryLog.ConvertString(enResult);
                s.TagInformation = strSpecFileName;
                s.AddInformation = strAddInfo + "\r\n";

                COperateHistoryLog.Write(m_cDBAExtractInfo.LogClient, s);

                if (m_cSQLInformation != null)
                {
                    // CrateSQLInformation hands ownership to its caller, so the snapshot is
                    // released here on every path.
                    m_cSQLInformation.Release();
                }
            }
            return bRet;
        }

        /// <summary>
        /// 抽出条件ファイル読込
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void msMainFileMenuReadExtractFile_Click(object sender, EventArgs e)
        {
            ReadExtractFile();
        }

        /// <summary>
        /// 抽出条件ファイルを選択して読み込む
        /// </summary>
        private void ReadExtractFile()
        {
            // Reading a file replaces all settings, so unsaved changes are offered for saving
            // first; a Cancel answer leaves everything as it is.
            if (!IsContinue())
            {
                return;
            }

            //追加始め 2014.6.1 オープンソース調査
            this.ReadSpecFileDialog.FileName = m_SpecFileName;
            // The dialog is prefilled with the folder and name last used by a save or read.
            this.ReadSpecFileDialog.InitialDirectory = m_SpecFileDirectory;
            //追加終わり 2014.6.1 オープンソース調査

            if (DialogResult.OK == ReadSpecFileDialog.ShowDialog())
            {
                // A file chosen by the user is read with fIgnoreConnectInfo false, which keeps the
                // current connection and schema manager.
                ReadSpecFile(ReadSpecFileDialog.FileName, false);
            }
            return;
        }


        /// <summary>
        /// 編集イベント　編集メニューに対して固有の状態を設定して表示する
        /// </summary>
        private void MainEditMenuEnable()
        {
            // Both items start disabled, so a mode or step that matches no case leaves them
            // disabled.
            bool bSearchEnable = false;
            bool bReplaceEnable = false;

            // Only the screen that is currently shown is asked whether it has something to search
            // or replace.
            switch (m_eModeType)
            {
                case SCDBAccessCommon.EModeType.UI_MODE:
                    switch (m_eFormType)
                    {
                        case SCDBAccessCommon.EFormType.STEP1:
                            bSearchEnable = m_cTableSelectFrm.IsExistSearchTarget();
                            bReplaceEnable = m_cTableSelectFrm.IsExistReplaceTarget();
                            break;
                        case SCDBAccessCommon.EFormType.STEP2:
                            bSearchEnable = m_cTableJoinFrm.IsExistSearchTarget();
                            bReplaceEnable = m_cTableJoinFrm.IsExistReplaceTarget();
                            break;
                        case SCDBAccessCommon.EFormType.STEP3:
                            bSearchEnable = m_cColumnSelectFrm.IsExistSearchTarget();
                            bReplaceEnable = m_cColumnSelectFrm.IsExistReplaceTarget();
                            break;
                        case SCDBAccessCommon.EFormType.STEP4:
                            bSearchEnable = m_cWhereConditionFrm.IsExistSearchTarget();
                            bReplaceEnable = m_cWhereConditionFrm.IsExistReplaceTarget();
                            break;
                        case SCDBAccessCommon.EFormType.STEP5:
                            bSearchEnable = m_cPreviewInformationFrm.IsExistSearchTarget();
                            bReplaceEnable = m_cPreviewInformationFrm.IsExistReplaceTarget();
                            break;
                        default:
                            break;
                    }
                    break;
                case SCDBAccessCommon.EModeType.SQL_MODE:
                    bSearchEnable = m_cSQLModeFrm.IsExistSearchTarget();
                    bReplaceEnable = m_cSQLModeFrm.IsExistReplaceTarget();
                    break;
                default:
                    break;
            }

            // This state lasts only while the menu is open; msMainEditMenu_DropDownClosed enables
            // both items again.
            this.tsmiSearch.Enabled = bSearchEnable;
            this.tsmiReplace.Enabled = bReplaceEnable;
        }

        /// <summary>
        /// 編集メニューを開いた時に発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void msMainEditMenu_DropDownOpening(object sender, EventArgs e)
        {
            MainEditMenuEnable();
        }

        /// <summary>
        /// 編集メニューを閉じた時に発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void msMainEditMenu_DropDownClosed(object sender, EventArgs e)
        {
            // Both items are enabled again on close so the Ctrl+F and Ctrl+H shortcuts keep
            // working; the click handlers check IsExistSearchTarget and IsExistReplaceTarget
            // themselves before acting.
            this.tsmiSearch.Enabled = true;
            this.tsmiReplace.Enabled = true;
        }

        /// <summary>
        /// 検索の直前に発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void tsmiSearch_Click(object sender, EventArgs e)
        {
            // Search is sent only to the screen that is shown, and nothing happens when that
            // screen reports no search target.
            switch (m_eModeType)
            {
                case SCDBAccessCommon.EModeType.UI_MODE:
                    switch (m_eFormType)
                    {
                        case SCDBAccessCommon.EFormType.STEP1:
                            if (m_cTableSelectFrm.IsExistSearchTarget())
                            {
                                this.m_cTableSelectFrm.SearchTarget();
                            }
                            break;
                        case SCDBAccessCommon.EFormType.STEP2:
                            if (m_cTableJoinFrm.IsExistSearchTarget())
                            {
                                this.m_cTableJoinFrm.SearchTarget();
                            }
                            break;
                        case SCDBAccessCommon.EFormType.STEP3:
                            if (m_cColumnSelectFrm.IsExistSearchTarget())
                            {
                                this.m_cColumnSelectFrm.SearchTarget();
                            }
                            break;
                        case SCDBAccessCommon.EFormType.STEP4:
                            if (m_cWhereConditionFrm.IsExistSearchTarget())
                            {
                                this.m_cWhereConditionFrm.SearchTarget();
                            }
                            break;
                        case SCDBAccessCommon.EFormType.STEP5:
                            if (m_cPreviewInformationFrm.IsExistSearchTarget())
                            {
                                this.m_cPreviewInformationFrm.SearchTarget();
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case SCDBAccessCommon.EModeType.SQL_MODE:
                    if (m_cSQLModeFrm.IsExistSearchTarget())
                    {
                        this.m_cSQLModeFrm.SearchTarget();
                    }
                    break;
                default:
                    break;
            }

            return;
        }

        /// <summary>
        /// 置換の直前に発生します
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時のイベント引数</param>
        private void tsmiReplace_Click(object sender, EventArgs e)
        {
            switch (m_eModeType)
            {
                case SCDBAccessCommon.EModeType.UI_MODE:
                    switch (m_eFormType)
                    {
                        // Replace acts only on STEP4 and in SQL mode; the other steps fall through
                        // without doing anything.
                        case SCDBAccessCommon.EFormType.STEP1:
                            break;
                        case SCDBAccessCommon.EFormType.STEP2:
                            break;
                        case SCDBAccessCommon.EFormType.STEP3:
                            break;
                        case SCDBAccessCommon.EFormType.STEP4:
                            if (m_cWhereConditionFrm.IsExistReplaceTarget())
                            {
                                this.m_cWhereConditionFrm.ReplaceTarget();
                            }
                            break;
                        case SCDBAccessCommon.EFormType.STEP5:
                            break;
                        default:
                            break;
                    }
                    break;
                case SCDBAccessCommon.EModeType.SQL_MODE:
                    if (m_cSQLModeFrm.IsExistReplaceTarget())
                    {
                        this.m_cSQLModeFrm.ReplaceTarget();
                    }
                    break;
                default:
                    break;
            }

            return;
        }


        /// <summary>
        /// アイコン名称を表示する/表示しないメニューをクリックした際のイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsmiShowIcon_Click(object sender, EventArgs e)
        {
            // The check mark is toggled here rather than by the item, and SetIconDisplayStyle then
            // applies it.
            this.tsmiShowIcon.Checked = !this.tsmiShowIcon.Checked;
            SetIconDisplayStyle();
        }

        /// <summary>
        /// アイコン名称が表示/非表示を制御するメソッド
        /// </summary>
        private void SetIconDisplayStyle()
        {
            // All six toolbar buttons switch together, between image with text when checked and
            // image only when unchecked.
            if (this.tsmiShowIcon.Checked)
            {
                this.tsbSourceDataConnect.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.tsbSaveSpecFile.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.tsbReadSpecFile.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.tsbPreview.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.tsbHelp.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.tsbChangeMode.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else
            {
                this.tsbSourceDataConnect.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.tsbSaveSpecFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.tsbReadSpecFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.tsbPreview.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.tsbHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.tsbChangeMode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        }

        /// <summary>
        /// ヘルプメニュークリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsmiHelp_Click(object sender, EventArgs e)
        {
            // ShowHelp picks the help topic from the current mode and step.
            ShowHelp();
        }

        /// <summary>
        /// データソースを開くボタンクリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsbSourceDataConnect_Click(object sender, EventArgs e)
        {
            // Same path as the File menu item, including the unsaved-change prompt.
            SourceDataConnect();
        }

        /// <summary>
        /// 抽出条件ファイル保存ボタンクリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsbSaveSpecFile_Click(object sender, EventArgs e)
        {
            // The return value is ignored; the outcome has already been shown to the user and
            // logged inside SaveExtractFile.
            SaveExtractFile();
        }

        /// <summary>
        /// 抽出条件ファイル読み込みボタンクリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsbReadSpecFile_Click(object sender, EventArgs e)
        {
            // Same path as the File menu item, including the unsaved-change prompt and dialog
            // prefill.
            ReadExtractFile();
        }

        /// <summary>
        /// プレビューボタンクリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsbPreview_Click(object sender, EventArgs e)
        {

            //追加始め 2014.6.1 オープンソース調査
            switch (m_eModeType)
            {
                case SCDBAccessCommon.EModeType.UI_MODE:
                    // The preview runs only if SetForm actually reached STEP5. If a check refused
                    // the switch, m_eFormType keeps its old value and nothing is previewed.
                    SetForm(SCDBAccessCommon.EModeType.UI_MODE, SCDBAccessCommon.EFormType.STEP5);
                    if (SCDBAccessCommon.EFormType.STEP5 == m_eFormType)
                    {
                        m_cPreviewInformationFrm.ExePreview(CPreviewInformationFrm.EOutputType.Preview);
                    }
                    break;
                case SCDBAccessCommon.EModeType.SQL_MODE:
                    // In SQL mode the preview runs from the SQL mode form, with no screen switch.
                    m_cSQLModeFrm.ExePreview(CSQLModeFrm.EOutputType.Preview);
                    break;
                default:
                    break;
            }

            //追加終わり 2014.6.1 オープンソース調査
        }

        /// <summary>
        /// ヘルプボタンクリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// モード切替ボタンクリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsbChangeMode_Click(object sender, EventArgs e)
        {
            // ModeChange switches toward whichever mode is not shown.
            ModeChange();
        }

        /// <summary>
        /// ステップボタンマウスダウン時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void cStepButton_MouseDown(object sender, MouseEventArgs e)
        {
            // ボタンのセレクトフラグの設定
            CDBAButton cDbButton = (CDBAButton)sender;

            // SelcetButtonの設定
            SCDBAccessCommon.EFormType eFormType = new SCDBAccessCommon.EFormType();

            // A sender that is none of the five step buttons leaves eFormType at the enum's
            // default value.
            if (cStep1Button == cDbButton)
            {
                eFormType = SCDBAccessCommon.EFormType.STEP1;
            }
            else if (cStep2Button == cDbButton)
            {
                eFormType = SCDBAccessCommon.EFormType.STEP2;
            }
            else if (cStep3Button == cDbButton)
            {
                eFormType = SCDBAccessCommon.EFormType.STEP3;
            }
            else if (cStep4Button == cDbButton)
            {
                eFormType = SCDBAccessCommon.EFormType.STEP4;
            }
            else if (cStep5Button == cDbButton)
            {
                eFormType = SCDBAccessCommon.EFormType.STEP5;
            }

            // すべてのステップボタンの色を元に戻す
            this.cStep1Button.ButtonSelect = CVisualButton.EButtonSelect.None;
            // The highlight is reset onto the step that is current now, not the clicked one;
            // SetForm moves it only if the switch goes through, so a refused click leaves the
            // current step marked.
            this.cStep2Button.ButtonSelect = CVisualButton.EButtonSelect.None;
            this.cStep3Button.ButtonSelect = CVisualButton.EButtonSelect.None;
            this.cStep4Button.ButtonSelect = CVisualButton.EButtonSelect.None;
            this.cStep5Button.ButtonSelect = CVisualButton.EButtonSelect.None;

            // 現在のステップのボタンの色を他とは異なる色にする
            switch (m_eFormType)
            {
                case SCDBAccessCommon.EFormType.STEP1:
                    this.cStep1Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                    break;
                case SCDBAccessCommon.EFormType.STEP2:
                    this.cStep2Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                    break;

                case SCDBAccessCommon.EFormType.STEP3:
                    this.cStep3Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                    break;

                case SCDBAccessCommon.EFormType.STEP4:
                    this.cStep4Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                    break;

                case SCDBAccessCommon.EFormType.STEP5:
                    this.cStep5Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                    break;
            }

            // Clicking the current step does nothing further; any other step goes through
            // SetForm's checks in UI mode.
            if (eFormType != m_eFormType)
            {
                SetForm(SCDBAccessCommon.EModeType.UI_MODE, eFormType);
            }
        }

        /// <summary>
        /// モード切替メニュークリック時に発生するイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">EventArgs</param>
        private void tsmiModeChange_Click(object sender, EventArgs e)
        {
            //追加始め 2014.6.1 オープンソース調査
            ModeChange();
            //追加終わり 2014.6.1 オープンソース調査
        }


        /// <summary>
        /// モードを切り替えるメソッド追加
        /// </summary>
        private void ModeChange()
        {
            if (SCDBAccessCommon.EModeType.UI_MODE == m_eModeType)
            {
                // Leaving UI mode first turns the UI settings into SQL text; the snapshot is
                // released in the finally block on every path, including Cancel.
                CSQLInformationMngr cSQLInformationMngr = null;
                try
                {
                    cSQLInformationMngr = CrateSQLInformation();
                    // CreateSQLSentence fills cSQLInformationMngr.SqlSentence, which is then
                    // converted into the form the SQL mode editor uses.
                    m_cSchemaMngr.CreateSQLSentence(cSQLInformationMngr);
                    string strSqlSentence = "";
                    strSqlSentence = cSQLInformationMngr.ConvertSqlSentenceForSqlMode(cSQLInformationMngr.SqlSentence).ToString();
                    // If the generated text is empty the mode switches without a prompt, and the
                    // SQL mode form keeps the text it already had.
                    if (0 < strSqlSentence.Length)
                    {
                        DialogResult dlgResult = new CDBAException(MSG_REFLECT_SQL_SENTENCE, "データ抽出設定") 
                        { IconType = MessageBoxIcon.None, ButtonType = MessageBoxButtons.YesNoCancel }.OutPutMessage();
                        // Yes replaces the SQL mode text and resets its tab, No switches but keeps
                        // the existing SQL text, and Cancel stays in UI mode.
                        if (DialogResult.Yes == dlgResult)
                        {
                            m_cSQLModeFrm.SqlSentence = strSqlSentence;
                            m_cSQLModeFrm.SetInitialTab();
                        }
                        else if (DialogResult.Cancel == dlgResult)
                        {
                            return;
                        }
                    }
                }
                finally
                {
                    if (cSQLInformationMngr != null)
                    {
                        cSQLInformationMngr.Release();
                    }
                }
                // SetForm runs no checks for SQL mode, so this switch cannot be refused.
                SetForm(SCDBAccessCommon.EModeType.SQL_MODE, m_eFormType);
            }
            else
            {
                // Returning to UI mode keeps the last step. Because the current mode is still SQL,
                // any failing check sends the user to STEP1 without a warning; with no tables
                // selected and STEP3 stored, the result is STEP1.
                SetForm(SCDBAccessCommon.EModeType.UI_MODE, m_eFormType);
            }
        }

        /// <summary>
        /// ウィンドウ切替
        /// </summary>
        /// <param name="emodeType">モード</param>
        /// <param name="eFormType">フォーム</param>
        private void SetForm(
            SCDBAccessCommon.EModeType emodeType,
            SCDBAccessCommon.EFormType eFormType)
        {
            // The search and replace dialogs are closed on every call, including switches that are
            // then refused.
            CSearchDlg.SearchDlgClose();
            CReplaceDlg.ReplaceDlgClose();
            try
            {
                // Checks run only for UI steps after STEP1. When a check fails it either shows a
                // warning and returns, if UI mode is current, or rewrites the target to STEP1, if
                // SQL mode is current; the checks that follow then see STEP1 and let it through.
                if (SCDBAccessCommon.EModeType.UI_MODE == emodeType
                 && SCDBAccessCommon.EFormType.STEP1 != eFormType)
                {
                    // 対象DBのバージョン取得
                    if (m_cSchemaMngr.DBMS.DBMSName == "Oracle"
                     && (m_cSchemaMngr.DBMS.VersionSupport == VCDBMS.EVersionSupport.NON_SUPPORT_DOWN))
                    {    // １０以前はSQLモード

                        // UIモードの使用を受け付けない
                        if (SCDBAccessCommon.EModeType.SQL_MODE == m_eModeType)
                        {
                            // From SQL mode an unsupported version lands on STEP1; from UI mode
                            // the warning is shown and the screen stays as it is.
                            eFormType = SCDBAccessCommon.EFormType.STEP1;
                        }
                        else
                        {
                            new CDBAException(MSG_NOT_USE_UI_MODE, "データ抽出設定") { IconType = MessageBoxIcon.Exclamation }.OutPutMessage();
                            return;
                        }
                    }

                    // With zero selected tables every later step is blocked. STEP2 also needs at
                    // least two tables, so a single table allows STEP3 but not STEP2.
                    int nSelectedTableCount = m_cTableSelectFrm.SelectedTableCount;
                    if (0 == nSelectedTableCount)
                    {
                        if (SCDBAccessCommon.EModeType.SQL_MODE == m_eModeType)
                        {
                            eFormType = SCDBAccessCommon.EFormType.STEP1;
                        }
                        else
                        {
                            new CDBAException(MSG_NON_SELECT_TABLE_ON_STEP1, "データ抽出設定") { IconType = MessageBoxIcon.Exclamation }.OutPutMessage();
                            return;
                        }
                    }
                    if (nSelectedTableCount < 2 && SCDBAccessCommon.EFormType.STEP2 == eFormType)
                    {
                        if (SCDBAccessCommon.EModeType.SQL_MODE == m_eModeType)
                        {
                            eFormType = SCDBAccessCommon.EFormType.STEP1;
                        }
                        else
                        {
                            new CDBAException(MSG_WRONG_SELECT_TABLE_ON_STEP1, "データ抽出設定") { IconType = MessageBoxIcon.Exclamation }.OutPutMessage();
                            return;
                        }
                    }
                    if (SCDBAccessCommon.EFormType.STEP4 == eFormType
                     || SCDBAccessCommon.EFormType.STEP5 == eFormType)
                    {
                        // Having no selected columns sends STEP4 or STEP5 to STEP1 when coming
                        // from SQL mode. From UI mode, the message is shown and nothing changes.
                        if (0 == m_cColumnSelectFrm.GetSelectColumnNum())
                        {
                            if (SCDBAccessCommon.EModeType.SQL_MODE == m_eModeType)
                            {
                                eFormType = SCDBAccessCommon.EFormType.STEP1;
                            }
                            else
                            {
                                new CDBAException(MSG_NON_SELECT_COLUMN_ON_STEP3, "データ抽出設定") { IconType = MessageBoxIcon.Exclamation }.OutPutMessage();
                                return;
                            }
                        }
                    }

                    if (SCDBAccessCommon.EFormType.STEP2 == eFormType)
                    {
                        // Before a step is shown, its form is fed from the table selection: STEP2
                        // and STEP4 get the selected tree, and STEP3 gets the tree plus the join
                        // table names.
                        System.Windows.Forms.TreeView listSelectedTable = m_cTableSelectFrm.SelectedTable;
                        m_cTableJoinFrm.SetSelectedTreeView(listSelectedTable);
                    }
                    else if (SCDBAccessCommon.EFormType.STEP3 == eFormType)
                    {
                        System.Windows.Forms.TreeView listSelectedTable = m_cTableSelectFrm.SelectedTable;
                        m_cColumnSelectFrm.SetSelectedTreeView(listSelectedTable);

                        Dictionary<string, List<string>> dtList;
                        // The join table names, grouped by schema, feed Format, a precheck of the
                        // column form; a false result stops the switch before any form has been
                        // hidden.
                        m_cTableJoinFrm.GetJoinTableName(out dtList);

                        // カラム選択の事前チェック
                        if (!m_cColumnSelectFrm.Format(dtList))
                        {
                            return;
                        }
                    }
                    else if (SCDBAccessCommon.EFormType.STEP4 == eFormType)
                    {
                        System.Windows.Forms.TreeView listSelectedTable = m_cTableSelectFrm.SelectedTable;
                        m_cWhereConditionFrm.GetSelectedTable(listSelectedTable);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from the checks or from feeding the forms is shown and leaves both
                // the current screen and the mode unchanged, since nothing has been hidden yet.
                new CDBAException(e.Message, "データ抽出設定") { Exception = e }.OutPutMessage();
                return;
            }

            // フォームを切り替える
            this.m_cTableSelectFrm.Visible = false;
            this.m_cTableJoinFrm.Visible = false;
            this.m_cColumnSelectFrm.Visible = false;
            this.m_cSQLModeFrm.Visible = false;
            this.m_cWhereConditionFrm.Visible = false;
            this.m_cPreviewInformationFrm.Visible = false;



            tsmiModeChange.Text = tsbChangeMode.Text = CHANGE_SQL_MODE;
            tsbChangeMode.ToolTipText = CHANGE_SQL_MODE_TOOLTIP;
            tsbChangeMode.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K91u_16px;

            m_eModeType = emodeType;
            m_eFormType = eFormType;

            // SQL mode hides the step bar and moves plMain up to the bar's top. With the positions
            // set in InitializeComponent (bar at Y 49, status bar at Y 685), plMain becomes 685 −
            // 49 = 636 pixels high.
            if (SCDBAccessCommon.EModeType.SQL_MODE == m_eModeType)
            {
                // ステップバーを消す
                plButtonStepPanel.Visible = false;

                // plMainのY軸も、一番上へ
                plMain.Location = new Point(plMain.Location.X,
                                    plButtonStepPanel.Location.Y);

                // plMainの高さ
                this.plMain.Height = this.StatusBar.Location.Y - plMain.Location.Y;

                tsmiModeChange.Text = tsbChangeMode.Text = CHANGE_UI_MODE;
                tsbChangeMode.ToolTipText = CHANGE_UI_MODE_TOOLTIP;
                tsbChangeMode.Image = global::DRAVAVEX.DorriNia.Properties.Resources.K91s_16px;

                // Variable values are loaded into the SQL mode form before it is made visible and
                // repainted.
                m_cSQLModeFrm.SetVariableValue();
                m_cSQLModeFrm.Visible = true;
                m_cSQLModeFrm.Refresh();
                return;
            }
            else
            {
                // plMainのY軸、ボタンステップバーの下から描画させる
                plMain.Location = new Point(plMain.Location.X,
                                   (plButtonStepPanel.Location.Y + plButtonStepPanel.Height));

                // plMainの高さ
                this.plMain.Height = this.StatusBar.Location.Y - plMain.Location.Y;

                // ステップバーを表示する
                plButtonStepPanel.Visible = true;

                // 表示する画面を切り替える
                switch (m_eFormType)
                {
                    // In UI mode plMain starts just under the step bar, at 49 + 41 = 90 with the
                    // starting layout, giving a height of 685 − 90 = 595; then only the chosen
                    // step's form is made visible.
                    case SCDBAccessCommon.EFormType.STEP1:
                        m_cTableSelectFrm.Visible = true;
                        break;
                    case SCDBAccessCommon.EFormType.STEP2:
                        m_cTableJoinFrm.Visible = true;
                        break;
                    case SCDBAccessCommon.EFormType.STEP3:
                        m_cColumnSelectFrm.Visible = true;
                        break;
                    case SCDBAccessCommon.EFormType.STEP4:
                        // Variable values are reloaded every time STEP4 is shown, not only the
                        // first time.
                        m_cWhereConditionFrm.SetVariableValue();
                        m_cWhereConditionFrm.InitializePutAssist(); // テーブルやカラムの情報が書き変わっている時のため。
                        m_cWhereConditionFrm.Visible = true;
                        break;
                    case SCDBAccessCommon.EFormType.STEP5:

                        // Each time STEP5 is shown it receives SQL freshly built by
                        // CreateCompleteConvertSQL from the current settings of all steps.
                        m_cPreviewInformationFrm.Visible = true;

                        // SQLの取得
                        m_cPreviewInformationFrm.SetSqlSentence(CreateCompleteConvertSQL());

                        break;
                    default:
                        break;
                }

                // すべてのステップボタンの色を元に戻す
                this.cStep1Button.ButtonSelect = CVisualButton.EButtonSelect.None;
                this.cStep2Button.ButtonSelect = CVisualButton.EButtonSelect.None;
                this.cStep3Button.ButtonSelect = CVisualButton.EButtonSelect.None;
                this.cStep4Button.ButtonSelect = CVisualButton.EButtonSelect.None;
                this.cStep5Button.ButtonSelect = CVisualButton.EButtonSelect.None;

                // クリックされたボタンの色を他とは異なる色にする
                switch (m_eFormType)
                {
                    case SCDBAccessCommon.EFormType.STEP1:
                        this.cStep1Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                        break;
                    case SCDBAccessCommon.EFormType.STEP2:
                        this.cStep2Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                        break;

                    case SCDBAccessCommon.EFormType.STEP3:
                        this.cStep3Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                        break;

                    case SCDBAccessCommon.EFormType.STEP4:
                        this.cStep4Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                        break;

                    case SCDBAccessCommon.EFormType.STEP5:
                        this.cStep5Button.ButtonSelect = CVisualButton.EButtonSelect.Select;
                        break;
                }
            }
            return;
        }

        /// <summary>
        ///追加　結合条件チェックする
        /// </summary>
        /// <returns>処理結果</returns>
        public CTableJoinFrm.EJoinState CheckJoinCondition()
        {
            // These pass-throughs let the child forms query one another through the main form that
            // each of them receives on construction.
            return m_cTableJoinFrm.CheckJoinCondition();
        }

        /// <summary>
        ///追加　結合条件用テーブル名リスト取得
        /// </summary>
        /// <param name="JoinSchemaTableName">結合テーブル</param>
        public void GetJoinTableName(out Dictionary<string, List<string>> JoinSchemaTableName)
        {
            // Fills the out parameter from the join form with table names grouped by schema.
            m_cTableJoinFrm.GetJoinTableName(out JoinSchemaTableName);
        }

        /// <summary>
        ///追加　カラム選択用テーブル名リスト取得
        /// </summary>
        /// <param name="ColumnSelectTable">カラム選択テーブル</param>
        public void GetColumnSelectTable(out Dictionary<String, List<string>> ColumnSelectTable)
        {
            // Fills the out parameter from the column form with table names grouped by schema.
            m_cColumnSelectFrm.GetColumnSelectTable(out ColumnSelectTable);
        }

        /// <summary>
        /// 抽出条件ファイル読込
        /// </summary>
        /// <param name="SpecFilePath">抽出条件ファイル</param>
        /// <param name="fIgnoreConnectInfo">接続情報無視</param>
        private void ReadSpecFile(string SpecFilePath, bool fIgnoreConnectInfo)
        {
            // The manager created here may be swapped by the ref overload; the finally block
            // releases whichever instance the variable holds at the end.
            CSQLInformationMngr cSQLInformationMngr = new CSQLInformationMngr(m_cSchemaMngr, this.VariableMngr);
            try
            {
                CExtractConditionFile cExtractConditionFile             = new CExtractConditionFile();
                CExtractConditionFile.ERetOfRead enumRetOfRead = CExtractConditionFile.ERetOfRead.CANCEL;
                string strAddInfo = "";

                // 抽出条件ファイル読込
                try
                {
                    //----------------------------
                    // 抽出条件ファイルの読込
                    //------------------------------------
                    if (fIgnoreConnectInfo == false)
                    {
                        // With fIgnoreConnectInfo false the file is read against the current
                        // schema manager. With true, the current connection info is passed and
                        // both the schema manager and the information manager go by ref, so the
                        // read may replace either.
                        enumRetOfRead = cExtractConditionFile.ReadExtractConditionFile(
                                    SpecFilePath, m_cSchemaMngr, cSQLInformationMngr);
                    }
                    else
                    {
                        enumRetOfRead = cExtractConditionFile.ReadExtractConditionFile(
                                        SpecFilePath, m_cSchemaMngr.GetConnectInfo(), ref  m_cSchemaMngr, ref cSQLInformationMngr);
                    }
                }
                catch (Exception e)
                {
                    // The message is recorded for the log and the exception is rethrown, so the
                    // outer catch shows it and nothing below is applied.
                    strAddInfo = e.Message;
                    throw;
                }
                finally
                {
                    COperateHistoryLog.SOperateHistoryLog s = new COperateHistoryLog.SOperateHistoryLog();
                    s.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                    s.ActionProcess = "抽出条件ファイル読込";
                    COperateHistoryLog.EResult enResult = COperateHistoryLog.EResult.SUCCESS;
                    // If the read threw, enumRetOfRead still holds CANCEL and is logged as FAILED.
                    // NONE is SUCCESS, each listed error is FAILED, and any other value,
                    // ERR_DIFF_DBMS_NAME among them, is logged as FAILED with a generic note.
                    switch (enumRetOfRead)
                    {
                        case CExtractConditionFile.ERetOfRead.NONE:
                            enResult = COperateHistoryLog.EResult.SUCCESS;
                            break;
                        case CExtractConditionFile.ERetOfRead.CANCEL:
                            enResult = COperateHistoryLog.EResult.FAILED;
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_COLUMN_SELECT:
                            strAddInfo = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているカラムデータが見つかりません。";
                            enResult = COperateHistoryLog.EResult.FAILED;
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_DBMS_NAME:
                            enResult = COperateHistoryLog.EResult.FAILED;
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NONE_TABLE_SELECT:
                            strAddInfo = "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\n抽出条件ファイルに登録されているテーブルが見つかりません。";
                            enResult = COperateHistoryLog.EResult.FAILED;
                            break;
                        case CExtractConditionFile.ERetOfRead.ERR_NOT_EXIST_FILE:
                            enResult = COperateHistoryLog.EResult.FAILED;
                            break;
                        default:
                            strAddInfo = "問題が検出されたため抽出条件ファイルの読み込みを中止します。\n｛読み込みエラー｝";
                            enResult = COperateHistoryLog.EResult.FAILED;
                            break;
                    }

                    // A read that succeeded but found missing tables or columns is logged as
                    // WARNING instead of SUCCESS.
                    if (enResult == COperateHistoryLog.EResult.SUCCESS)
                    {
                        if (0 < cExtractConditionFile.NoExistTable.Count
                         || 0 < cExtractConditionFile.NoExistColumn.Count)
                        {
                            enResult = COperateHistoryLog.EResult.WARNING;
                            strAddInfo = "存在しないテーブル、カラムが指定されています。\n抽出条件ファイルを開いて確認してください。";
                        }
                    }
                    s.Result = COperateHistoryLog.ConvertString(enResult);
                    s.TagInformation = SpecFilePath;
                    s.AddInformation = strAddInfo;
                    COperateHistoryLog.Write(m_cDBAExtractInfo.LogClient, s);
                }

                // 取り込み時のメッセージ出し分け対応
                //------------------------
                // 抽出条件ファイルの読込
                //------------------------
                List<SCDBAccessCommon.STableName> listNotExistTable = new List<SCDBAccessCommon.STableName>();
                // CANCEL and the listed errors only show a message. The default branch, which
                // covers NONE, ERR_DIFF_DBMS_NAME and any other value, is the only path that
                // applies the file to the forms.
                switch (enumRetOfRead)
                {
                    case CExtractConditionFile.ERetOfRead.CANCEL:
                        new CDBAException("キャンセルしました。", "データ抽出設定") { IconType= MessageBoxIcon.Asterisk }.OutPutMessage();
                        break;
                    case CExtractConditionFile.ERetOfRead.ERR_NONE_DBMS_NAME:
                    case CExtractConditionFile.ERetOfRead.ERR_NONE_TABLE_SELECT:
                    case CExtractConditionFile.ERetOfRead.ERR_NONE_COLUMN_SELECT:
                        {
                            CDBAException cDBAException = new CDBAException(
                                "問題が検出されたため抽出条件ファイルの読み込みを中止しました。\nデータ抽出設定のプロパティで抽出条件設定画面を開き、抽出条件ファイルの内容を確認してください。",
                                "データ抽出設定");
                            cDBAException.OutPutMessage();
                        }
                        break;
                    case CExtractConditionFile.ERetOfRead.ERR_NOT_EXIST_FILE:
                        {
                            CDBAException cDBAException = new CDBAException(
                                String.Format("抽出条件ファイルが見つかりません。\nファイル名およびファイルの保管場所が正しいか確認してください。\n抽出条件ファイル：{0}", SpecFilePath),
                                "データ抽出設定");
                            cDBAException.OutPutMessage();
                        }
                        break;
                    default:
                        if (enumRetOfRead == CExtractConditionFile.ERetOfRead.ERR_DIFF_DBMS_NAME)
                        {
                            // Answering No here returns before anything has been applied; the
                            // finally block still releases the information manager.
                            if (new CDBAException("指定した抽出条件ファイルのデータソース名は、現在接続しているデータソース名と異なっています。\nこのまま読み込みを続けますか？", "データ抽出設定")
                            { ButtonType = MessageBoxButtons.YesNo, IconType = MessageBoxIcon.Exclamation }.OutPutMessage() == DialogResult.No)
                            {
                                return;
                            }
                        }

                        // Missing tables and missing columns are merged into one list of schema
                        // and table names, with the alias blanked so each table is listed once. A
                        // missing table S.T plus a missing column on S.T yields the single line
                        // "S.T".
                        if (0 < cExtractConditionFile.NoExistColumn.Count
                         || 0 < cExtractConditionFile.NoExistTable.Count)
                        {
                            string strNoExistTable = "";
                            foreach (var v in cExtractConditionFile.NoExistTable)
                            {
                                SCDBAccessCommon.STableName st;
                                st.SchemaName = v.SchemaName;
                                st.TableName = v.TableName;
                                st.TableAliasName = "";
                                if (!listNotExistTable.Contains(st))
                                {
                                    listNotExistTable.Add(st);
                                }
                            }
                            foreach (var v in cExtractConditionFile.NoExistColumn)
                            {
                                SCDBAccessCommon.STableName st;
                                st.SchemaName = v.SchemaName;
                                st.TableName = v.TableName;
                                st.TableAliasName = "";
                                if (!listNotExistTable.Contains(st))
                                {
                                    listNotExistTable.Add(st);
                                }
                            }

                            foreach (var st in listNotExistTable)
                            {
                                strNoExistTable += st.SchemaName + "." + st.TableName + "\r\n";
                            }
                            // No leaves the current settings untouched; Yes strips the listed
                            // tables from the information before it is applied.
                            if (new CDBAException(
                                String.Format("次のテーブル、または、カラムがDBMS上に見つかりません。\n該当するテーブルの設定だけを解除して読み込みを続けますか？\n{0}", strNoExistTable),
                                "データ抽出設定") { ButtonType = MessageBoxButtons.YesNo }.OutPutMessage() ==DialogResult.No)            
                            {
                                // いいえなら抽出条件ファイルを読み込まずに終了
                                return;
                            }

                            // 存在しないテーブルを指定したものは、cSQLInformation から消して
                            // 次のボタンを押下できないようにしたのち、結合タブを呼び出せるようにする
                            Dictionary<string, List<string>> dtList = new Dictionary<string, List<string>>();
                            // dtList maps each schema to table names. Besides the name as stored
                            // in the file, the sCaseName returned by GetTableInfo is also added
                            // when that lookup succeeds, so DeleteTable receives both spellings
                            // once each.
                            foreach (var st in listNotExistTable)
                            {
                                if (!dtList.ContainsKey(st.SchemaName))
                                {
                                    List<string> l = new List<string>();
                                    dtList.Add(st.SchemaName, l);
                                }
                                if (!dtList[st.SchemaName].Contains(st.TableName))
                                {
                                    dtList[st.SchemaName].Add(st.TableName);
                                }

                                string sCaseName, sCaseOpposite;

                                if (m_cSchemaMngr.GetTableInfo(st.SchemaName, st.TableName, out sCaseName, out sCaseOpposite))
                                {
                                    if (!dtList[st.SchemaName].Contains(sCaseName))
                                    {
                                        dtList[st.SchemaName].Add(sCaseName);
                                    }
                                }
                            }

                            cSQLInformationMngr.DeleteTable(dtList);
                            // After tables have been stripped, the file opens on STEP1 whatever
                            // step it had stored.
                            cSQLInformationMngr.FormType = SCDBAccessCommon.EFormType.STEP1;
                            this.m_cTableSelectFrm.UpdateExtract = true;
                        }

                        // 汎用的に、SQLInformationMngrのテーブルリストをMetaDatsaの表記に統一する
                        cSQLInformationMngr.ConvertUserName(m_cSchemaMngr);

                        // フォームの全画面表示状態を設定
                        if (cSQLInformationMngr.IsFormMaximize)
                        {
                            // A maximized window is restored as maximized, and the stored size and
                            // position are then ignored.
                            this.WindowState = FormWindowState.Maximized;
                        }
                        else
                        {
                            // フォームの大きさ、場所を設定
                            if (0 < cSQLInformationMngr.Height
                             && 0 < cSQLInformationMngr.Width)
                            {
                                // Size is applied only when both height and width are positive,
                                // and location only when both X and Y are positive; a stored
                                // position of X 0, Y 120 leaves the current location.
                                this.Height = cSQLInformationMngr.Height;
                                this.Width = cSQLInformationMngr.Width;
                            }
                            if (0 < cSQLInformationMngr.XPosition
                             && 0 < cSQLInformationMngr.YPosition)
                            {
                                this.Location = new Point(cSQLInformationMngr.XPosition, cSQLInformationMngr.YPosition);
                            }
                        }

                        // Order matters: the column form takes its tree from the table form, so
                        // the table selection must be applied first.
                        this.m_cTableSelectFrm.SetTableSelectInfo(cSQLInformationMngr);
                        this.m_cTableJoinFrm.SetTableJoinInfo(cSQLInformationMngr);
                        this.m_cColumnSelectFrm.SetSelectedTreeView(this.m_cTableSelectFrm.SelectedTable);
                        this.m_cColumnSelectFrm.SetColumnSelectInfo(cSQLInformationMngr);
                        this.m_cWhereConditionFrm.SetColumnSelectInfo(cSQLInformationMngr);
                        this.m_cPreviewInformationFrm.SetSQLInformation(cSQLInformationMngr);
                        this.m_cSQLModeFrm.SetColumnSelectInfo(cSQLInformationMngr);

                        //----------------
                        // Gvの取込
                        //----------------
                        this.VariableItemMngr = cSQLInformationMngr.VariableItemMngr;

                        //----------------
                        // フォーム状態変更
                        //----------------
                        SetForm(cSQLInformationMngr.ModeType, cSQLInformationMngr.FormType);

                        // SetForm has just run with the stored mode and step, and its checks may
                        // have redirected or refused the switch; the flags are then cleared so the
                        // freshly read settings count as saved.
                        this.m_cTableSelectFrm.UpdateExtract = false;
                        this.m_cTableJoinFrm.UpdateExtract = false;
                        this.m_cColumnSelectFrm.UpdateExtract = false;
                        this.m_cWhereConditionFrm.UpdateExtract = false;
                        this.m_cSQLModeFrm.UpdateExtract = false;
                        this.Text = String.Format(STR_EXTRACT_TITLE_FORMAT, SpecFilePath);

                        //追加始め 2014.6.1 オープンソース調査
                        if (cSQLInformationMngr.IsFalsifying)
                        {
                            // IsFalsifying from the file decides whether the cached database text
                            // is shown in brackets or plainly.
                            this.slblDataBaseInfo.Text =String.Format(STR_FALSIFYING_FORMAT, this.m_DataBaseInfomationString);
                        }
                        else
                        {
                            this.slblDataBaseInfo.Text = m_DataBaseInfomationString;
                        }
                        //追加終わり 2014.6.1 オープンソース調査

                        m_SpecFileName = Path.GetFileName(SpecFilePath);
                        // The next save or read dialog opens on the file just read.
                        m_SpecFileDirectory = Path.GetDirectoryName(SpecFilePath);
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one rethrown from the read itself, is shown to the user
                // and ends the read.
                new CDBAException(e.Message, "データ抽出設定") { Exception = e }.OutPutMessage();
                return;
            }
            finally
            {
                // Runs on every exit path, including the early returns after a No answer.
                cSQLInformationMngr.Release();
            }
        }


        /// <summary>
        ///追加 抽出条件ファイルパスの取得
        /// </summary>
        /// <param name="SpecFilePath">抽出条件ファイル</param>
        public bool GetSpecFilePath(out string SpecFilePath)
        {
            // Returns the extract info's path together with whether a save succeeded in this form;
            // a path that came only from start-up or from a read returns false.
            SpecFilePath = m_cDBAExtractInfo.SpecFilePath;
            return m_fIsSpecFilePath;
        }

        /// <summary>
        /// 抽出条件 存在テーブルチェック
        /// </summary>
        /// <param name="SchemaName">候補スキーマ名</param>
        /// <param name="TableNameList">候補テーブル名</param>
        /// <param name="UsedTableNameList">使用中スキーマ名+テーブル名</param>
        public void GetUsedTable(string SchemaName, List<string> TableNameList, ref List<string> UsedTableNameList)
        {
            // 結合条件
            m_cTableJoinFrm.IsExistUsedTable(SchemaName, TableNameList, ref UsedTableNameList);
            // 選択カラム
            m_cColumnSelectFrm.IsExistUsedTable(SchemaName, TableNameList, ref UsedTableNameList);
            // 検索条件
            m_cWhereConditionFrm.IsExistUsedTable(SchemaName, TableNameList, ref UsedTableNameList);
        }


        /// <summary>
        ///追加 選択カラム、選択条件エリアをクリアする
        /// </summary>
        public void SettingClear()
        {
            // 選択カラム
            m_cColumnSelectFrm.SettingClear();
            // 選択条件
            m_cWhereConditionFrm.SettingClear();
            // プレビュー
            m_cPreviewInformationFrm.SettingClear();
        }

        /// <summary>
        ///追加 対象テーブルを削除する
        /// </summary>
        public void DeleteSettingTable(Dictionary<string, List<string>> TableNameList)
        {
            // 結合条件
            m_cTableJoinFrm.DeleteSettingTable(TableNameList);
            // 選択カラム
            m_cColumnSelectFrm.DeleteSettingTable(TableNameList);
        }

        // 追加始め 2014.6.1 オープンソース調査
        /// <summary>
        /// Count文のSQL作成
        /// </summary>
        /// <returns>Count文SQL</returns>
        public string CreateCountSQL()
        {
            // The count SQL is converted to a string before the finally block releases the
            // snapshot, and the release also happens when an exception is thrown.
            CSQLInformationMngr cSQLInformationMngr = null;
            try
            {
                cSQLInformationMngr = CrateSQLInformation();
                m_cSchemaMngr.CreateCountSQLSentence(cSQLInformationMngr);
                // CreateCountSQLSentence fills CountSqlSentence, and CompleteConvertSQL turns it
                // into the final text.
                return cSQLInformationMngr.CompleteConvertSQL(cSQLInformationMngr.CountSqlSentence).ToString();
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
        /// SQLInformationMngr作成
        /// </summary>
        /// <returns>SQLInformationMngr</returns>
        public CSQLInformationMngr CrateSQLInformation()
        {
            // Each call builds a new snapshot: window geometry first, then each child form writes
            // its part in turn, then the variable items, and the SQL mode form last. The caller
            // owns the result and is responsible for calling Release, as SaveExtractFile,
            // ModeChange and CreateCountSQL do.
            CSQLInformationMngr cSQLInformationMngr = new CSQLInformationMngr(m_cSchemaMngr, this.VariableMngr);

            // Mainのサイズと位置を格納
            cSQLInformationMngr.Height        = this.Height;
            cSQLInformationMngr.Width         = this.Width;
            cSQLInformationMngr.XPosition     = this.Location.X;
            cSQLInformationMngr.YPosition     = this.Location.Y;
            // The maximized state is stored separately so ReadSpecFile can restore it, since it
            // then skips the stored size and position.
            cSQLInformationMngr.IsFormMaximize = (FormWindowState.Maximized == this.WindowState) ? true : false;

            m_cTableSelectFrm.GetTableSelectInfo(cSQLInformationMngr);
            m_cTableJoinFrm.GetTableJoinInfo(cSQLInformationMngr);
            m_cColumnSelectFrm.GetColumnSelectInfo(cSQLInformationMngr);
            m_cWhereConditionFrm.GetSelectCondition(cSQLInformationMngr);
            m_cPreviewInformationFrm.GetSQLInformation(cSQLInformationMngr);
            // The variable items are set after the preview form and before the SQL mode form adds
            // its part.
            cSQLInformationMngr.VariableItemMngr = this.VariableItemMngr;
            m_cSQLModeFrm.GetSelectCondition(cSQLInformationMngr);
            return cSQLInformationMngr;
        }

        /// <summary>
        /// 未保存の変更がある場合、保存するかを確認する
        /// </summary>
        /// <returns>処理結果</returns>
        private bool IsContinue()
        {
            // fRtn starts true, so a No answer, which leaves it unchanged, lets the caller go
            // ahead without saving.
            bool fRtn = true;
            DialogResult enDlgResult;

            while (true)
            {
                // The caller may proceed at once when no child form and not this form has a
                // pending change.
                if (   (false == this.m_cTableSelectFrm.UpdateExtract )
                    && (false == this.m_cTableJoinFrm.UpdateExtract )
                    && (false == this.m_cColumnSelectFrm.UpdateExtract)
                    && (false == this.m_cWhereConditionFrm.UpdateExtract)
                    && (false == this.m_cSQLModeFrm.UpdateExtract )
                    && (false == this.UpdateExtract ))
                {
                    return fRtn;
                }

                enDlgResult = new CDBAException(MSG_IS_SAVE_SPEC_FILE, "データ抽出設定") 
                { ButtonType  = MessageBoxButtons.YesNoCancel,
                 IconType = MessageBoxIcon.Asterisk }.OutPutMessage();

                // Yes with a successful save returns true. Yes with a failed or cancelled save
                // loops and asks again. No and Cancel both leave the loop.
                if (DialogResult.Yes == enDlgResult)
                {
                    if (SaveExtractFile())
                    {
                        return fRtn;
                    }
                }
                else
                {
                    break;
                }
            }

            // Only Cancel turns the result to false; the callers then abandon their action.
            if (DialogResult.Cancel == enDlgResult)
            {
                fRtn = false;
            }

            return fRtn;
        }

        /// <summary>
        /// SQLモード用のSQL文を作成する
        /// </summary>
        /// <returns>SQLモード用SQL文</returns>
        private string CreateConvertSqlSentenceForSqlMode()
        {
            // The same two steps as the UI-to-SQL path in ModeChange, with the snapshot released
            // in the finally block.
            CSQLInformationMngr cSQLInformationMngr = null;
            try
            {
                cSQLInformationMngr = CrateSQLInformation();
                // SQL文を作成する
                m_cSchemaMngr.CreateSQLSentence(cSQLInformationMngr);

                // SQLモード文作成する
                return cSQLInformationMngr.ConvertSqlSentenceForSqlMode(cSQLInformationMngr.SqlSentence).ToString();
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
        /// プレビュー用の変換済みSQLを作成する
        /// </summary>
        /// <returns>変換済みSQL</returns>
        private CSQLSentenceMngr CreateCompleteConvertSQL()
        {
            // The returned object carries the fully converted SQL in two variants, with and
            // without AS phrases, plus the UseAsPhrase flag and the item names from the same
            // snapshot.
            CSQLInformationMngr cSQLInformationMngr = CrateSQLInformation();
            // SQL文を作成する
            m_cSchemaMngr.CreateSQLSentence(cSQLInformationMngr);

            CSQLSentenceMngr cCompleteConvertSQL = new CSQLSentenceMngr();

            cCompleteConvertSQL.SqlSentence = cSQLInformationMngr.CompleteConvertSQL(cSQLInformationMngr.SqlSentence).ToString();

            cCompleteConvertSQL.SqlSentenceWithoutAsPhrase = cSQLInformationMngr.CompleteConvertSQL(cSQLInformationMngr.SqlSentenceWithoutAsPhrase).ToString();

            cCompleteConvertSQL.UseAsPhrase = cSQLInformationMngr.UseAsPhrase;

            cCompleteConvertSQL.ItemName = cSQLInformationMngr.ItemName;

            return cCompleteConvertSQL;
        }

        ///////////////////////////////////////
        // 追加ここまで 2014.6.1 オープンソース対応
        ///////////////////////////////////////
        #endregion
        #region メニューバー・ツールバー

        /// <summary>
        /// 変数利用設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void msMainFileMenuVariable_Click(object sender, EventArgs e)
        {
            // The variable settings dialog works on a fresh snapshot that also carries the current
            // mode and step.
            CSQLInformationMngr cSQLInformationMngr = CrateSQLInformation();
            cSQLInformationMngr.ModeType = m_eModeType;
            cSQLInformationMngr.FormType = m_eFormType;

            List<int> clist;
            cSQLInformationMngr.GetUseVariableIndexList(out clist);
            // With no variables in use, the user gets a message and the dialog is not opened.
            if (0 == clist.Count)
            {
                MessageBox.Show("変数が使用されていないため使用できません。");
                return;
            }

            this.ActiveControl = null;  // フォーカスが当たっていたコントロールの LostFocus を実行させるための作戦
            using (COutputConditionFrm cOutputConditionFrm = new COutputConditionFrm(cSQLInformationMngr, this.VariableMngr))
            {
                // OK copies the edited variable items back and raises this form's own dirty flag,
                // so the next IsContinue prompts to save.
                if (cOutputConditionFrm.ShowDialog() == DialogResult.OK)
                {
                    this.VariableItemMngr = cSQLInformationMngr.VariableItemMngr;
                    this.UpdateExtract = true;
                }
            }
        }

        /// <summary>
        /// メニューを開いた際の表示制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void msMainFileMenu_DropDownOpening(object sender, EventArgs e)
        {
            // Recomputed every time the File menu opens, so the variable settings item is enabled
            // only while the current settings use at least one variable.
            CSQLInformationMngr cSQLInformationMngr = CrateSQLInformation();
            cSQLInformationMngr.ModeType = m_eModeType;
            cSQLInformationMngr.FormType = m_eFormType;
            List<int> clist;
            cSQLInformationMngr.GetUseVariableIndexList(out clist);
            if (0 == clist.Count)
            {
                this.msMainFileMenuVariable.Enabled = false;
                return;
            }
            this.msMainFileMenuVariable.Enabled = true;
        }

        // ヘルプ表示共通メソッド
        private void ShowHelp()
        {
            // SQL mode always opens one help topic; UI mode opens a topic for the current step,
            // and a step that matches no case opens nothing.
            if (SCDBAccessCommon.EModeType.SQL_MODE == m_eModeType)
            {
                SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_Step5_SQLmode);
            }
            else
            {
                switch (m_eFormType)
                {
                    case SCDBAccessCommon.EFormType.STEP1:  
                        SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_Step1);
                        break;
                    case SCDBAccessCommon.EFormType.STEP2:
                        SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_Step2);
                        break;
                    case SCDBAccessCommon.EFormType.STEP3:
                        SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_Step3);
                        break;
                    case SCDBAccessCommon.EFormType.STEP4:
                        SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_Step4);
                        break;
                    case SCDBAccessCommon.EFormType.STEP5:
                        SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_Step5_Uimode);
                        break;
                }
            }
        }

        #endregion // メニューバー・ツールバー

        #region デザイナ

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripMenuItem msMainFileMenu;
        private System.Windows.Forms.ToolStripMenuItem msMainEditMenu;
        private System.Windows.Forms.ToolStripMenuItem msMainHelpMenu;
        private System.Windows.Forms.ToolStripMenuItem msMainFileMenuFinish;
        /// <summary>
        /// Hosts every child form; SetForm moves and resizes it depending on whether the step bar
        /// is shown.
        /// </summary>
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.ToolStripStatusLabel slblDataBaseInfo;
        private System.Windows.Forms.ToolStrip ToolVar;
        private System.Windows.Forms.ToolStripButton tsbSourceDataConnect;
        private System.Windows.Forms.ToolStripButton tsbChangeMode;
        private System.Windows.Forms.ToolStripMenuItem tsmiSourceDataConnect;
        private System.Windows.Forms.ToolStripMenuItem msMainFileMenuSaveSpecFile;
        private System.Windows.Forms.ToolStripMenuItem msMainFileMenuReadSpecFile;
        /// <summary>
        /// Its filter, initial folder and file name are all set at run time by CMainFrm_Load and
        /// SaveExtractFile.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog SaveSpecFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmiReplace;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private CDBAButton cStep1Button;
        private CDBAButton cStep2Button;
        private CDBAButton cStep3Button;
        private CDBAButton cStep4Button;
        private CDBAButton cStep5Button;
        /// <summary>
        /// Step bar holding the five step buttons; SetForm hides it in SQL mode and shows it in UI
        /// mode.
        /// </summary>
        private System.Windows.Forms.Panel plButtonStepPanel;
        private System.Windows.Forms.ToolStripMenuItem msMainShowMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiModeChange;
        private System.Windows.Forms.PictureBox pbAllow1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem tsmiToolbar;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowIcon;
        private System.Windows.Forms.ToolStripButton tsbSaveSpecFile;
        private System.Windows.Forms.ToolStripButton tsbReadSpecFile;
        private System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        /// <summary>
        /// Shares the filter set in CMainFrm_Load with the save dialog and is prefilled by
        /// ReadExtractFile.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ReadSpecFileDialog;
        private System.Windows.Forms.ToolStripMenuItem msMainFileMenuVariable;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only during explicit disposal; base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMainFrm));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.msMainFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSourceDataConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.msMainFileMenuSaveSpecFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msMainFileMenuReadSpecFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msMainFileMenuVariable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.msMainFileMenuFinish = new System.Windows.Forms.ToolStripMenuItem();
            this.msMainEditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.msMainShowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModeChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.msMainHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.slblDataBaseInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.plMain = new System.Windows.Forms.Panel();
            this.ToolVar = new System.Windows.Forms.ToolStrip();
            this.tsbSourceDataConnect = new System.Windows.Forms.ToolStripButton();
            this.tsbChangeMode = new System.Windows.Forms.ToolStripButton();
            this.tsbReadSpecFile = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveSpecFile = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.SaveSpecFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ReadSpecFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.plButtonStepPanel = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbAllow1 = new System.Windows.Forms.PictureBox();
            this.cStep1Button = new CDBAButton();
            this.cStep3Button = new CDBAButton();
            this.cStep5Button = new CDBAButton();
            this.cStep4Button = new CDBAButton();
            this.cStep2Button = new CDBAButton();
            this.msMain.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.ToolVar.SuspendLayout();
            this.plButtonStepPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAllow1)).BeginInit();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msMainFileMenu,
            this.msMainEditMenu,
            this.msMainShowMenu,
            this.msMainHelpMenu});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1008, 26);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "menuStrip1";
            // 
            // msMainFileMenu
            // 
            this.msMainFileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSourceDataConnect,
            this.toolStripSeparator1,
            this.msMainFileMenuSaveSpecFile,
            this.msMainFileMenuReadSpecFile,
            this.msMainFileMenuVariable,
            this.toolStripSeparator2,
            this.msMainFileMenuFinish});
            this.msMainFileMenu.Name = "msMainFileMenu";
            this.msMainFileMenu.Size = new System.Drawing.Size(85, 22);
            this.msMainFileMenu.Text = "ファイル(&F)";
            this.msMainFileMenu.DropDownOpening += new System.EventHandler(this.msMainFileMenu_DropDownOpening);
            // 
            // tsmiSourceDataConnect
            // 
            this.tsmiSourceDataConnect.Name = "tsmiSourceDataConnect";
            this.tsmiSourceDataConnect.Size = new System.Drawing.Size(251, 22);
            this.tsmiSourceDataConnect.Text = "データソースを開く(&C)...";
            this.tsmiSourceDataConnect.Click += new System.EventHandler(this.tsmiSourceDataConnect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(248, 6);
            // 
            // msMainFileMenuSaveSpecFile
            // 
            this.msMainFileMenuSaveSpecFile.Name = "msMainFileMenuSaveSpecFile";
            this.msMainFileMenuSaveSpecFile.Size = new System.Drawing.Size(251, 22);
            this.msMainFileMenuSaveSpecFile.Text = "抽出条件ファイル保存(&S)...";
            this.msMainFileMenuSaveSpecFile.Click += new System.EventHandler(this.msMainFileMenuSaveExtractFile_Click);
            // 
            // msMainFileMenuReadSpecFile
            // 
            this.msMainFileMenuReadSpecFile.Name = "msMainFileMenuReadSpecFile";
            this.msMainFileMenuReadSpecFile.Size = new System.Drawing.Size(251, 22);
            this.msMainFileMenuReadSpecFile.Text = "抽出条件ファイル読み込み(&O)...";
            this.msMainFileMenuReadSpecFile.Click += new System.EventHandler(this.msMainFileMenuReadExtractFile_Click);
            // 
            // msMainFileMenuVariable
            // 
            this.msMainFileMenuVariable.Name = "msMainFileMenuVariable";
            this.msMainFileMenuVariable.Size = new System.Drawing.Size(251, 22);
            this.msMainFileMenuVariable.Text = "変数利用設定(&E)...";
            this.msMainFileMenuVariable.Click += new System.EventHandler(this.msMainFileMenuVariable_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(248, 6);
            // 
            // msMainFileMenuFinish
            // 
            this.msMainFileMenuFinish.Name = "msMainFileMenuFinish";
            this.msMainFileMenuFinish.Size = new System.Drawing.Size(251, 22);
            this.msMainFileMenuFinish.Text = "管理ツールに戻る(&X)";
            this.msMainFileMenuFinish.Click += new System.EventHandler(this.msMainFileMenuFinish_Click);
            // 
            // msMainEditMenu
            // 
            this.msMainEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSearch,
            this.tsmiReplace});
            this.msMainEditMenu.Name = "msMainEditMenu";
            this.msMainEditMenu.Size = new System.Drawing.Size(61, 22);
            this.msMainEditMenu.Text = "編集(&E)";
            this.msMainEditMenu.DropDownClosed += new System.EventHandler(this.msMainEditMenu_DropDownClosed);
            this.msMainEditMenu.DropDownOpening += new System.EventHandler(this.msMainEditMenu_DropDownOpening);
            // 
            // tsmiSearch
            // 
            this.tsmiSearch.Name = "tsmiSearch";
            this.tsmiSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsmiSearch.Size = new System.Drawing.Size(178, 22);
            this.tsmiSearch.Text = "検索(&S)...";
            this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);
            // 
            // tsmiReplace
            // 
            this.tsmiReplace.Name = "tsmiReplace";
            this.tsmiReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.tsmiReplace.Size = new System.Drawing.Size(178, 22);
            this.tsmiReplace.Text = "置換(&R)...";
            this.tsmiReplace.Click += new System.EventHandler(this.tsmiReplace_Click);
            // 
            // msMainShowMenu
            // 
            this.msMainShowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiModeChange,
            this.tsmiToolbar});
            this.msMainShowMenu.Name = "msMainShowMenu";
            this.msMainShowMenu.Size = new System.Drawing.Size(62, 22);
            this.msMainShowMenu.Text = "表示(&V)";
            // 
            // tsmiModeChange
            // 
            this.tsmiModeChange.Name = "tsmiModeChange";
            this.tsmiModeChange.Size = new System.Drawing.Size(192, 22);
            this.tsmiModeChange.Text = "SQLモードに変更(&M)";
            this.tsmiModeChange.Click += new System.EventHandler(this.tsmiModeChange_Click);
            // 
            // tsmiToolbar
            // 
            this.tsmiToolbar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowIcon});
            this.tsmiToolbar.Name = "tsmiToolbar";
            this.tsmiToolbar.Size = new System.Drawing.Size(192, 22);
            this.tsmiToolbar.Text = "ツールバー(&T)";
            this.tsmiToolbar.Visible = false;
            // 
            // tsmiShowIcon
            // 
            this.tsmiShowIcon.Checked = true;
            this.tsmiShowIcon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiShowIcon.Name = "tsmiShowIcon";
            this.tsmiShowIcon.Size = new System.Drawing.Size(226, 22);
            this.tsmiShowIcon.Text = "アイコン名称を表示する(&V)";
            this.tsmiShowIcon.Click += new System.EventHandler(this.tsmiShowIcon_Click);
            // 
            // msMainHelpMenu
            // 
            this.msMainHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelp});
            this.msMainHelpMenu.Name = "msMainHelpMenu";
            this.msMainHelpMenu.Size = new System.Drawing.Size(75, 22);
            this.msMainHelpMenu.Text = "ヘルプ(&H)";
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(118, 22);
            this.tsmiHelp.Text = "目次(&C)";
            this.tsmiHelp.Click += new System.EventHandler(this.tsmiHelp_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slblDataBaseInfo});
            this.StatusBar.Location = new System.Drawing.Point(0, 685);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(1008, 23);
            this.StatusBar.TabIndex = 1;
            this.StatusBar.Text = "statusStrip1";
            // 
            // slblDataBaseInfo
            // 
            this.slblDataBaseInfo.Name = "slblDataBaseInfo";
            this.slblDataBaseInfo.Size = new System.Drawing.Size(104, 18);
            this.slblDataBaseInfo.Text = "データベース情報";
            // 
            // plMain
            // 
            this.plMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plMain.Location = new System.Drawing.Point(0, 90);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(1008, 596);
            this.plMain.TabIndex = 2;
            // 
            // ToolVar
            // 
            this.ToolVar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSourceDataConnect,
            this.tsbChangeMode,
            this.tsbReadSpecFile,
            this.tsbSaveSpecFile,
            this.tsbPreview,
            this.tsbHelp});
            this.ToolVar.Location = new System.Drawing.Point(0, 26);
            this.ToolVar.Name = "ToolVar";
            this.ToolVar.Size = new System.Drawing.Size(1008, 25);
            this.ToolVar.TabIndex = 3;
            this.ToolVar.Text = "toolStrip1";
            // 
            // tsbSourceDataConnect
            // 
            this.tsbSourceDataConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSourceDataConnect.Name = "tsbSourceDataConnect";
            this.tsbSourceDataConnect.Size = new System.Drawing.Size(120, 22);
            this.tsbSourceDataConnect.Text = "データソースを開く";
            this.tsbSourceDataConnect.Click += new System.EventHandler(this.tsbSourceDataConnect_Click);
            // 
            // tsbChangeMode
            // 
            this.tsbChangeMode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbChangeMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbChangeMode.Name = "tsbChangeMode";
            this.tsbChangeMode.Size = new System.Drawing.Size(108, 22);
            this.tsbChangeMode.Text = "SQLモードに変更";
            this.tsbChangeMode.Click += new System.EventHandler(this.tsbChangeMode_Click);
            // 
            // tsbReadSpecFile
            // 
            this.tsbReadSpecFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReadSpecFile.Name = "tsbReadSpecFile";
            this.tsbReadSpecFile.Size = new System.Drawing.Size(156, 22);
            this.tsbReadSpecFile.Text = "抽出条件ファイル読み込み";
            this.tsbReadSpecFile.Click += new System.EventHandler(this.tsbReadSpecFile_Click);
            // 
            // tsbSaveSpecFile
            // 
            this.tsbSaveSpecFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveSpecFile.Name = "tsbSaveSpecFile";
            this.tsbSaveSpecFile.Size = new System.Drawing.Size(132, 22);
            this.tsbSaveSpecFile.Text = "抽出条件ファイル保存";
            this.tsbSaveSpecFile.Click += new System.EventHandler(this.tsbSaveSpecFile_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(72, 22);
            this.tsbPreview.Text = "プレビュー";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(48, 22);
            this.tsbHelp.Text = "ヘルプ";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // plButtonStepPanel
            // 
            this.plButtonStepPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plButtonStepPanel.BackColor = System.Drawing.Color.Silver;
            this.plButtonStepPanel.Controls.Add(this.pictureBox3);
            this.plButtonStepPanel.Controls.Add(this.pictureBox2);
            this.plButtonStepPanel.Controls.Add(this.pictureBox1);
            this.plButtonStepPanel.Controls.Add(this.pbAllow1);
            this.plButtonStepPanel.Controls.Add(this.cStep1Button);
            this.plButtonStepPanel.Controls.Add(this.cStep3Button);
            this.plButtonStepPanel.Controls.Add(this.cStep5Button);
            this.plButtonStepPanel.Controls.Add(this.cStep4Button);
            this.plButtonStepPanel.Controls.Add(this.cStep2Button);
            this.plButtonStepPanel.Location = new System.Drawing.Point(0, 49);
            this.plButtonStepPanel.Name = "plButtonStepPanel";
            this.plButtonStepPanel.Size = new System.Drawing.Size(1008, 41);
            this.plButtonStepPanel.TabIndex = 0;
            this.plButtonStepPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.plButtonStepPanel_Paint);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(480, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(11, 41);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 20;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(359, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(11, 41);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(238, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(11, 41);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // pbAllow1
            // 
            this.pbAllow1.BackColor = System.Drawing.Color.Transparent;
            this.pbAllow1.Image = ((System.Drawing.Image)(resources.GetObject("pbAllow1.Image")));
            this.pbAllow1.Location = new System.Drawing.Point(117, 0);
            this.pbAllow1.Name = "pbAllow1";
            this.pbAllow1.Size = new System.Drawing.Size(11, 41);
            this.pbAllow1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbAllow1.TabIndex = 17;
            this.pbAllow1.TabStop = false;
            // 
            // cStep1Button
            // 
            this.cStep1Button.BackColor = System.Drawing.Color.Transparent;
            this.cStep1Button.ButtonAttr = null;
            this.cStep1Button.ButtonClassID = ((uint)(0u));
            this.cStep1Button.ButtonColor = System.Drawing.Color.Empty;
            this.cStep1Button.ButtonColumnName = null;
            this.cStep1Button.ButtonCurrentColor = System.Drawing.Color.Empty;
            this.cStep1Button.ButtonID = 0;
            this.cStep1Button.ButtonSchemaName = null;
            this.cStep1Button.ButtonTableName = null;
            this.cStep1Button.ButtonTextColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cStep1Button.ButtonTextDispCtrl = default(CImportHelper.EStrDispCtrl);
            this.cStep1Button.Enable = true;
            this.cStep1Button.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cStep1Button.ForeColor = System.Drawing.Color.Silver;
            this.cStep1Button.ImageCndWatchAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cStep1Button.IsFixColor = false;
            this.cStep1Button.Location = new System.Drawing.Point(12, 4);
            this.cStep1Button.Name = "cStep1Button";
            this.cStep1Button.Size = new System.Drawing.Size(100, 32);
            this.cStep1Button.TabIndex = 4;
            this.cStep1Button.VisibleIndex = 0;
            this.cStep1Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cStepButton_MouseDown);
            // 
            // cStep3Button
            // 
            this.cStep3Button.BackColor = System.Drawing.Color.Transparent;
            this.cStep3Button.ButtonAttr = null;
            this.cStep3Button.ButtonClassID = ((uint)(0u));
            this.cStep3Button.ButtonColor = System.Drawing.Color.Empty;
            this.cStep3Button.ButtonColumnName = null;
            this.cStep3Button.ButtonCurrentColor = System.Drawing.Color.Empty;
            this.cStep3Button.ButtonID = 0;
            this.cStep3Button.ButtonSchemaName = null;
            this.cStep3Button.ButtonTableName = null;
            this.cStep3Button.ButtonTextColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cStep3Button.ButtonTextDispCtrl = default(CImportHelper.EStrDispCtrl);
            this.cStep3Button.Enable = true;
            this.cStep3Button.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cStep3Button.ImageCndWatchAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cStep3Button.IsFixColor = false;
            this.cStep3Button.Location = new System.Drawing.Point(254, 4);
            this.cStep3Button.Name = "cStep3Button";
            this.cStep3Button.Size = new System.Drawing.Size(100, 32);
            this.cStep3Button.TabIndex = 6;
            this.cStep3Button.VisibleIndex = 0;
            this.cStep3Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cStepButton_MouseDown);
            // 
            // cStep5Button
            // 
            this.cStep5Button.BackColor = System.Drawing.Color.Transparent;
            this.cStep5Button.ButtonAttr = null;
            this.cStep5Button.ButtonClassID = ((uint)(0u));
            this.cStep5Button.ButtonColor = System.Drawing.Color.Empty;
            this.cStep5Button.ButtonColumnName = null;
            this.cStep5Button.ButtonCurrentColor = System.Drawing.Color.Empty;
            this.cStep5Button.ButtonID = 0;
            this.cStep5Button.ButtonSchemaName = null;
            this.cStep5Button.ButtonTableName = null;
            this.cStep5Button.ButtonTextColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cStep5Button.ButtonTextDispCtrl = default(CImportHelper.EStrDispCtrl);
            this.cStep5Button.Enable = true;
            this.cStep5Button.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cStep5Button.ImageCndWatchAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cStep5Button.IsFixColor = false;
            this.cStep5Button.Location = new System.Drawing.Point(496, 4);
            this.cStep5Button.Name = "cStep5Button";
            this.cStep5Button.Size = new System.Drawing.Size(100, 32);
            this.cStep5Button.TabIndex = 8;
            this.cStep5Button.VisibleIndex = 0;
            this.cStep5Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cStepButton_MouseDown);
            // 
            // cStep4Button
            // 
            this.cStep4Button.BackColor = System.Drawing.Color.Transparent;
            this.cStep4Button.ButtonAttr = null;
            this.cStep4Button.ButtonClassID = ((uint)(0u));
            this.cStep4Button.ButtonColor = System.Drawing.Color.Empty;
            this.cStep4Button.ButtonColumnName = null;
            this.cStep4Button.ButtonCurrentColor = System.Drawing.Color.Empty;
            this.cStep4Button.ButtonID = 0;
            this.cStep4Button.ButtonSchemaName = null;
            this.cStep4Button.ButtonTableName = null;
            this.cStep4Button.ButtonTextColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cStep4Button.ButtonTextDispCtrl = default(CImportHelper.EStrDispCtrl);
            this.cStep4Button.Enable = true;
            this.cStep4Button.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cStep4Button.ImageCndWatchAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cStep4Button.IsFixColor = false;
            this.cStep4Button.Location = new System.Drawing.Point(375, 4);
            this.cStep4Button.Name = "cStep4Button";
            this.cStep4Button.Size = new System.Drawing.Size(100, 32);
            this.cStep4Button.TabIndex = 7;
            this.cStep4Button.VisibleIndex = 0;
            this.cStep4Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cStepButton_MouseDown);
            // 
            // cStep2Button
            // 
            this.cStep2Button.BackColor = System.Drawing.Color.Transparent;
            this.cStep2Button.ButtonAttr = null;
            this.cStep2Button.ButtonClassID = ((uint)(0u));
            this.cStep2Button.ButtonColor = System.Drawing.Color.Empty;
            this.cStep2Button.ButtonColumnName = null;
            this.cStep2Button.ButtonCurrentColor = System.Drawing.Color.Empty;
            this.cStep2Button.ButtonID = 0;
            this.cStep2Button.ButtonSchemaName = null;
            this.cStep2Button.ButtonTableName = null;
            this.cStep2Button.ButtonTextColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.cStep2Button.ButtonTextDispCtrl = default(CImportHelper.EStrDispCtrl);
            this.cStep2Button.Enable = true;
            this.cStep2Button.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cStep2Button.ImageCndWatchAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cStep2Button.IsFixColor = false;
            this.cStep2Button.Location = new System.Drawing.Point(133, 4);
            this.cStep2Button.Name = "cStep2Button";
            this.cStep2Button.Size = new System.Drawing.Size(100, 32);
            this.cStep2Button.TabIndex = 5;
            this.cStep2Button.VisibleIndex = 0;
            this.cStep2Button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cStepButton_MouseDown);
            // 
            // CMainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1008, 708);
            this.Controls.Add(this.plButtonStepPanel);
            this.Controls.Add(this.ToolVar);
            this.Controls.Add(this.plMain);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.msMain);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.MinimumSize = new System.Drawing.Size(380, 380);
            this.Name = "CMainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CMainFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMainFrm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CMainFrm_FormClosed);
            this.Load += new System.EventHandler(this.CMainFrm_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ToolVar.ResumeLayout(false);
            this.ToolVar.PerformLayout();
            this.plButtonStepPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAllow1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // デザイナ

    }
}
