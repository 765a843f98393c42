/*
 * Lets the user pick or enter database connection settings in one of two layouts, chosen by the
 * ConnectType of the info passed to the constructor. The Old type shows a single panel with a data
 * source drop-down. Every other type shows a tabbed panel with ODBC, SQL Server, Oracle and DB2
 * pages. Initialize fills the data source lists, picks the panel, then copies the incoming info
 * into the controls. Either connect button reads the controls back into m_sConnectInfo, checks it
 * and closes with OK, after which the caller reads the result through GetConnectInfo.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;

    public class CDatabaseConnectDlg : Form
    {
        // Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDataSourceName;
        private System.Windows.Forms.ComboBox cbDataSourceName;
        private TabControl tbcConnectType;
        /// <summary>
        /// Holds the info given to the constructor until a connect click replaces it with one built
        /// from the controls. The refresh button re-applies whatever it holds at that moment.
        /// </summary>
        private SCDBAccessCommon.SODBCConnectInfo m_sConnectInfo;
        private Label lblUserName;
        private Label lblPassWord;
        private TextBox tbUserName;
        private TextBox tbPassWord;
        private Button btnConnect;
        private Button btnCancel;
        private GroupBox gbPower;
        private TextBox tbOwner;
        private CheckBox cbOwner;
        private CheckBox cbSavePassWord;
        /// <summary>
        /// Used as the title for the Old layout, and also as the initial title set in
        /// InitializeComponent.
        /// </summary>
        private const string STR_TITLE = "データソースを開く[ODBC]";

        private TabPage tbpODBC;
        private TextBox tbOdbcPassWord;
        private TextBox tbOdbcUserName;
        private Label lblOdbcPassword;
        private Label lblOdbcUserName;
        /// <summary>
        /// Filled with the same names as cbDataSourceName but hidden by SetDataSourceName; the ODBC
        /// tab's list view is what the new layout reads the data source from.
        /// </summary>
        private ComboBox cbOdbcDataSourceName;
        private Label lblOdbcDataSourceName;
        private TabPage tbpOracle;
        private TextBox tbOraclePortNumber;
        private Label lblOraclePortNumber;
        private TextBox tbOracleHostName;
        private Label lblOracleHostName;
        private TextBox tbOracleServiceName;
        private Label lblOracleServiceName;
        private TextBox tbOraclePassWord;
        private Label lblOraclePassword;
        private TextBox tbOracleUserName;
        private Label lblOracleUserName;
        /// <summary>
        /// Only one of plOdbc and plSpecialPanel is visible. btnConnect_Click and the Shown handler
        /// test plOdbc.Visible to tell which layout is active.
        /// </summary>
        private Panel plOdbc;
        private Panel plSpecialPanel;
        private Button btnSpecialConnect;
        private Button btnSpecialCancel;
        private CheckBox cbSpecialSavePassWord;
        private GroupBox gbSpecialPower;
        private TextBox tbSpecialOwner;
        private CheckBox cbSpecialOwner;
        private TabPage tbpSqlServer;
        private TextBox tbSqlServerPassWord;
        private Label lblSqlServerPassword;
        private TextBox tbSqlServerUserName;
        private Label lblSqlServerUserName;
        private TextBox tbSqlServerName;
        private Label lblSqlServerName;
        private TextBox tbSqlServerDatabaseName;
        private Label lblSqlServerDatabaseName;
        private TabPage tbpDB2;
        private TextBox tbDB2ServerName;
        private Label lblDB2ServerName;
        private TextBox tbDB2PassWord;
        private Label lblDb2Password;
        private TextBox tbDB2UserName;
        private Label lblDb2UserName;
        private TextBox tbDB2DataBaseName;
        private Label lblDB2DataBaseName;
        /// <summary>
        /// Shows one row per ODBC data source, with driver details, on the ODBC tab; its selected
        /// row's text becomes DataSourceName in the new layout.
        /// </summary>
        private CCustomListView clvODBC_Special;
        private Button btnODBC;
        private Button btnReflesh;

        // Methods
///////////////////////////////////////共通////////////////////////////////////////////
        public CDatabaseConnectDlg(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // The controls must exist before Initialize fills and sizes them.
            this.InitializeComponent();
            this.Initialize(sConnectInfo);
        }

        /// <summary>
        /// The order matters: the lists must be filled before ReflectConnectInformation, because it
        /// selects the saved data source by matching against list contents.
        /// </summary>
        private void Initialize(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {

            SetDataSourceName();
            SetDataSourceInfoForListView(clvODBC_Special);

            this.AutoScaleMode = AutoScaleMode.Dpi;

            this.btnCancel.Text = "キャンセル";
            this.btnConnect.Text = "接続";
            this.m_sConnectInfo = sConnectInfo;

            // The form is sized from the chosen panel's design size before docking it. For
            // example, with plOdbc at 285x275 the form becomes 295 wide and 305 high, and with
            // plSpecialPanel at 645x462 it becomes 655 by 512.
            if (m_sConnectInfo.ConnectType == SCDBAccessCommon.EConnectType.Old)
            {
                this.Text = STR_TITLE;
                this.plOdbc.Visible = true;
                this.plOdbc.Top = 0;
                this.plOdbc.Left = 0 ;
                this.plSpecialPanel.Visible = false;

                this.Height = this.plOdbc.Height + 30;
                this.Width = this.plOdbc.Width + 10;
                this.plOdbc.Dock = DockStyle.Fill;

                // Makes Enter trigger the connect button of the visible panel; both buttons share
                // btnConnect_Click.
                this.AcceptButton = this.btnConnect;
            }
            else
            {
                this.Text = "データソースを開く";
                this.plOdbc.Visible = false;
                this.plSpecialPanel.Visible = true;
                this.plSpecialPanel.Top = 0;
                this.plSpecialPanel.Left = 0;
                this.Height = this.plSpecialPanel.Height + 50;
                this.Width = this.plSpecialPanel.Width + 10;
                this.plSpecialPanel.Dock = DockStyle.Fill;
                this.AcceptButton = this.btnSpecialConnect;
            }

            ReflectConnectInformation(m_sConnectInfo);
        }

//////////////////////////////////////////////ODBCデータソース一覧の設定//////////////////////////////////////////////////
        private void SetDataSourceInfoForListView(CCustomListView cCustomListView)
        {
            // HideSelection is set to false a few lines later, and that later value is the one
            // that stays, so the selected row stays highlighted when the list loses focus.
            cCustomListView.HideSelection   = true;
            cCustomListView.View            = View.Details;
            cCustomListView.HeaderStyle     = ColumnHeaderStyle.Nonclickable;
            cCustomListView.FullRowSelect = true;
            cCustomListView.HideSelection = false;

            cCustomListView.BeginUpdate();
            // Clear removes the columns as well as the items, so calling this again from the
            // refresh button rebuilds the eight headers instead of adding more.
            cCustomListView.Clear();

            cCustomListView.Columns.Add("名前", 200, HorizontalAlignment.Left);
            cCustomListView.Columns.Add("DSNの種類", 80, HorizontalAlignment.Left);
            cCustomListView.Columns.Add("プラットフォーム", 80, HorizontalAlignment.Left);
            cCustomListView.Columns.Add("ドライバー", 250, HorizontalAlignment.Left);
            cCustomListView.Columns.Add("バージョン", 100, HorizontalAlignment.Left);
            cCustomListView.Columns.Add("会社名", 180, HorizontalAlignment.Left);
            cCustomListView.Columns.Add("ファイル", 200, HorizontalAlignment.Left);
            cCustomListView.Columns.Add("更新日", 100, HorizontalAlignment.Left);

            if (cCustomListView.Items.Count > 0)
            {
                cCustomListView.Items.Clear();
            }

            cCustomListView.EndUpdate();


            //一覧
            List<SCSupportODBCInfo.SODBCDataSource> alODBCDataSourceList;
            // If no data sources are found, or below no driver info is found, the method returns
            // with only the headers shown.
            SCSupportODBCInfo.GetODBCDataSourceName(out alODBCDataSourceList);

            if (alODBCDataSourceList.Count <= 0)
            {
                return;
            }

            //詳細
            List<SCSupportODBCInfo.SODBCDriverInfo> alODBCDriverInfo;
            SCSupportODBCInfo.GetODBCDriverInfo(out alODBCDriverInfo);

            if (alODBCDriverInfo.Count <= 0)
            {
                return;
            }

            // A failure while adding rows is caught here, and finally still calls EndUpdate, so
            // the list is never left with updates suspended.
            try
            {
                cCustomListView.BeginUpdate();
                foreach (SCSupportODBCInfo.SODBCDataSource sODBCDataSource in alODBCDataSourceList)
                {
                    ListViewItem newItem = new ListViewItem(sODBCDataSource.strDataSourceName);

                    // Joins each data source to the first driver whose name matches its driver
                    // string. A data source with no matching driver gets a row holding only its
                    // name.
                    foreach (SCSupportODBCInfo.SODBCDriverInfo sODBCDrvierInfo in alODBCDriverInfo)
                    {
                        if (sODBCDataSource.strDriver.CompareTo(sODBCDrvierInfo.strDriverName) == 0)
                        {
                            newItem.SubItems.Add(
                                (sODBCDataSource.eODBCDataSourceType == SCSupportODBCInfo.EODBCDataSourceType.SystemDSN) ? "システム" : "ユーザー");
                            // The platform column shows the bitness of the running process, not a
                            // property read from the data source.
                            newItem.SubItems.Add(CCommon.IsX64Process() ? "64ビット" : "32ビット");
                            newItem.SubItems.Add(sODBCDrvierInfo.strDriverName);
                            newItem.SubItems.Add(sODBCDrvierInfo.strDriverVersion);
                            newItem.SubItems.Add(sODBCDrvierInfo.strCompanyName);
                            newItem.SubItems.Add(sODBCDrvierInfo.strDriverPath);
                            newItem.SubItems.Add(sODBCDrvierInfo.strWriteTime);
                            break;
                        }
                    }

                    cCustomListView.Items.Add(newItem);
                }

            }
            catch (Exception)
            {

            }
            finally
            {
                cCustomListView.EndUpdate();
            }

        }



////////////////////////////////////////接続情報一覧取得・反映////////////////////////////////////////////

        private void ReflectConnectInformation(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // For any of the four new types, every tab is filled from the same info object, so
            // values for tabs other than the active one are kept as well. Any other type leaves
            // the controls untouched.
            switch (sConnectInfo.ConnectType)
            {
                    //旧型式の場合はODBC接続の情報を反映
                case SCDBAccessCommon.EConnectType.Old:
                    SetOldConnectInfo(sConnectInfo);
                    break;

                    // 新型式の場合はタブごとに情報を反映する
                case SCDBAccessCommon.EConnectType.ODBC:
                case SCDBAccessCommon.EConnectType.SQLServer:
                case SCDBAccessCommon.EConnectType.Oracle:
                case SCDBAccessCommon.EConnectType.DB2:
                    SetODBCConnectInfo(sConnectInfo);
                    SetSqlServerConnectInfo(sConnectInfo);
                    SetOracleConnectInfo(sConnectInfo);
                    SetDB2ConnectInfo(sConnectInfo);
                    SetCommonConnectInfo(sConnectInfo);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Names from GetDNSName are sorted and added to both combos. The first one is selected.
        /// The old-layout connect button is enabled only when at least one name exists.
        /// </summary>
        private void SetDataSourceName()
        {
            List<string> DataSourceNameList = new List<string>();
            CAdonetODBC.GetDNSName(DataSourceNameList);
            DataSourceNameList.Sort();

            foreach (string strDataSource in DataSourceNameList)
            {
                this.cbDataSourceName.Items.Add(strDataSource);
                this.cbOdbcDataSourceName.Items.Add(strDataSource);
            }

            if (0 < cbDataSourceName.Items.Count)
            {
                cbDataSourceName.SelectedIndex = 0;
                cbOdbcDataSourceName.SelectedIndex = 0;
                btnConnect.Enabled = true;
            }
            else
            {
                btnConnect.Enabled = false;
            }

            // The ODBC tab takes its data source from clvODBC_Special instead, so this combo is
            // hidden after being filled.
            cbOdbcDataSourceName.Visible = false;
        }

        /// <summary>
        /// Both owner check boxes use this handler, so it syncs both text boxes no matter which box
        /// raised the event. Each text box is enabled only while its box is checked.
        /// </summary>
        private void cbOwner_CheckedChanged(object sender, EventArgs e)
        {
            this.tbOwner.Enabled = this.cbOwner.Checked;
            this.tbSpecialOwner.Enabled = this.cbSpecialOwner.Checked;
        }

////////////////////////////////////////////接続処理//////////////////////////////////////////////
        private void btnConnect_Click(object sender, EventArgs e)
        {
            //旧型式の場合
            if (this.plOdbc.Visible)
            {
                // In the Old layout the result is built only from the single-panel controls.
                m_sConnectInfo = GetOldConnectInfo();
            }
            else
            {
                // A new object is built, so nothing from the incoming info survives except what
                // the controls hold. If no tab matches, ConnectType keeps the default value of the
                // new object.
                m_sConnectInfo = new SCDBAccessCommon.SODBCConnectInfo();

                //各値を設定
                if (this.tbcConnectType.SelectedTab == this.tbpODBC)
                {
                    m_sConnectInfo.ConnectType = SCDBAccessCommon.EConnectType.ODBC;
                }
                else if (this.tbcConnectType.SelectedTab == this.tbpSqlServer)
                {
                    m_sConnectInfo.ConnectType = SCDBAccessCommon.EConnectType.SQLServer;
                }
                else if (this.tbcConnectType.SelectedTab == this.tbpOracle)
                {
                    m_sConnectInfo.ConnectType = SCDBAccessCommon.EConnectType.Oracle;
                }
                else if (this.tbcConnectType.SelectedTab == this.tbpDB2)
                {
                    m_sConnectInfo.ConnectType = SCDBAccessCommon.EConnectType.DB2;
                }

                // All four tab readers run whatever the chosen tab is, so the settings of every
                // tab are returned together. GetCommonConnectInfo adds the save and owner options.
                GetODBCConnectInfo(ref m_sConnectInfo);
                GetSqlServerConnectInfo(ref m_sConnectInfo);
                GetOracleConnectInfo(ref m_sConnectInfo);
                GetDB2ConnectInfo(ref m_sConnectInfo);
                GetCommonConnectInfo(ref m_sConnectInfo);

            }


            // Only the ODBC type is checked here. GetODBCConnectInfo leaves DataSourceName empty
            // when no list row is selected, and in that case the dialog warns and stays open with
            // m_sConnectInfo already replaced.
            if (m_sConnectInfo.ConnectType == SCDBAccessCommon.EConnectType.ODBC
                && string.IsNullOrEmpty(m_sConnectInfo.DataSourceName))
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("ODBCデータソースを選択してください。");
                return;
            }
            DialogResult = DialogResult.OK;

            Close();
        }

        private void CDatabaseConnectDlg_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In the new layout, focus goes to the data source list. If SetODBCConnectInfo selected a
        /// row, the list scrolls to it; otherwise the first row, if there is one, is selected.
        /// </summary>
        private void CDatabaseConnectDlg_Shown(object sender, EventArgs e)
        {
            //初期フォーカスを合わせる
            if (plOdbc.Visible == false)
            {
                if (this.clvODBC_Special.SelectedItems != null)
                {
                    this.clvODBC_Special.Focus();

                    if (this.clvODBC_Special.SelectedItems.Count > 0)
                    {
                        this.clvODBC_Special.EnsureVisible(this.clvODBC_Special.SelectedItems[0].Index);
                        this.clvODBC_Special.SelectedItems[0].Focused = true;
                    }
                    else if (this.clvODBC_Special.Items.Count > 0)
                    {
                        this.clvODBC_Special.Items[0].Selected = true;
                        this.clvODBC_Special.Items[0].Focused = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the refresh button. It reloads data source names and the list, then re-applies
        /// m_sConnectInfo so the earlier selection and field values return.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SetDataSourceName();
            SetDataSourceInfoForListView(clvODBC_Special);
            ReflectConnectInformation(m_sConnectInfo);
        }

        /// <summary>
        /// Hands off to SCExecuteTool. Nothing here reloads the list afterward, so the refresh
        /// button is what picks up changes made there.
        /// </summary>
        private void btnODBC_Click(object sender, EventArgs e)
        {
            SCExecuteTool.ExecuteODBCAdministrator();
        }

        private void CDatabaseConnectDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens help with the context id for the data source open dialog.
            DRAVAVEX.DorriNia.SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_DLG_DatasourceOpen);
        }
        /******************************************************
                 * 
                 *  public Method
                 * 
                 * ****************************************************/

        public SCDBAccessCommon.SODBCConnectInfo GetConnectInfo()
        {
            // After Cancel this still holds the constructor's info, or the info from a connect
            // click that failed the ODBC check, so callers should look at DialogResult first.
            return m_sConnectInfo;
        }

        /// <summary>
        /// Selects the matching name in the Old-layout combo. Because the loop does not stop, the
        /// last match wins if names repeat. If there is no match, the current selection stays.
        /// </summary>
        public void SetInitialDataSourceName(string DataSourceName)
        {
            for (int i = 0; i < cbDataSourceName.Items.Count; i++)
            {
                if (DataSourceName == cbDataSourceName.Items[i].ToString())
                {
                    cbDataSourceName.SelectedIndex = i;
                }
            }

        }

