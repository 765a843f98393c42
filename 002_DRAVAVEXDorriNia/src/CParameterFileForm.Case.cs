/*
 * Edits a parameter file through a three-panel settings dialog. The constructors set up the source
 * and template file pickers. Initialize then clears each panel, copies a CParameterFile's values
 * into the controls through the Set*Panel methods, and refreshes which controls are enabled
 * through the Set*PanelEnable methods. The open button repeats that same clear, load and refresh
 * sequence for a file read from disk. Saving runs the reverse path: the Get*Panel methods fill a
 * fresh CParameterFile, a validation step runs, and Write stores it at a path from the save dialog
 * or, for a job-type server form, at PathParamFile. The form type fixed at construction decides
 * the dialog filters, which controls stay enabled, which save routine runs and which help chapter
 * opens. Fields recording whether the source and template came from the shared folder, their group
 * IDs and the source file type are set by the pickers or by loading, and are read back when the
 * parameter file is built.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class CParameterFileForm : Form
    {
        #region 定数

        /// <summary>
        /// メインメニューのデフォルトの幅[px]
        /// </summary>
        private const int MENU_TREEVIEW_WIDTH = 130; // メインメニューのデフォルトの幅[px]

        /// <summary>
        /// □[px](スプリッターとパネルとの間のマージン)
        /// </summary>
        private const int SPLITTER_MARGIN_Y = 20;

        /// <summary>
        /// DataNature Smartフォルダーのボタンの文字列
        /// </summary>
        private const string STR_SMART_FOLDER = "DataNature Smartフォルダー";

        /// <summary>
        /// 個人フォルダーのボタンの文字列
        /// </summary>
        private const string STR_PRIVATE_FOLDER = "個人フォルダー";

        #endregion

        /// <summary>
        /// Settings passed to both constructors that decide how the source and template pickers
        /// behave. IsUsePublicFolder chooses between a two-item drop-down and a plain button that
        /// opens the local file dialog. PublicFolderEnable keeps the shared-folder entry visible
        /// but disabled when false. The delegate is kept for the shared-folder dialog and for save
        /// validation. Both flags default to true.
        /// </summary>
        public class CPublicFolderInfo
        {
            /// <summary>
            /// パブリックフォルダのパスを返すデリゲート
            /// </summary>
            public COpenPublicFolder.DGetPublicDirInfoFile GetPublicDirInfoFile;

            /// <summary>
            /// パブリックフォルダを利用するかどうか
            /// </summary>
            public bool IsUsePublicFolder = true;

            /// <summary>
            /// パブリックフォルダが使用可能かどうか
            /// </summary>
            public bool PublicFolderEnable = true;

            public CPublicFolderInfo() { }
        }

        /// <summary>
        /// ドロップダウンメニューのボタンが押された時の処理
        /// </summary>
        private delegate void ButtonClick(object sender, EventArgs e);

        /// <summary>
        /// Copy of the delegate from CPublicFolderInfo, taken in InitializeDropDownButton.
        /// GetOpenPublicFile hands it to the shared-folder dialog, and CanSaveParameterFile calls
        /// it with false to get what CPublicFolderXml.ReadXml loads.
        /// </summary>
        private COpenPublicFolder.DGetPublicDirInfoFile m_dGetPublicDirInfoFile;

        #region private protected property
        /// <summary>
        /// 保存ファイル名
        /// </summary>
        public string SaveFileName
        {
            // Reads the save dialog directly, so it reflects the path chosen in the last save
            // prompt; a SERVER_JOB form never opens that prompt, so it is not updated there.
            get { return this.SaveDialog.FileName; }
        }
        /// <summary>
        /// パラメータファイルを保存する拡張フォルダのパス
        /// </summary>
        public string PathParamFile
        {
            // Target path for the server save. For SERVER_JOB the caller must set it before the
            // save button is pressed, because SaveParameterFileAtServer writes there without
            // prompting. For SERVER_DEFAULT it is overwritten with the chosen save path.
            get { return m_strPathParamFile; }
            set { m_strPathParamFile = value; }
        }

        /// <summary>
        /// Write-only setters for the dialogs' starting folders. Initialize already sets the
        /// source, template and parameter folders for CLIENT forms, so a value set after
        /// construction replaces those defaults.
        /// </summary>
        public string ParamFileSaveInitialDirectory { set { SaveDialog.InitialDirectory = value; } }
        public string ParamFileOpenInitialDirectory { set { ParameterOpenDialog.InitialDirectory = value; } }
        public string SourceFileOpenInitialDirectory { set { SourceOpenDialog.InitialDirectory = value; } }
        public string TemplateFileOpenInitialDirectory { set { TemplateOpenDialog.InitialDirectory = value; } }

        /// <summary>
        /// オンメモリ・モードのチェック状態
        /// </summary>
        public bool CheckOnMemMode { set { cbOnMemMode.Checked = value; } }
        #endregion

        /// <summary>
        /// データフォーム
        /// </summary>
        public enum EFormType
        {
            /// <summary>
            /// CLIENT is the enum's zero value, so the three-argument constructor, which never
            /// assigns m_eFormType, leaves the form as CLIENT.
            /// </summary>
            CLIENT, // クライアント
            SERVER_DEFAULT, // パラメーターファイルに基ファイルを記入する事が出来る
            SERVER_JOB, // 記入できるパラメーターは制限する
        }

        /// <summary>
        /// データファイルタイプ（CSV、Xls、Mdbなど）を保持
        /// 個人フォルダ、Smartフォルダ共通利用
        /// </summary>
        private CImportHelper.ESourceFileType m_SourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;

        /// <summary>
        /// True when the source path came from the shared-folder dialog or a loaded file carried a
        /// source ID; only then does GetCommonPanel write m_ulSouceFileGroupID into the parameter
        /// file.
        /// </summary>
        private bool m_fUseSmartFolderBySourceFile = false;
        private ulong m_ulSouceFileGroupID = 0;
        /// <summary>
        /// Template counterpart of the source flag; set by OpenPublicTemplateFile or by a template
        /// ID in a loaded file, cleared by the local picker.
        /// </summary>
        private bool m_fUseSmartFolderByTemplateFile = false;
        private ulong m_ulTemplateFileGroupID = 0;

        private string m_strPathParamFile = string.Empty;
        /// <summary>
        /// Read only by SetSophisticatedPanelEnable, where it decides whether the on-memory check
        /// box can be changed.
        /// </summary>
        private bool m_fAllowSrcOnMemFlg = true; // 基ファイルデータのオンメモリ化を許可するかどうか
        /// <summary>
        /// Decides filters, enabled controls, the save routine and help chapters; stays CLIENT
        /// unless the four-argument constructor sets it.
        /// </summary>
        private EFormType m_eFormType;

        /// <summary>
        /// Builds a CLIENT form: m_eFormType keeps its default, and EnabledConrol is not called, so
        /// no server relabelling or disabling happens.
        /// </summary>
        public CParameterFileForm(CParameterFile cParameterFile, CPublicFolderInfo cPublicFolderInfo, bool fAllowSrcOnMemFlg)
        {
            InitializeComponent();
            // Must be stored before Initialize, because Initialize ends with
            // SetSophisticatedPanelEnable, which reads this flag.
            this.m_fAllowSrcOnMemFlg = fAllowSrcOnMemFlg;

            this.InitializeDropDownButton(cPublicFolderInfo);
            this.Initialize(cParameterFile);
        }

        public CParameterFileForm(
            CParameterFile cParameterFile, 
            CPublicFolderInfo cPublicFolderInfo,
            bool fAllowSrcOnMemFlg, 
            EFormType eFormType)
        {
            InitializeComponent();
            m_fAllowSrcOnMemFlg = fAllowSrcOnMemFlg;
            // Must be stored before Initialize, which branches on the form type for dialog filters
            // and calls SetCommonPanelEnable, which also reads it.
            m_eFormType = eFormType;

            this.InitializeDropDownButton(cPublicFolderInfo);
            this.Initialize(cParameterFile);
            // Applies the server relabelling and, for SERVER_JOB, disables the source, template
            // and open controls; the SERVER_JOB branch of SetCommonPanelEnable never re-enables
            // them.
            this.EnabledConrol();
        }

        private void Initialize(CParameterFile cParameterFile)
        {
            // The width uses the common panel's designer size before it is docked to fill. For
            // example, 130 + 584 + 20 gives 734 px with the designer's 584-px panel.
            this.Width = MENU_TREEVIEW_WIDTH + this.plCommon.Width + SPLITTER_MARGIN_Y;
            this.splitContainer1.SplitterDistance = MENU_TREEVIEW_WIDTH;

            // All three panels fill the right pane and overlap; tvMenu_AfterSelect shows one at a
            // time.
            this.plCommon.Dock = DockStyle.Fill;
            this.plFolder.Dock = DockStyle.Fill;
            this.plSophisticated.Dock = DockStyle.Fill;

            // Clearing first leaves every control at its default, so values missing from the
            // parameter file stay default. The enable refresh runs last because it reads the check
            // states the Set methods just wrote.
            ClearCommonPanel();
            ClearFolderPanel();
            ClearSophisticatedPanel();

            SetCommonPanel(cParameterFile);
            SetFolderPanel(cParameterFile);
            SetSophisticatedPanel(cParameterFile);
            SetCommonPanelEnable();
            SetFolderPanelEnable();
            SetDataPanelEnable();
            SetSophisticatedPanelEnable();
            this.lblOnMemMode_Caution.Text = "ご利用の環境によっては高速化されない場合があります。\n詳しくはヘルプをご確認ください。";

            // CLIENT forms start the pickers in private folders and take the source filter list
            // from CImportHelper; the server types use fixed filter lists.
            if (this.m_eFormType == EFormType.CLIENT)
            {
                this.SourceOpenDialog.InitialDirectory = CCommonFile.GetPrivateDataFolder(true);
                string strImportFileFilter = CImportHelper.GetFilterString(CImportHelper.EFileFilterType.EFFILTER_TYPE_SOURECEDATA);
                System.Text.StringBuilder sbFilter = new System.Text.StringBuilder(1025);
                sbFilter.Append(strImportFileFilter);
                this.SourceOpenDialog.Filter = sbFilter.ToString();
                this.TemplateOpenDialog.InitialDirectory = CCommonFile.GetPrivateThemeFolder(true);
                this.TemplateOpenDialog.Filter = "テンプレートファイル(*.dtmx)|*.dtmx";
                this.ParameterOpenDialog.InitialDirectory = CCommonFile.GetPrivateFolder(true);
                this.ParameterOpenDialog.Filter = "パラメータファイル(*.xdnp)|*.xdnp";
            }
            else if (this.m_eFormType == EFormType.SERVER_DEFAULT)
            {
                // Each entry's position in this list is what GetFileFilter maps back to a type:
                // entries 1 to 8 become specific types, and the ninth, all files, falls back to
                // the default type.
                this.SourceOpenDialog.Filter = "オリジナルファイル(*.xdsf)|*.xdsf|" + "\r\n" +
                        "カンマ区切りテキストファイル(*.csv)|*.csv|" + "\r\n" +
                        "タブ区切りテキストファイル(*.txt)|*.txt|" + "\r\n" +
                        "固定長テキストファイル(*.txt)|*.txt|" + "\r\n" +
                        "Excelブックファイル(*.xls,*.xlsx)|*.xls;*.xlsx|" + "\r\n" +
                        "MS-Accessデータベース(*.mdb,*.accdb)|*.mdb;*.accdb|" + "\r\n" +
                        "抽出条件ファイル(*.ecox)|*.ecox|" + "\r\n" +
                        "カンマ区切りUTF-8テキストファイル(*.csv)|*.csv|" + "\r\n" +
                        "すべてのファイル(*.*)|*.*";
                this.TemplateOpenDialog.Filter = "テンプレートファイル(*.dtmx)|*.dtmx";
                this.ParameterOpenDialog.Filter = "パラメータファイル(*.xdnp)|*.xdnp";
                this.SaveDialog.Filter = "パラメータファイル(*.xdnp)|*.xdnp";
            }
            else
            {
                // SERVER_JOB offers only CSV source files.
                this.SourceOpenDialog.Filter = "基ファイル(*.csv)|*.csv";
                this.TemplateOpenDialog.Filter = "テンプレートファイル(*.dtmx)|*.dtmx";
                this.ParameterOpenDialog.Filter = "パラメータファイル(*.xdnp)|*.xdnp";
                this.SaveDialog.Filter = "パラメータファイル(*.xdnp)|*.xdnp";
            }
        }

        /// <summary>
        /// ドロップダウンボタンの初期化
        /// </summary>
        private void InitializeDropDownButton(CPublicFolderInfo cPublicFolderInfo)
        {
            //デリゲートの保存
            this.m_dGetPublicDirInfoFile = cPublicFolderInfo.GetPublicDirInfoFile;

            //基ファイル選択パネル
            InitializeDropDownButton(cPublicFolderInfo,
                                     this.ddbtnSourceFile,
                                     new ButtonClick(this.SourceFilePublicButton_Click),
                                     new ButtonClick(this.SourceFilePrivateButton_Click));
            //テンプレートファイル選択パネル
            InitializeDropDownButton(cPublicFolderInfo,
                                     this.ddbtnTemplateFile,
                                     new ButtonClick(this.TemplateFilePublicButton_Click),
                                     new ButtonClick(this.TemplateFilePrivateButton_Click));
        }

        /// <summary>
        /// ドロップダウンボタンの初期化
        /// </summary>
        /// <param name="cPublicFolderInfo">パブリックフォルダの情報</param>
        /// <param name="cDropDownButton">初期化対象のドロップダウンボタン</param>
        /// <param name="dPublicButtonClick">Smartフォルダ選択ボタンの処理</param>
        /// <param name="dPrivateButtonClick">個人フォルダ選択ボタンの処理</param>
        private void InitializeDropDownButton(
            CPublicFolderInfo cPublicFolderInfo,
            CDropDownButton cDropDownButton,
            ButtonClick dPublicButtonClick,
            ButtonClick dPrivateButtonClick)
        {
            // With shared folders in use, the button opens a two-item panel; otherwise it becomes
            // a plain button whose click goes straight to the private-folder handler.
            if (cPublicFolderInfo.IsUsePublicFolder)
            {
                cDropDownButton.DropDownOpenStyle = CDropDownButton.EDropDownOpenStyle.BUTTON_CLICK;
                cDropDownButton.DropDownAnchor = CDropDownButton.EDropDownAnchor.ANCHOR_RIGHT; // メニューの右端を表示位置に

                #region パネル作成
                // This panel becomes the drop-down's menu content; its two items are buttons built
                // by CreateDropDownButton.
                Panel plPanel = new Panel();

                // Smartフォルダ選択ボタン
                Button btnSmartFolder = CreateDropDownButton(STR_SMART_FOLDER);
                // パブリックフォルダを使用可能ならばイベントを登録
                if (cPublicFolderInfo.PublicFolderEnable)
                {
                    // When PublicFolderEnable is false, no handler is attached and the entry is
                    // shown disabled instead.
                    btnSmartFolder.Click += new System.EventHandler(dPublicButtonClick);
                }
                else
                {
                    btnSmartFolder.Enabled = false;
                }

                // 個人フォルダ選択ボタン
                Button btnPrivateFolder = CreateDropDownButton(STR_PRIVATE_FOLDER);
                // The private-folder entry is always wired, whatever the shared-folder settings.
                btnPrivateFolder.Click += new System.EventHandler(dPrivateButtonClick);

                // ボタンの高さを優先的に適切な大きさに
                btnPrivateFolder.Height = btnSmartFolder.Height = btnPrivateFolder.PreferredSize.Height;

                // 描画の基準となる大きさを設定
                plPanel.Size = new System.Drawing.Size(btnSmartFolder.PreferredSize.Width * 11 / 10,
                                                        btnSmartFolder.Height * 2);

                // パネルに追加
                plPanel.Controls.Add(btnPrivateFolder);
                // Both buttons dock to the top, and docking runs in reverse z-order, so the
                // shared-folder button, added last, sits above the private one. The panel is sized
                // to 110% of the shared button's preferred width and two button heights; for
                // example, 150 px gives 165 px.
                plPanel.Controls.Add(btnSmartFolder);
                #endregion

                //ドロップダウンメニューに登録
                cDropDownButton.SetDropDownControl(plPanel);
                // Matches the menu-bar color the item buttons use, so the panel and its buttons
                // share one background.
                cDropDownButton.DropDownBackColor = System.Drawing.SystemColors.MenuBar;
            }
            else
            {
                // No drop-down arrow and no menu: a click opens the local file dialog directly.
                cDropDownButton.DropDownOpenStyle = CDropDownButton.EDropDownOpenStyle.NONE;
                cDropDownButton.TriangleStyle = CDropDownButton.ETriangleStyle.NOLINE;
                cDropDownButton.Click += new System.EventHandler(dPrivateButtonClick);
            }
        }

        /// <summary>
        /// ドロップダウンメニュー項目のボタンを作成します
        /// </summary>
        private Button CreateDropDownButton(string Text)
        {
            // Flat, borderless, left-aligned, menu-colored and docked to the top, so that stacked
            // buttons look like menu items.
            return new Button()

                {
                    Font = new System.Drawing.Font("Meiryo UI", 9.0F),
                    Text = Text,
                    Dock = System.Windows.Forms.DockStyle.Top,
                    FlatStyle = System.Windows.Forms.FlatStyle.Flat,
                    FlatAppearance = { BorderSize = 0},
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    BackColor = System.Drawing.SystemColors.MenuBar
                };
        }

        /// <summary>
        /// テキストボックスにてプライベート可能を指定した基ファイルを開く
        /// </summary>
        private void OpenPrivateSourceFile()
        {
            // Only an OK result changes anything. The chosen filter index decides the stored
            // source type, and the shared-folder flag is cleared so GetCommonPanel no longer
            // writes the old group ID.
            if (this.SourceOpenDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbSourceFile.Text = SourceOpenDialog.FileName;
                this.m_fUseSmartFolderBySourceFile = false;
                this.m_SourceFileType = GetFileFilter(SourceOpenDialog.FilterIndex); 
            }
        }

        /// <summary>
        /// ファイルの種類を返す
        /// </summary>
        private CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex)
        {
            // Maps the 1-based dialog FilterIndex to a source type by position. For example, index
            // 3 gives SRCFILE_TYPE_TABTXT, and any index outside 1 to 8 returns the default type.
            CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;

            // 基ファイルのファイル選択ダイアログのフィルター番号により判断
            switch (nSelectedIndex)
            {
                case 1:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
                    break;
                case 2:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                    break;
                case 3:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                    break;
                case 4:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_FIXEDFILE;
                    break;
                case 5:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                    break;
                case 6:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB;
                    break;
                case 7:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_ECOX;
                    break;
                case 8:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_UTF8_CSV;
                    break;
            }

            return eSourceFileType;
        }

        /// <summary>
        /// テキストボックスにてプライベート可能を指定したのテンプレートファイルを開く
        /// </summary>
        private void OpenPrivateTemplateFile()
        {
            // Unlike the source picker, no file type is recorded for templates.
            if (this.TemplateOpenDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbTemplateFile.Text = TemplateOpenDialog.FileName;
                this.m_fUseSmartFolderByTemplateFile = false;
            }
        }

        /// <summary>
        /// テキストボックスにてパブリック可能を指定したの基ファイルを開く
        /// </summary>
        private void OpenPublicSourceFile()
        {
            // Shared-folder selection: path, group ID and type all come from the COpenPublicFolder
            // dialog, and the flag marks that the group ID must be written on save.
            string strFilePath;
            ulong ulGroupID;
            CImportHelper.ESourceFileType eSourceFileType;
            if (this.GetOpenPublicFile(COpenPublicFolder.EMode.SOURCE, out strFilePath, out ulGroupID, out eSourceFileType))
            {
                this.tbSourceFile.Text = strFilePath;
                m_fUseSmartFolderBySourceFile = true;
                m_ulSouceFileGroupID = ulGroupID;
                m_SourceFileType = eSourceFileType;
            }
        }

        /// <summary>
        /// テキストボックスにてパブリック可能を指定したのテンプレートファイルを開く
        /// </summary>
        private void OpenPublicTemplateFile()
        {
            string strFilePath;
            ulong ulGroupID;
            CImportHelper.ESourceFileType eSourceFileType;
            // Same as the source version, but the returned file type is ignored because only the
            // source keeps a type.
            bool fIsOpen = this.GetOpenPublicFile(COpenPublicFolder.EMode.TEMPLATE, out strFilePath, out ulGroupID, out eSourceFileType);
            if (fIsOpen)
            {
                this.tbTemplateFile.Text = strFilePath;
                m_fUseSmartFolderByTemplateFile = true;
                m_ulTemplateFileGroupID = ulGroupID;
            }
        }

        /// <summary>
        /// パブリックフォルダからファイルを開く
        /// </summary>
        /// <param name="eMode">モード</param>
        /// <param name="FilePath">選択したファイルのパス</param>
        /// <param name="ulGroupID">選択したファイルのグループID</param>
        /// <param name="eSourceFileType">選択したファイルの種類</param>
        /// <returns>ファイルを選択して、開いたときはtrue</returns>
        private bool GetOpenPublicFile(
            COpenPublicFolder.EMode eMode,
            out string FilePath,
            out ulong ulGroupID,
            out CImportHelper.ESourceFileType eSourceFileType)
        {
            // The outputs are preset, so a cancelled dialog returns an empty path, group 0 and the
            // default type along with false. The using block disposes the dialog either way.
            bool fResult = false;
            FilePath = string.Empty;
            ulGroupID = 0;
            eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;

            using (COpenPublicFolder dialog = new COpenPublicFolder(eMode, this.m_dGetPublicDirInfoFile))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FilePath = dialog.FilePath;
                    ulGroupID = dialog.GroupID;
                    eSourceFileType = dialog.GetFileFilter();
                    fResult = true;
                }
            }

            return fResult;
        }

        /// <summary>
        /// パラメータファイル保存のチェック
        /// </summary>
        /// <param name="cParameterFile"></param>
        /// <returns></returns>
        private bool CanSaveParameterFile(CParameterFile cParameterFile)
        {
            // 個人フォルダ・共通フォルダが選択されているかを取得
            CPublicFolderXml cPublicFolderXml = new CPublicFolderXml();
            // Loads the shared-folder listing once for both existence checks below.
            cPublicFolderXml.ReadXml(m_dGetPublicDirInfoFile(false));

            // Each check runs only when its check box is ticked, and the first failure stops the
            // rest. Before each warning, focus moves to the matching text box so the user lands on
            // the field to fix.
            if (this.cbSourceFilePath.Checked)
            {
                string strPath; 
                cParameterFile.GetSourceFilePath(out strPath);
                // The group ID looked up for this path is what ExistPublicFile uses to find the
                // file in the shared folder.
                ulong ulGroupID = cPublicFolderXml.GetGroupID(strPath);

                // An empty path fails first; otherwise the file must exist either on disk or in
                // the shared folder under its group.
                if (string.IsNullOrEmpty(strPath))
                {
                    this.ActiveControl = this.tbSourceFile;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("データファイルを設定してください。");
                    return false;
                }
                else if (!(File.Exists(strPath) || cPublicFolderXml.ExistPublicFile(strPath, ulGroupID))) // リモートファイルに対応
                {
                    this.ActiveControl = this.tbSourceFile;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("指定したデータファイルは存在しません。");
                    return false;
                }
            }
            if (this.cbTemplateFilePath.Checked)
            {
                string strPath; 
                cParameterFile.GetTemplateFilePath(out strPath);
                ulong ulGroupID = cPublicFolderXml.GetGroupID(strPath);

                // An empty template is accepted only when the source file's extension is .xdsf,
                // compared after ToLower; for example, data.XDSF passes and data.csv fails.
                if (string.IsNullOrEmpty(strPath))
                {
                    string strSourceFile;
                    cParameterFile.GetSourceFilePath(out strSourceFile);
                    if (".xdsf" != System.IO.Path.GetExtension(strSourceFile).ToLower())
                    {
                        this.ActiveControl = this.tbTemplateFile;
                        SCMessageBoxWrapper.ShowMsgBoxWarning("テンプレートファイルを設定してください。");
                        return false;
                    }
                }
                // テンプレートファイルの拡張子がdtmxでないならば
                else if (".dtmx" != System.IO.Path.GetExtension(strPath).ToLower())
                {
                    // A non-empty template must have the .dtmx extension before its existence is
                    // checked.
                    this.ActiveControl = this.tbTemplateFile;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("テンプレートファイルを設定してください。");
                    return false;
                }
                else if (!(File.Exists(strPath) || cPublicFolderXml.ExistPublicFile(strPath, ulGroupID))) // リモートファイルに対応
                {
                    this.ActiveControl = this.tbTemplateFile;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("指定したテンプレートファイルは存在しません。");
                    return false;
                }
            }

            // Only the user name is required; an empty password is accepted.
            if (this.cbUserName.Checked)
            {
                string strUserName; 
                cParameterFile.GetLoginUserName(out strUserName);

                if (string.IsNullOrEmpty(strUserName))
                {
                    this.ActiveControl = this.tbUserName;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("ユーザー名を設定してください。");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// パラメータファイル保存のチェック(Server)
        /// </summary>
        /// <param name="cParameterFile"></param>
        /// <returns></returns>
        private bool CanSaveParameterFileAtServer(CParameterFile cParameterFile)
        {
            // Same rules as CanSaveParameterFile except that no file existence is checked: paths
            // must only be present and, for templates, end in .dtmx.
            if (this.cbSourceFilePath.Checked)
            {
                string strPath; 
                cParameterFile.GetSourceFilePath(out strPath);

                if (string.IsNullOrEmpty(strPath))
                {
                    this.ActiveControl = this.tbSourceFile;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("基ファイルを設定してください。");
                    return false;
                }
            }
            if (this.cbTemplateFilePath.Checked)
            {
                string strPath; 
                cParameterFile.GetTemplateFilePath(out strPath);

                if (string.IsNullOrEmpty(strPath))
                {
                    string strSourceFile;
                    cParameterFile.GetSourceFilePath(out strSourceFile);
                    if (".xdsf" != System.IO.Path.GetExtension(strSourceFile).ToLower())
                    {
                        this.ActiveControl = this.tbTemplateFile;
                        SCMessageBoxWrapper.ShowMsgBoxWarning("テンプレートファイルを設定してください。");
                        return false;
                    }
                }
                // テンプレートファイルの拡張子がdtmxでないならば
                else if (".dtmx" != System.IO.Path.GetExtension(strPath).ToLower())
                {
                    this.ActiveControl = this.tbTemplateFile;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("テンプレートファイルを設定してください。");
                    return false;
                }
            }

            if (this.cbUserName.Checked)
            {
                string strUserName; 
                cParameterFile.GetLoginUserName(out strUserName);

                if (string.IsNullOrEmpty(strUserName))
                {
                    this.ActiveControl = this.tbUserName;
                    SCMessageBoxWrapper.ShowMsgBoxWarning("ユーザー名を設定してください。");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// パラメータファイル保存
        /// </summary>
        /// <returns></returns>
        private bool SaveParameterFile()
        {
            // Builds a fresh parameter file from the three panels, so only the values the Get
            // methods write end up in it. Nothing is written if validation fails or the save
            // dialog is cancelled.
            CParameterFile cParameterFile = new CParameterFile();
            this.GetCommonPanel(cParameterFile);
            this.GetFolderPanel(cParameterFile);
            this.GetSophisticatedPanel(cParameterFile);

            if (false == this.CanSaveParameterFile(cParameterFile))
            {
                return false;
            }

            if (DialogResult.OK != this.SaveDialog.ShowDialog())
            {
                return false;
            }
            string strSaveFile = this.SaveDialog.FileName;

            // DataNature特殊フォルダのクライアント側ローカルアプリケーションデータパスを取得
            string strDNESpecialFolder;
            // The client-side local application data folder is passed to Write along with the
            // target path.
            CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientLocalAppData, out strDNESpecialFolder);

            // A write failure is shown to the user and turns into false, so btnSave_Click leaves
            // the form open.
            try
            {
                cParameterFile.Write(strSaveFile, strDNESpecialFolder);
            }
            catch (Exception ex)
            {
                SCMessageBoxWrapper.ShowMsgBoxError(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// パラメータファイル保存(Server)
        /// </summary>
        /// <returns>保存の結果 (成功:true, 失敗,キャンセル:false)</returns>
        private bool SaveParameterFileAtServer()
        {
            CParameterFile cParameterFile = new CParameterFile();
            this.GetCommonPanel(cParameterFile);
            this.GetFolderPanel(cParameterFile);
            this.GetSophisticatedPanel(cParameterFile);

            // Only SERVER_DEFAULT validates and prompts for a path; SERVER_JOB skips both and
            // writes to m_strPathParamFile as set through PathParamFile.
            if ((EFormType.SERVER_DEFAULT == this.m_eFormType))
            {
                if (false == this.CanSaveParameterFileAtServer(cParameterFile))
                {
                    return false;
                }
                if (DialogResult.OK != this.SaveDialog.ShowDialog())
                {
                    return false;
                }
                // The chosen path is kept here, where PathParamFile exposes it afterwards.
                this.m_strPathParamFile = this.SaveDialog.FileName;
            }
            // DataNature特殊フォルダのサーバー側ローカルアプリケーションデータパスを取得
            string strDNESpecialFolder;
            // The server save passes the server-side local application data folder instead of the
            // client one.
            CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerLocalAppData, out strDNESpecialFolder);

            try
            {
                // Failure handling matches SaveParameterFile: the message is shown and false is
                // returned.
                cParameterFile.Write(this.m_strPathParamFile, strDNESpecialFolder);
            }
            catch (Exception ex)
            {
                SCMessageBoxWrapper.ShowMsgBoxError(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 共通の設定チェックボックスの初期化
        /// </summary>
        private void ClearCommonPanel()
        {
            // Resets every common control to the state GetCommonPanel treats as unset: boxes
            // unticked, text empty, start form index 0, item row 1 and data row 2.
            this.cbSourceFilePath.Checked = false;

            this.tbSourceFile.Text = string.Empty;
            this.cmboStartForm.SelectedIndex = 0;
            this.tbAdoTargetName.Text = string.Empty;
            this.nudItemNameRow.Value = 1;
            // 範囲　データ開始行：最小値は2
            this.nudDataStartRow.Minimum = 2;
            // Item row 1 with data row 2 is the default pair that SetCommonPanel checks for when
            // deciding to untick cbData.
            this.nudDataStartRow.Value = 2;
            this.cbUseItemName.Checked = true;
            this.cbData.Checked = false;

            this.cbTemplateFilePath.Checked = false;
            this.tbTemplateFile.Text = string.Empty;
            this.nudAutoExe.Value = 0;

            this.cbUserName.Checked = false;
            this.tbUserName.Text = string.Empty;
            this.tbPassword.Text = string.Empty;
        }

        /// <summary>
        /// 共通の設定チェックボックスの設定
        /// </summary>
        /// <param name="cParameterFile"></param>
        private void SetCommonPanel(CParameterFile cParameterFile)
        {
            string strSourceFile;
            // Everything in the source section is read only when the file has a source path, so
            // row and start-form settings without a path are ignored.
            if (cParameterFile.GetSourceFilePath(out strSourceFile))
            {
                cbSourceFilePath.Checked = true;
                tbSourceFile.Text = strSourceFile;

                int nValue; // 値渡し用
                // A source ID marks a shared-folder file, and its int value becomes the group ID.
                if (cParameterFile.GetSourceFileID(out nValue))
                {
                    this.m_ulSouceFileGroupID = (ulong)nValue;
                    this.m_fUseSmartFolderBySourceFile = true;
                }
                else
                {
                    this.m_fUseSmartFolderBySourceFile = false;
                }

                // The stored int is cast directly to the source-type enum.
                if (cParameterFile.GetSourceFileType(out nValue))
                {
                    this.m_SourceFileType = (CImportHelper.ESourceFileType)nValue;
                }

                // 開始フォームの読み込み
                if (cParameterFile.GetStartForm(out nValue) &&
                    0 <= nValue && (nValue + 1) < this.cmboStartForm.Items.Count)
                {
                    // A stored start form n maps to combo index n+1, index 0 being the unset
                    // entry. With five items only 0 to 3 are accepted; for example, a stored 2
                    // selects index 3.
                    this.cmboStartForm.SelectedIndex = nValue + 1;
                }

                string strAdoTargetName;
                if (cParameterFile.GetAdoTargetName(out strAdoTargetName))
                {
                    tbAdoTargetName.Text = strAdoTargetName;
                }

                // 第1項目行
                int nFast;
                // Only an explicit 0 clears the item-row check; a missing value counts as having
                // an item row.
                if (cParameterFile.GetExistItemName(out nFast) && nFast == 0) // 項目行なし
                {
                    this.cbUseItemName.Checked = false;
                }
                else // 項目行あり
                {
                    this.cbUseItemName.Checked = true;
                }

                int nItem;
                // 項目行数を取得
                if (cParameterFile.GetItemStartRow(out nItem) && 0 <= nItem && nItem <= 99)
                {
                    // 開始行が変更されているかもしれないのでチェックを入れる
                    cbData.Checked = true;

                    // 項目なしならば、第１項目行も＋１する
                    if (!this.cbUseItemName.Checked && nItem == 0) nItem = 1;

                    // Rows are applied only for a stored item row from 0 to 99. With no item row,
                    // 0 becomes 1, the item-row control's minimum. Ticking cbData and changing
                    // this value raise their change handlers, which rerun SetDataPanelEnable and
                    // adjust the data-row minimum.
                    nudItemNameRow.Value = nItem;

                    int nData;
                    //データ開始行
                    if (cParameterFile.GetDataStartRow(out nData) && 0 <= nData && nData <= 100)
                    {
                        // A stored data row from 0 to 100 is used as is; otherwise the next row
                        // after the item row is used, for example item row 4 gives data row 5.
                        // Rows that end up at the defaults 1 and 2 untick cbData, so they are not
                        // saved as a change.
                        this.nudDataStartRow.Value = nData;
                    }
                    else
                    {
                        nudDataStartRow.Value = nItem + 1;
                    }

                    //開始行、項目行が規定値ならチェックを外す
                    if ((this.nudItemNameRow.Value == 1) && (this.nudDataStartRow.Value == 2)) cbData.Checked = false;
                }
            }

            string strTemplate;
            // The template section mirrors the source: an ID marks a shared-folder file, and the
            // auto-run number is read only together with a template path.
            if (cParameterFile.GetTemplateFilePath(out strTemplate))
            {
                cbTemplateFilePath.Checked = true;
                tbTemplateFile.Text = strTemplate;

                int nValue; // 値渡し用
                if (cParameterFile.GetTemplateFileID(out nValue))
                {
                    this.m_ulTemplateFileGroupID = (ulong)nValue;
                    this.m_fUseSmartFolderByTemplateFile = true;
                }
                else
                {
                    this.m_fUseSmartFolderByTemplateFile = false;
                }
                int nTemplateNo;
                if (cParameterFile.GetAutoExeID(out nTemplateNo))
                {
                    nudAutoExe.Value = nTemplateNo;
                }
            }

            string strName;
            // Login values are loaded only for a non-empty user name, and the password only
            // together with it.
            if (cParameterFile.GetLoginUserName(out strName) && strName != null && strName != "")
            {
                cbUserName.Checked = true;
                tbUserName.Text = strName;
                this.SetPassword(cParameterFile);
            }


        }

        /// <summary>
        /// ログインパスワードをパラメータファイルから取得し設定
        /// </summary>
        /// <param name="cParameterFile"></param>
        private void SetPassword(CParameterFile cParameterFile)
        {
            string Password;
            if (cParameterFile.GetLoginPassword(out Password))
            {
                // The password goes into a masked box; cbPassword switches whether it is shown.
                this.tbPassword.Text = Password;
            }
        }
        
        /// <summary>
        /// 共通の設定の取得
        /// </summary>
        /// <param name="cParameterFile"></param>
        private void GetCommonPanel(CParameterFile cParameterFile)
        {
            // The source section is written only when ticked and non-empty. The source type is
            // written for private and shared files alike; the group ID only for shared ones, cast
            // from ulong to int.
            if (this.cbSourceFilePath.Checked && !string.IsNullOrEmpty(this.tbSourceFile.Text))
            {
                cParameterFile.SetSourceFilePath(this.tbSourceFile.Text);

                // 個人フォルダ使ってるかどうか
                // ソースは個人フォルダ・Smartフォルダ共通でデータタイプの入力必要
                if (this.m_fUseSmartFolderBySourceFile)
                {
                    cParameterFile.SetSourceFileID((int)this.m_ulSouceFileGroupID);
                    cParameterFile.SetSourceFileType((int)this.m_SourceFileType);
                }
                else
                {
                    cParameterFile.SetSourceFileType((int)this.m_SourceFileType);
                }

                // 開始フォーム・AdoTargetName
                if (cmboStartForm.SelectedIndex != 0) cParameterFile.SetStartForm(this.cmboStartForm.SelectedIndex - 1);

                // Start-form index 0 means unset, so index k is stored as k-1, the inverse of
                // SetCommonPanel; the table name is written only when non-empty.
                if (!string.IsNullOrEmpty(this.tbAdoTargetName.Text)) cParameterFile.SetAdoTargetName(this.tbAdoTargetName.Text);

                // Row settings and the item-row flag are written only when cbData is ticked.
                if (cbData.Checked)
                {
                    cParameterFile.SetItemStartRow((int)this.nudItemNameRow.Value);
                    cParameterFile.SetDataStartRow((int)this.nudDataStartRow.Value);
                    // 項目行あり/なし
                    cParameterFile.SetExistItemName(this.cbUseItemName.Checked ? 1 : 0);
                }
            }

            // The template path needs the box ticked and non-empty text, but the auto-run number
            // only needs the box ticked; 0 is not written.
            if (this.cbTemplateFilePath.Checked)
            {
                if (!string.IsNullOrEmpty(this.tbTemplateFile.Text))
                {
                    cParameterFile.SetTemplateFilePath(this.tbTemplateFile.Text);
                    if (this.m_fUseSmartFolderByTemplateFile)
                    {
                        // テンプレートの場合は、グループIDのみ
                        cParameterFile.SetTemplateFileID((int)this.m_ulTemplateFileGroupID);
                    }
                }
                if (0 != this.nudAutoExe.Value)
                {
                    cParameterFile.SetAutoExeID((int)this.nudAutoExe.Value);
                }
            }

            // 利用者パスワード
            if (this.cbUserName.Checked && !string.IsNullOrEmpty(this.tbUserName.Text))
            {
                // The password is written with the user name even when it is empty.
                cParameterFile.SetLoginUserName(this.tbUserName.Text);
                cParameterFile.SetLoginPassword(this.tbPassword.Text);
            }
        }

        /// <summary>
        /// 共通の設定の有効/無効を設定する
        /// </summary>
        private void SetCommonPanelEnable()
        {
            // Source, template and login controls follow their check boxes. Unticking the source
            // box also unticks cbData, whose handler then disables the row controls.
            switch (this.m_eFormType)
            {
                case EFormType.CLIENT:
                case EFormType.SERVER_DEFAULT:
                    tbSourceFile.Enabled = ddbtnSourceFile.Enabled = tbAdoTargetName.Enabled =
                    cmboStartForm.Enabled = cbSourceFilePath.Checked;

                    if (!this.cbSourceFilePath.Checked) this.cbData.Checked = false;

                    this.tbTemplateFile.Enabled =
                    this.ddbtnTemplateFile.Enabled =
                    this.nudAutoExe.Enabled = this.cbTemplateFilePath.Checked;

                    this.tbUserName.Enabled = this.tbPassword.Enabled = this.cbPassword.Enabled = this.cbUserName.Checked;
                    break;

                // 基ファイル関連の操作は無効に。
                case EFormType.SERVER_JOB:
                    // SERVER_JOB toggles only the login controls; source and template controls
                    // stay as EnabledConrol left them.
                    this.tbUserName.Enabled = this.tbPassword.Enabled = this.cbPassword.Enabled = this.cbUserName.Checked;
                    break;
            }
        }

        /// <summary>
        /// 発生源（共通パネル）の有効・無効設定を行う
        /// </summary>
        private void EnabledConrol()
        {
            // Called only from the four-argument constructor, after Initialize.
            switch (this.m_eFormType)
            {
                case EFormType.SERVER_DEFAULT:
                    this.cbSourceFilePath.Text = "基ファイル";
                    break;
                // 基ファイル関連の操作は無効に。
                case EFormType.SERVER_JOB:
                    this.cbSourceFilePath.Text = "基ファイル";
                    this.cbSourceFilePath.Enabled = false;
                    this.tbSourceFile.Enabled = false;
                    this.ddbtnSourceFile.Enabled = false;
                    this.lblAdoTarget.Enabled = false;
                    this.tbAdoTargetName.Enabled = false;
                    this.cbTemplateFilePath.Enabled = false;
                    this.tbTemplateFile.Enabled = false;
                    this.ddbtnTemplateFile.Enabled = false;
                    this.btnOpen.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// データパネルの有効/無効を設定する
        /// </summary>
        private void SetDataPanelEnable()
        {
            // With cbData ticked, the item-row spinner is usable only when an item row exists. The
            // data row must then come after the item row; without an item row, any data row from 1
            // is allowed.
            if (this.cbData.Checked)
            {
                this.nudDataStartRow.Enabled
                = this.cbUseItemName.Enabled
                = this.cbData.Checked;

                this.nudItemNameRow.Enabled = this.cbUseItemName.Checked;

                if (this.cbUseItemName.Checked)
                {
                    // For example, item row 5 with data row 3 becomes data row 6, and the minimum
                    // is set to 6.
                    if (this.nudDataStartRow.Value <= this.nudItemNameRow.Value)
                    {
                        this.nudDataStartRow.Value = this.nudItemNameRow.Value + 1;
                    }
                    this.nudDataStartRow.Minimum = this.nudItemNameRow.Value + 1;
                }
                else
                {
                    this.nudDataStartRow.Minimum = 1;
                }
            }
            else
            {
                // When cbData is unticked, all row controls are disabled and the minimum drops to
                // 1.
                this.nudItemNameRow.Enabled 
                    = this.nudDataStartRow.Enabled
                    = this.cbUseItemName.Enabled
                    = this.cbData.Checked;
                this.nudDataStartRow.Minimum = 1;
            }
        }

        /// <summary>
        /// フォルダパネルの設定チェックボックスの初期化
        /// </summary>
        private void ClearFolderPanel()
        {
            cbFolder.Checked = false;
            this.tbPrivateFolder.Text = string.Empty;
            this.tbDataFolder.Text = string.Empty;
        }

        /// <summary>
        /// フォルダパネルの設定チェックボックスの設定を設定
        /// </summary>
        /// <param name="cParameterFile"></param>
        private void SetFolderPanel(CParameterFile cParameterFile)
        {
            string strPrivateFolder;
            // The data folder is read only when a private folder is set; otherwise the folder
            // section stays cleared.
            if (cParameterFile.GetPrivateFolderPath(out strPrivateFolder))
            {
                this.cbFolder.Checked = true;
                this.tbPrivateFolder.Text = strPrivateFolder;
                
                string strDataFolder;
                if (cParameterFile.GetDataFolderPath(out strDataFolder))
                {
                    this.tbDataFolder.Text = strDataFolder;
                }
            }
        }

        /// <summary>
        /// フォルダパネルの設定チェックボックスの取得
        /// </summary>
        /// <param name="cParameterFile"></param>
        private void GetFolderPanel(CParameterFile cParameterFile)
        {
            // Mirror of SetFolderPanel: the data folder is written only alongside a non-empty
            // private folder, and only when it is non-empty itself.
            if (this.cbFolder.Checked && !string.IsNullOrEmpty(this.tbPrivateFolder.Text))
            {
                cParameterFile.SetPrivateFolderPath(this.tbPrivateFolder.Text);
                if (!string.IsNullOrEmpty(this.tbDataFolder.Text))
                {
                    cParameterFile.SetDataFolderPath(this.tbDataFolder.Text);
                }
                
            }
        }

        /// <summary>
        /// フォルダパネルの設定チェックボックスの有効/無効を設定する
        /// </summary>
        private void SetFolderPanelEnable()
        {
            // All folder text boxes and browse buttons follow the folder check box.
            this.tbDataFolder.Enabled 
                = this.btnDataFolder.Enabled 
                = this.tbPrivateFolder.Enabled 
                = this.btnPrivateFolder.Enabled 
                = this.cbFolder.Checked;
        }

        /// <summary>
        /// 高度な設定チェックボックスを初期化
        /// </summary>
        private void ClearSophisticatedPanel()
        {
            this.cbOnMemMode.Checked = false;
        }

        /// <summary>
        /// 高度な設定チェックボックスを設定
        /// </summary>
        /// <param name="cParameterFile"></param>
        private void SetSophisticatedPanel(CParameterFile cParameterFile)
        {
            int nValue = 0;
            if (cParameterFile.GetSrcOnMemFlg(out nValue))
            {
                // Any non-zero stored value ticks on-memory mode; a missing value leaves it
                // unticked from ClearSophisticatedPanel.
                cbOnMemMode.Checked = ((nValue == 0) ? false : true);
            }
        }

        /// <summary>
        /// 高度な設定チェックボックスを取得
        /// </summary>
        /// <param name="cParameterFile"></param>
        private void GetSophisticatedPanel(CParameterFile cParameterFile)
        {
            // Always written, as 1 or 0, even when the box is disabled.
            cParameterFile.SetSrcOnMemFlg((cbOnMemMode.Checked == true) ? 1 : 0);
        }

        /// <summary>
        /// 高度な設定の有効/無効を設定する
        /// </summary>
        private void SetSophisticatedPanelEnable()
        {
            // The enabled state comes only from the constructor flag, not from the loaded file.
            this.cbOnMemMode.Enabled = this.m_fAllowSrcOnMemFlg;
            this.pnlOnMemMode_Caution.Enabled = this.m_fAllowSrcOnMemFlg;
        }
        
        #region ドロップダウンボタンの処理

        /// <summary>
        /// 基ファイル選択ドロップダウンメニューのパブリックフォルダボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SourceFilePublicButton_Click(object sender, EventArgs e)
        {
            // Each drop-down item handler closes its menu before opening the modal file dialog.
            this.ddbtnSourceFile.CloseDropDown();
            this.OpenPublicSourceFile();
        }

        /// <summary>
        /// 基ファイル選択ドロップダウンメニューの個人フォルダボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SourceFilePrivateButton_Click(object sender, EventArgs e)
        {
            this.ddbtnSourceFile.CloseDropDown();
            this.OpenPrivateSourceFile();
        }

        /// <summary>
        /// テンプレートファイル選択ドロップダウンメニューのパブリックフォルダボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TemplateFilePublicButton_Click(object sender, EventArgs e)
        {
            this.ddbtnTemplateFile.CloseDropDown();
            this.OpenPublicTemplateFile();
        }

        /// <summary>
        /// テンプレートファイル選択ドロップダウンメニューの個人フォルダボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TemplateFilePrivateButton_Click(object sender, EventArgs e)
        {
            this.ddbtnTemplateFile.CloseDropDown();
            this.OpenPrivateTemplateFile();
        }

        #endregion

        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Hides every panel, then shows the one named by the selected node; a name that
            // matches no case leaves all of them hidden.
            this.plCommon.Visible = false;
            this.plFolder.Visible = false;
            this.plSophisticated.Visible = false;

            switch (this.tvMenu.SelectedNode.Name)
            {
                // 「一般設定」が押された時
                case "CommonNode":
                    this.plCommon.Visible = true;
                    break;
                // 「フォルダ設定」が押された時
                case "FolderNode":
                    this.plFolder.Visible = true;
                    break;
                // 「高度な設定」が押された時
                case "SophisticatedNode":
                    this.plSophisticated.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// The check boxes and the item-row spinner rerun the matching enable routine so that
        /// dependent controls follow them.
        /// </summary>
        private void cbSourceFilePath_CheckedChanged(object sender, EventArgs e)
        {
            SetCommonPanelEnable();
        }

        private void cbTemplateFilePath_CheckedChanged(object sender, EventArgs e)
        {
            SetCommonPanelEnable();
        }
        
        private void cbUserName_CheckedChanged(object sender, EventArgs e)
        {
            SetCommonPanelEnable();
        }

        private void cbFolder_CheckedChanged(object sender, EventArgs e)
        {
            SetFolderPanelEnable();
        }

        private void cbData_CheckedChanged(object sender, EventArgs e)
        {
            SetDataPanelEnable();
        }

        private void cbUseItemName_CheckedChanged(object sender, EventArgs e)
        {
            SetDataPanelEnable();
        }

        private void nudItemNameRow_ValueChanged(object sender, EventArgs e)
        {
            SetDataPanelEnable();
        }
        
        /// <summary>
        /// パスワードの表示・非表示を切り替える
        /// </summary>
        private void cbPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking shows the password as plain text; unticking masks it again.
            this.tbPassword.UseSystemPasswordChar = !this.cbPassword.Checked;
        }

        /// <summary>
        /// 　保存ボタンが押された時の処理
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK on success closes the modal form; on failure or
            // cancellation the form stays open with its inputs.
            switch (this.m_eFormType)
            {
                // クライアント
                case EFormType.CLIENT:
                    if (this.SaveParameterFile())
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    break;
                case EFormType.SERVER_DEFAULT:
                case EFormType.SERVER_JOB:
                    // パラメータファイル保存処理
                    if (this.SaveParameterFileAtServer())
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    break;
            }
        }

        /// <summary>
        /// 開くボタンが押されたときの処理
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the form unchanged.
            if (this.ParameterOpenDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string strParameterFile = this.ParameterOpenDialog.FileName;

            CParameterFile cParameterFile = new CParameterFile();
            // The file is read into a new object, then the panels are cleared and refilled in the
            // same order as Initialize, so controls for settings absent from the file go back to
            // their defaults.
            cParameterFile.Read(strParameterFile);

            this.ClearCommonPanel();
            this.ClearFolderPanel();
            this.ClearSophisticatedPanel();
            this.SetCommonPanel(cParameterFile);
            this.SetFolderPanel(cParameterFile);
            this.SetSophisticatedPanel(cParameterFile);
            this.SetCommonPanelEnable();
            this.SetFolderPanelEnable();
            this.SetDataPanelEnable();
            this.SetSophisticatedPanelEnable();

            
        }

        private void btnPrivateFolder_Click(object sender, EventArgs e)
        {
            this.SetFolderPath(this.tbPrivateFolder);
        }

        private void btnDataFolder_Click(object sender, EventArgs e)
        {
            this.SetFolderPath(this.tbDataFolder);
        }

        /// <summary>
        /// フォルダパスを選択時にTextBoxにアセット
        /// </summary>
        /// <param name="tbFolder"></param>
        private void SetFolderPath(TextBox tbFolder)
        {
            // The current text, if any, becomes the dialog's starting folder; the text box changes
            // only on OK.
            if (!string.IsNullOrEmpty(tbFolder.Text))
            {
                this.FolderDialog.SelectedPath = tbFolder.Text;
            }
            if (this.FolderDialog.ShowDialog() == DialogResult.OK)
            {
                tbFolder.Text = this.FolderDialog.SelectedPath;
            }
        }

        private void CParameterFileForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The chapter depends on form type and selected node. In each branch, no selection
            // uses the same chapter as the common node, and any other node leaves 0.
            int nHelpChapter = 0;
            switch (this.m_eFormType)
            {
                // クライアント
                case EFormType.CLIENT:

                    if (this.tvMenu.SelectedNode == null) // 選択項目が無い時
                    {
                        nHelpChapter = 606;
                    }
                    else if ("CommonNode" == this.tvMenu.SelectedNode.Name) // 一般設定
                    {
                        nHelpChapter = 606;
                    }
                    else if ("SophisticatedNode" == this.tvMenu.SelectedNode.Name) // 高度な設定
                    {
                        nHelpChapter = 620;
                    }
                    // クライアント特有ヘルプを表示する
                    SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, nHelpChapter);

                    break;

                // サーバー
                case EFormType.SERVER_DEFAULT:
                case EFormType.SERVER_JOB:

                    if (this.tvMenu.SelectedNode == null) // 選択項目が無い時
                    {
                        nHelpChapter = SCServerHelp.XDNS_DLG_MakeParameter;
                    }
                    else if ("CommonNode" == this.tvMenu.SelectedNode.Name) // 一般設定
                    {
                        nHelpChapter = SCServerHelp.XDNS_DLG_MakeParameter;
                    }
                    else if ("SophisticatedNode" == this.tvMenu.SelectedNode.Name) // 高度な設定
                    {
                        nHelpChapter = SCServerHelp.XDNS_DLG_MakeParameter_HighSet;
                    }
                    // サーバー特有ヘルプを表示する
                    SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, nHelpChapter);

                    break;
            }
        }

        /// <summary>
        /// コンポーネントがドロップされた時の処理
        /// </summary>
        private void textbox_DragDrop(object sender, DragEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (null == textbox) return;

            // Takes the dropped file list; with several files each one overwrites the last, so the
            // final path stays in the box.
            string[] filepath = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string path in filepath)
            {
                textbox.Text = path;
            }
        }

        /// <summary>
        /// コンポーネントがドラッグされた時の処理
        /// </summary>
        private void textbox_DragEnter(object sender, DragEventArgs e)
        {
            // ドラッグされているデータがファイルのパスならば
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops are accepted, as copies; anything else gets no drop effect.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

    }
}
