/*
 * Shows a modal dialog where the caller sets and reads four values through public properties that
 * go straight to the controls: a selection-condition file path, a column number from 1 to 255, a
 * data start row, and a flag that forbids giving no filter condition. OK and Cancel close the form
 * through their DialogResult and do no checks on the path. The browse button opens a file picker
 * that starts under a Master folder, the preview button shows the chosen file in a preview form,
 * and the title-bar help button opens context help.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
/**
 * 選択条件ファイル設定ダイアログボックス
 */
public class CMasterFileDlg : Form
{
    private Label lblFilePath;
    private CCustomTextBox txtFilePath;
    private Button btnFilePath;
    private Label lblFldNum;
    private Label lblDataStartRecNum;
    private NumericUpDown nudFldNum;
    private NumericUpDown nudDataStartRecNum;
    private Button btnOK;
    private Button btnCancel;
    private OpenFileDialog dlgOpenFile;
    private CheckBox chkBoxForbidAllData;
    private Button btnPreview;
    private Container components;

    /// <summary>
    /// BeginInit and EndInit on the two NumericUpDown controls hold back range checks until
    /// Minimum, Maximum and Value are all set, so the column number starts at 1 and the data start
    /// row at 2.
    /// </summary>
    private void InitializeComponent()
    {
        this.lblFilePath = new Label();
        this.txtFilePath = new CCustomTextBox();
        this.btnFilePath = new Button();
        this.lblFldNum = new Label();
        this.lblDataStartRecNum = new Label();
        this.nudFldNum = new NumericUpDown();
        this.nudDataStartRecNum = new NumericUpDown();
        this.btnOK = new Button();
        this.btnCancel = new Button();
        this.dlgOpenFile = new OpenFileDialog();
        this.chkBoxForbidAllData = new CheckBox();
        this.btnPreview = new Button();
        ( (ISupportInitialize) this.nudFldNum ).BeginInit();
        ( (ISupportInitialize) this.nudDataStartRecNum ).BeginInit();
        this.SuspendLayout();
        //
        // lblFilePath
        //
        this.lblFilePath.AutoSize = true;
        this.lblFilePath.Location = new Point( 12, 15 );
        this.lblFilePath.Name = "lblFilePath";
        this.lblFilePath.Size = new Size( 101, 15 );
        this.lblFilePath.TabIndex = 0;
        this.lblFilePath.Text = "選択条件ファイル：";
        //
        // txtFilePath
        //
        this.txtFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtFilePath.ImeMode = ImeMode.On;
        this.txtFilePath.IntegralByteLength = 256;
        this.txtFilePath.Location = new Point( 111, 12 );
        this.txtFilePath.Name = "txtFilePath";
        this.txtFilePath.Size = new Size( 229, 23 );
        this.txtFilePath.TabIndex = 1;
        //
        // btnFilePath
        //
        this.btnFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnFilePath.Location = new Point( 346, 12 );
        this.btnFilePath.Name = "btnFilePath";
        this.btnFilePath.Size = new Size( 31, 23 );
        this.btnFilePath.TabIndex = 2;
        this.btnFilePath.Text = "...";
        this.btnFilePath.UseVisualStyleBackColor = true;
        this.btnFilePath.Click += new EventHandler( this.btnFilePath_Click );
        //
        // lblFldNum
        //
        this.lblFldNum.AutoSize = true;
        this.lblFldNum.Location = new Point( 58, 43 );
        this.lblFldNum.Name = "lblFldNum";
        this.lblFldNum.Size = new Size( 55, 15 );
        this.lblFldNum.TabIndex = 3;
        this.lblFldNum.Text = "列番号：";
        //
        // lblDataStartRecNum
        //
        this.lblDataStartRecNum.AutoSize = true;
        this.lblDataStartRecNum.Location = new Point( 30, 71 );
        this.lblDataStartRecNum.Name = "lblDataStartRecNum";
        this.lblDataStartRecNum.Size = new Size( 83, 15 );
        this.lblDataStartRecNum.TabIndex = 4;
        this.lblDataStartRecNum.Text = "データ開始行：";
        //
        // nudFldNum
        //
        this.nudFldNum.Location = new Point( 111, 41 );
        this.nudFldNum.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
        this.nudFldNum.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
        this.nudFldNum.Name = "nudFldNum";
        this.nudFldNum.Size = new Size( 58, 23 );
        this.nudFldNum.TabIndex = 5;
        this.nudFldNum.Value = new decimal( new int[] { 1, 0, 0, 0 } );
        //
        // nudDataStartRecNum
        //
        this.nudDataStartRecNum.Location = new Point( 111, 69 );
        this.nudDataStartRecNum.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
        this.nudDataStartRecNum.Name = "nudDataStartRecNum";
        this.nudDataStartRecNum.Size = new Size( 58, 23 );
        this.nudDataStartRecNum.TabIndex = 6;
        this.nudDataStartRecNum.Value = new decimal( new int[] { 2, 0, 0, 0 } );
        //
        // btnOK
        //
        this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOK.DialogResult = DialogResult.OK;
        this.btnOK.Location = new Point( 221, 128 );
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new Size( 75, 23 );
        this.btnOK.TabIndex = 11;
        this.btnOK.Text = "OK";
        this.btnOK.UseVisualStyleBackColor = true;
        //
        // btnCancel
        //
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point( 302, 128 );
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size( 75, 23 );
        this.btnCancel.TabIndex = 12;
        this.btnCancel.Text = "キャンセル";
        this.btnCancel.UseVisualStyleBackColor = true;
        //
        // dlgOpenFile
        //
        this.dlgOpenFile.Filter = "カンマ区切りテキストファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
        //
        // chkBoxForbidAllData
        //
        this.chkBoxForbidAllData.AutoSize = true;
        this.chkBoxForbidAllData.Location = new Point( 111, 99 );
        this.chkBoxForbidAllData.Name = "chkBoxForbidAllData";
        this.chkBoxForbidAllData.Size = new Size( 188, 19 );
        this.chkBoxForbidAllData.TabIndex = 13;
        this.chkBoxForbidAllData.Text = "フィルター条件の指定なしを禁止する";
        this.chkBoxForbidAllData.UseVisualStyleBackColor = true;
        //
        // btnPreview
        //
        this.btnPreview.Location = new Point( 265, 39 );
        this.btnPreview.Name = "btnPreview";
        this.btnPreview.Size = new Size( 75, 23 );
        this.btnPreview.TabIndex = 14;
        this.btnPreview.Text = "プレビュー...";
        this.btnPreview.UseVisualStyleBackColor = true;
        this.btnPreview.Click += new EventHandler( this.btnPreview_Click );
        //
        // CMasterFileDlg
        //
        this.AutoScaleDimensions = new SizeF( 96F, 96F );
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.ClientSize = new Size( 389, 163 );
        this.Controls.Add( this.btnPreview );
        this.Controls.Add( this.chkBoxForbidAllData );
        this.Controls.Add( this.btnCancel );
        this.Controls.Add( this.btnOK );
        this.Controls.Add( this.nudDataStartRecNum );
        this.Controls.Add( this.nudFldNum );
        this.Controls.Add( this.lblDataStartRecNum );
        this.Controls.Add( this.lblFldNum );
        this.Controls.Add( this.btnFilePath );
        this.Controls.Add( this.txtFilePath );
        this.Controls.Add( this.lblFilePath );
        this.Font = new Font( "Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte) ( 0 ) ) );
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.HelpButton = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CMasterFileDlg";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "選択条件ファイル設定";
        this.HelpButtonClicked += new CancelEventHandler( this.CMasterFileDlg_HelpButtonClicked );
        ( (ISupportInitialize) this.nudFldNum ).EndInit();
        ( (ISupportInitialize) this.nudDataStartRecNum ).EndInit();
        this.ResumeLayout( false );
        this.PerformLayout();
    }

    /** 選択条件ファイルパス */
    public String FilePath
    {
        get
        {
            return ( txtFilePath.Text );
        }

        set
        {
            txtFilePath.Text = value;
        }
    }

    /** 列番号 */
    public UInt32 FldNum
    {
        get
        {
            // Minimum 1 and Maximum 255 keep this explicit cast inside the UInt32 range.
            return ( (UInt32) nudFldNum.Value );
        }

        set
        {
            // Values outside 1 to 255, such as 0 or 256, throw ArgumentOutOfRangeException.
            nudFldNum.Value = (decimal) value;
        }
    }

    /** データ開始行番号 */
    public UInt32 DataStartRecNum
    {
        get
        {
            return ( Convert.ToUInt32( nudDataStartRecNum.Value ) );
        }

        set
        {
            // No Maximum is set, so the control's default of 100 applies, and a value of 0 or 101
            // throws ArgumentOutOfRangeException.
            nudDataStartRecNum.Value = (decimal) value;
        }
    }

    /** フィルター条件の指定なし禁止フラグ */
    public Boolean ForbidAllData
    {
        get
        {
            return ( chkBoxForbidAllData.Checked );
        }

        set
        {
            chkBoxForbidAllData.Checked = value;
        }
    }

    /** アンマネージドリソース解放メソッドを実行 */
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose( Boolean disposing )
    {
        // A true value means Dispose was called from code rather than from the finalizer, so
        // managed objects may still be released.
        if( disposing ) {
            // マネージドリソース解放可の場合

            try {
                // The finally block makes base.Dispose run even when freeing components throws.
                DisposeComponents();
            } finally {
                base.Dispose( true );
            }
        } else {
            base.Dispose( false );    // アンマネージドリソースのみ解放する
        }
    }

    /** 存在するオブジェクトを破棄 */
    private void DisposeComponents()
    {
        if( components != null ) {
            components.Dispose();
            // Clearing the field makes a second Dispose call skip this block.
            components = null;
        }
    }

    /** コンストラクタ */
    public CMasterFileDlg()
    {
        // flg turns true only after InitializeComponent returns, so the form is disposed only when
        // it throws, and the exception still propagates.
        Boolean flg = false;
        try {
            InitializeComponent();
            flg = true;
        } finally {
            if( !flg ) {
                // 上記の処理に失敗したとき
                base.Dispose( true );
            }
        }
    }

    // 以下、コントローラーイベントハンドラ

    /** ヘルプボタンクリック */
    private void CMasterFileDlg_HelpButtonClicked( Object sender, CancelEventArgs e )
    {
        // Shows the help topic for the data filter condition settings screen.
        SCServerHelp.ShowHelp( SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_DataFilterProp_ConditionSet );
    }

    /** 「ファイルを開く」ボタンクリック */
    private void btnFilePath_Click( Object sender, EventArgs e )
    {
        var folPath = default(String);
        // Without the special folder, the dialog keeps its default start directory.
        if ( CCommonFile.GetDneSpecialFolder( CCommonFile.EDneSpecialFolder.ServerSystem, out folPath ) ) {
            // For example, a server system folder D gives the start directory D\Master.
            dlgOpenFile.InitialDirectory = Path.Combine( folPath, "Master" );
        }
        // The current text is loaded into the picker, so it opens with the typed file already
        // selected.
        dlgOpenFile.FileName = txtFilePath.Text;
        // On cancel, the typed path stays unchanged.
        if ( dlgOpenFile.ShowDialog() == DialogResult.OK ) {
            txtFilePath.Text = dlgOpenFile.FileName;
        }
    }

    /** 「プレビュー...」ボタンクリック */
    private void btnPreview_Click( Object sender, EventArgs e )
    {
        // A missing path does nothing and shows no message.
        if ( CCommonFile.IsExistsPath( txtFilePath.Text ) ) {
            // ソースファイルプレビューフォーム表示
            CSourceFileViewForm.ShowPreview( txtFilePath.Text, "選択条件ファイルプレビュー" );
        }
    }
}
}