///////////////旧型定義の接続情報/////////////////////
        /// <summary>
        /// 旧型式のデータベース接続情報を取得
        /// </summary>
        /// <returns></returns>
        private SCDBAccessCommon.SODBCConnectInfo GetOldConnectInfo()
        {
            SCDBAccessCommon.SODBCConnectInfo sODBCConnectInfo = new SCDBAccessCommon.SODBCConnectInfo();

            sODBCConnectInfo.ConnectType = SCDBAccessCommon.EConnectType.Old;
            // Reads the item at SelectedIndex. SetDataSourceName selects index 0 whenever names
            // exist, and the connect button is disabled when there are none.
            sODBCConnectInfo.DataSourceName = cbDataSourceName.Items[cbDataSourceName.SelectedIndex].ToString();
            sODBCConnectInfo.UserName = tbUserName.Text;
            sODBCConnectInfo.PassWord = tbPassWord.Text;
            sODBCConnectInfo.fIsSave = cbSavePassWord.Checked;
            sODBCConnectInfo.fOwnerChecked = cbOwner.Checked;

            // OwnerName is set only when the owner box is checked and its text is non-empty. For
            // example, checked with empty text gives null, and unchecked with "abc" typed also
            // gives null.
            if (cbOwner.Checked && tbOwner.Text.Length > 0)
            {
                sODBCConnectInfo.OwnerName = tbOwner.Text;
            }
            else
            {
                sODBCConnectInfo.OwnerName = null;
            }

            return sODBCConnectInfo;
        }
        /// <summary>
        /// 旧型式のデータベース接続情報に基づいてダイアログを設定
        /// </summary>
        private void SetOldConnectInfo(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // Selects the first combo item equal to the saved name. With no match, the index-0
            // selection made by SetDataSourceName remains.
            for (int i = 0; i < cbDataSourceName.Items.Count;i++)
            {
                if(sConnectInfo.DataSourceName == cbDataSourceName.Items[i].ToString())
                {
                    cbDataSourceName.SelectedIndex = i;
                    break;
                }
            }
            tbUserName.Text = sConnectInfo.UserName;
            tbPassWord.Text = sConnectInfo.PassWord;
            cbSavePassWord.Checked = sConnectInfo.fIsSave;
            cbOwner.Checked = sConnectInfo.fOwnerChecked;
            tbOwner.Text = sConnectInfo.OwnerName;
        }
