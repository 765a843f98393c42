/*
 * Shows a backup-settings object as a set of drop-down lists and a folder box, and writes each
 * user choice back into that object. The object is built in Job mode by the constructor or
 * supplied through FileBackupSettingInfo. InitControl, called from the Load handler, fills every
 * list from its enum and selects the stored value, and the commit handlers turn the chosen index
 * back into an enum value. In Option mode each list leaves out the Default value, so index and
 * enum number differ by one when reading and when writing. Two SelectedIndexChanged handlers
 * enable or disable the settings group and the folder panel from the stored values, and
 * ChangeLayoutComponents moves the same controls between the group box and the control itself.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileBackupSettingConrtol : UserControl
    {
        /// <summary>
        /// Chooses between the two layouts and index mappings; it starts as Job, which is also the
        /// mode the constructor passes to the new settings object.
        /// </summary>
        CFileBackupSettingInfo.EMode m_eMode = CFileBackupSettingInfo.EMode.Job;

        /// <summary>
        /// The settings being edited. Every commit handler writes straight into it and InitControl
        /// reads from it, so the object held here when InitControl runs decides what the lists
        /// show.
        /// </summary>
        CFileBackupSettingInfo m_cFileBackupSettingInfo;

        /// <summary>
        /// Setting the mode rearranges the controls at once through ChangeLayoutComponents, but it
        /// neither refills the lists nor replaces the settings object; the lists follow the new
        /// mode only when InitControl runs again.
        /// </summary>
        public CFileBackupSettingInfo.EMode Mode
        {
            get
            {
                return m_eMode;
            }
            set
            {
                // ChangeLayoutComponents works from its argument, so it can run before the field
                // takes the new mode.
                ChangeLayoutComponents(value);

                m_eMode = value;
            }
        }

        /// <summary>
        /// Kept out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public CFileBackupSettingInfo FileBackupSettingInfo
        {
            get
            {
                return m_cFileBackupSettingInfo;
            }
            // Replacing the object does not refresh the lists; call InitControl afterwards if the
            // control has already loaded.
            set
            {
                m_cFileBackupSettingInfo = value;
            }
        }

        /// <summary>
        /// The field initializer runs before this body, so the settings object made here is always
        /// built in Job mode, whatever Mode is set to later.
        /// </summary>
        public CFileBackupSettingConrtol()
        {
            InitializeComponent();

            m_cFileBackupSettingInfo = new CFileBackupSettingInfo(m_eMode);
        }

        /// <summary>
        /// Filling the lists here rather than in the constructor lets a caller set Mode and
        /// FileBackupSettingInfo after construction and before the lists are first filled.
        /// </summary>
        private void CFileBackupSettingConrtol_Load(object sender, System.EventArgs e)
        {
            InitControl();
        }

        /// <summary>
        /// Typed text reaches the settings only when focus leaves the box. While the folder panel
        /// or the settings group is disabled the box cannot take focus, so a folder shown from the
        /// default settings is never copied in through here.
        /// </summary>
        private void textBackup_Leave(object sender, System.EventArgs e)
        {
            m_cFileBackupSettingInfo.FileBackupFolder = textBackup.Text;
        }
        /// <summary>
        /// strDir is both the folder the dialog opens at and, through ref, the folder it returns;
        /// on any result other than OK the box and the settings stay as they were.
        /// </summary>
        private void btnBackup_Click(object sender, System.EventArgs e)
        {
            string strDir = textBackup.Text;

            // The chained assignment updates the box and the settings together, because choosing
            // through the button does not pass through the box's Leave handler.
            if (System.Windows.Forms.DialogResult.OK == CCommonFile.ShowFolderBrowserDialog(strDir, ref strDir, "バックアップフォルダーを指定してください。"))
                m_cFileBackupSettingInfo.FileBackupFolder = textBackup.Text = strDir;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for a choice made by the user, not when InitControl
        /// sets SelectedIndex, so filling the lists never writes back into the settings. In Option
        /// mode the list has no Default entry, so index 0 is stored as the value numbered 1; in Job
        /// mode index and value number are equal.
        /// </summary>
        private void cboxIsFileBackupExecute_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.IsFileBackupExecute = (CFileBackupSettingInfo.EIsFileBackupExecute)cboxIsFileBackupExecute.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.IsFileBackupExecute = (CFileBackupSettingInfo.EIsFileBackupExecute)cboxIsFileBackupExecute.SelectedIndex;

        }

        /// <summary>
        /// Also fires for programmatic changes, including the SelectedIndex assignment in
        /// InitControl, and decides from the stored setting rather than from the list. In Job mode
        /// None disables the group; Default disables it too when the default settings say None, and
        /// shows their folder; every other case enables it and shows this object's own folder.
        /// Option mode has no Default to resolve, so it only enables the group.
        /// </summary>
        private void cboxIsFileBackupExecute_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Job == m_eMode)
            {
                if (CFileBackupSettingInfo.EIsFileBackupExecute.None == m_cFileBackupSettingInfo.IsFileBackupExecute)
                {
                    gboxBackupSetting.Enabled = false;
                }
                else if (CFileBackupSettingInfo.EIsFileBackupExecute.Default == m_cFileBackupSettingInfo.IsFileBackupExecute
                    && CFileBackupSettingInfo.EIsFileBackupExecute.None == m_cFileBackupSettingInfo.DefaultFileBackupSettingInfo.IsFileBackupExecute)
                {
                    gboxBackupSetting.Enabled = false;

                    textBackup.Text = m_cFileBackupSettingInfo.DefaultFileBackupSettingInfo.FileBackupFolder;
                }
                else
                {
                    gboxBackupSetting.Enabled = true;

                    textBackup.Text = m_cFileBackupSettingInfo.FileBackupFolder;
                }
            }
            else
                gboxBackupSetting.Enabled = true;
        }

        /// <summary>
        /// Same index-to-enum conversion as the other commit handlers; in Option mode index 1 is
        /// stored as the location value numbered 2.
        /// </summary>
        private void cboxFileBackupLocation_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.FileBackupLocation = (CFileBackupSettingInfo.EFileBackupLocation)cboxFileBackupLocation.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.FileBackupLocation = (CFileBackupSettingInfo.EFileBackupLocation)cboxFileBackupLocation.SelectedIndex;
        }

        /// <summary>
        /// Enables the folder panel only when the stored location calls for a folder of its own. In
        /// Job mode SameFolder disables it and empties the box; Default disables it and shows the
        /// default settings' folder only when their location is Customize, otherwise leaving the
        /// text unchanged; any other value enables it and shows this object's folder. In Option
        /// mode only Customize enables it.
        /// </summary>
        private void cboxFileBackupLocation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Job == m_eMode)
            {
                if (CFileBackupSettingInfo.EFileBackupLocation.SameFolder == m_cFileBackupSettingInfo.FileBackupLocation)
                {
                    panelBackupFolder.Enabled = false;

                    textBackup.Text = "";
                }
                else
                {
                    if (CFileBackupSettingInfo.EFileBackupLocation.Default == m_cFileBackupSettingInfo.FileBackupLocation)
                    {
                        panelBackupFolder.Enabled = false;

                        if (CFileBackupSettingInfo.EFileBackupLocation.Customize == m_cFileBackupSettingInfo.DefaultFileBackupSettingInfo.FileBackupLocation)
                            textBackup.Text = m_cFileBackupSettingInfo.DefaultFileBackupSettingInfo.FileBackupFolder;
                    }
                    else
                    {
                        panelBackupFolder.Enabled = true;

                        textBackup.Text = m_cFileBackupSettingInfo.FileBackupFolder;
                    }
                }
            }
            else
            {
                if (CFileBackupSettingInfo.EFileBackupLocation.Customize == m_cFileBackupSettingInfo.FileBackupLocation)
                    panelBackupFolder.Enabled = true;
                else
                    panelBackupFolder.Enabled = false;
            }
        }

        /// <summary>
        /// Stored like the other lists, although the designer leaves this list and its label hidden
        /// and neither layout branch changes their Visible state.
        /// </summary>
        private void cboxFileBackupTarget_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.FileBackupTarget = (CFileBackupSettingInfo.EFileBackupTarget)cboxFileBackupTarget.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.FileBackupTarget = (CFileBackupSettingInfo.EFileBackupTarget)cboxFileBackupTarget.SelectedIndex;
        }

        /// <summary>
        /// In Option mode index 0 is stored as the position value numbered 1.
        /// </summary>
        private void cboxStringPosition_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.StringPosition = (CFileBackupSettingInfo.EStringPosition)cboxStringPosition.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.StringPosition = (CFileBackupSettingInfo.EStringPosition)cboxStringPosition.SelectedIndex;
        }

        /// <summary>
        /// Stored with the same mapping; choosing a kind changes no Enabled state, because this
        /// list has no SelectedIndexChanged handler.
        /// </summary>
        private void cboxStringKind_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.StringKind = (CFileBackupSettingInfo.EStringKind)cboxStringKind.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.StringKind = (CFileBackupSettingInfo.EStringKind)cboxStringKind.SelectedIndex;
        }

        /// <summary>
        /// The delimiter choice, shifted by one in Option mode like the others.
        /// </summary>
        private void cboxStringDelimiter_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.StringDelimiter = (CFileBackupSettingInfo.EStringDelimiter)cboxStringDelimiter.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.StringDelimiter = (CFileBackupSettingInfo.EStringDelimiter)cboxStringDelimiter.SelectedIndex;
        }

        /// <summary>
        /// In Job mode index 2 is stored as the compression value numbered 2; in Option mode the
        /// same index becomes 3.
        /// </summary>
        private void cboxIsCompression_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.IsCompression = (CFileBackupSettingInfo.EIsCompression)cboxIsCompression.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.IsCompression = (CFileBackupSettingInfo.EIsCompression)cboxIsCompression.SelectedIndex;
        }

        /// <summary>
        /// The action for an existing file of the same name, stored with the same mapping as the
        /// other lists.
        /// </summary>
        private void cboxWhenSameNameFileExists_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                m_cFileBackupSettingInfo.WhenSameNameFileExists = (CFileBackupSettingInfo.EWhenSameNameFileExists)cboxWhenSameNameFileExists.SelectedIndex + 1;
            else
                m_cFileBackupSettingInfo.WhenSameNameFileExists = (CFileBackupSettingInfo.EWhenSameNameFileExists)cboxWhenSameNameFileExists.SelectedIndex;
        }

        /// <summary>
        /// Rebuilds all eight lists from scratch, so calling it again after a mode or settings
        /// change shows the new state. Each block clears the list, adds one entry per enum value in
        /// ascending numeric order (the order Enum.GetValues returns), with text from
        /// CCommon.GetEnumMessage and without Default in Option mode, then selects the stored
        /// value. The plain index mapping lines up only if the values run 0, 1, 2 without gaps, and
        /// the Option-mode shift of one only if Default is the 0.
        /// </summary>
        public void InitControl()
        {
            //出力ファイルをバックアップする 
            cboxIsFileBackupExecute.Items.Clear();
            // Items.Clear leaves the index at -1, so any assignment of 0 or more below changes it
            // and fires SelectedIndexChanged, which sets the group's Enabled state; an assignment
            // of -1 would fire nothing.
            foreach (CFileBackupSettingInfo.EIsFileBackupExecute eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EIsFileBackupExecute)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EIsFileBackupExecute.Default != eState)
                    cboxIsFileBackupExecute.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EIsFileBackupExecute)));
            }
            // For a stored value numbered 2, Option mode selects index 1 and Job mode index 2. A
            // result of -1 leaves no item selected; anything below -1 or past the last item makes
            // ComboBox throw ArgumentOutOfRangeException.
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxIsFileBackupExecute.SelectedIndex = (int)m_cFileBackupSettingInfo.IsFileBackupExecute - 1;
            else
                cboxIsFileBackupExecute.SelectedIndex = (int)m_cFileBackupSettingInfo.IsFileBackupExecute;

            //バックアップ場所 
            cboxFileBackupLocation.Items.Clear();
            foreach (CFileBackupSettingInfo.EFileBackupLocation eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EFileBackupLocation)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EFileBackupLocation.Default != eState)
                    cboxFileBackupLocation.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EFileBackupLocation)));
            }
            // This assignment runs cboxFileBackupLocation_SelectedIndexChanged, which sets the
            // panel's Enabled state and may write the folder box; the folder block below then sets
            // the box again, so its text is the one that stays.
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxFileBackupLocation.SelectedIndex = (int)m_cFileBackupSettingInfo.FileBackupLocation - 1;
            else
                cboxFileBackupLocation.SelectedIndex = (int)m_cFileBackupSettingInfo.FileBackupLocation;

            //バックアップフォルダー 
            if (CFileBackupSettingInfo.EMode.Job == m_eMode)
            {
                // Matches the location handler's Default case: a Job-mode Default location whose
                // default settings use Customize shows the default folder. Every other case shows
                // this object's own folder, SameFolder included, even though the handler had just
                // emptied the box for it.
                if (CFileBackupSettingInfo.EFileBackupLocation.Default == m_cFileBackupSettingInfo.FileBackupLocation
                    && CFileBackupSettingInfo.EFileBackupLocation.Customize == m_cFileBackupSettingInfo.DefaultFileBackupSettingInfo.FileBackupLocation)
                    textBackup.Text = m_cFileBackupSettingInfo.DefaultFileBackupSettingInfo.FileBackupFolder;
                else
                    textBackup.Text = m_cFileBackupSettingInfo.FileBackupFolder;
            }
            else
                textBackup.Text = m_cFileBackupSettingInfo.FileBackupFolder;

            //バックアップ対象 
            cboxFileBackupTarget.Items.Clear();
            // Filled and selected the same way as the visible lists, though the target row is
            // hidden.
            foreach (CFileBackupSettingInfo.EFileBackupTarget eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EFileBackupTarget)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EFileBackupTarget.Default != eState)
                    cboxFileBackupTarget.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EFileBackupTarget)));
            }
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxFileBackupTarget.SelectedIndex = (int)m_cFileBackupSettingInfo.FileBackupTarget - 1;
            else
                cboxFileBackupTarget.SelectedIndex = (int)m_cFileBackupSettingInfo.FileBackupTarget;

            //位置 
            cboxStringPosition.Items.Clear();
            foreach (CFileBackupSettingInfo.EStringPosition eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EStringPosition)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EStringPosition.Default != eState)
                    cboxStringPosition.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EStringPosition)));
            }
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxStringPosition.SelectedIndex = (int)m_cFileBackupSettingInfo.StringPosition - 1;
            else
                cboxStringPosition.SelectedIndex = (int)m_cFileBackupSettingInfo.StringPosition;

            //付加文字列の種類 
            cboxStringKind.Items.Clear();
            foreach (CFileBackupSettingInfo.EStringKind eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EStringKind)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EStringKind.Default != eState)
                    cboxStringKind.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EStringKind)));
            }
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxStringKind.SelectedIndex = (int)m_cFileBackupSettingInfo.StringKind - 1;
            else
                cboxStringKind.SelectedIndex = (int)m_cFileBackupSettingInfo.StringKind;

            //付加文字列の区切り文字 
            cboxStringDelimiter.Items.Clear();
            foreach (CFileBackupSettingInfo.EStringDelimiter eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EStringDelimiter)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EStringDelimiter.Default != eState)
                    cboxStringDelimiter.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EStringDelimiter)));
            }
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxStringDelimiter.SelectedIndex = (int)m_cFileBackupSettingInfo.StringDelimiter - 1;
            else
                cboxStringDelimiter.SelectedIndex = (int)m_cFileBackupSettingInfo.StringDelimiter;

            //圧縮して保存する 
            cboxIsCompression.Items.Clear();
            foreach (CFileBackupSettingInfo.EIsCompression eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EIsCompression)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EIsCompression.Default != eState)
                    cboxIsCompression.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EIsCompression)));
            }
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxIsCompression.SelectedIndex = (int)m_cFileBackupSettingInfo.IsCompression - 1;
            else
                cboxIsCompression.SelectedIndex = (int)m_cFileBackupSettingInfo.IsCompression;

            //同一ファイル名が存在するときの処理
            cboxWhenSameNameFileExists.Items.Clear();
            foreach (CFileBackupSettingInfo.EWhenSameNameFileExists eState in System.Enum.GetValues(typeof(CFileBackupSettingInfo.EWhenSameNameFileExists)))
            {
                if (CFileBackupSettingInfo.EMode.Option != m_eMode || CFileBackupSettingInfo.EWhenSameNameFileExists.Default != eState)
                    cboxWhenSameNameFileExists.Items.Add(CCommon.GetEnumMessage(eState, typeof(CFileBackupSettingInfo.EWhenSameNameFileExists)));
            }
            if (CFileBackupSettingInfo.EMode.Option == m_eMode)
                cboxWhenSameNameFileExists.SelectedIndex = (int)m_cFileBackupSettingInfo.WhenSameNameFileExists - 1;
            else
                cboxWhenSameNameFileExists.SelectedIndex = (int)m_cFileBackupSettingInfo.WhenSameNameFileExists;
        }

        /// <summary>
        /// Moves the same control instances between two arrangements. Controls.Clear removes
        /// children without disposing them, so they can be added again, and adding a control that
        /// already has a parent takes it from that parent. Each row puts its label at iTop + 3
        /// beside its list at iLeft + 200, then moves iTop down by the list's height plus 12.
        /// </summary>
        public void ChangeLayoutComponents(CFileBackupSettingInfo.EMode eNewMode)
        {
            /// <summary>
            /// SuspendLayout メソッドを呼び出すと、PerformLayout メソッドをコールするまで Layout イベントが発生しなくなります。 
            /// SuspendLayout メソッドは、コントロールを大幅にサイズ変更または再配置する場合や、DockAnchorStyles を伴うコントロールをいくつか追加する場合などで使います。 
            /// ResumeLayout メソッドを呼び出すと、Layout イベントがすぐに発生し、Dock プロパティまたは Anchor プロパティが適用されます。 
            /// パフォーマンスを向上させるには、アプリケーションをビルド中に複数のレイアウトが発生しないように、ResumeLayout メソッドを呼び出す際に performLayout 引数を false に設定します。 
            /// </summary>
            this.SuspendLayout();

            // The labels are right-aligned in this width and the lists start right after it, so
            // each label's text ends where its list begins.
            int iLabelWidth = 200;
            int iLabelHeight = 15;

            // Job mode keeps the execute row at its designer position above the group box and lays
            // out the other rows inside the group box, in the group box's own coordinates.
            if (CFileBackupSettingInfo.EMode.Job == eNewMode)
            {
                // Takes off any rows that Option mode placed directly on this control, together
                // with the execute row and the group box, which are added back at the end.
                this.Controls.Clear();

                {
                    labelIsFileBackupExecute.Location = new Point(5, 12);
                    cboxIsFileBackupExecute.Location = new Point(166, 9);

                    int iLeft = 4;
                    int iTop = 22;
                    int iPaddingBottom = 12;

                    {
                        labelFileBackupLocation.Size = new Size(iLabelWidth, iLabelHeight);
                        // The 3-pixel drop brings the 15-pixel label nearer the middle of the
                        // taller list beside it.
                        labelFileBackupLocation.Location = new Point(iLeft, iTop + 3);
                        cboxFileBackupLocation.Location = new Point(iLeft + iLabelWidth, iTop);

                        // If the list is 23 pixels high, iTop goes from 22 to 22 + 23 + 12 = 57,
                        // where the folder panel starts; the panel's 30 pixels then take the next
                        // row to 99.
                        iTop = iTop + cboxFileBackupLocation.Size.Height + iPaddingBottom;

                        panelBackupFolder.Location = new Point(iLeft, iTop);

                        {
                            labelBackup.Size = new Size(iLabelWidth, iLabelHeight);
                            labelBackup.Location = new Point(0, 5);
                        }

                        iTop = iTop + panelBackupFolder.Size.Height + iPaddingBottom;
                    }

                    {
                        // With 23-pixel lists the rows from here start at 99, 134, 169, 204, 239
                        // and 274, the last one being the target row.
                        labelStringPosition.Size = new Size(iLabelWidth, iLabelHeight);
                        labelStringPosition.Location = new Point(iLeft, iTop + 3);
                        cboxStringPosition.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxStringPosition.Size.Height + iPaddingBottom;

                        labelStringKind.Size = new Size(iLabelWidth, iLabelHeight);
                        labelStringKind.Location = new Point(iLeft, iTop + 3);
                        cboxStringKind.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxStringKind.Size.Height + iPaddingBottom;

                        labelStringDelimiter.Size = new Size(iLabelWidth, iLabelHeight);
                        labelStringDelimiter.Location = new Point(iLeft, iTop + 3);
                        cboxStringDelimiter.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxStringDelimiter.Size.Height + iPaddingBottom;

                        labelIsCompression.Size = new Size(iLabelWidth, iLabelHeight);
                        labelIsCompression.Location = new Point(iLeft, iTop + 3);
                        cboxIsCompression.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxIsCompression.Size.Height + iPaddingBottom;

                        labelWhenSameNameFileExists.Size = new Size(iLabelWidth, iLabelHeight);
                        labelWhenSameNameFileExists.Location = new Point(iLeft, iTop + 3);
                        cboxWhenSameNameFileExists.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxWhenSameNameFileExists.Size.Height + iPaddingBottom;

                        labelFileBackupTarget.Size = new Size(iLabelWidth, iLabelHeight);
                        labelFileBackupTarget.Location = new Point(iLeft, iTop + 3);
                        cboxFileBackupTarget.Location = new Point(iLeft + iLabelWidth, iTop);
                    }

                    {
                        // Moves every row back into the group box, undoing the Option branch.
                        gboxBackupSetting.Controls.Add(cboxWhenSameNameFileExists);
                        gboxBackupSetting.Controls.Add(labelWhenSameNameFileExists);
                        gboxBackupSetting.Controls.Add(cboxIsCompression);
                        gboxBackupSetting.Controls.Add(labelIsCompression);
                        gboxBackupSetting.Controls.Add(cboxStringDelimiter);
                        gboxBackupSetting.Controls.Add(labelStringDelimiter);
                        gboxBackupSetting.Controls.Add(cboxStringKind);
                        gboxBackupSetting.Controls.Add(labelStringKind);
                        gboxBackupSetting.Controls.Add(cboxStringPosition);
                        gboxBackupSetting.Controls.Add(labelStringPosition);
                        gboxBackupSetting.Controls.Add(cboxFileBackupTarget);
                        gboxBackupSetting.Controls.Add(labelFileBackupTarget);
                        gboxBackupSetting.Controls.Add(cboxFileBackupLocation);
                        gboxBackupSetting.Controls.Add(labelFileBackupLocation);
                        gboxBackupSetting.Controls.Add(panelBackupFolder);
                    }

                    // Option mode hides the group box, so it is shown again here.
                    gboxBackupSetting.Visible = true;

                    // Controls.Clear above removed these three, so the execute row and the group
                    // box are added back here.
                    this.Controls.Add(labelIsFileBackupExecute);
                    this.Controls.Add(cboxIsFileBackupExecute);
                    this.Controls.Add(gboxBackupSetting);
                }
            }
            else if (CFileBackupSettingInfo.EMode.Option == eNewMode)
            {
                {
                    // Option mode empties and hides the group box, which stays a child of this
                    // control, and places every row, the execute row included, directly on the
                    // control starting at y = 9.
                    gboxBackupSetting.Controls.Clear();
                    gboxBackupSetting.Visible = false;

                    int iLeft = 4;
                    int iTop = 9;
                    int iPaddingBottom = 12;

                    {
                        // With AutoSize off and the text right-aligned, this label takes the fixed
                        // 200-pixel width, so its text ends at its list like the other rows.
                        labelIsFileBackupExecute.AutoSize = false;
                        labelIsFileBackupExecute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        labelIsFileBackupExecute.Size = new Size(iLabelWidth, iLabelHeight);
                        labelIsFileBackupExecute.Location = new Point(iLeft, iTop + 3);
                        cboxIsFileBackupExecute.Location = new Point(iLeft + iLabelWidth, iTop);

                        // With 23-pixel lists the location row starts at 9 + 35 = 44 and the
                        // folder panel at 79; after the panel's 30 pixels the position row starts
                        // at 121.
                        iTop = iTop + cboxIsFileBackupExecute.Size.Height + iPaddingBottom;

                        labelFileBackupLocation.Size = new Size(iLabelWidth, iLabelHeight);
                        labelFileBackupLocation.Location = new Point(iLeft, iTop + 3);
                        cboxFileBackupLocation.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxFileBackupLocation.Size.Height + iPaddingBottom;

                        panelBackupFolder.Location = new Point(iLeft, iTop);

                        {
                            labelBackup.Size = new Size(iLabelWidth, iLabelHeight);
                            labelBackup.Location = new Point(0, 5);
                        }

                        iTop = iTop + panelBackupFolder.Size.Height + iPaddingBottom;
                    }

                    {
                        // Each later row sits 35 pixels lower than the one before: 156, 191, 226,
                        // 261 and 296 with 23-pixel lists.
                        labelStringPosition.Size = new Size(iLabelWidth, iLabelHeight);
                        labelStringPosition.Location = new Point(iLeft, iTop + 3);
                        cboxStringPosition.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxStringPosition.Size.Height + iPaddingBottom;

                        labelStringKind.Size = new Size(iLabelWidth, iLabelHeight);
                        labelStringKind.Location = new Point(iLeft, iTop + 3);
                        cboxStringKind.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxStringKind.Size.Height + iPaddingBottom;

                        labelStringDelimiter.Size = new Size(iLabelWidth, iLabelHeight);
                        labelStringDelimiter.Location = new Point(iLeft, iTop + 3);
                        cboxStringDelimiter.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxStringDelimiter.Size.Height + iPaddingBottom;

                        labelIsCompression.Size = new Size(iLabelWidth, iLabelHeight);
                        labelIsCompression.Location = new Point(iLeft, iTop + 3);
                        cboxIsCompression.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxIsCompression.Size.Height + iPaddingBottom;

                        labelWhenSameNameFileExists.Size = new Size(iLabelWidth, iLabelHeight);
                        labelWhenSameNameFileExists.Location = new Point(iLeft, iTop + 3);
                        cboxWhenSameNameFileExists.Location = new Point(iLeft + iLabelWidth, iTop);

                        iTop = iTop + cboxWhenSameNameFileExists.Size.Height + iPaddingBottom;

                        labelFileBackupTarget.Size = new Size(iLabelWidth, iLabelHeight);
                        labelFileBackupTarget.Location = new Point(iLeft, iTop + 3);
                        cboxFileBackupTarget.Location = new Point(iLeft + iLabelWidth, iTop);
                    }

                    // The group box was emptied above, so these controls have no parent until they
                    // are added here; the execute row and the hidden group box are already
                    // children of this control and stay.
                    this.Controls.Add(cboxWhenSameNameFileExists);
                    this.Controls.Add(labelWhenSameNameFileExists);
                    this.Controls.Add(cboxIsCompression);
                    this.Controls.Add(labelIsCompression);
                    this.Controls.Add(cboxStringDelimiter);
                    this.Controls.Add(labelStringDelimiter);
                    this.Controls.Add(cboxStringKind);
                    this.Controls.Add(labelStringKind);
                    this.Controls.Add(cboxStringPosition);
                    this.Controls.Add(labelStringPosition);
                    this.Controls.Add(cboxFileBackupTarget);
                    this.Controls.Add(labelFileBackupTarget);
                    this.Controls.Add(cboxFileBackupLocation);
                    this.Controls.Add(labelFileBackupLocation);
                    this.Controls.Add(panelBackupFolder);
                }
            }

            // One layout pass once all the moves and parent changes are done.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
