/*
 * Wraps the PDF export options in a user control: a paper size list, a security tab with owner and
 * user passwords, encryption strength and permission checkboxes, and a property tab with document
 * metadata text boxes. Each public property reads or writes one child control directly, so the
 * child controls hold all of the state. The constructor runs the designer layout and then
 * InitControl, which replaces the designer texts, fills the paper list from EPaperSize, sets byte
 * limits, and hides the author, producer and print resolution fields. The Load handler later
 * stretches and anchors the tab control and text boxes. Two handlers keep the dependent controls
 * enabled only while their parent checkbox is checked.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Pdfオプションクラス
    /// </summary>
    public partial class CExportPdfOptionControl : UserControl
    {
        #region 列挙体

        /// <summary>
        /// The numbers here are read back from ogEncryption.Value by EncryptionKind, so they must
        /// match the Value that InitControl gives each encryption option: 0 for soEncryption1 and 1
        /// for soEncryption2.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EEncryptionKind
        {
            #region メンバー

            /// <summary>暗号(40bit)</summary>
            [EnumDisplayName("デフォルト暗号(40bit)")]DEFAULT = 0,

            /// <summary>暗号(120bit)</summary>
            [EnumDisplayName("高度な暗号(120bit)")]HIGH = 1
            #endregion //メンバー
        }

        /// <summary>
        /// 用紙サイズ
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPaperSize
        {
            #region メンバー
            /// <summary>A3</summary>
            [EnumDisplayName("A3")]
            A3 = 0,

            /// <summary>A4</summary>
            [EnumDisplayName("A4")]
            A4 = 1,

            /// <summary>A5</summary>
            [EnumDisplayName("A5")]
            A5 = 2,

            /// <summary>B4</summary>
            [EnumDisplayName("B4")]
            B4 = 3,

            /// <summary>B5</summary>
            [EnumDisplayName("B5")]
            B5 = 4,
            #endregion
        }

        #endregion //列挙体

        # region 定数

        /// <summary> タイトル項目の最大バイト数 </summary>
        private const int MAX_LEN_TITLE = (259 * 2);
        /// <summary> 作成者項目の最大バイト数 </summary>
        private const int MAX_LEN_CREATOR = (128 * 2);
        /// <summary> サブタイトル項目の最大バイト数 </summary>
        private const int MAX_LEN_SUBJECT = (259 * 2);
        /// <summary> キーワード項目の最大バイト数 </summary>
        private const int MAX_LEN_KEYWORD = (259 * 2);
        /// <summary> プロデューサー項目の最大バイト数 </summary>
        private const int MAX_LEN_PRODUCER = (128 * 2);
        /// <summary> 著作者項目の最大バイト数 </summary>
        private const int MAX_LEN_AUTHOR = 128 * 2;

        #endregion // 定数

        #region プロパティ

        /// <summary>
        /// 用紙サイズ
        /// </summary>
        public CExportPdfOptionControl.EPaperSize PaperSize
        {
            get
            {
                // The cast relies on InitControl adding one item per EPaperSize value in ascending
                // order, so index 1 is A4 and index 4 is B5. If nothing is selected, SelectedIndex
                // is -1 and the result is an enum value with no named member.
                return (EPaperSize)cboxPaperSize.SelectedIndex;
            }
            set
            {
                // Values past the end of the list are ignored and the current selection stays.
                // With the five items InitControl adds, B5 (4) selects index 4, while a cast value
                // of 5 changes nothing.
                if (cboxPaperSize.Items.Count > (int)value)
                {
                    cboxPaperSize.SelectedIndex = (int)value;
                }
            }
        }

        /// <summary>
        /// セキュリティ設定に使用する属性
        /// </summary>
        public bool IsSecurity
        {
            get
            {
                return this.chkbIsSecurity.Checked;//セキュリティ設定ON/OFF
            }
            set
            {
                // The checkbox handler listens to Click, and setting Checked from code does not
                // raise Click. The next line therefore enables the security panel itself.
                this.chkbIsSecurity.Checked = value;

                // Disabling pnlSecurity2 greys out the password, encryption and permission
                // controls together, but their values stay as they are and the getters still
                // return them.
                this.pnlSecurity2.Enabled = this.chkbIsSecurity.Checked;//各セキュリティ選択項目
            }
        }

        /// <summary>
        /// オーナーパスワード
        /// </summary>
        public string PasswordOwner
        {
            get
            {
                return this.txtPasswordOwner.Text;
            }
            set
            {
                this.txtPasswordOwner.Text = value;
            }
        }

        /// <summary>
        /// ユーザーパスワード
        /// </summary>
        public string PasswordUser
        {
            get
            {
                return this.txtPasswordUser.Text;
            }
            set
            {
                this.txtPasswordUser.Text = value;
            }
        }

        /// <summary>
        /// 暗号化
        /// </summary>
        public CExportPdfOptionControl.EEncryptionKind EncryptionKind
        {
            get
            {
                // The raw group value is cast without any check, so it depends on soEncryption1
                // and soEncryption2 carrying 0 and 1, as set in InitControl.
                return (CExportPdfOptionControl.EEncryptionKind)this.ogEncryption.Value;
            }
            set
            {
                this.ogEncryption.Value = (int)value;
            }
        }

        /// <summary>
        /// コンテンツの印刷を許可するか
        /// </summary>
        public bool IsPrint
        {
            get
            {
                return this.chkbIsPrint.Checked;
            }
            set
            {
                // Changing Checked raises CheckedChanged, which already updates the resolution
                // checkboxes. The next line also covers the case where the value is unchanged and
                // no event fires.
                this.chkbIsPrint.Checked = value;

                this.chkbIsPrintLow.Enabled = this.chkbIsPrintHigh.Enabled = this.chkbIsPrint.Checked;
            }
        }

        /// <summary>
        /// コンテンツの低解像度印刷を許可するか
        /// </summary>
        public bool IsPrintLow
        {
            get
            {
                return this.chkbIsPrintLow.Checked;
            }
            set
            {
                // InitControl hides this checkbox, and it is also disabled while printing is not
                // allowed, so its value changes only through this setter.
                this.chkbIsPrintLow.Checked = value;
            }
        }

        /// <summary>
        /// コンテンツの高解像度印刷を許可するか
        /// </summary>
        public bool IsPrintHigh
        {
            get
            {
                return this.chkbIsPrintHigh.Checked;
            }
            set
            {
                this.chkbIsPrintHigh.Checked = value;
            }
        }

        /// <summary>
        /// コンテンツの修正を許可するか
        /// </summary>
        public bool IsEdit
        {
            get
            {
                return this.chkbIsEdit.Checked;
            }
            set
            {
                this.chkbIsEdit.Checked = value;
            }
        }

        /// <summary>
        /// コンテンツのクリプボードコピーを許可するか
        /// </summary>
        public bool IsClipboard
        {
            get
            {
                return this.chkbIsClipboard.Checked;
            }
            set
            {
                this.chkbIsClipboard.Checked = value;
            }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get
            {
                return this.txtTitle.Text;
            }
            set
            {
                this.txtTitle.Text = value;
            }
        }

        /// <summary>
        /// 作成者
        /// </summary>
        public string Creator
        {
            get
            {
                return this.txtCreator.Text;
            }
            set
            {
                this.txtCreator.Text = value;
            }
        }

        /// <summary>
        /// サブタイトル
        /// </summary>
        public string Subject
        {
            get
            {
                return this.txtSubject.Text;
            }
            set
            {
                this.txtSubject.Text = value;
            }
        }

        /// <summary>
        /// キーワード
        /// </summary>
        public string Keyword
        {
            get
            {
                return this.txtKeyword.Text;
            }
            set
            {
                this.txtKeyword.Text = value;
            }
        }

        /// <summary>
        /// プロデューサー
        /// </summary>
        public string Producer
        {
            get
            {
                return this.txtProducer.Text;
            }
            set
            {
                this.txtProducer.Text = value;
            }
        }

        #endregion //プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExportPdfOptionControl()
        {
            // InitializeComponent must run first, because InitControl overwrites the texts, option
            // values and sizes that it creates.
            InitializeComponent();
            this.InitControl();
        }
        #endregion //コンストラクタ

        #region イベント
        /// <summary>
        /// メインサイズ調整
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void CExportPdfOptionControl_Load(object sender, System.EventArgs e)
        {
            //タブ部分の横幅調整
            this.tcMain.Size = new System.Drawing.Size((this.ClientRectangle.Width - this.tcMain.Left - 5), (this.ClientRectangle.Height - this.tcMain.Top - 3));
            // The size keeps a 5 pixel right margin and a 3 pixel bottom margin. With the designer
            // size of 399 by 376 and the tab control at (3, 35), this gives 391 by 338. The
            // four-sided anchor then keeps those margins when the control is resized.
            this.tcMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            //プロパティ入力欄調整
            this.txtTitle.Width = (this.tpProperty.ClientRectangle.Width - this.txtTitle.Left - 24);
            // Each text box is widened to end 24 pixels before the page's right edge. On a 383
            // pixel page, a box at Left 79 becomes 383 - 79 - 24 = 280 wide. The right anchor then
            // stretches it with the page.
            this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.txtCreator.Width = (this.tpProperty.ClientRectangle.Width - this.txtCreator.Left - 24);
            this.txtCreator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.txtSubject.Width = (this.tpProperty.ClientRectangle.Width - this.txtSubject.Left - 24);
            this.txtSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.txtKeyword.Width = (this.tpProperty.ClientRectangle.Width - this.txtKeyword.Left - 24);
            this.txtKeyword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // The hidden author and producer boxes are sized the same way, so their widths are
            // already right if they are ever made visible.
            this.textAuthor.Width = (this.tpProperty.ClientRectangle.Width - this.textAuthor.Left - 24);
            this.textAuthor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.txtProducer.Width = (this.tpProperty.ClientRectangle.Width - this.txtProducer.Left - 24);
            this.txtProducer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// セキュリティ設定の可否クリック
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void chkbIsSecurity_Click(object sender, System.EventArgs e)
        {
            // Reads Checked after the click has toggled it, so the panel's enabled state follows
            // the new checkbox state.
            this.pnlSecurity2.Enabled = this.chkbIsSecurity.Checked;//各セキュリティ選択項目
        }

        /// <summary>
        /// 印刷を許可するの可否
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private void chkbIsPrint_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both resolution checkboxes share the print checkbox's state. Unchecking printing
            // disables them but does not clear their Checked values.
            this.chkbIsPrintLow.Enabled = this.chkbIsPrintHigh.Enabled = this.chkbIsPrint.Checked;
        }
        #endregion //イベント

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitControl()
        {
            //基本設定：用紙サイズ
            this.lblPaperSize.Text = "用紙サイズ";
            this.cboxPaperSize.Text = "";
            // Clearing the list discards anything added in the designer, so that the item order
            // matches EPaperSize exactly, which the PaperSize property depends on.
            this.cboxPaperSize.Items.Clear();
            this.cboxPaperSize.AutoSize = false;
            this.cboxPaperSize.DropDownWidth = this.cboxPaperSize.Width;
            // DropDownList stops free typing, so the shown text always belongs to an item and
            // SelectedIndex can map onto EPaperSize.
            this.cboxPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;

            this.cboxPaperSize.Items.Clear();

            foreach (EPaperSize emPaperSize in System.Enum.GetValues(typeof(EPaperSize)))
            {
                // The display text for each value comes from CCommon.GetEnumMessage, and the items
                // are added in enum value order from 0 to 4.
                this.cboxPaperSize.Items.Add(CCommon.GetEnumMessage(emPaperSize, typeof(EPaperSize)));
            }

            // Index 1 is EPaperSize.A4 because of the order the loop above adds the items.
            this.cboxPaperSize.SelectedIndex = 1; //初期値はA4

            //セキュリティ
            this.tpSecurity.Text = "セキュリティ";
            this.chkbIsSecurity.Text = "セキュリティ設定を有効にする";

            //　パスワード
            this.gboxPassword.Text = "パスワード";

            this.lblPasswordOwner.Text = "オーナーパスワード：";
            this.txtPasswordOwner.Text = "";

            this.lblPasswordUser.Text = "ユーザーパスワード：";
            this.txtPasswordUser.Text = "";

            //　暗号化
            this.soEncryption1.Text = CCommon.GetEnumMessage(EEncryptionKind.DEFAULT, typeof(EEncryptionKind));
            // The designer gave these options 1 and 2, and these lines reset them to 0 and 1 to
            // match EEncryptionKind.DEFAULT and HIGH.
            this.soEncryption1.Value = 0;

            this.soEncryption2.Text = CCommon.GetEnumMessage(EEncryptionKind.HIGH, typeof(EEncryptionKind));
            this.soEncryption2.Value = 1;

            this.ogEncryption.Text = "暗号化";
            // Starts at 0, which is the value given to soEncryption1, so EncryptionKind reads
            // DEFAULT until it is changed.
            this.ogEncryption.Value = 0;

            //　文書に対して制限→文書に関する制限
            this.gboxPermission.Text = "文書に関する制限";

            this.chkbIsPrint.Text = "印刷を許可する";

            //　印刷を許可する
            this.chkbIsPrintLow.Text = "低解像度印刷を許可する";
            this.chkbIsPrintLow.Checked = false;
            // Hidden and unchecked, so IsPrintLow and IsPrintHigh return false unless a caller
            // sets them.
            this.chkbIsPrintLow.Visible = false;

            this.chkbIsPrintHigh.Text = "高解像度印刷を許可する";
            this.chkbIsPrintHigh.Checked = false;
            this.chkbIsPrintHigh.Visible = false;

            //  編集を許可する
            this.chkbIsEdit.Text = "編集を許可する";

            //　内容のコピーを許可する→内容のクリックボードコピーを許可するチェック
            this.chkbIsClipboard.Text = "内容のコピーを許可する";

            this.tpProperty.Text = "プロパティ"; //タブ

            this.lblTitle.Text = "タイトル：";
            this.txtTitle.Text = "";
            // The limit is counted in bytes rather than characters. MAX_LEN_TITLE is 259 * 2 =
            // 518, which allows fewer Japanese characters than ASCII ones.
            this.txtTitle.MaxByteLength = MAX_LEN_TITLE;//日本語も指定されたバイト数で指定するようにする

            this.lblCreator.Text = "作成者：";
            this.txtCreator.Text = "";

            this.txtCreator.MaxByteLength = MAX_LEN_CREATOR;

            this.lblSubTitle.Text = "サブタイトル：";
            this.txtSubject.Text = "";
            this.txtSubject.MaxByteLength = MAX_LEN_SUBJECT;

            this.lblKeyword.Text = "キーワード：";
            this.txtKeyword.Text = "";
            this.txtKeyword.MaxByteLength = MAX_LEN_KEYWORD;

            this.lblProducer.Text = "プロデューサー：";
            this.lblProducer.Visible = false;
            this.txtProducer.Text = "";
            this.txtProducer.MaxByteLength = MAX_LEN_PRODUCER;
            // Producer and author stay hidden along with their labels, but their properties and
            // byte limits still work.
            this.txtProducer.Visible = false;

            this.lblAuthor.Text = "著作者：";
            this.lblAuthor.Visible = false;
            this.textAuthor.Text = "";
            this.textAuthor.MaxByteLength = MAX_LEN_AUTHOR;
            this.textAuthor.Visible = false;

            //プロパティの位置をそろえる
            this.lblTitle.Left = this.txtTitle.Left - this.lblTitle.Width;
            // Puts each label's right edge at its box's left edge. With a 97 pixel label and a box
            // at Left 79, this gives 79 - 97 = -18. The hidden rows, at Left 109, give 12.
            this.lblCreator.Left = this.txtCreator.Left - this.lblCreator.Width;
            this.lblSubTitle.Left = this.txtSubject.Left - this.lblSubTitle.Width;
            this.lblKeyword.Left = this.txtKeyword.Left - this.lblKeyword.Width;
            this.lblProducer.Left = this.txtProducer.Left - this.lblProducer.Width;
            this.lblAuthor.Left = this.textAuthor.Left - this.lblAuthor.Width;
        }

        #endregion //メソッド
    }
}