///////////////ODBC接続情報///////////////
        /// <summary>
        /// ODBC型式のデータベース接続情報を取得
        /// </summary>
        private void GetODBCConnectInfo(ref SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // Reset first so that, with no row selected, the result holds an empty name and
            // btnConnect_Click's ODBC check catches it.
            sConnectInfo.DataSourceName = string.Empty;
            //選択されているデータソースを入れる
            if (this.clvODBC_Special.SelectedItems != null 
                            && this.clvODBC_Special.SelectedItems.Count>0)
            {
                sConnectInfo.DataSourceName = this.clvODBC_Special.SelectedItems[0].Text;
            }
            // UserName and PassWord here are the same fields the Old layout uses, so the ODBC tab
            // and the Old panel share them.
            sConnectInfo.UserName = tbOdbcUserName.Text;
            sConnectInfo.PassWord = tbOdbcPassWord.Text;
        }
        /// <summary>
        /// SqlServer型式のデータベース接続情報を取得
        /// </summary>
        private void GetSqlServerConnectInfo(ref SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            sConnectInfo.SqlUserName = tbSqlServerUserName.Text;
            sConnectInfo.SqlPassWord = tbSqlServerPassWord.Text;
            sConnectInfo.SqlServerName = tbSqlServerName.Text;
            sConnectInfo.SqlDataBaseName = tbSqlServerDatabaseName.Text;
        }
        /// <summary>
        /// Oracle型式のデータベース接続情報を取得
        /// </summary>
        private void GetOracleConnectInfo(ref SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            sConnectInfo.OracleUserName = tbOracleUserName.Text;
            sConnectInfo.OraclePassWord = tbOraclePassWord.Text;
            sConnectInfo.OracleServiceName = tbOracleServiceName.Text;
            sConnectInfo.OracleHostName = tbOracleHostName.Text;
            sConnectInfo.OraclePortNumber = tbOraclePortNumber.Text;
        }
        /// <summary>
        /// DB2型式のデータベース接続情報を取得
        /// </summary>
        private void GetDB2ConnectInfo(ref SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            sConnectInfo.DB2UserName = tbDB2UserName.Text;
            sConnectInfo.DB2PassWord = tbDB2PassWord.Text;
            sConnectInfo.DB2ServerName = tbDB2ServerName.Text;
            sConnectInfo.DB2DataBaseName = tbDB2DataBaseName.Text;
        }

        /// <summary>
        /// ODBC型式の共通データベース接続情報を取得
        /// </summary>
        private void GetCommonConnectInfo(ref SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // The owner rule is the same as in GetOldConnectInfo: OwnerName is null unless the box
            // is checked and the text is non-empty.
            sConnectInfo.fIsSave = cbSpecialSavePassWord.Checked;
            sConnectInfo.fOwnerChecked = cbSpecialOwner.Checked;

            if (cbSpecialOwner.Checked && tbSpecialOwner.Text.Length > 0)
            {
                sConnectInfo.OwnerName = tbSpecialOwner.Text;
            }
            else
            {
                sConnectInfo.OwnerName = null;
            }
        }
        /// <summary>
        /// ODBC型式のデータベース接続情報に基づいてダイアログを設定
        /// </summary>
        private void SetODBCConnectInfo(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // Selects only the first row whose name matches; CDatabaseConnectDlg_Shown later
            // scrolls to this selection.
            foreach (ListViewItem lvi in this.clvODBC_Special.Items)
            {
                if (lvi.Text == sConnectInfo.DataSourceName)
                {
                    lvi.Selected = true;
                    break;
                }
            }

            tbOdbcUserName.Text = sConnectInfo.UserName;
            tbOdbcPassWord.Text = sConnectInfo.PassWord;
        }
        /// <summary>
        /// SqlServer型式のデータベース接続情報に基づいてダイアログを設定
        /// </summary>
        private void SetSqlServerConnectInfo(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            tbSqlServerUserName.Text = sConnectInfo.SqlUserName;
            tbSqlServerPassWord.Text = sConnectInfo.SqlPassWord;
            tbSqlServerName.Text = sConnectInfo.SqlServerName;
            tbSqlServerDatabaseName.Text = sConnectInfo.SqlDataBaseName;
        }
        /// <summary>
        /// Oracle型式のデータベース接続情報に基づいてダイアログを設定
        /// </summary>
        private void SetOracleConnectInfo(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            tbOracleUserName.Text = sConnectInfo.OracleUserName;
            tbOraclePassWord.Text = sConnectInfo.OraclePassWord;
            tbOracleServiceName.Text = sConnectInfo.OracleServiceName;
            tbOracleHostName.Text = sConnectInfo.OracleHostName;
            tbOraclePortNumber.Text = sConnectInfo.OraclePortNumber;
        }
        /// <summary>
        /// DB2型式のデータベース接続情報に基づいてダイアログを設定
        /// </summary>
        private void SetDB2ConnectInfo(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            tbDB2UserName.Text = sConnectInfo.DB2UserName;
            tbDB2PassWord.Text = sConnectInfo.DB2PassWord;
            tbDB2ServerName.Text = sConnectInfo.DB2ServerName;
            tbDB2DataBaseName.Text = sConnectInfo.DB2DataBaseName;
        }

        /// <summary>
        /// ODBC型式の共通データベース接続情報に基づいてダイアログを設定
        /// </summary>
        private void SetCommonConnectInfo(SCDBAccessCommon.SODBCConnectInfo sConnectInfo)
        {
            // Opens the tab for the saved type. A type outside the four leaves the tab as it was.
            switch (sConnectInfo.ConnectType)
            {
                case SCDBAccessCommon.EConnectType.ODBC:
                    this.tbcConnectType.SelectedTab = this.tbpODBC;
                    break;
                case SCDBAccessCommon.EConnectType.SQLServer:
                    this.tbcConnectType.SelectedTab = this.tbpSqlServer;
                    break;
                case SCDBAccessCommon.EConnectType.Oracle:
                    this.tbcConnectType.SelectedTab = this.tbpOracle;
                    break;
                case SCDBAccessCommon.EConnectType.DB2:
                    this.tbcConnectType.SelectedTab = this.tbpDB2;
                    break;
            }

            cbSpecialSavePassWord.Checked = sConnectInfo.fIsSave;
            cbSpecialOwner.Checked = sConnectInfo.fOwnerChecked;
            tbSpecialOwner.Text = sConnectInfo.OwnerName;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージおよびアンマネージ リソースの両方を破棄する場合は true。アンマネージ リソースだけ破棄する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not when called from the
            // finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDataSourceName = new System.Windows.Forms.Label();
            this.cbDataSourceName = new System.Windows.Forms.ComboBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblPassWord = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.tbPassWord = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbPower = new System.Windows.Forms.GroupBox();
            this.tbOwner = new System.Windows.Forms.TextBox();
            this.cbOwner = new System.Windows.Forms.CheckBox();
            this.cbSavePassWord = new System.Windows.Forms.CheckBox();
            this.tbcConnectType = new System.Windows.Forms.TabControl();
            this.tbpODBC = new System.Windows.Forms.TabPage();
            this.clvODBC_Special = new DRAVAVEX.DorriNia.CCustomListView();
            this.tbOdbcPassWord = new System.Windows.Forms.TextBox();
            this.tbOdbcUserName = new System.Windows.Forms.TextBox();
            this.lblOdbcPassword = new System.Windows.Forms.Label();
            this.lblOdbcUserName = new System.Windows.Forms.Label();
            this.cbOdbcDataSourceName = new System.Windows.Forms.ComboBox();
            this.lblOdbcDataSourceName = new System.Windows.Forms.Label();
            this.tbpSqlServer = new System.Windows.Forms.TabPage();
            this.tbSqlServerDatabaseName = new System.Windows.Forms.TextBox();
            this.lblSqlServerDatabaseName = new System.Windows.Forms.Label();
            this.tbSqlServerName = new System.Windows.Forms.TextBox();
            this.lblSqlServerName = new System.Windows.Forms.Label();
            this.tbSqlServerPassWord = new System.Windows.Forms.TextBox();
            this.lblSqlServerPassword = new System.Windows.Forms.Label();
            this.tbSqlServerUserName = new System.Windows.Forms.TextBox();
            this.lblSqlServerUserName = new System.Windows.Forms.Label();
            this.tbpOracle = new System.Windows.Forms.TabPage();
            this.tbOraclePortNumber = new System.Windows.Forms.TextBox();
            this.lblOraclePortNumber = new System.Windows.Forms.Label();
            this.tbOracleHostName = new System.Windows.Forms.TextBox();
            this.lblOracleHostName = new System.Windows.Forms.Label();
            this.tbOracleServiceName = new System.Windows.Forms.TextBox();
            this.lblOracleServiceName = new System.Windows.Forms.Label();
            this.tbOraclePassWord = new System.Windows.Forms.TextBox();
            this.lblOraclePassword = new System.Windows.Forms.Label();
            this.tbOracleUserName = new System.Windows.Forms.TextBox();
            this.lblOracleUserName = new System.Windows.Forms.Label();
            this.tbpDB2 = new System.Windows.Forms.TabPage();
            this.tbDB2DataBaseName = new System.Windows.Forms.TextBox();
            this.lblDB2DataBaseName = new System.Windows.Forms.Label();
            this.tbDB2ServerName = new System.Windows.Forms.TextBox();
            this.lblDB2ServerName = new System.Windows.Forms.Label();
            this.tbDB2PassWord = new System.Windows.Forms.TextBox();
            this.lblDb2Password = new System.Windows.Forms.Label();
            this.tbDB2UserName = new System.Windows.Forms.TextBox();
            this.lblDb2UserName = new System.Windows.Forms.Label();
            this.plOdbc = new System.Windows.Forms.Panel();
            this.plSpecialPanel = new System.Windows.Forms.Panel();
            this.btnSpecialConnect = new System.Windows.Forms.Button();
            this.btnSpecialCancel = new System.Windows.Forms.Button();
            this.cbSpecialSavePassWord = new System.Windows.Forms.CheckBox();
            this.gbSpecialPower = new System.Windows.Forms.GroupBox();
            this.tbSpecialOwner = new System.Windows.Forms.TextBox();
            this.cbSpecialOwner = new System.Windows.Forms.CheckBox();
            this.btnODBC = new System.Windows.Forms.Button();
            this.btnReflesh = new System.Windows.Forms.Button();
            this.gbPower.SuspendLayout();
            this.tbcConnectType.SuspendLayout();
            this.tbpODBC.SuspendLayout();
            this.tbpSqlServer.SuspendLayout();
            this.tbpOracle.SuspendLayout();
            this.tbpDB2.SuspendLayout();
            this.plOdbc.SuspendLayout();
            this.plSpecialPanel.SuspendLayout();
            this.gbSpecialPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataSourceName
            // 
            this.lblDataSourceName.AutoSize = true;
            this.lblDataSourceName.Location = new System.Drawing.Point(10, 10);
            this.lblDataSourceName.Name = "lblDataSourceName";
            this.lblDataSourceName.Size = new System.Drawing.Size(87, 15);
            this.lblDataSourceName.TabIndex = 0;
            this.lblDataSourceName.Text = "データソース名：";
            // 
            // cbDataSourceName
            // 
            this.cbDataSourceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataSourceName.FormattingEnabled = true;
            this.cbDataSourceName.Location = new System.Drawing.Point(10, 25);
            this.cbDataSourceName.Name = "cbDataSourceName";
            this.cbDataSourceName.Size = new System.Drawing.Size(260, 23);
            this.cbDataSourceName.TabIndex = 1;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(10, 50);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(71, 15);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "ユーザー名：";
            // 
            // lblPassWord
            // 
            this.lblPassWord.AutoSize = true;
            this.lblPassWord.Location = new System.Drawing.Point(10, 90);
            this.lblPassWord.Name = "lblPassWord";
            this.lblPassWord.Size = new System.Drawing.Size(65, 15);
            this.lblPassWord.TabIndex = 3;
            this.lblPassWord.Text = "パスワード：";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(10, 65);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(260, 23);
            this.tbUserName.TabIndex = 2;
            // 
            // tbPassWord
            // 
            this.tbPassWord.Location = new System.Drawing.Point(10, 105);
            this.tbPassWord.Name = "tbPassWord";
            this.tbPassWord.Size = new System.Drawing.Size(260, 23);
            this.tbPassWord.TabIndex = 3;
            this.tbPassWord.UseSystemPasswordChar = true;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(114, 240);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 20;
            this.btnConnect.Text = "接続";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbPower
            // 
            this.gbPower.Controls.Add(this.tbOwner);
            this.gbPower.Controls.Add(this.cbOwner);
            this.gbPower.Location = new System.Drawing.Point(12, 154);
            this.gbPower.Name = "gbPower";
            this.gbPower.Size = new System.Drawing.Size(258, 71);
            this.gbPower.TabIndex = 5;
            this.gbPower.TabStop = false;
            this.gbPower.Text = "起動時に開くスキーマ";
            // 
            // tbOwner
            // 
            this.tbOwner.Enabled = false;
            this.tbOwner.Location = new System.Drawing.Point(24, 40);
            this.tbOwner.Name = "tbOwner";
            this.tbOwner.Size = new System.Drawing.Size(228, 23);
            this.tbOwner.TabIndex = 1;
            // 
            // cbOwner
            // 
            this.cbOwner.AutoSize = true;
            this.cbOwner.Location = new System.Drawing.Point(6, 18);
            this.cbOwner.Name = "cbOwner";
            this.cbOwner.Size = new System.Drawing.Size(110, 19);
            this.cbOwner.TabIndex = 0;
            this.cbOwner.Text = "所有者(スキーマ)";
            this.cbOwner.UseVisualStyleBackColor = true;
            this.cbOwner.CheckedChanged += new System.EventHandler(this.cbOwner_CheckedChanged);
            // 
            // cbSavePassWord
            // 
            this.cbSavePassWord.AutoSize = true;
            this.cbSavePassWord.Location = new System.Drawing.Point(12, 130);
            this.cbSavePassWord.Name = "cbSavePassWord";
            this.cbSavePassWord.Size = new System.Drawing.Size(184, 19);
            this.cbSavePassWord.TabIndex = 4;
            this.cbSavePassWord.Text = "ユーザー名、パスワードを保存する";
            this.cbSavePassWord.UseVisualStyleBackColor = true;
            // 
            // tbcConnectType
            // 
            this.tbcConnectType.Controls.Add(this.tbpODBC);
            this.tbcConnectType.Controls.Add(this.tbpSqlServer);
            this.tbcConnectType.Controls.Add(this.tbpOracle);
            this.tbcConnectType.Controls.Add(this.tbpDB2);
            this.tbcConnectType.Location = new System.Drawing.Point(5, 5);
            this.tbcConnectType.Name = "tbcConnectType";
            this.tbcConnectType.SelectedIndex = 0;
            this.tbcConnectType.Size = new System.Drawing.Size(630, 349);
            this.tbcConnectType.TabIndex = 0;
            // 
            // tbpODBC
            // 
            this.tbpODBC.BackColor = System.Drawing.Color.Transparent;
            this.tbpODBC.Controls.Add(this.btnReflesh);
            this.tbpODBC.Controls.Add(this.btnODBC);
            this.tbpODBC.Controls.Add(this.clvODBC_Special);
            this.tbpODBC.Controls.Add(this.tbOdbcPassWord);
            this.tbpODBC.Controls.Add(this.tbOdbcUserName);
            this.tbpODBC.Controls.Add(this.lblOdbcPassword);
            this.tbpODBC.Controls.Add(this.lblOdbcUserName);
            this.tbpODBC.Controls.Add(this.cbOdbcDataSourceName);
            this.tbpODBC.Controls.Add(this.lblOdbcDataSourceName);
            this.tbpODBC.Location = new System.Drawing.Point(4, 24);
            this.tbpODBC.Name = "tbpODBC";
            this.tbpODBC.Padding = new System.Windows.Forms.Padding(3);
            this.tbpODBC.Size = new System.Drawing.Size(622, 321);
            this.tbpODBC.TabIndex = 3;
            this.tbpODBC.Text = "ODBC";
            this.tbpODBC.UseVisualStyleBackColor = true;
            // 
            // clvODBC_Special
            // 
            this.clvODBC_Special.HideSelection = false;
            this.clvODBC_Special.Location = new System.Drawing.Point(9, 36);
            this.clvODBC_Special.Name = "clvODBC_Special";
            this.clvODBC_Special.Size = new System.Drawing.Size(597, 212);
            this.clvODBC_Special.TabIndex = 3;
            this.clvODBC_Special.UseCompatibleStateImageBehavior = false;
            this.clvODBC_Special.View = System.Windows.Forms.View.Details;
            // 
            // tbOdbcPassWord
            // 
            this.tbOdbcPassWord.Location = new System.Drawing.Point(99, 284);
            this.tbOdbcPassWord.Name = "tbOdbcPassWord";
            this.tbOdbcPassWord.Size = new System.Drawing.Size(260, 23);
            this.tbOdbcPassWord.TabIndex = 7;
            this.tbOdbcPassWord.UseSystemPasswordChar = true;
            // 
            // tbOdbcUserName
            // 
            this.tbOdbcUserName.Location = new System.Drawing.Point(99, 254);
            this.tbOdbcUserName.Name = "tbOdbcUserName";
            this.tbOdbcUserName.Size = new System.Drawing.Size(260, 23);
            this.tbOdbcUserName.TabIndex = 5;
            // 
            // lblOdbcPassword
            // 
            this.lblOdbcPassword.AutoSize = true;
            this.lblOdbcPassword.Location = new System.Drawing.Point(28, 287);
            this.lblOdbcPassword.Name = "lblOdbcPassword";
            this.lblOdbcPassword.Size = new System.Drawing.Size(65, 15);
            this.lblOdbcPassword.TabIndex = 6;
            this.lblOdbcPassword.Text = "パスワード：";
            // 
            // lblOdbcUserName
            // 
            this.lblOdbcUserName.AutoSize = true;
            this.lblOdbcUserName.Location = new System.Drawing.Point(22, 257);
            this.lblOdbcUserName.Name = "lblOdbcUserName";
            this.lblOdbcUserName.Size = new System.Drawing.Size(71, 15);
            this.lblOdbcUserName.TabIndex = 4;
            this.lblOdbcUserName.Text = "ユーザー名：";
            // 
            // cbOdbcDataSourceName
            // 
            this.cbOdbcDataSourceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOdbcDataSourceName.FormattingEnabled = true;
            this.cbOdbcDataSourceName.Location = new System.Drawing.Point(431, 284);
            this.cbOdbcDataSourceName.Name = "cbOdbcDataSourceName";
            this.cbOdbcDataSourceName.Size = new System.Drawing.Size(175, 23);
            this.cbOdbcDataSourceName.TabIndex = 8;
            // 
            // lblOdbcDataSourceName
            // 
            this.lblOdbcDataSourceName.AutoSize = true;
            this.lblOdbcDataSourceName.Location = new System.Drawing.Point(6, 11);
            this.lblOdbcDataSourceName.Name = "lblOdbcDataSourceName";
            this.lblOdbcDataSourceName.Size = new System.Drawing.Size(75, 15);
            this.lblOdbcDataSourceName.TabIndex = 0;
            this.lblOdbcDataSourceName.Text = "データソース：";
            // 
            // tbpSqlServer
            // 
            this.tbpSqlServer.Controls.Add(this.tbSqlServerDatabaseName);
            this.tbpSqlServer.Controls.Add(this.lblSqlServerDatabaseName);
            this.tbpSqlServer.Controls.Add(this.tbSqlServerName);
            this.tbpSqlServer.Controls.Add(this.lblSqlServerName);
            this.tbpSqlServer.Controls.Add(this.tbSqlServerPassWord);
            this.tbpSqlServer.Controls.Add(this.lblSqlServerPassword);
            this.tbpSqlServer.Controls.Add(this.tbSqlServerUserName);
            this.tbpSqlServer.Controls.Add(this.lblSqlServerUserName);
            this.tbpSqlServer.Location = new System.Drawing.Point(4, 24);
            this.tbpSqlServer.Name = "tbpSqlServer";
            this.tbpSqlServer.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSqlServer.Size = new System.Drawing.Size(622, 323);
            this.tbpSqlServer.TabIndex = 4;
            this.tbpSqlServer.Text = "SQLServer";
            this.tbpSqlServer.UseVisualStyleBackColor = true;
            // 
            // tbSqlServerDatabaseName
            // 
            this.tbSqlServerDatabaseName.Location = new System.Drawing.Point(107, 138);
            this.tbSqlServerDatabaseName.Name = "tbSqlServerDatabaseName";
            this.tbSqlServerDatabaseName.Size = new System.Drawing.Size(260, 23);
            this.tbSqlServerDatabaseName.TabIndex = 7;
            // 
            // lblSqlServerDatabaseName
            // 
            this.lblSqlServerDatabaseName.AutoSize = true;
            this.lblSqlServerDatabaseName.Location = new System.Drawing.Point(13, 141);
            this.lblSqlServerDatabaseName.Name = "lblSqlServerDatabaseName";
            this.lblSqlServerDatabaseName.Size = new System.Drawing.Size(88, 15);
            this.lblSqlServerDatabaseName.TabIndex = 6;
            this.lblSqlServerDatabaseName.Text = "データベース名：";
            // 
            // tbSqlServerName
            // 
            this.tbSqlServerName.Location = new System.Drawing.Point(107, 98);
            this.tbSqlServerName.Name = "tbSqlServerName";
            this.tbSqlServerName.Size = new System.Drawing.Size(260, 23);
            this.tbSqlServerName.TabIndex = 5;
            // 
            // lblSqlServerName
            // 
            this.lblSqlServerName.AutoSize = true;
            this.lblSqlServerName.Location = new System.Drawing.Point(30, 101);
            this.lblSqlServerName.Name = "lblSqlServerName";
            this.lblSqlServerName.Size = new System.Drawing.Size(71, 15);
            this.lblSqlServerName.TabIndex = 4;
            this.lblSqlServerName.Text = "サーバー名：";
            // 
            // tbSqlServerPassWord
            // 
            this.tbSqlServerPassWord.Location = new System.Drawing.Point(107, 58);
            this.tbSqlServerPassWord.Name = "tbSqlServerPassWord";
            this.tbSqlServerPassWord.Size = new System.Drawing.Size(260, 23);
            this.tbSqlServerPassWord.TabIndex = 3;
            this.tbSqlServerPassWord.UseSystemPasswordChar = true;
            // 
            // lblSqlServerPassword
            // 
            this.lblSqlServerPassword.AutoSize = true;
            this.lblSqlServerPassword.Location = new System.Drawing.Point(36, 61);
            this.lblSqlServerPassword.Name = "lblSqlServerPassword";
            this.lblSqlServerPassword.Size = new System.Drawing.Size(65, 15);
            this.lblSqlServerPassword.TabIndex = 2;
            this.lblSqlServerPassword.Text = "パスワード：";
            // 
            // tbSqlServerUserName
            // 
            this.tbSqlServerUserName.Location = new System.Drawing.Point(107, 18);
            this.tbSqlServerUserName.Name = "tbSqlServerUserName";
            this.tbSqlServerUserName.Size = new System.Drawing.Size(260, 23);
            this.tbSqlServerUserName.TabIndex = 1;
            // 
            // lblSqlServerUserName
            // 
            this.lblSqlServerUserName.AutoSize = true;
            this.lblSqlServerUserName.Location = new System.Drawing.Point(30, 21);
            this.lblSqlServerUserName.Name = "lblSqlServerUserName";
            this.lblSqlServerUserName.Size = new System.Drawing.Size(71, 15);
            this.lblSqlServerUserName.TabIndex = 0;
            this.lblSqlServerUserName.Text = "ユーザー名：";
            // 
            // tbpOracle
            // 
            this.tbpOracle.BackColor = System.Drawing.Color.Transparent;
            this.tbpOracle.Controls.Add(this.tbOraclePortNumber);
            this.tbpOracle.Controls.Add(this.lblOraclePortNumber);
            this.tbpOracle.Controls.Add(this.tbOracleHostName);
            this.tbpOracle.Controls.Add(this.lblOracleHostName);
            this.tbpOracle.Controls.Add(this.tbOracleServiceName);
            this.tbpOracle.Controls.Add(this.lblOracleServiceName);
            this.tbpOracle.Controls.Add(this.tbOraclePassWord);
            this.tbpOracle.Controls.Add(this.lblOraclePassword);
            this.tbpOracle.Controls.Add(this.tbOracleUserName);
            this.tbpOracle.Controls.Add(this.lblOracleUserName);
            this.tbpOracle.Location = new System.Drawing.Point(4, 24);
            this.tbpOracle.Name = "tbpOracle";
            this.tbpOracle.Padding = new System.Windows.Forms.Padding(3);
            this.tbpOracle.Size = new System.Drawing.Size(622, 323);
            this.tbpOracle.TabIndex = 0;
            this.tbpOracle.Text = "Oracle";
            this.tbpOracle.UseVisualStyleBackColor = true;
            // 
            // tbOraclePortNumber
            // 
            this.tbOraclePortNumber.Location = new System.Drawing.Point(107, 178);
            this.tbOraclePortNumber.Name = "tbOraclePortNumber";
            this.tbOraclePortNumber.Size = new System.Drawing.Size(260, 23);
            this.tbOraclePortNumber.TabIndex = 9;
            // 
            // lblOraclePortNumber
            // 
            this.lblOraclePortNumber.AutoSize = true;
            this.lblOraclePortNumber.Location = new System.Drawing.Point(30, 181);
            this.lblOraclePortNumber.Name = "lblOraclePortNumber";
            this.lblOraclePortNumber.Size = new System.Drawing.Size(71, 15);
            this.lblOraclePortNumber.TabIndex = 8;
            this.lblOraclePortNumber.Text = "ポート番号：";
            // 
            // tbOracleHostName
            // 
            this.tbOracleHostName.Location = new System.Drawing.Point(107, 138);
            this.tbOracleHostName.Name = "tbOracleHostName";
            this.tbOracleHostName.Size = new System.Drawing.Size(260, 23);
            this.tbOracleHostName.TabIndex = 7;
            // 
            // lblOracleHostName
            // 
            this.lblOracleHostName.AutoSize = true;
            this.lblOracleHostName.Location = new System.Drawing.Point(43, 141);
            this.lblOracleHostName.Name = "lblOracleHostName";
            this.lblOracleHostName.Size = new System.Drawing.Size(58, 15);
            this.lblOracleHostName.TabIndex = 6;
            this.lblOracleHostName.Text = "ホスト名：";
            // 
            // tbOracleServiceName
            // 
            this.tbOracleServiceName.Location = new System.Drawing.Point(107, 98);
            this.tbOracleServiceName.Name = "tbOracleServiceName";
            this.tbOracleServiceName.Size = new System.Drawing.Size(260, 23);
            this.tbOracleServiceName.TabIndex = 5;
            // 
            // lblOracleServiceName
            // 
            this.lblOracleServiceName.AutoSize = true;
            this.lblOracleServiceName.Location = new System.Drawing.Point(33, 101);
            this.lblOracleServiceName.Name = "lblOracleServiceName";
            this.lblOracleServiceName.Size = new System.Drawing.Size(68, 15);
            this.lblOracleServiceName.TabIndex = 4;
            this.lblOracleServiceName.Text = "サービス名：";
            // 
            // tbOraclePassWord
            // 
            this.tbOraclePassWord.Location = new System.Drawing.Point(107, 58);
            this.tbOraclePassWord.Name = "tbOraclePassWord";
            this.tbOraclePassWord.Size = new System.Drawing.Size(260, 23);
            this.tbOraclePassWord.TabIndex = 3;
            this.tbOraclePassWord.UseSystemPasswordChar = true;
            // 
            // lblOraclePassword
            // 
            this.lblOraclePassword.AutoSize = true;
            this.lblOraclePassword.Location = new System.Drawing.Point(36, 61);
            this.lblOraclePassword.Name = "lblOraclePassword";
            this.lblOraclePassword.Size = new System.Drawing.Size(65, 15);
            this.lblOraclePassword.TabIndex = 2;
            this.lblOraclePassword.Text = "パスワード：";
            // 
            // tbOracleUserName
            // 
            this.tbOracleUserName.Location = new System.Drawing.Point(107, 18);
            this.tbOracleUserName.Name = "tbOracleUserName";
            this.tbOracleUserName.Size = new System.Drawing.Size(260, 23);
            this.tbOracleUserName.TabIndex = 1;
            // 
            // lblOracleUserName
            // 
            this.lblOracleUserName.AutoSize = true;
            this.lblOracleUserName.Location = new System.Drawing.Point(30, 21);
            this.lblOracleUserName.Name = "lblOracleUserName";
            this.lblOracleUserName.Size = new System.Drawing.Size(71, 15);
            this.lblOracleUserName.TabIndex = 0;
            this.lblOracleUserName.Text = "ユーザー名：";
            // 
            // tbpDB2
            // 
            this.tbpDB2.Controls.Add(this.tbDB2DataBaseName);
            this.tbpDB2.Controls.Add(this.lblDB2DataBaseName);
            this.tbpDB2.Controls.Add(this.tbDB2ServerName);
            this.tbpDB2.Controls.Add(this.lblDB2ServerName);
            this.tbpDB2.Controls.Add(this.tbDB2PassWord);
            this.tbpDB2.Controls.Add(this.lblDb2Password);
            this.tbpDB2.Controls.Add(this.tbDB2UserName);
            this.tbpDB2.Controls.Add(this.lblDb2UserName);
            this.tbpDB2.Location = new System.Drawing.Point(4, 24);
            this.tbpDB2.Name = "tbpDB2";
            this.tbpDB2.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDB2.Size = new System.Drawing.Size(622, 323);
            this.tbpDB2.TabIndex = 5;
            this.tbpDB2.Text = "DB2";
            this.tbpDB2.UseVisualStyleBackColor = true;
            // 
            // tbDB2DataBaseName
            // 
            this.tbDB2DataBaseName.Location = new System.Drawing.Point(107, 138);
            this.tbDB2DataBaseName.Name = "tbDB2DataBaseName";
            this.tbDB2DataBaseName.Size = new System.Drawing.Size(260, 23);
            this.tbDB2DataBaseName.TabIndex = 7;
            // 
            // lblDB2DataBaseName
            // 
            this.lblDB2DataBaseName.AutoSize = true;
            this.lblDB2DataBaseName.Location = new System.Drawing.Point(13, 141);
            this.lblDB2DataBaseName.Name = "lblDB2DataBaseName";
            this.lblDB2DataBaseName.Size = new System.Drawing.Size(88, 15);
            this.lblDB2DataBaseName.TabIndex = 6;
            this.lblDB2DataBaseName.Text = "データベース名：";
            // 
            // tbDB2ServerName
            // 
            this.tbDB2ServerName.Location = new System.Drawing.Point(107, 98);
            this.tbDB2ServerName.Name = "tbDB2ServerName";
            this.tbDB2ServerName.Size = new System.Drawing.Size(260, 23);
            this.tbDB2ServerName.TabIndex = 5;
            // 
            // lblDB2ServerName
            // 
            this.lblDB2ServerName.AutoSize = true;
            this.lblDB2ServerName.Location = new System.Drawing.Point(30, 101);
            this.lblDB2ServerName.Name = "lblDB2ServerName";
            this.lblDB2ServerName.Size = new System.Drawing.Size(71, 15);
            this.lblDB2ServerName.TabIndex = 4;
            this.lblDB2ServerName.Text = "サーバー名：";
            // 
            // tbDB2PassWord
            // 
            this.tbDB2PassWord.Location = new System.Drawing.Point(107, 58);
            this.tbDB2PassWord.Name = "tbDB2PassWord";
            this.tbDB2PassWord.Size = new System.Drawing.Size(260, 23);
            this.tbDB2PassWord.TabIndex = 3;
            this.tbDB2PassWord.UseSystemPasswordChar = true;
            // 
            // lblDb2Password
            // 
            this.lblDb2Password.AutoSize = true;
            this.lblDb2Password.Location = new System.Drawing.Point(36, 61);
            this.lblDb2Password.Name = "lblDb2Password";
            this.lblDb2Password.Size = new System.Drawing.Size(65, 15);
            this.lblDb2Password.TabIndex = 2;
            this.lblDb2Password.Text = "パスワード：";
            // 
            // tbDB2UserName
            // 
            this.tbDB2UserName.Location = new System.Drawing.Point(107, 18);
            this.tbDB2UserName.Name = "tbDB2UserName";
            this.tbDB2UserName.Size = new System.Drawing.Size(260, 23);
            this.tbDB2UserName.TabIndex = 1;
            // 
            // lblDb2UserName
            // 
            this.lblDb2UserName.AutoSize = true;
            this.lblDb2UserName.Location = new System.Drawing.Point(30, 21);
            this.lblDb2UserName.Name = "lblDb2UserName";
            this.lblDb2UserName.Size = new System.Drawing.Size(71, 15);
            this.lblDb2UserName.TabIndex = 0;
            this.lblDb2UserName.Text = "ユーザー名：";
            // 
            // plOdbc
            // 
            this.plOdbc.Controls.Add(this.btnConnect);
            this.plOdbc.Controls.Add(this.btnCancel);
            this.plOdbc.Controls.Add(this.cbSavePassWord);
            this.plOdbc.Controls.Add(this.gbPower);
            this.plOdbc.Controls.Add(this.lblDataSourceName);
            this.plOdbc.Controls.Add(this.cbDataSourceName);
            this.plOdbc.Controls.Add(this.lblUserName);
            this.plOdbc.Controls.Add(this.lblPassWord);
            this.plOdbc.Controls.Add(this.tbUserName);
            this.plOdbc.Controls.Add(this.tbPassWord);
            this.plOdbc.Location = new System.Drawing.Point(0, 0);
            this.plOdbc.Name = "plOdbc";
            this.plOdbc.Size = new System.Drawing.Size(285, 275);
            this.plOdbc.TabIndex = 0;
            // 
            // plSpecialPanel
            // 
            this.plSpecialPanel.Controls.Add(this.btnSpecialConnect);
            this.plSpecialPanel.Controls.Add(this.btnSpecialCancel);
            this.plSpecialPanel.Controls.Add(this.cbSpecialSavePassWord);
            this.plSpecialPanel.Controls.Add(this.gbSpecialPower);
            this.plSpecialPanel.Controls.Add(this.tbcConnectType);
            this.plSpecialPanel.Location = new System.Drawing.Point(313, 25);
            this.plSpecialPanel.Name = "plSpecialPanel";
            this.plSpecialPanel.Size = new System.Drawing.Size(645, 462);
            this.plSpecialPanel.TabIndex = 0;
            // 
            // btnSpecialConnect
            // 
            this.btnSpecialConnect.Location = new System.Drawing.Point(475, 436);
            this.btnSpecialConnect.Name = "btnSpecialConnect";
            this.btnSpecialConnect.Size = new System.Drawing.Size(75, 23);
            this.btnSpecialConnect.TabIndex = 3;
            this.btnSpecialConnect.Text = "接続";
            this.btnSpecialConnect.UseVisualStyleBackColor = true;
            this.btnSpecialConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnSpecialCancel
            // 
            this.btnSpecialCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSpecialCancel.Location = new System.Drawing.Point(556, 436);
            this.btnSpecialCancel.Name = "btnSpecialCancel";
            this.btnSpecialCancel.Size = new System.Drawing.Size(75, 23);
            this.btnSpecialCancel.TabIndex = 4;
            this.btnSpecialCancel.Text = "キャンセル";
            this.btnSpecialCancel.UseVisualStyleBackColor = true;
            // 
            // cbSpecialSavePassWord
            // 
            this.cbSpecialSavePassWord.AutoSize = true;
            this.cbSpecialSavePassWord.Location = new System.Drawing.Point(11, 360);
            this.cbSpecialSavePassWord.Name = "cbSpecialSavePassWord";
            this.cbSpecialSavePassWord.Size = new System.Drawing.Size(102, 19);
            this.cbSpecialSavePassWord.TabIndex = 1;
            this.cbSpecialSavePassWord.Text = "設定を保存する";
            this.cbSpecialSavePassWord.UseVisualStyleBackColor = true;
            // 
            // gbSpecialPower
            // 
            this.gbSpecialPower.Controls.Add(this.tbSpecialOwner);
            this.gbSpecialPower.Controls.Add(this.cbSpecialOwner);
            this.gbSpecialPower.Location = new System.Drawing.Point(11, 385);
            this.gbSpecialPower.Name = "gbSpecialPower";
            this.gbSpecialPower.Size = new System.Drawing.Size(363, 71);
            this.gbSpecialPower.TabIndex = 2;
            this.gbSpecialPower.TabStop = false;
            this.gbSpecialPower.Text = "起動時に開くスキーマ";
            // 
            // tbSpecialOwner
            // 
            this.tbSpecialOwner.Enabled = false;
            this.tbSpecialOwner.Location = new System.Drawing.Point(24, 40);
            this.tbSpecialOwner.Name = "tbSpecialOwner";
            this.tbSpecialOwner.Size = new System.Drawing.Size(318, 23);
            this.tbSpecialOwner.TabIndex = 1;
            // 
            // cbSpecialOwner
            // 
            this.cbSpecialOwner.AutoSize = true;
            this.cbSpecialOwner.Location = new System.Drawing.Point(6, 18);
            this.cbSpecialOwner.Name = "cbSpecialOwner";
            this.cbSpecialOwner.Size = new System.Drawing.Size(110, 19);
            this.cbSpecialOwner.TabIndex = 0;
            this.cbSpecialOwner.Text = "所有者(スキーマ)";
            this.cbSpecialOwner.UseVisualStyleBackColor = true;
            this.cbSpecialOwner.CheckedChanged += new System.EventHandler(this.cbOwner_CheckedChanged);
            // 
            // btnODBC
            // 
            this.btnODBC.Location = new System.Drawing.Point(506, 7);
            this.btnODBC.Name = "btnODBC";
            this.btnODBC.Size = new System.Drawing.Size(100, 23);
            this.btnODBC.TabIndex = 2;
            this.btnODBC.Text = "ODBC設定...";
            this.btnODBC.UseVisualStyleBackColor = true;
            this.btnODBC.Click += new System.EventHandler(this.btnODBC_Click);
            // 
            // btnReflesh
            // 
            this.btnReflesh.Location = new System.Drawing.Point(87, 7);
            this.btnReflesh.Name = "btnReflesh";
            this.btnReflesh.Size = new System.Drawing.Size(75, 23);
            this.btnReflesh.TabIndex = 1;
            this.btnReflesh.Text = "更新";
            this.btnReflesh.UseVisualStyleBackColor = true;
            this.btnReflesh.Click += new System.EventHandler(this.button1_Click);
            // 
            // CDatabaseConnectDlg
            // 
            this.AcceptButton = this.btnConnect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(970, 553);
            this.Controls.Add(this.plSpecialPanel);
            this.Controls.Add(this.plOdbc);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDatabaseConnectDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = CDatabaseConnectDlg.STR_TITLE;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CDatabaseConnectDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CDatabaseConnectDlg_Load);
            this.Shown += new System.EventHandler(this.CDatabaseConnectDlg_Shown);
            this.gbPower.ResumeLayout(false);
            this.gbPower.PerformLayout();
            this.tbcConnectType.ResumeLayout(false);
            this.tbpODBC.ResumeLayout(false);
            this.tbpODBC.PerformLayout();
            this.tbpSqlServer.ResumeLayout(false);
            this.tbpSqlServer.PerformLayout();
            this.tbpOracle.ResumeLayout(false);
            this.tbpOracle.PerformLayout();
            this.tbpDB2.ResumeLayout(false);
            this.tbpDB2.PerformLayout();
            this.plOdbc.ResumeLayout(false);
            this.plOdbc.PerformLayout();
            this.plSpecialPanel.ResumeLayout(false);
            this.plSpecialPanel.PerformLayout();
            this.gbSpecialPower.ResumeLayout(false);
            this.gbSpecialPower.PerformLayout();
            this.ResumeLayout(false);

        }

        // Nested Types
        public enum EDataConnectMode
        {
            DATASOUECE_MNGR,
            DATAACCESS_MNGR
        }
    }
}
