/*
 * Edits two mail settings for one schedule, error notification and alert notification, in a modal
 * dialog. The constructor receives both settings as structs together with option and system info,
 * fills the combo boxes, keeps the alert interval details in fields, and then SetDialogInfo loads
 * every control and builds the address grid. Event handlers switch dependent controls on and off,
 * let the detail dialog replace the interval fields, clear the stored last send time through
 * CAlertMailXML, and add or remove address rows. The MailAlert and MailDataAlert properties
 * rebuild their structs from the controls each time they are read. Each grid row carries a hidden
 * master ID that turns back into an address entry.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.ComponentModel;
using System.Reflection;



namespace DRAVAVEX.DorriNia
{
    public partial class CMailSettingDlg : Form
    {
        /// <summary>
        /// Key for the last send time stored through CAlertMailXML; SetDialogInfo skips the lookup
        /// when it is 0.
        /// </summary>
        ulong m_ulID;                           // ID
        /// <summary>
        /// Supplies the master address list (ToMasterInfo) that turns stored IDs into names and
        /// addresses, and the switches that enable the two group boxes.
        /// </summary>
        COptionInfo m_OptionInfo;               // ｵﾌﾟｼｮﾝ設定
        /// <summary>
        /// Used only to write a system log entry when clearing the last send time throws.
        /// </summary>
        CSystemInfo m_SystemInfo;               // ｼｽﾃﾑ情報
        CAlertMailXML m_alertMailXML;           // アラートメール処理クラス

        /// <summary>
        /// Interval details are seeded from the incoming struct, replaced only when the detail
        /// dialog returns OK, and copied back by CreateMailDataAlert whatever interval is chosen.
        /// </summary>
        int m_nStartMonth;                      // 基準月
        int m_nCutoffDate;                      // 基準日
        DayOfWeek m_enStartDayOfTheWeek;        // 開始曜日

        /// <summary>
        /// The last send line is the label, this space, then either a time or the NONE dash.
        /// </summary>
        const string STR_LASTSEND_DATETIME_SPACE = " ";
        const string STR_LASTSEND_DATETIME_NONE = "－";

        /// <summary>
        /// These indexes must match the order SetDialogInfo builds: No, name, address and ID are
        /// appended as 0 to 3, then the type combo column is inserted at 1, shifting name to 2,
        /// address to 3 and ID to 4.
        /// </summary>
        const int ADDRESS_COLNUM_NO = 0;        // No列
        const int ADDRESS_COLNUM_TYPE = 1;      // 種類列
        const int ADDRESS_COLNUM_NAME = 2;      // 名前列
        const int ADDRESS_COLNUM_ADDRESS = 3;   // メールアドレス列
        const int ADDRESS_COLNUM_ID = 4;        // 管理ID列

        #region ﾌﾟﾛﾊﾟﾃｨ

        /// <summary>
        /// メール通知情報
        /// </summary>
        public CSchedulingInfo.stMailAlert MailAlert
        {
            // Maps each check box to DO or NONE and reads the kind from the selected item, so
            // cmbMailAlert must have a selection, which SetDialogInfo sets from the incoming kind.
            get
            {
                CSchedulingInfo.stMailAlert stMailAlert;

                if (chkBoxUseMailAlertDefault.Checked)
                    stMailAlert.eMailAlertDefault = CSchedulingInfo.EMailAlertDefault.DO;
                else
                    stMailAlert.eMailAlertDefault = CSchedulingInfo.EMailAlertDefault.NONE;
                // The cast works because CComboBoxItemMailAlertKind.Create fills this combo with
                // items of that type.
                stMailAlert.eMailAlertKind = ((CComboBoxItemMailAlertKind)cmbMailAlert.Items[cmbMailAlert.SelectedIndex]).MailAlertKind;
                if (chkBoxExportSystemLog.Checked)
                    stMailAlert.eExportSystemLog = CSchedulingInfo.EExportSystemLog.DO;
                else
                    stMailAlert.eExportSystemLog = CSchedulingInfo.EExportSystemLog.NONE;

                return stMailAlert;
            }
        }

        /// <summary>
        /// メールデータアラート情報
        /// </summary>
        public CSchedulingInfo.stMailDataAlert MailDataAlert
        {
            // A new struct is built from the current controls on every read, so the result
            // reflects the dialog at the moment it is read.
            get
            {
                return CreateMailDataAlert();
            }
        }

        #endregion

        #region ｺﾝｽﾄﾗｸﾀ

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        /// <param name="ulID">ID</param>
        /// <param name="stMailAlert">メール通知情報</param>
        /// <param name="stMailDataAlert">メールデータアラート情報</param>
        /// <param name="optionInfo">ｵﾌﾟｼｮﾝ設定</param>
        /// <param name="systemInfo">ｼｽﾃﾑ情報</param>
        public CMailSettingDlg(
            ulong ulID,
            CSchedulingInfo.stMailAlert stMailAlert,
            CSchedulingInfo.stMailDataAlert stMailDataAlert,
            COptionInfo optionInfo,
            CSystemInfo systemInfo
            )
        {
            // Must run first, because every line below works on controls it creates.
            InitializeComponent();

            // ﾒｰﾙ通知種類ｺﾝﾎﾞﾎﾞｯｸｽ初期化
            CComboBoxItemMailAlertKind.Create(cmbMailAlert);

            // 各ﾗﾍﾞﾙの値を設定する
            chkBoxUseMailAlertDefault.Text = "メール通知設定の既定値を利用する";
            chkBoxExportSystemLog.Text = "ジョブ詳細ログの内容を出力する";
            // Labels get a full-width colon appended through the format string.
            lblMailAlert.Text = string.Format("{0}：", "メール通知設定");
            Text = "メール通知の設定";
            gBoxMailAlert.Text = "エラー通知";
            gBoxMailDataAlert.Text = "アラート通知";
            chkBoxMDA_UseDefault.Text = "メール通知設定の既定値を利用する";
            chkBoxMDA_Detail.Text = "アラートに合致したデータの名称を出力する";
            chkBoxMDA_ChangePath.Text = "DataNature Smartフォルダーのパスに変換";
            btnMDA_Detail.Text = "詳細設定...";
            btnMDA_ClearLastSendDatetime.Text = "クリア";
            btnMDA_AddAddress.Text = "宛先の追加...";
            btnMDA_DelAddress.Text = "宛先の削除";

            lblMDA_Send.Text = string.Format("{0}：", "メール通知設定");
            lblMDA_Comment.Text = string.Format("{0}：", "コメント");
            lblMDA_PathNotify.Text = string.Format("{0}：", "パスの通知");
            lblMDA_SendInterval.Text = string.Format("{0}：", "送信間隔");
            lblMDA_Address.Text = string.Format("{0}：", "宛先");

            // ﾒｰﾙ通知種類ｺﾝﾎﾞﾎﾞｯｸｽ初期化
            CComboBoxItemMailDataAlertKind.Create(cmbMDA_Send);

            // パス通知種類コンボボックス初期化
            CComboBoxItemNotifyPath.Create(cmbMDA_PathNotify);

            // 送信間隔コンボボックス初期化
            CComboBoxItemSendInterval.Create(cmbMDA_SendInterval);

            // FIXEDに変更
            cmbMDA_Send.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList limits each combo to its listed items, so SelectedIndex can be cast
            // straight back to the matching enum in CreateMailDataAlert.
            cmbMDA_PathNotify.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMDA_SendInterval.DropDownStyle = ComboBoxStyle.DropDownList;

            m_ulID = ulID;
            m_OptionInfo = optionInfo;
            m_SystemInfo = systemInfo;
            // One instance serves both reading the last send time in SetDialogInfo and clearing it
            // from the clear button.
            m_alertMailXML = new CAlertMailXML();

            // Copied before SetDialogInfo so the detail dialog and CreateMailDataAlert start from
            // the stored values.
            m_nStartMonth = stMailDataAlert.nStartMonth;
            m_nCutoffDate = stMailDataAlert.nCutOffDate;
            m_enStartDayOfTheWeek = stMailDataAlert.eStartDayOfTheWeek;

            // The form can grow, with anchored controls stretching, but not shrink below its
            // designed size.
            this.MinimumSize = this.Size;

            cmbMailAlert.DropDownStyle = ComboBoxStyle.DropDownList;

            // Runs last, after the combos are filled and the fields are set. Its Checked and
            // SelectedIndex assignments fire the change handlers, which set the matching enabled
            // states. A check box set to false stays at its default, so no event fires and its
            // controls stay enabled as the handler would leave them.
            SetDialogInfo(stMailAlert, stMailDataAlert);
        }

        #endregion

        #region ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗ

        /// <summary>
        /// ﾛｰﾄﾞ時処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void CMailSettingDlg_Load(object sender, EventArgs e)
        {
            // When the alert group is disabled, the grid's current cell is cleared so no cell
            // shows as selected inside the disabled group.
            if (!gBoxMailDataAlert.Enabled)
            {
                // 宛先(ｺﾝﾄﾛｰﾙ)
                this.dgvMDA_Address.CurrentCell = null;
            }
        }

        #region メールアラート

        /// <summary>
        /// 通知先既定値サーバー設定使用変更イベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void chkBoxUseMailAlertDefault_CheckedChanged(object sender, EventArgs e)
        {
            // The kind label and combo are usable only when the default setting is not in use.
            var isControl = !chkBoxUseMailAlertDefault.Checked;
            lblMailAlert.Enabled = isControl;
            cmbMailAlert.Enabled = isControl;
        }

        #endregion

        #region メールデータアラート

        /// <summary>
        /// メール通知設定既定値を利用する変更イベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void chkBoxMDA_UseDefault_CheckedChanged(object sender, EventArgs e)
        {
            var isControl = !chkBoxMDA_UseDefault.Checked;
            lblMDA_Send.Enabled = isControl;
            cmbMDA_Send.Enabled = isControl;
        }

        /// <summary>
        /// パス通知選択変更イベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void cmbMDA_PathNotify_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The path conversion check box applies only to the two full-path options. The
            // comparison assumes the combo order matches ENotifyPath values.
            if (cmbMDA_PathNotify.SelectedIndex == (int)CSchedulingInfo.ENotifyPath.OUTPUT_FILE_FULLPATH ||
                cmbMDA_PathNotify.SelectedIndex == (int)CSchedulingInfo.ENotifyPath.ORIGINAL_FILE_FULLPATH)
            {
                chkBoxMDA_ChangePath.Enabled = true;
            }
            else
            {
                chkBoxMDA_ChangePath.Enabled = false;
            }
        }

        /// <summary>
        /// 送信間隔変更イベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void cmbMDA_SendInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The detail button is enabled only for these five intervals; the others leave the
            // start month, cutoff date and start weekday unused.
            if (cmbMDA_SendInterval.SelectedIndex == (int)CSchedulingInfo.ESendInterval.FISCAL_MONTH ||
                cmbMDA_SendInterval.SelectedIndex == (int)CSchedulingInfo.ESendInterval.QUARTER_TERM ||
                cmbMDA_SendInterval.SelectedIndex == (int)CSchedulingInfo.ESendInterval.WEEK ||
                cmbMDA_SendInterval.SelectedIndex == (int)CSchedulingInfo.ESendInterval.HALF_TERM ||
                cmbMDA_SendInterval.SelectedIndex == (int)CSchedulingInfo.ESendInterval.FISCAL_YEAR)
            {
                btnMDA_Detail.Enabled = true;
            }
            else
            {
                btnMDA_Detail.Enabled = false;
            }
        }

        /// <summary>
        /// 詳細設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void btnMDA_Detail_Click(object sender, EventArgs e)
        {
            // The combo index is cast to ESendInterval and passed with the currently held details,
            // so reopening the dialog shows the last accepted values.
            using (var setting = new CSendIntervalDetailDlg((CSchedulingInfo.ESendInterval)cmbMDA_SendInterval.SelectedIndex, m_nStartMonth, m_nCutoffDate, m_enStartDayOfTheWeek))
            {
                // Only OK copies the values back; any other result leaves the fields unchanged.
                if (DialogResult.OK == setting.ShowDialog())
                {
                    m_nStartMonth = setting.StartMonth;
                    m_nCutoffDate = setting.CutOffDate;
                    m_enStartDayOfTheWeek = setting.StartDayOfTheWeek;
                }
            }
        }

        /// <summary>
        /// 前回送信日時のクリアボタンクリックイベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void btnMDA_ClearLastSendDatetime_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is cleared unless the user answers Yes, and the text changes to the dash
                // only when ClearLastSendDatetime returns true.
                if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxWarningYesNo("前回送信日時をクリアします。\r\nよろしいですか？", this.Text))
                {
                    if (m_alertMailXML.ClearLastSendDatetime(m_ulID))
                        txtMDA_LastSendDatetime.Text = string.Format("{0}:", "前回送信日時") + STR_LASTSEND_DATETIME_SPACE + STR_LASTSEND_DATETIME_NONE;
                }
            }
            catch (Exception ex)
            {
                // The error is shown with the exception message and also logged; the dialog stays
                // open either way.
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、前回送信日時をクリアできませんでした。\r\n\r\n{0}", ex.Message), this.Text);
                m_SystemInfo.WriteSystemLog(
                    60, CLogInfo.EServerModuleName.dneSvrMngr,
                    MethodBase.GetCurrentMethod().Name,
                    "エラー", "前回送信日時をクリアする際に例外が発生しました。", string.Empty, ex
                );
            }
        }

        /// <summary>
        /// 宛先追加ボタンクリックイベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void btnMDA_AddAddress_Click(object sender, EventArgs e)
        {
            // Collects the IDs of rows already in the grid and passes them to CAddAddressDlg; rows
            // whose ID text does not parse are left out of the set.
            ulong ulID = 0;
            var idSet = new HashSet<ulong>();
            for (int i = 0; i < this.dgvMDA_Address.RowCount; i++)
            {
                if (ulong.TryParse(this.dgvMDA_Address.Rows[i].Cells[ADDRESS_COLNUM_ID].Value.ToString(), out ulID))
                {
                    idSet.Add(ulID);
                }
            }

            using (var dlg = new CAddAddressDlg(m_OptionInfo, m_SystemInfo, idSet))
            {
                // Returns without changing the grid unless the add dialog ends with OK.
                if (DialogResult.OK != dlg.ShowDialog()) return;

                // Each selected ID is looked up in the master list, and only the first match adds
                // a row, always with type TO. IDs not found in the master list add nothing.
                foreach (var selID in dlg.SelAddressList)
                {
                    foreach (var info in m_OptionInfo.ToMasterInfo)
                    {
                        if (selID == info.ID)
                        {
                            int rowIX = this.dgvMDA_Address.Rows.Add();
                            // New rows are numbered from their index, so a third row gets 3; this
                            // keeps the numbering continuous with rows already present.
                            this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_NO].Value = rowIX + 1;
                            this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_TYPE].Value = CCommon.GetEnumMessage(CSchedulingInfo.EAddressType.TO, typeof(CSchedulingInfo.EAddressType));
                            this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_NAME].Value = info.MailAddress.DisplayName;
                            this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_ADDRESS].Value = info.MailAddress.Address;
                            this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_ID].Value = info.ID;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 宛先削除ボタンクリックイベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void btnMDA_DelAddress_Click(object sender, EventArgs e)
        {
            // Removes every selected row, then renumbers the rest from 1. For example, deleting
            // row 2 of 3 leaves the old row 3 numbered 2.
            foreach (var row in dgvMDA_Address.SelectedRows)
            {
                dgvMDA_Address.Rows.Remove((DataGridViewRow)row);
            }

            for (int i = 0; i < dgvMDA_Address.RowCount; i++)
            {
                dgvMDA_Address.Rows[i].Cells[ADDRESS_COLNUM_NO].Value
                    = (i + 1).ToString();
            }
        }

        #endregion

        /// <summary>
        /// OKﾎﾞﾀﾝｸﾘｯｸ時ｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄの発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ･ﾃﾞｰﾀ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK; the caller then reads
            // MailAlert and MailDataAlert.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ時ｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ・データ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so the dialog ends with
            // Cancel.
            Close();
        }

        /// <summary>
        /// ヘルプボタンクリック時ｲﾍﾞﾝﾄ
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発生源</param>
        /// <param name="e">ｲﾍﾞﾝﾄ・データ</param>
        private void CMailSettingDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the help topic for this dialog; the arguments are passed exactly as shown.
            SCServerHelp.ShowHelp(
                15,
                SCServerHelp.XDNS_DLG_Schedule_Prop_MailSet);
        }

        #endregion

        #region privateﾒｿｯﾄﾞ

        /// <summary>
        /// ダイアログの情報設定
        /// </summary>
        /// <param name="stMailAlert">メール通知情報</param>
        /// <param name="stMailDataAlert">メールデータアラート情報</param>
        private void SetDialogInfo(CSchedulingInfo.stMailAlert stMailAlert, CSchedulingInfo.stMailDataAlert stMailDataAlert)
        {
            #region メールアラート

            // Any value other than DO or NONE is shown as checked, the same as DO.
            switch (stMailAlert.eMailAlertDefault)
            {
                case CSchedulingInfo.EMailAlertDefault.DO:
                    chkBoxUseMailAlertDefault.Checked = true;
                    break;
                case CSchedulingInfo.EMailAlertDefault.NONE:
                    chkBoxUseMailAlertDefault.Checked = false;
                    break;
                default:
                    chkBoxUseMailAlertDefault.Checked = true;
                    break;
            }

            // The enum value is used directly as the combo index, which relies on the combo items
            // being in enum order.
            cmbMailAlert.SelectedIndex = (int)stMailAlert.eMailAlertKind;

            // As with the default flag, an unknown value is shown as checked.
            switch (stMailAlert.eExportSystemLog)
            {
                case CSchedulingInfo.EExportSystemLog.NONE:
                    chkBoxExportSystemLog.Checked = false;
                    break;
                case CSchedulingInfo.EExportSystemLog.DO:
                    chkBoxExportSystemLog.Checked = true;
                    break;
                default:
                    chkBoxExportSystemLog.Checked = true;
                    break;
            }

            #endregion

            #region メールデータアラート

            // Each group can be edited only when the option info switches that feature to YES; the
            // controls still hold and return the loaded values.
            gBoxMailAlert.Enabled = m_OptionInfo.UseMailAlert == COptionInfo.EUseMailAlert.YES;
            gBoxMailDataAlert.Enabled = m_OptionInfo.UseMailDataAlert == COptionInfo.EUseMailAlert.YES;
            // Any value other than NONE counts as using the default.
            chkBoxMDA_UseDefault.Checked = stMailDataAlert.eUseDefault != CSchedulingInfo.EMailAlertDefault.NONE;
            cmbMDA_Send.SelectedIndex = (int)stMailDataAlert.eMailDataAlertKind;
            chkBoxMDA_Detail.Checked = stMailDataAlert.fOutputDetail;
            txtMDA_Comment.Text = stMailDataAlert.strComment;
            cmbMDA_PathNotify.SelectedIndex = (int)stMailDataAlert.eNotifyPath;
            chkBoxMDA_ChangePath.Checked = stMailDataAlert.fChangeDataNaturePath;
            cmbMDA_SendInterval.SelectedIndex = (int)stMailDataAlert.eSendInterval;

            // With an ID of 0 or no stored time, the line ends in the dash; otherwise the stored
            // time is appended.
            txtMDA_LastSendDatetime.Text = string.Format("{0}:", "前回送信日時") + STR_LASTSEND_DATETIME_SPACE;
            var lastSendDatetime = DateTime.Now;
            if (m_ulID != 0 && m_alertMailXML.GetLastSendDatetime(m_ulID, out lastSendDatetime))
            {
                txtMDA_LastSendDatetime.Text += lastSendDatetime.ToString();
            }
            else
            {
                txtMDA_LastSendDatetime.Text += STR_LASTSEND_DATETIME_NONE;
            }

            // 宛先(ｺﾝﾄﾛｰﾙ)
            this.dgvMDA_Address.FocusOnReadOnlyColumn = true;
            // Whole-row selection lets the delete button work on SelectedRows. Several rows can be
            // selected for one delete.
            this.dgvMDA_Address.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMDA_Address.ReadOnly = false;
            this.dgvMDA_Address.RowHeadersVisible = false;
            this.dgvMDA_Address.AllowUserToResizeRows = false;
            this.dgvMDA_Address.AllowUserToAddRows = false;

            // CellStyle
            dgvMDA_Address.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvMDA_Address.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The row height is 20 pixels scaled for the current DPI.
            dgvMDA_Address.RowTemplate.Height = CCommon.CalcDpiPixel(20);
            dgvMDA_Address.MultiSelect = true;
            dgvMDA_Address.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // 共通項目
            dgvMDA_Address.AddColumn_TypeNumber("No", CImportHelper.CELLDATA_MAXLEN);
            // These four appended columns take indexes 0 to 3 until the type column is inserted.
            dgvMDA_Address.AddColumn_TypeString("名前", CImportHelper.CELLDATA_MAXLEN);
            dgvMDA_Address.AddColumn_TypeString("メールアドレス", CImportHelper.CELLDATA_MAXLEN);
            dgvMDA_Address.AddColumn_TypeNumber("管理ID", CImportHelper.CELLDATA_MAXLEN);

            // 種類
            var typeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            typeColumn.HeaderText = "種類";
            typeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            foreach (CSchedulingInfo.EAddressType address in Enum.GetValues(typeof(CSchedulingInfo.EAddressType)))
            {
                typeColumn.Items.Add(CCommon.GetEnumMessage(address, typeof(CSchedulingInfo.EAddressType)));
            }
            // Inserting at 1 gives the final order No, type, name, address, ID, which the
            // ADDRESS_COLNUM constants depend on.
            this.dgvMDA_Address.Columns.Insert(1, typeColumn);

            // The blank filler column goes after the ID column, so it does not shift the indexes
            // above.
            dgvMDA_Address.AddColumn_BlankAdjust();

            // 各幅
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_NO].Width = 35;
            // Widths are set only for the visible columns; the ID column is hidden below.
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_TYPE].Width = 60;
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_NAME].Width = 150;
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_ADDRESS].Width = 192;

            // ReadONLY
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_NO].ReadOnly = true;
            // With No also read-only, the type combo is the only column the user can edit.
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_NAME].ReadOnly = true;
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_ADDRESS].ReadOnly = true;
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_ID].ReadOnly = true;

            // Hidden but kept, because it links each row back to its master entry when the struct
            // is rebuilt.
            this.dgvMDA_Address.Columns[ADDRESS_COLNUM_ID].Visible = false;

            // Each stored address is resolved against the master list, and entries whose ID is no
            // longer there are dropped from the grid. The type is shown as its enum message text,
            // which CreateMailDataAlert maps back to the enum.
            foreach (var info in stMailDataAlert.lstAddress)
            {
                foreach (var opt in m_OptionInfo.ToMasterInfo)
                {
                    if (info.ulID == opt.ID)
                    {
                        int rowIX = this.dgvMDA_Address.Rows.Add();
                        this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_NO].Value = rowIX + 1;
                        this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_TYPE].Value = CCommon.GetEnumMessage(info.eAddressType, typeof(CSchedulingInfo.EAddressType));
                        this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_NAME].Value = opt.MailAddress.DisplayName;
                        this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_ADDRESS].Value = opt.MailAddress.Address;
                        this.dgvMDA_Address.Rows[rowIX].Cells[ADDRESS_COLNUM_ID].Value = opt.ID;
                        break;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// メールデータアラート情報生成
        /// </summary>
        /// <returns>メールデータアラート情報</returns>
        private CSchedulingInfo.stMailDataAlert CreateMailDataAlert()
        {
            // Reused through ref for each row's type lookup.
            Enum enumValue = null;
            CSchedulingInfo.stAddress addressVal;
            CSchedulingInfo.stMailDataAlert stMailDataAlert;
            stMailDataAlert = new CSchedulingInfo.stMailDataAlert();
            // Init runs before the fields below are set; lstAddress is then filled from the grid.
            stMailDataAlert.Init();

            stMailDataAlert.eUseDefault = chkBoxMDA_UseDefault.Checked ? CSchedulingInfo.EMailAlertDefault.DO : CSchedulingInfo.EMailAlertDefault.NONE;
            // Each combo index is cast back to its enum, the reverse of SetDialogInfo.
            stMailDataAlert.eMailDataAlertKind = (CSchedulingInfo.EMailDataAlertKind)cmbMDA_Send.SelectedIndex;
            stMailDataAlert.fOutputDetail = chkBoxMDA_Detail.Checked;
            stMailDataAlert.strComment = txtMDA_Comment.Text;
            stMailDataAlert.eNotifyPath = (CSchedulingInfo.ENotifyPath)cmbMDA_PathNotify.SelectedIndex;
            stMailDataAlert.fChangeDataNaturePath = chkBoxMDA_ChangePath.Checked;
            stMailDataAlert.eSendInterval = (CSchedulingInfo.ESendInterval)cmbMDA_SendInterval.SelectedIndex;

            // The fields are copied back even for intervals that do not use them, so they survive
            // a change of interval.
            stMailDataAlert.nStartMonth = m_nStartMonth;
            stMailDataAlert.nCutOffDate = m_nCutoffDate;
            stMailDataAlert.eStartDayOfTheWeek = m_enStartDayOfTheWeek;
            foreach (DataGridViewRow obj in this.dgvMDA_Address.Rows)
            {
                // A row whose type text does not map back to EAddressType is left out of the
                // result.
                if (!CCommon.GetEnumValue(obj.Cells[ADDRESS_COLNUM_TYPE].Value.ToString(), typeof(CSchedulingInfo.EAddressType), ref enumValue)) continue;
                // The ID cell holds the master ID written when the row was added, and it is stored
                // with the row's chosen type.
                addressVal.ulID = ulong.Parse(obj.Cells[ADDRESS_COLNUM_ID].Value.ToString());
                addressVal.eAddressType = (CSchedulingInfo.EAddressType)enumValue;
                stMailDataAlert.lstAddress.Add(addressVal);
            }

            return stMailDataAlert;
        }

        #endregion

    }
}
