/*
 * Shows and edits a group's name, comment, public folder setting and member list, then saves the
 * group on OK. The caller must set GroupInfo and UserInfo before the form loads, because Load
 * reads GroupInfo.SystemInfo and the group's fields and then fills the member list from the user
 * dictionary. The add and delete buttons change GroupInfo.MemberID directly. SetUserData redraws
 * the list from that MemberID list. The OK button writes the form values back into GroupInfo and
 * validates them through CheckValues, and only then creates or updates the group, depending on
 * Mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class CGroupPropertyDlg : CPropertyDlg
    {
        #region メンバ

        private CGroupInfo m_GroupInfo = null;
        /// <summary>
        /// Maps user IDs to user records. It is handed to the member picker and used to turn
        /// MemberID entries into list rows, where each value is cast to CUserInfo.
        /// </summary>
        private Dictionary<ulong, CJobInfo> m_dicUserInfo = null;
        private Dictionary<ulong, CJobInfo> m_dicFuncButtonInfo = null;

        /// <summary>
        /// A single sorter instance is kept and reused for every column-header click.
        /// </summary>
        private CListViewComp m_lvSorter = null;

        #endregion // メンバ

        #region プロパティ

        public CGroupInfo GroupInfo
        {
            get
            {
                return m_GroupInfo;
            }

            set
            {
                // A non-null group is also passed to the base dialog as its JobInfo; a null value
                // only clears this field.
                if (null != value)
                {
                    this.JobInfo = value;
                }

                m_GroupInfo = value;
            }
        }

        public Dictionary<ulong, CJobInfo> UserInfo
        {
            set
            {
                m_dicUserInfo = value;
            }
        }

        public Dictionary<ulong, CJobInfo> FuncButtonInfo
        {
            set
            {
                m_dicFuncButtonInfo = value;
            }
        }

        #endregion // プロパティ

        #region コンストラクタ

        public CGroupPropertyDlg(EJobPropertyMode eMode, string strCaption, CLogClient LogClient)
             : base(eMode, strCaption, LogClient)
        {
            InitializeComponent();

            this.Mode = eMode;
            this.LogClient = LogClient;

            // Created here so that lvMembers_ColumnClick can reuse it without a null check.
            m_lvSorter = new CListViewComp();
        }

        #endregion // コンストラクタ

        #region イベント ハンドラ

        private void CGroupPropertyDlg_Load(object sender, EventArgs e)
        {
            if (Mode == EJobPropertyMode.JOB_PROPERTY_MODE_READONLY)
            {
                labelFolderPublic.Enabled = false;
                textFolderPublic.Enabled = false;
                btnFolderPublic.Enabled = false;

                btnAddMember.Enabled = false;
                btnDeleteMember.Enabled = false;
                labelMembers.Enabled = false;
                lvMembers.Enabled = false;
            }
            else
            {
                // Folder and member controls are enabled only for administrators; read-only mode
                // disables them no matter who the user is.
                bool isAdmin = this.GroupInfo.SystemInfo.IsAdministrator();

                labelFolderPublic.Enabled = isAdmin;
                textFolderPublic.Enabled = isAdmin;
                btnFolderPublic.Enabled = isAdmin;

                btnAddMember.Enabled = isAdmin;
                btnDeleteMember.Enabled = isAdmin;
                labelMembers.Enabled = isAdmin;
                lvMembers.Enabled = isAdmin;
            }

            this.Text = this.Caption;
            labelJobName.Text = "グループ名：";
            textboxJobName.MaxByteLength = 100;
            textboxJobName.Text = m_GroupInfo.Name;
            textboxComment.Text = m_GroupInfo.Comment;

            chkboxFolderPublicControl.Text = "DataNature Smartフォルダーを公開する";
            // Setting Checked to false and then true makes sure CheckedChanged fires at least
            // once, so the folder box and button get their enabled state from the label's state
            // before the real value is applied.
            chkboxFolderPublicControl.Checked = false;
            chkboxFolderPublicControl.Checked = true;
            chkboxFolderPublicControl.Checked = (m_GroupInfo.PublicColderControl == CGroupInfo.EPublicColderControl.DO);
            labelFolderPublic.Text = "フォルダーの公開：";
            textFolderPublic.Text = m_GroupInfo.FolderPublic;

            labelMembers.Text = "所属メンバー：";
            lvMembers.HideSelection = false;
            lvMembers.FullRowSelect = true;
            lvMembers.View = System.Windows.Forms.View.Details;
            lvMembers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            lvMembers.BeginUpdate();
            // Clear removes both items and columns, so the two columns are rebuilt from scratch
            // each time the form loads.
            lvMembers.Clear();

            lvMembers.Columns.Add(new ColumnHeader());
            lvMembers.Columns[0].Text = "ユーザー名";
            lvMembers.Columns[0].Width = 150;
            lvMembers.Columns.Add(new ColumnHeader());
            lvMembers.Columns[1].Text = "コメント";
            lvMembers.Columns[1].Width = 200;

            lvMembers.EndUpdate();

            btnAddMember.Text = "メンバーの追加";
            btnDeleteMember.Text = "メンバーの削除";

            // For this fixed group ID the member buttons are turned off even for administrators,
            // because this check runs after the admin settings.
            if ( 23 == m_GroupInfo.JobID )
            {
                //全ユーザーは編集不可
                btnAddMember.Enabled = false;
                btnDeleteMember.Enabled = false;
            }

            this.PropertyGrid.Visible = false;
            this.btnExecute.Visible = false;

            this.PropertyGrid.Anchor = ( ( ( AnchorStyles.Top
                                             | AnchorStyles.Bottom )
                                           | AnchorStyles.Left )
                                         | AnchorStyles.Right );

            // Right-aligns Cancel with the list's right edge and places OK to its left with a
            // margin gap; with the designer sizes the list ends at 119+400=519.
            this.btnCancel.Left = lvMembers.Right - btnCancel.Width;
            this.btnOK.Left = this.btnCancel.Left - this.btnOK.Width - Margin.Right;

            // Shrinks the form by the toolstrip's height.
            this.Height = this.Size.Height - this.toolStrip1.Height;

            SetUserData();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The form values are copied into the group before validation, so a failed check still
            // leaves the edited values in GroupInfo.
            m_GroupInfo.FuncName = this.FuncName;
            m_GroupInfo.Name = textboxJobName.Text;
            m_GroupInfo.Comment = textboxComment.Text;
            m_GroupInfo.PublicColderControl = ( chkboxFolderPublicControl.Checked ? CGroupInfo.EPublicColderControl.DO : CGroupInfo.EPublicColderControl.NONE );

            m_GroupInfo.FolderPublic = textFolderPublic.Text;

            if ( true == CheckValues() )
            {
                switch ( this.Mode )
                {
                    case EJobPropertyMode.JOB_PROPERTY_MODE_CREATE:
                        m_GroupInfo.CreateJob();
                        break;

                    case EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE:
                        m_GroupInfo.UpdateJob();
                        break;
                }

                // In read-only mode neither switch case matches, so OK closes the form without
                // saving.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // DialogResult.None keeps the modal form open so the user can correct the input.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure: the base required-field check,
        /// then an empty folder path, then a folder that does not exist, then an empty
        /// Administrators group.
        /// </summary>
        protected override Boolean CheckValues()
        {
            //グループ名の必須項目チェック
            if ( false == base.CheckValues() )
            {
                return false;
            }

            //フォルダ公開ディレクトリの値チェック
            if ( true == chkboxFolderPublicControl.Checked && true == String.IsNullOrEmpty( textFolderPublic.Text ) )
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("パブリックフォルダーを設定してください。", this.Text);

                return false;
            }

            // The folder only has to exist when publishing is checked; an unchecked box accepts
            // any path, including an empty one.
            if ( true == chkboxFolderPublicControl.Checked && false == Directory.Exists( textFolderPublic.Text ) )
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning( "DataNature Smartフォルダーが存在しません。", this.Text );

                return false;
            }

            if ( true == this.GroupInfo.Readonly )
            {
                // システムで提供されるグループ
                if ( 0 == textboxJobName.Text.CompareTo("Administrators" ) )
                {
                    // MemberID already reflects any adds and deletes made in this form, because
                    // the buttons change it directly.
                    if ( 0 >= m_GroupInfo.MemberID.Count )
                    {
                        // Administratorグループは、1人以上のユーザーを所属させる必要がある。
                        SCMessageBoxWrapper.ShowMsgBoxError("Administratorグループには、1人以上のユーザーを所属させる必要があります。", this.Text);

                        return false;
                    }
                }
            }

            return true;
        }

        private void btnAddMember_Click(object sender, EventArgs e)
        {
            using ( CSelectMemberDlg dlg = new CSelectMemberDlg( m_dicUserInfo ) )
            {
                if ( DialogResult.OK == dlg.ShowDialog() )
                {
                    List<ulong> tmpSelectUserList = dlg.MemberID;

                    // Picked IDs that are already members are skipped. Example: members [5,7] plus
                    // picked [7,9] gives [5,7,9].
                    for ( int i = 0; i < dlg.MemberID.Count; i++ )
                    {
                        if ( 0 > m_GroupInfo.MemberID.IndexOf(tmpSelectUserList[i]) )
                        {
                            m_GroupInfo.MemberID.Add(tmpSelectUserList[i]);
                        }
                    }

                    // Redraws the list only after the picker returns OK; a cancelled picker
                    // changes nothing.
                    SetUserData();
                }
            }
        }

        private void btnDeleteMember_Click(object sender, EventArgs e)
        {
            if ( null == lvMembers.SelectedItems )
            {
                return;
            }

            // Runs backwards because removing a row also removes it from SelectedItems, which
            // would shift the later indices.
            for ( int i = lvMembers.SelectedItems.Count - 1; 0 <= i; i-- )
            {
                // Each row's Tag holds its member ID as set by SetUserData, so the row can be
                // matched back to the ID list.
                int findJobIndex = m_GroupInfo.MemberID.IndexOf( (ulong)lvMembers.SelectedItems[i].Tag );

                m_GroupInfo.MemberID.RemoveAt( findJobIndex );

                lvMembers.SelectedItems[i].Remove();
            }
        }

        private void SetUserData()
        {
            // With no members it returns early and leaves the view as it was.
            if ( 0 >= m_GroupInfo.MemberID.Count)
            {
                return;
            }

            lvMembers.BeginUpdate();
            lvMembers.Items.Clear();

            for ( int i = 0; i < m_GroupInfo.MemberID.Count; i++ )
            {
                ListViewItem lvItem = new ListViewItem();

                // IDs with no entry in the user dictionary still get a row that shows a not-found
                // message, so they can be seen and deleted.
                if (true == m_dicUserInfo.ContainsKey(m_GroupInfo.MemberID[i]))
                {
                    CUserInfo user = (CUserInfo)m_dicUserInfo[m_GroupInfo.MemberID[i]];

                    lvItem.Text = user.Name;
                    lvItem.Tag = user.JobID;
                    lvItem.SubItems.Add(user.Comment);
                    lvItem.SubItems.Add(user.JobID.ToString());
                }
                else
                {
                    lvItem.Text = string.Format("設定されたユーザー(ID:{0})が存在しません。", m_GroupInfo.MemberID[i]);
                    lvItem.Tag = m_GroupInfo.MemberID[i];
                    lvItem.SubItems.Add("");
                    lvItem.SubItems.Add("");
                }

                lvMembers.Items.Add(lvItem);
            }

            lvMembers.EndUpdate();
        }

        private void btnFolderPublic_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDilaog = new FolderBrowserDialog();
            
            folderBrowserDilaog.Description = "フォルダを選択してください。";
            // Opens the picker at the current path; the text box changes only when the user
            // confirms with OK.
            folderBrowserDilaog.SelectedPath = textFolderPublic.Text;

            if ( DialogResult.OK == folderBrowserDilaog.ShowDialog() )
            {
                textFolderPublic.Text = folderBrowserDilaog.SelectedPath;
            }

            folderBrowserDilaog.Dispose();
        }

        private void lvMembers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The clicked column becomes the sort key, and Sort reorders the rows right away.
            m_lvSorter.ColumnIndex = e.Column;

            this.lvMembers.ListViewItemSorter = m_lvSorter;

            lvMembers.Sort();
        }

        private void CGroupPropertyDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // ヘルプ付きダイアログにカレント表示中のヘルプを明示させる
            SCServerHelp.ShowHelp( SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_GroupProp );
        }

        private void chkboxFolderPublicControl_CheckedChanged(object sender, EventArgs e)
        {
            // The label's enabled state carries the read-only/admin decision made in Load, so
            // checking the box never unlocks the folder controls for a user without rights.
            this.textFolderPublic.Enabled = this.chkboxFolderPublicControl.Checked && this.labelFolderPublic.Enabled;
            this.btnFolderPublic.Enabled = this.chkboxFolderPublicControl.Checked && this.labelFolderPublic.Enabled;
        }

        #endregion // イベント ハンドラ
    }
}
