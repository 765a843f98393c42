/*
 * Shows a pruned copy of a given TreeView hierarchy and returns the ulong tag of the node the user
 * picks. The constructor keeps the node tagged ID_WEBREPORT_ROOT, the nodes whose tag is in the
 * used-ID set, and the ancestors linking them, then shows the copy fully expanded. SelJobID
 * preselects a node by depth-first search and reads back the selected node's tag, so every node's
 * Tag must be a boxed ulong. The ID_WEBREPORT_ROOT node cannot be accepted: AfterSelect disables
 * OK and FormClosing cancels an OK close on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CJobSelDlg : Form
    {
        public CJobSelDlg(TreeNode root_node, ImageList image_list, HashSet<ulong> used_webreportid)
        {
            // Must be set before CreateTargetTreeNode runs, since the pruning compares tags
            // against it.
            ID_WEBREPORT_ROOT = 210;
            bool fEnd = false;
            try
            {
                InitializeComponent();

                treeView.ImageList = image_list;

                treeView.Nodes.Clear();
                treeView.Nodes.Add(CreateTargetTreeNode(root_node, used_webreportid));
                treeView.ExpandAll();

                // Makes the designed size the smallest size the user can shrink the window to.
                MinimumSize = Size;
                fEnd = true;
            }
            finally
            {
                // If setup fails, the form is disposed before the exception propagates.
                if (!fEnd)
                {
                    base.Dispose(true);
                }
            }
        }
        //=========================================================================
        // プロパティ
        public ulong SelJobID
        {
            set
            {
                // Searches from the first root node; an ID with no match leaves the current
                // selection as it was.
                SelectTargetTreeNode(treeView.Nodes[0], value);
            }

            get
            {
                // Returns 0 when no node is selected; the round trip through long leaves the ulong
                // tag value unchanged.
                long id = 0;
                if (treeView.SelectedNode != null)
                {
                    id = (long)(ulong)(treeView.SelectedNode.Tag);
                }
                return (ulong)id;
            }
        }

        private void ReleaseComponents()
        {
            if (components != null)
            {
                components.Dispose();
                components = null;
            }
        }

        //=========================================================================
        // プライベート関数
        protected TreeNode CreateTargetTreeNode(TreeNode target_node, HashSet<ulong> used_webreport_id)
        {
            // Returns a copy of target_node holding only its kept descendants, or null when
            // neither the node nor any descendant is kept. A node is kept when its tag is
            // ID_WEBREPORT_ROOT or is in used_webreport_id, and an unkept node is still copied
            // when it has a kept descendant. Copies carry the name, text, image keys and tag only.
            TreeNode root = null;
            if (((ulong)(target_node.Tag) == ID_WEBREPORT_ROOT) || used_webreport_id.Contains((ulong)(target_node.Tag)))
            {
                root = new TreeNode();
                root.Name = target_node.Name;
                root.Text = target_node.Text;
                root.SelectedImageKey = target_node.SelectedImageKey;
                root.ImageKey = target_node.ImageKey;
                root.Tag = target_node.Tag;
            }
            TreeNode wk_node;
            if (0 < target_node.Nodes.Count)
            {
                for (int index = 0; index < target_node.Nodes.Count; index++)
                {
                    wk_node = CreateTargetTreeNode(target_node.Nodes[index], used_webreport_id);
                    if (wk_node != null)
                    {
                        // When a child subtree comes back rooted at the ID_WEBREPORT_ROOT node,
                        // that subtree becomes the whole result. This node and any children
                        // already added are dropped and later siblings are not visited, so the
                        // returned tree starts at that node.
                        if ((ulong)(wk_node.Tag) == ID_WEBREPORT_ROOT)
                        {
                            root = wk_node;
                            break;
                        }

                        if (root == null)
                        {
                            root = new TreeNode();
                            root.Name = target_node.Name;
                            root.Text = target_node.Text;
                            root.SelectedImageKey = target_node.SelectedImageKey;
                            root.ImageKey = target_node.ImageKey;
                            root.Tag = target_node.Tag;
                        }
                        root.Nodes.Add(wk_node);
                    }
                }
            }
            return root;
        }

        protected bool SelectTargetTreeNode(TreeNode parent_node, ulong target_id) 
        {
            // Pre-order search: checks this node, then each child subtree in turn, and stops at
            // the first match, so with duplicate tags the earliest node in that order wins.
            bool fRet = false;
            if ((ulong)(parent_node.Tag) == target_id)
            {
                treeView.SelectedNode = parent_node;
                fRet = true;
            }
            else
            {
                if (0 < parent_node.Nodes.Count)
                {
                    for (int index = 0; index < parent_node.Nodes.Count; index++)
                    {
                        fRet = SelectTargetTreeNode(parent_node.Nodes[index], target_id);
                        if (fRet)
                        {
                            break;
                        }
                    }
                }
            }
            return fRet;
        }

        //=========================================================================
        // イベントハンドラー
        private void CJobSelDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the dialog open when OK is chosen with the ID_WEBREPORT_ROOT node selected,
            // including through the double-click path.
            if (DialogResult == DialogResult.OK)
            {
                if (SelJobID == ID_WEBREPORT_ROOT)
                {
                    e.Cancel = true;
                }
            }
        }

        private void CJobSelDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_TableFilter_WebBtnSelect);
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only leaf nodes accept on double-click; setting DialogResult before Close makes
            // FormClosing treat the close as OK.
            if (e.Node.Nodes.Count == 0)
            {
                treeView.SelectedNode = e.Node;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        //=========================================================================
        // イベントハンドラー
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Runs after each selection change, so OK is disabled while the ID_WEBREPORT_ROOT node
            // is selected.
            btnOK.Enabled = (SelJobID != ID_WEBREPORT_ROOT);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    ReleaseComponents();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            this.treeView = new System.Windows.Forms.TreeView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.Location = new System.Drawing.Point(12, 12);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(290, 289);
            this.treeView.TabIndex = 1;
            this.treeView.Tag = "";
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(146, 307);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CJobSelDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(314, 342);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.treeView);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CJobSelDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Webボタンを選択";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CJobSelDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CJobSelDlg_FormClosing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Tag value of the node the shown tree is rooted at; nodes with this tag cannot be
        /// accepted.
        /// </summary>
        private ulong ID_WEBREPORT_ROOT;
    }
}
