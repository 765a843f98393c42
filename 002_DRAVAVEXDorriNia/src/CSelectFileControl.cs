/*
 * A WinForms user control that pairs a label, a path text box and a "..." button for choosing a
 * file to open or save. The mode field decides which of the two dialogs the button shows and which
 * dialog's title the warnings use. Together with the function kind, it also decides which folder
 * that dialog starts in. The chosen file name is written back to the text box, and leaving the box
 * warns when the path's byte count reaches 260. The constructor builds the child controls first,
 * then InitControl sets defaults and hooks Load, where the button and box are re-laid out against
 * the control's width.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CSelectFileControl : UserControl
    {
        public string LabelText
        {
            set
            {
                this.lblFilePath.Text = value;
            }
        }

        public string FilePathText
        {
            get
            {
                return this.txtFilePath.Text;
            }
            set
            {
                this.txtFilePath.Text = value;
            }
        }

        public enum EOpenDialogMode
        {
            SAVE,
            OPEN,
        };


        public enum EFunKind
        {
            DEFAULT = 0,
            OUTPUT_PDF = 1,
            OUTPUT_TEXT = 2,
            OUTPUT_EXCEL = 3,
            OUTPUT_HTML = 4,
        };

        public EOpenDialogMode OpenDialogMode
        {
            get
            {
                return this.m_eOpenDialogMode;
            }
            set
            {
                this.m_eOpenDialogMode = value;
            }
        }

        public EFunKind FunKind
        {
            get
            {
                return this.m_eFunKind;
            }
            set
            {
                this.m_eFunKind = value;
            }
        }

        public SaveFileDialog SaveFileDialog
        {
            get
            {
                return this.saveFileDialog;
            }
            set
            {
                this.saveFileDialog = value;
            }
        }
        public OpenFileDialog OpenFileDialog
        {
            get
            {
                return this.openFileDialog;
            }
            set
            {
                this.openFileDialog = value;
            }
        }

        private EOpenDialogMode m_eOpenDialogMode;
        private EFunKind m_eFunKind;

        /// <summary>
        /// Takes the title from whichever dialog the current mode uses; for a mode value outside
        /// SAVE and OPEN it returns an empty string.
        /// </summary>
        public string Title
        {
            get
            {
                string s_title = "";
                switch (this.m_eOpenDialogMode)
                {
                    case EOpenDialogMode.SAVE:
                        s_title = this.saveFileDialog.Title;
                        break;
                    case EOpenDialogMode.OPEN:
                        s_title = this.openFileDialog.Title;
                        break;
                }
                return s_title;
            }
        }


        public CSelectFileControl()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it writes to the dialog and label
            // objects created there.
            this.InitControl();
        }

        private void CSelectFileControl_Load(object sender, EventArgs e)
        {
            #region ComponentOne Layoutミス
            //ComponentOne Layoutミスが発生するため、
            //btnDir.Left
            //btnDir.Anchor
            //txtFilePath.Width
            //txtFilePath.Anchor
            //上記４つのパラメータを代わりとして設定する
            this.btnDir.Left = this.ClientRectangle.Width - this.btnDir.Width - 6;
            // With the designer width of 345 and a 30-wide button, Left becomes 345 - 30 - 6 =
            // 309, and the text box width below becomes 309 - 6 - 6 = 297, leaving a 6-pixel gap
            // on each side of the button.
            this.btnDir.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.txtFilePath.Width = this.btnDir.Left - 6 - this.txtFilePath.Left;
            this.txtFilePath.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            #endregion
        }

        private void btnDir_Click(object sender, EventArgs e)
        {
            try
            {
                switch (this.m_eOpenDialogMode)
                {
                    case EOpenDialogMode.SAVE:
                        // The start folder is recomputed on every click from the text currently in
                        // the box, so a typed or earlier chosen path steers where the dialog
                        // opens.
                        this.saveFileDialog.InitialDirectory = this.GetInitialDirectory();
                        if (DialogResult.OK == this.saveFileDialog.ShowDialog())
                        {
                            // On Cancel the text box keeps its previous contents.
                            this.txtFilePath.Text = this.saveFileDialog.FileName;
                        }
                        break;
                    case EOpenDialogMode.OPEN:
                        this.openFileDialog.InitialDirectory = this.GetInitialDirectory();
                        if (DialogResult.OK == this.openFileDialog.ShowDialog())
                        {
                            this.txtFilePath.Text = this.openFileDialog.FileName;
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                // Any exception from preparing or showing the dialog is reported as a warning
                // titled with that dialog's Title, then the dialog's FileName is cleared so the
                // next click does not start from it.
                SCMessageBoxWrapper.ShowMsgBoxWarning(exp.Message, this.Title);
                switch (this.m_eOpenDialogMode)
                {
                    case EOpenDialogMode.SAVE:
                        this.saveFileDialog.FileName = "";
                        break;
                    case EOpenDialogMode.OPEN:
                        this.openFileDialog.FileName = "";
                        break;
                }
            }
        }

        private void txtFilePath_Leave(object sender, EventArgs e)
        {
            //フルパスファイル名の長さのチェック
            if (CCommon.GetByteCount(this.txtFilePath.Text) >= 260)
            {
                // Only the exception's standard message is used; nothing is thrown.
                System.IO.PathTooLongException tooLongEx = new System.IO.PathTooLongException();
                SCMessageBoxWrapper.ShowMsgBoxWarning(tooLongEx.Message, this.Title);

                // Focus is pulled back to the box, but the over-long text is left in place for the
                // user to shorten.
                this.txtFilePath.Focus();
            }
        }

        #region プライベートメソッド
        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitControl()
        {
            // FunKind is left at its zero value DEFAULT, so in OPEN mode the start folder stays
            // empty until a caller sets FunKind to OUTPUT_EXCEL.
            this.m_eOpenDialogMode = EOpenDialogMode.OPEN;

            this.lblFilePath.Text = "出力ファイル：";

            // The save dialog asks before overwriting, appends the filter's extension, and does
            // not require the file or its folder to exist yet.
            this.saveFileDialog.OverwritePrompt = true;
            this.saveFileDialog.AddExtension = true;
            this.saveFileDialog.AutoUpgradeEnabled = true;
            this.saveFileDialog.CheckFileExists = false;
            this.saveFileDialog.CheckPathExists = false;

            // The Load handler is attached here rather than in InitializeComponent, so each
            // instance gets it once per construction.
            this.Load += new EventHandler(this.CSelectFileControl_Load);
        }

        /// <summary>
        /// ファイルダイヤログボックスの最初のディレクトリを取得
        /// </summary>
        private string GetInitialDirectory()
        {
            // Returns an empty string, leaving the dialog's own default folder in effect, when no
            // case below matches.
            string s_initDir = "";

            switch (this.m_eOpenDialogMode)
            {
                case EOpenDialogMode.SAVE:
                    switch (this.m_eFunKind)
                    {
                        case EFunKind.OUTPUT_PDF:
                        case EFunKind.OUTPUT_TEXT:
                        case EFunKind.OUTPUT_EXCEL:
                        case EFunKind.OUTPUT_HTML:
                            // In SAVE mode every output kind derives the folder from the current
                            // path, passing GetPrivateDataFolder(true) as the other source;
                            // DEFAULT yields an empty string.
                            s_initDir = CCommonFile.GetInitialDirectoryFromFilePath(this.txtFilePath.Text, CCommonFile.GetPrivateDataFolder(true));
                            break;
                    }
                    break;
                case EOpenDialogMode.OPEN:
                    switch (this.m_eFunKind)
                    {
                        case EFunKind.OUTPUT_EXCEL:
                            // In OPEN mode only OUTPUT_EXCEL picks a folder, passing
                            // GetPrivateThemeFolder(true) alongside the current path; PDF, text
                            // and HTML yield an empty string.
                            s_initDir = CCommonFile.GetInitialDirectoryFromFilePath(this.txtFilePath.Text, CCommonFile.GetPrivateThemeFolder(true));
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    // Reached only for a mode value that is neither SAVE nor OPEN.
                    s_initDir = CCommonFile.GetPrivateFolder(true);
                    break;
            }

            return s_initDir;
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        private System.ComponentModel.IContainer components = null;
        private Label lblFilePath;
        private Button btnDir;
        internal SaveFileDialog saveFileDialog;
        internal OpenFileDialog openFileDialog;
        internal TextBox txtFilePath;

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from the
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.saveFileDialog = new SaveFileDialog();
            this.openFileDialog = new OpenFileDialog();
            this.lblFilePath = new Label();
            this.txtFilePath = new TextBox();
            this.btnDir = new Button();
            this.SuspendLayout();
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(4, 4);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(77, 15);
            this.lblFilePath.TabIndex = 0;
            this.lblFilePath.Text = "出力ファイル：";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(6, 20);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(300, 23);
            this.txtFilePath.TabIndex = 1;
            this.txtFilePath.Leave += new EventHandler(this.txtFilePath_Leave);
            // 
            // btnDir
            // 
            this.btnDir.Location = new System.Drawing.Point(312, 18);
            this.btnDir.Name = "btnDir";
            this.btnDir.Size = new System.Drawing.Size(30, 23);
            this.btnDir.TabIndex = 2;
            this.btnDir.Text = "...";
            this.btnDir.UseVisualStyleBackColor = true;
            this.btnDir.Click += new EventHandler(this.btnDir_Click);
            // 
            // CSelectFileControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.btnDir);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblFilePath);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CSelectFileControl";
            this.Size = new System.Drawing.Size(345, 47);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
