/*
 * Lets the user pick jobs from a checkbox copy of the caller's job tree and export them into a
 * single archive file. On Load, InitControl places the caller's root node at the top, adds clones
 * of its child subtrees, and checks the caller's active node. Check changes cascade down to
 * descendants and up to ancestors; the m_fCheckEvent flag stops the cascade from re-entering the
 * handler. On OK the user chooses a path, and GetCheckedItems collects the IDs of checked,
 * writable filter and auto-filter jobs. Export then writes those IDs as XML and copies the system
 * file and filter folders into a temporary Export folder, which is zipped to the chosen path. Each
 * run is written to the operation log, after which the temporary folder is deleted.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>ジョブエクスポートダイアログ</summary>
    public class CExportJobDlg : Form
    {
        #region メンバ変数

        /// <summary>
        /// Provides JobInfo lookups by ulong ID, the system folders and file paths, the image list
        /// and the operation log.
        /// </summary>
        private CDneSvrDataMngr m_SvrDataMngr;
        /// <summary>ルートノード</summary>
        private TreeNode m_RootNode;
        /// <summary>アクティブノード</summary>
        private TreeNode m_SelectedNode;
        /// <summary>エクスポートを行うジョブIDリスト</summary>
        private List<ulong> m_listCheckedItems;
        /// <summary>イベント時の処理か否かフラグ</summary>
        private bool m_fCheckEvent;
        /// <summary>保存ダイアログ</summary>
        private SaveFileDialog m_SaveFileDialog = new SaveFileDialog();

        #endregion

        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private Button btnOK;
        /// <summary>
        /// Its nodes carry the same ulong job ID Tags as the caller's tree, which GetCheckedItems
        /// and the icon lookups depend on.
        /// </summary>
        public TreeView tvJobs;

        /// <summary>コンストラクタ</summary>
        private CExportJobDlg()
        {
            // Leaves every member field unset, so this constructor only serves the designer;
            // InitControl cannot run on an instance built this way.
            InitializeComponent();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="cDneSvrDataMngr">サーバーデータ管理クラス</param>
        /// <param name="cRootNode">ルートノード</param>
        /// <param name="cSelectedNode">アクティブノード</param>
        /// <param name="cImageList">イメージリスト</param>
        public CExportJobDlg(CDneSvrDataMngr cDneSvrDataMngr,
            TreeNode cRootNode, TreeNode cSelectedNode, ImageList cImageList)
        {
            InitializeComponent();

            m_SvrDataMngr = cDneSvrDataMngr;
            m_RootNode = cRootNode;
            m_SelectedNode = cSelectedNode;
            // The tree's icons come from the manager's image list, which must contain the keys set
            // by SetIconImageKey.
            this.tvJobs.ImageList = m_SvrDataMngr.System.ImageList;

            // This list is refilled on every OK click and read by Export to build the ID list.
            m_listCheckedItems = new List<ulong>();
        }

        private void CExportJobDlg_Load(object sender, EventArgs e)
        {
            // The tree is built when the form loads, not at construction, so the caller's nodes
            // are read at the moment the dialog is shown.
            InitControl();
        }

        /// <summary>プロジェクトの出力</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool ret = false;
            StringBuilder sbExportFolder = null;
            StringBuilder sbExportPath = null;
            bool bIsException = false;
            string resultStr = "";
            string msgResult = "";
            // This is captured before the save dialog changes FileName, so a path-too-long failure
            // can put the previous name back.
            string strTmpFileName = m_SaveFileDialog.FileName; // 例外時の復帰用

            try
            {
                // If the save dialog is cancelled, or the path-length check fails below, nothing
                // is exported, but the finally block still writes a log entry with an empty
                // result.
                if (DialogResult.OK == m_SaveFileDialog.ShowDialog())
                {
                    if (!CCommonFile.CheckFilePathLength(m_SaveFileDialog.FileName, true))
                    {
                        return;
                    }

                    sbExportPath = new StringBuilder(m_SaveFileDialog.FileName);
                    // The working folder is an Export subfolder of the system temp folder; it is
                    // deleted again in the finally block.
                    sbExportFolder = new StringBuilder(CCommonFile.CheckYenMark(Path.Combine(m_SvrDataMngr.System.FolderTemp, "Export")));

                    // The list is cleared first because the dialog stays open after a failed or
                    // empty export, and the next OK click refills it.
                    m_listCheckedItems.Clear();
                    // ジョブIDをリストへ格納
                    GetCheckedItems(tvJobs.Nodes[0]);

                    // The three steps are chained with &&, so a failed step skips the rest; for
                    // example, a failed Export leaves ret false and no zip file is created.
                    if (m_listCheckedItems.Count > 0)
                    {
                        // 作業用ディレクトリ
                        if (SCDneDataMngrCommon.IsExistsAndCreateDirectory(sbExportFolder.ToString())
                            // xmlファイルへ出力。ジョブファイルをコピー
                            && Export(sbExportFolder.ToString())
                            // zip生成
                            && CImportHelper.CreateZipFile(sbExportFolder, sbExportPath, new StringBuilder("datanature")))
                        {
                            ret = true;
                        }

                        if (ret)
                        {
                            resultStr = "成功";
                            SCMessageBoxWrapper.ShowMsgBoxInformation(
                                "ジョブを正常にエクスポートしました。", this.Text);

                            // ダイアログを閉じる
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            resultStr = "エラー";
                            SCMessageBoxWrapper.ShowMsgBoxError(
                                "問題が検出されたため、ジョブのエクスポートを中止します。", this.Text);
                            DialogResult = DialogResult.None;
                        }
                    }
                    else
                    {
                        // Reached when no checked node qualifies, for example when only read-only
                        // jobs or jobs of other kinds are checked.
                        resultStr = "警告";
                        msgResult = "エクスポートする情報がありません。";
                        SCMessageBoxWrapper.ShowMsgBoxInformation(msgResult, this.Text);
                        DialogResult = DialogResult.None;
                    }
                }
            }
            catch (PathTooLongException Exception)
            {
                // This path skips both the log entry and the temporary folder cleanup, because the
                // finally block only acts when bIsException is false.
                m_SaveFileDialog.FileName = strTmpFileName;
                bIsException = true;
                SCMessageBoxWrapper.ShowMsgBoxError(Exception.Message, this.Text);


                DialogResult = DialogResult.None;
            }
            catch (Exception Exception)
            {
                DialogResult = DialogResult.None;
                resultStr = "エラー";
                msgResult += CEventLog.MakeExceptionMessage(
                    "エクスポート中に例外が発生しました。", Exception);

                // エラーメッセージ表示
                SCMessageBoxWrapper.ShowMsgBoxError(msgResult, this.Text);

                // A partially written archive at the chosen path is removed so that no broken file
                // is left behind.
                if (File.Exists(sbExportPath.ToString()))
                {
                    File.Delete(sbExportPath.ToString());
                }
            }
            finally
            {
                // The log records the result text, the chosen file name and any exception message
                // for every path except PathTooLongException.
                if (!bIsException)
                {
                    // ログに書き込む
                    m_SvrDataMngr.System.WriteOperationLog(
                        CLogInfo.EOpeLogCategory.TOOL,
                        CCommon.GetEnumMessage(CLogInfo.EOpeLogActionCode.EXPORT, typeof(CLogInfo.EOpeLogActionCode)),
                        resultStr,
                        m_SaveFileDialog.FileName,
                        msgResult,
                        "");

                    // 追加したディレクトリを削除
                    if (sbExportFolder != null && Directory.Exists(sbExportFolder.ToString()))
                    {
                        // The whole working folder, including the copied Filter and AutoFilter
                        // trees, is removed recursively.
                        Directory.Delete(sbExportFolder.ToString(), true);
                    }
                }
            }
        }

        /// <summary>ダイアログを閉じる</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>noteのチェックボック説の変更</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void tvJobs_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // TreeNodeCheck sets Checked on other nodes, and each of those changes raises
            // AfterCheck again; the flag makes those nested events return at once.
            if (!m_fCheckEvent)
            {
                TreeNodeCheck(e.Node);
                // Clearing the selection keeps any node from staying highlighted after its
                // checkbox is clicked.
                this.tvJobs.SelectedNode = null;
            }
        }

        private void tvJobs_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Only the top-level node is protected, so the root entry always stays expanded; child
            // nodes can still collapse.
            if (e.Node.Parent == null)
            {
                e.Cancel = true;
            }
        }

        private void tvJobs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any selection not made with the mouse, such as keyboard navigation or
            // Expand/EnsureVisible during setup, is cleared straight away.
            if (e.Action != TreeViewAction.ByMouse)
            {
                this.tvJobs.SelectedNode = null;
                return;
            }
        }

        private void CExportJobDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Export);
        }

        /// <summary>ダイアログを初期化する</summary>
        private void InitControl()
        {
            // ダイアログタイトル
            this.Text = "エクスポート";

            // ダイアログボタン
            btnOK.Text = "出力...";
            btnCancel.Text = "閉じる";

            // The tree is rebuilt from scratch, so the dialog always reflects the caller's nodes
            // at load time.
            tvJobs.Nodes.Clear();
            //********************************************************************************
            //ジョブエクスプローラツールボックスで選択されているジョブを第一階層として追加
            TreeNode tnTemp = tvJobs.Nodes.Add(m_RootNode.Text);
            // The root node is added as a plain text node; its icon is looked up through its ulong
            // Tag, which must be a key in JobInfo.
            SCDneSvrMngrCommon.SetIconImageKey(m_SvrDataMngr.JobInfo[(ulong)m_RootNode.Tag], tnTemp);
            //********************************************************************************
            //プロジェクトファイルの出力先を決める Startup path
            string strDefaultPath = "";
            // The public documents folder becomes the save dialog's starting directory.
            CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.PublicDoc, out strDefaultPath);
            //********************************************************************************
            //SaveFileDialogのプロパティを指定する
            m_SaveFileDialog.AddExtension = true;
            m_SaveFileDialog.CheckFileExists = false;
            m_SaveFileDialog.CheckPathExists = true;
            m_SaveFileDialog.DefaultExt = "export";
            m_SaveFileDialog.DereferenceLinks = true;
            m_SaveFileDialog.Filter = "エクスポートファイル(*.export)|*.export|すべてのファイル|*.*";
            m_SaveFileDialog.FilterIndex = 0;
            m_SaveFileDialog.InitialDirectory = strDefaultPath;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so choosing a folder here does not affect later relative paths.
            m_SaveFileDialog.RestoreDirectory = true;
            m_SaveFileDialog.ShowHelp = false;
            m_SaveFileDialog.SupportMultiDottedExtensions = false;
            m_SaveFileDialog.Title = "エクスポート";
            m_SaveFileDialog.ValidateNames = true;
            //********************************************************************************
            // ジョブエクスプローラツールボックスで選択されているジョブの第二階層をコピーcloneを利用　各要素をTreeに追加
            TreeNode node;
            foreach (TreeNode ndTemp in this.m_RootNode.Nodes)
            {
                // Clone copies the whole subtree, including the Tags and check states, but only
                // the top clone's icon is refreshed here; its descendants keep their cloned image
                // keys.
                node = (TreeNode)ndTemp.Clone();
                SCDneSvrMngrCommon.SetIconImageKey(m_SvrDataMngr.JobInfo[(ulong)ndTemp.Tag], node);
                this.tvJobs.Nodes[0].Nodes.Add(node);
            }
            // ジョブエクスプローラツールボックスで選択されている要素
            TreeNode tnSelected = CCommon.GetNode(m_SelectedNode.FullPath, tvJobs.Nodes);
            // ダイアログを開いた際のアクティブノードチェックをいれる
            tnSelected.Checked = true;
            // Setting Checked on the active node above raised AfterCheck while the flag was false,
            // so its subtree and ancestors are already checked by now. This loop then expands
            // every ancestor so that EnsureVisible can scroll the node into view.
            for (TreeNode tnLocation = tnSelected; tnLocation.Parent != null; tnLocation = tnLocation.Parent)
            {
                tnLocation.Parent.Expand();
            }
            tnSelected.EnsureVisible();
        }

        /// <summary>チェックをいれる操作</summary>
        /// <param name="TargetNode">イベント発生ノード</param>
        private void TreeNodeCheck(TreeNode TargetNode)
        {
            // The flag is held for the whole cascade and cleared only at the end.
            m_fCheckEvent = true;

            // チェックをすべてON、すべてOFFへすべてにチェックをつける
            if (TargetNode.Level == 0)
            {
                // Checking or unchecking the top-level node applies that state to every node in
                // the tree.
                CallRecursiveChecked(this.tvJobs, this.tvJobs.Nodes[0].Checked);
            }
            else
            {
                // 全てにチェックを付ける(TargetNode以下の子も)
                RecursiveChecked(TargetNode, TargetNode.Checked);
                // ノードがチェックされた場合は親ノードにもチェックをつける
                if (TargetNode.Checked)
                {
                    // Checking a node also checks all of its ancestors, so checking a grandchild
                    // checks its parent and the root. Unchecking a node never unchecks its
                    // ancestors.
                    TreeNode tnParent = TargetNode;
                    while (null != tnParent.Parent)
                    {
                        tnParent = tnParent.Parent;
                        tnParent.Checked = true;
                    }
                }
            }
            m_fCheckEvent = false;
        }

        /// <summary>チェックボックスの操作</summary>
        /// <param name="tnValue"> ノード</param>
        /// <param name="fChecked"> チェックフラグ</param>
        private void RecursiveChecked(TreeNode tnValue, bool fChecked)
        {
            // Each node is set before its children, depth first; each assignment raises
            // AfterCheck, which the caller's flag suppresses.
            tnValue.Checked = fChecked;
            // チェックボックスの操作（再起処理）
            foreach (TreeNode tnTmp in tnValue.Nodes)
            {
                RecursiveChecked(tnTmp, fChecked);
            }
        }

        /// <summary>チェックボックスの操作</summary>
        /// <param name="tvValue"> ツリーバイュウ</param>
        /// <param name="fChecked"> チェックフラグ</param>
        private void CallRecursiveChecked(TreeView tvValue, bool fChecked)
        {
            // すべてにチェックボックスを付ける
            foreach (TreeNode ndTemp in tvValue.Nodes)
            {
                // The tree only ever has one top-level node, so this loop visits the root's entire
                // subtree.
                RecursiveChecked(ndTemp, fChecked);
            }
        }

        /// <summary>エクスポートするジョブをリストに格納</summary>
        /// <param name="tnValue">ノード</param>
        private void GetCheckedItems(TreeNode tnValue)
        {
            // A node contributes its ID only if it is checked, its Tag is a ulong known to
            // JobInfo, the ID is not already listed, the job is not read-only, and its kind is
            // FILTER or AUTOFILTER.
            if (tnValue.Checked && (tnValue.Tag is ulong))
            {
                ulong iJobID = (ulong)tnValue.Tag;
                if (m_SvrDataMngr.JobInfo.ContainsKey(iJobID) && (!m_listCheckedItems.Contains(iJobID))
                    && (!m_SvrDataMngr.JobInfo[iJobID].Readonly) /* 読み取り専用ではない */)
                {
                    // フィルターかプロジェクトのだけ
                    if (((m_SvrDataMngr.JobInfo[iJobID].FuncKind == CJobInfo.EFuncKind.FILTER) ||
                        (m_SvrDataMngr.JobInfo[iJobID].FuncKind == CJobInfo.EFuncKind.AUTOFILTER)))
                    {
                        m_listCheckedItems.Add(iJobID);
                    }
                }
            }
            // Children are always visited whether or not the parent was checked, so a checked
            // descendant under an unchecked folder is still collected.
            foreach (TreeNode ndTemp in tnValue.Nodes)
            {
                GetCheckedItems(ndTemp);
            }
        }

        /// <summary>エクスポートする時の処理</summary>
        /// <param name="strFolderExport">エクスポートするフォルダ</param>
        private bool Export(string strFolderExport)
        {
            try
            {
                // Both files go directly into the working folder, so they sit at the root of the
                // zip archive.
                string exportIdPath = Path.Combine(strFolderExport, "ExportId.xml");
                string itemsPath = Path.Combine(strFolderExport, "ExportItem.xml");
                StreamWriter Wr = new StreamWriter(exportIdPath, false, System.Text.Encoding.GetEncoding("UTF-8"));
                XmlTextWriter XWr = new XmlTextWriter(Wr);
                XWr.Formatting = Formatting.Indented;

                // The output nests DNApp, DneSvrMngr and Export, each with version 1.0; for two
                // IDs, 5 and 9, Export carries count="2" and holds two Item elements, with ID="5"
                // and ID="9".
                XWr.WriteStartDocument(true);            // XML宣言を書く <?xml?>
                XWr.WriteStartElement("DNApp");         // ルート（最上位コメントタグ）を書く
                XWr.WriteAttributeString("version", "1.0");

                XWr.WriteStartElement("DneSvrMngr");
                XWr.WriteAttributeString("version", "1.0");

                XWr.WriteStartElement("Export");
                XWr.WriteAttributeString("version", "1.0");
                XWr.WriteAttributeString("count", m_listCheckedItems.Count.ToString());
                // The only caller runs this after checking that the list is non-empty, so the Item
                // loop always writes at least one element.
                if (m_listCheckedItems.Count > 0)
                {
                    foreach (ulong iID in m_listCheckedItems)
                    {
                        XWr.WriteStartElement("Item");
                        XWr.WriteAttributeString("ID", iID.ToString());
                        XWr.WriteEndElement();
                    }
                }

                // These three calls close Export, DneSvrMngr and DNApp, in the reverse order they
                // were opened.
                XWr.WriteEndElement();
                XWr.WriteEndElement();
                XWr.WriteEndElement();

                // Both writers are closed so the XML is fully written before the files are copied
                // and the folder is zipped.
                XWr.Close();
                Wr.Close();
                // 一時ファイルフォルダにコピー
                File.Copy(m_SvrDataMngr.System.PathSystemFile, itemsPath, true);

                // 一時ファイルフォルダにコピー　一時ファイルフォルダ名は第一引数のストリング内で反映されている
                CCommonFile.CopyDirectory(m_SvrDataMngr.System.FolderFilter, Path.Combine(strFolderExport, "Filter"), true);
                // The complete filter and auto-filter folders are copied, whatever IDs were
                // checked; the ID file records which jobs were selected.
                CCommonFile.CopyDirectory(m_SvrDataMngr.System.FolderAutoFilter, Path.Combine(strFolderExport, "AutoFilter"), true);
            }
            catch (Exception Ex)
            {
                // After this message, btnOK_Click also shows its own generic error, because the
                // false return leaves ret false.
                SCMessageBoxWrapper.ShowMsgBoxError(
                    CEventLog.MakeExceptionMessage("エクスポート中に例外が発生しました。", Ex), this.Text);
                return false;
            }
            return true;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer added container-owned components; the
            // SaveFileDialog field is not part of that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tvJobs = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(163, 397);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tvJobs
            // 
            this.tvJobs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvJobs.CheckBoxes = true;
            this.tvJobs.Location = new System.Drawing.Point(15, 15);
            this.tvJobs.Name = "tvJobs";
            this.tvJobs.Size = new System.Drawing.Size(326, 376);
            this.tvJobs.TabIndex = 0;
            this.tvJobs.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvJobs_AfterCheck);
            this.tvJobs.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvJobs_BeforeCollapse);
            this.tvJobs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvJobs_AfterSelect);
            // 
            // CExportJobDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 432);
            this.Controls.Add(this.tvJobs);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExportJobDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CExportJobDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CExportJobDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CExportJobDlg_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
