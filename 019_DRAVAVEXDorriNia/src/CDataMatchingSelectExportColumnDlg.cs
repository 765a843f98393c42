/*
 * A modal Windows Forms dialog that lets the user choose which header columns of the base file and
 * up to five master files are exported, and in what order. On load it reads each file's column
 * names into a per-file dictionary, lists the unselected columns on the left and the selected ones
 * on the right. The right list mirrors a deep-copied settings object. Every add, remove and
 * reorder changes the right list and that object's ExportColumnProperty list together. A column is
 * identified throughout by its file kind plus its 1-based column index, and both lists must keep
 * the same order for the reorder buttons to work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 出力項目選択ダイアログ
    /// </summary>
    public class CDataMatchingSelectExportColumnDlg : Form
    {
        private int m_nSourceFileItems;             // 基ファイル項目数
        private int m_nMasterFileItems;             // マスターファイル項目数
        /// <summary>
        /// Running counter behind each column's No. ReadFile hands out consecutive numbers across
        /// all files, and ReadFileAll resets it to 0 before a full reread.
        /// </summary>
        private int m_nColumnsCount;                // ダイアログ表示用、項目数
        private List<int> m_lstBaseNumber = null;
        private List<int> m_lstTargetNumber = null;
        // 抽出項目数
        private List<CExportColumnPropertyForDataMatching> m_lstBasePropertyData = null;    // 基ファイルの項目数
        private List<CExportColumnPropertyForDataMatching> m_lstTargetPropertyData = null;
        /// <summary>
        /// Column properties read from each file's header, keyed by file kind. Both list views are
        /// built from these entries. A file that could not be read has no key, so its columns
        /// appear nowhere.
        /// </summary>
        private Dictionary<CDataMatchingInfo.EExportFileColumnKind, List<CExportColumnPropertyForDataMatching>> m_dicColumnInfo = null; // <ファイル種類, List<出力項目プロパティ>のディクショナリ>

        /// <summary>処理設定情報</summary>
        private CDataMatchingInfo m_DataMatchingInfo;
        /// <summary>
        /// Exposes the working copy's selected columns, kept in the same order as the right list.
        /// The caller reads it after the dialog closes.
        /// </summary>
        public List<CExportColumnPropertyForDataMatching> ExportColumnProperty
        {
            get
            {
                return m_DataMatchingInfo.ExportColumnProperty;
            }
        }

        private const string STR_APEND_SELECT_EXPORT_DIALOG_TITLE = "出力項目";
        private const string STR_ITEM = "項目";
        private const string STR_NO = "No";
        private const string STR_FILE_TYPE = "種類";
        private const string STR_ITEM_NAME = "項目名";
        private const string STR_ITEM_NUMBER = "項目番号";
        private const string STR_SOURTH_FILE = "基ファイル";
        private const string STR_MASTER_FILE = "マスターファイル";
        private const string STR_ERR_MESSAGE_MAX_ITEM = "出力項目が{0}を超えています。\n※現在の選択項目数:{1}";
        private const string STR_APPEND_CAPTION = "データ連結";
        private const string STR_ITEM_NAME_FORMAT = "{0}{1:D3}";
        /// <summary>
        /// Column widths applied to the four matching columns of both list views in InitControl.
        /// </summary>
        private const int LISTVIEW_COL_WIDTH_NO = 35;
        private const int LISTVIEW_COL_WIDTH_FILE_TYPE = 40;
        private const int LISTVIEW_COL_WIDTH_ITEM_NUMBER = 70;
        private const int LISTVIEW_COL_WIDTH_ITEM_NAME = 200;

        /// <summary>
        /// Paths used by the two preview buttons. They are set in InitControl and again whenever a
        /// single file is chosen in the combo box.
        /// </summary>
        private string m_strPathSource = string.Empty;
        private string m_strPathMaster = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.GroupBox gbMaster;
        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Panel pnlOkCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView lvClmSelected;
        private System.Windows.Forms.ListView lvClm;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnBottom;
        private System.Windows.Forms.Button btnTop;
        private System.Windows.Forms.Button btnDataFilePreview;
        private System.Windows.Forms.Button btnMasterFilePreview;
        private System.Windows.Forms.Label lblTargetFiles;
        private System.Windows.Forms.ComboBox cboxTargetFiles;
        private System.Windows.Forms.TextBox tboxTargetFile;

        /// <summary>
        /// 対象ファイル種別
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ETargetFileKind : int
        {
            /// <summary>
            /// InitControl relies on MASTER1 to MASTER5 being the consecutive values 2 to 6. It
            /// maps each one to master file key value minus 2, so MASTER1 matches key 0.
            /// </summary>
            [EnumDisplayName("全ファイル")]
            ALL = 0,    // 全ファイル
            [EnumDisplayName("BF.基ファイル")]
            SOURCE = 1,    // BF.基ファイル
            [EnumDisplayName("M1.マスターファイル1")]
            MASTER1 = 2,    // M1.マスターファイル1
            [EnumDisplayName("M2.マスターファイル2")]
            MASTER2 = 3,    // M2.マスターファイル2
            [EnumDisplayName("M3.マスターファイル3")]
            MASTER3 = 4,    // M3.マスターファイル3
            [EnumDisplayName("M4.マスターファイル4")]
            MASTER4 = 5,    // M4.マスターファイル4
            [EnumDisplayName("M5.マスターファイル5")]
            MASTER5 = 6     // M5.マスターファイル5
        }

        /// <summary>
        /// 読み込みエラー結果種別
        /// </summary>
        public enum EReadErrorType : int
        {
            SUCCESS = 0,
            /// <summary>基ファイル読み込みエラー</summary>
            SOURCE_ERROR = 1,
            /// <summary>マスターファイル読み込みエラー</summary>
            MASTER_ERROR = 2
        }
        #region イベント

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="DataMatchingInfo">データ連結情報</param>
        public CDataMatchingSelectExportColumnDlg(CDataMatchingInfo DataMatchingInfo)
        {
            // The designer controls must exist before InitMember and the Load handler touch them.
            InitializeComponent();

            // メンバ初期化
            m_DataMatchingInfo = (CDataMatchingInfo)DataMatchingInfo.DeepCopy();     // クローンを作成して保持しておく

            // メンバ初期化
            InitMember();
        }

        /// <summary>
        ///　データ連結-出力項目選択ロード
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void CDataMatchingSelectExportColumnDlg_Load(object sender, EventArgs e)
        {
            // コントロール初期化
            InitControl();

            // 左にすべて表示させる
            // 全ファイルの項目リストを取得
            ReadFileAll();

            // 残りの項目
            foreach (CDataMatchingInfo.EExportFileColumnKind eExportFileColumnKind in Enum.GetValues(typeof(CDataMatchingInfo.EExportFileColumnKind)))
            {
                // SetColumn skips any column already in ExportColumnProperty, so the left list
                // shows only unselected columns, grouped by file in enum order.
                SetColumn(eExportFileColumnKind, m_DataMatchingInfo.ExportColumnProperty);
            }

            // 右に選択済みの項目を表示させる
            SetSelectedColumn(m_DataMatchingInfo.ExportColumnProperty);
        }

        /// <summary>
        /// 対象ファイル変更時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void cboxTargetFiles_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // リストの項目を削除しクリアする
            lvClm.Items.Clear();

            // The combo box items are the CTargetFileKind objects bound as DataSource in
            // InitControl.
            CTargetFileKind oFileKindName = (CTargetFileKind)cboxTargetFiles.SelectedItem;
            ETargetFileKind eTargetFileKind = oFileKindName.FileKind;
            // Only the left list is rebuilt. The right list and the saved selection are left as
            // they are, so the combo box filters only the available columns.
            switch (eTargetFileKind)
            {
                case ETargetFileKind.ALL:
                    // Choosing ALL clears the path box but keeps the last preview paths.
                    tboxTargetFile.Text = "";

                    // 左にすべて表示させる
                    // 残りの項目
                    foreach (CDataMatchingInfo.EExportFileColumnKind eExportFileColumnKind in Enum.GetValues(typeof(CDataMatchingInfo.EExportFileColumnKind)))
                    {
                        SetColumn(eExportFileColumnKind, m_DataMatchingInfo.ExportColumnProperty);
                    }
                    break;

                case ETargetFileKind.SOURCE:
                    // The chained assignment stores the path for the base file preview button and
                    // shows it in the read-only text box in one step.
                    m_strPathSource = tboxTargetFile.Text = m_DataMatchingInfo.PathSource_Absolute;

                    // 基ファイルの場合
                    // 基ファイルだけ表示させる
                    SetColumn(CDataMatchingInfo.EExportFileColumnKind.SOURCE, m_DataMatchingInfo.ExportColumnProperty);
                    break;

                case ETargetFileKind.MASTER1:
                    // Each master case points the master preview button at that master file and
                    // shows only that master's unselected columns.
                    m_strPathMaster = tboxTargetFile.Text = m_DataMatchingInfo.PathMaster1_Absolute;

                    // マスター1の場合
                    // マスター1だけ表示させる
                    SetColumn(CDataMatchingInfo.EExportFileColumnKind.MASTER1, m_DataMatchingInfo.ExportColumnProperty);
                    break;

                case ETargetFileKind.MASTER2:
                    m_strPathMaster = tboxTargetFile.Text = m_DataMatchingInfo.PathMaster2_Absolute;

                    // マスター2の場合
                    // マスター2だけ表示させる
                    SetColumn(CDataMatchingInfo.EExportFileColumnKind.MASTER2, m_DataMatchingInfo.ExportColumnProperty);
                    break;

                case ETargetFileKind.MASTER3:
                    m_strPathMaster = tboxTargetFile.Text = m_DataMatchingInfo.PathMaster3_Absolute;

                    // マスター3の場合
                    // マスター3だけ表示させる
                    SetColumn(CDataMatchingInfo.EExportFileColumnKind.MASTER3, m_DataMatchingInfo.ExportColumnProperty);
                    break;

                case ETargetFileKind.MASTER4:
                    m_strPathMaster = tboxTargetFile.Text = m_DataMatchingInfo.PathMaster4_Absolute;

                    // マスター4の場合
                    // マスター4だけ表示させる
                    SetColumn(CDataMatchingInfo.EExportFileColumnKind.MASTER4, m_DataMatchingInfo.ExportColumnProperty);
                    break;

                case ETargetFileKind.MASTER5:
                    m_strPathMaster = tboxTargetFile.Text = m_DataMatchingInfo.PathMaster5_Absolute;

                    // マスター5の場合
                    // マスター5だけ表示させる
                    SetColumn(CDataMatchingInfo.EExportFileColumnKind.MASTER5, m_DataMatchingInfo.ExportColumnProperty);
                    break;
            }
        }

        /// <summary>
        /// 追加ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The count is captured first because each move removes an item from lvClm and shrinks
            // SelectedItems.
            int nSelectedCount = lvClm.SelectedItems.Count;

            // 選択項目が存在する場合
            if (0 < nSelectedCount)
            {
                // This is remembered so that the row now at the old position, the next unselected
                // one, can be selected after the moves.
                int nFirstIndex = lvClm.SelectedItems[0].Index;

                // 選択項目を右へ移す
                while (0 < nSelectedCount)
                {
                    // The first selected item is always taken. Once it is moved, the next selected
                    // item becomes SelectedItems[0]. Items are appended to the right list in left
                    // list order. Double-clicking lvClm also runs this handler.
                    MoveSelected(lvClm, lvClmSelected, lvClm.SelectedItems[0].Index);
                    nSelectedCount--;
                }

                // SelectListIndex clamps the index. For example, removing the last two of five
                // rows starting at index 3 selects index 2.
                SelectListIndex(lvClm, nFirstIndex);
            }
        }

        /// <summary>
        /// 削除ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The same pattern as btnSelect_Click in the other direction. Each returned item goes
            // back to its No position in the left list, not to the end.
            int nSelectedCount = lvClmSelected.SelectedItems.Count;

            // 選択項目が存在する場合
            if (0 < nSelectedCount)
            {
                int nFirstIndex = lvClmSelected.SelectedItems[0].Index;

                // 選択項目を左へ戻す
                while (0 < nSelectedCount)
                {
                    MoveSelected(lvClmSelected, lvClm, lvClmSelected.SelectedItems[0].Index);
                    nSelectedCount--;
                }

                SelectListIndex(lvClmSelected, nFirstIndex);
            }
        }

        /// <summary>
        /// 全選択ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // 項目が存在場合
            if (0 < lvClm.Items.Count)
            {
                // Index 0 is always moved until the list is empty, so only the columns currently
                // shown, possibly filtered by the combo box, are added. They keep their left list
                // order.
                while (0 < lvClm.Items.Count)
                {
                    // 先頭から右側へ移す
                    MoveSelected(lvClm, lvClmSelected, 0);
                }
            }
        }

        /// <summary>
        /// 全削除ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            lvClm.Items.Clear();                                // 左リストすべて削除
            lvClmSelected.Items.Clear();                        // 右リストすべて削除
            // Clearing the saved selection here means nothing is filtered out when the left list
            // is rebuilt.
            m_DataMatchingInfo.ExportColumnProperty.Clear();    // リストを消す

            // 項目の付け直し
            // 残りの項目
            foreach (CDataMatchingInfo.EExportFileColumnKind eExportFileColumnKind in Enum.GetValues(typeof(CDataMatchingInfo.EExportFileColumnKind)))
            {
                SetColumn(eExportFileColumnKind, m_DataMatchingInfo.ExportColumnProperty);
            }

            // 選択内容を右に表示させる
            SetSelectedColumn(m_DataMatchingInfo.ExportColumnProperty);
        }

        /// <summary>
        /// 上ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (lvClmSelected.SelectedItems.Count > 0)
            {
                // The target is one row above the first selected row. If that row is already at
                // the top, the index is -1 and nothing moves.
                int nUpIndex = lvClmSelected.SelectedItems[0].Index - 1;

                if (nUpIndex >= 0)
                {
                    foreach (ListViewItem oItem in lvClmSelected.SelectedItems)
                    {
                        // Each selected row moves into the slot above the previous one. For
                        // example, with rows 2 and 3 selected, row 2 goes to 1 and row 3 goes to
                        // 2. SwapListItem moves the matching ExportColumnProperty entry too.
                        SwapListItem(lvClmSelected, oItem.Index, nUpIndex, m_DataMatchingInfo.ExportColumnProperty, m_lstTargetNumber);
                        nUpIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// 下ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lvClmSelected.SelectedItems.Count > 0)
            {
                // The target is one row below the last selected row. If that is past the end,
                // SwapListItem's range check turns the move into a no-op. A single selection at
                // row 2 moves to row 3.
                int nDownIndex = lvClmSelected.SelectedItems[lvClmSelected.SelectedItems.Count - 1].Index + 1;

                foreach (ListViewItem oItem in lvClmSelected.SelectedItems)
                {
                    SwapListItem(lvClmSelected, oItem.Index, nDownIndex, m_DataMatchingInfo.ExportColumnProperty, m_lstTargetNumber);
                }
            }
        }

        /// <summary>
        /// 先頭ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnTop_Click(object sender, EventArgs e)
        {
            if (lvClmSelected.SelectedItems.Count > 0)
            {
                // Selected rows are stacked from row 0 downward in selection order, keeping their
                // relative order.
                int nTopIndex = 0;

                foreach (ListViewItem oItem in lvClmSelected.SelectedItems)
                {
                    SwapListItem(lvClmSelected, oItem.Index, nTopIndex, m_DataMatchingInfo.ExportColumnProperty, m_lstTargetNumber);
                    nTopIndex++;
                }
            }
        }

        /// <summary>
        /// 最後ボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnBottom_Click(object sender, EventArgs e)
        {
            if (lvClmSelected.SelectedItems.Count > 0)
            {
                // Each selected row is moved to the current last row. This index is never negative
                // here, because a selection implies at least one item.
                int nBottomIndex = lvClmSelected.Items.Count - 1;

                if (nBottomIndex >= 0)
                {
                    foreach (ListViewItem oItem in lvClmSelected.SelectedItems)
                    {
                        SwapListItem(lvClmSelected, oItem.Index, nBottomIndex, m_DataMatchingInfo.ExportColumnProperty, m_lstTargetNumber);
                    }
                }
            }
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //選択項目数上限チェック
            if (lvClmSelected.Items.Count > 255)
            {
                string strErrMsg = string.Format("選択可能な項目数の上限（{0}）を超えています。", 255);
                SCMessageBoxWrapper.ShowMsgBoxWarning(strErrMsg, STR_APEND_SELECT_EXPORT_DIALOG_TITLE);

                // btnOK has DialogResult.OK, which WinForms assigns to the form before this
                // handler runs. Resetting it to None keeps the modal dialog open so the user can
                // reduce the selection.
                DialogResult = DialogResult.None;

                return;
            }

            // The form's DialogResult is still OK here, so the caller sees OK and can read
            // ExportColumnProperty.
            this.Close();
        }

        /// <summary>
        /// cancel ボタンが押下された際に
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">イベント情報</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel carries DialogResult.Cancel. The caller's own settings object was never
            // modified, because all edits went into the deep copy.
            Close();
        }

        /// <summary>
        /// 基ファイルプレビューのボタン押下時
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">e情報</param>
        private void btnDataFilePreview_Click(object sender, EventArgs e)
        {
            // No preview opens if the path does not exist, for example while it is still empty.
            if (CCommonFile.IsExistsPath(m_strPathSource))
            {
                CSourceFileViewForm.ShowPreview(m_strPathSource, "基ファイルプレビュー");
            }
        }

        /// <summary>
        /// マスターファイルプレビューのボタン押下時
        /// </summary>
        /// <param name="sender">sender情報</param>
        /// <param name="e">e情報</param>
        private void btnMasterFilePreview_Click(object sender, EventArgs e)
        {
            if (CCommonFile.IsExistsPath(m_strPathMaster))
            {
                CSourceFileViewForm.ShowPreview(m_strPathMaster, "マスターファイルプレビュー");
            }
        }

        /// <summary>
        /// HELP ボタン
        /// </summary>
        /// <param name="sender">コントロールのsender情報</param>
        /// <param name="e">チェック情報</param>
        private void CDataMatchingSelectExportColumnDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows the help topic given by these two constants.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_DataMatching_Prop_ItemSet);
        }
        #endregion

        #region メソッド

        /// <summary>
        /// メンバ変数初期化
        /// </summary>
        private void InitMember()
        {
            m_nSourceFileItems = 0;         // 基ファイル項目数
            m_nMasterFileItems = 0;         // マスターファイル項目数
            // Reset here and again in ReadFileAll, so No numbering always starts at 1.
            m_nColumnsCount = 0;            // ダイアログ表示用、項目数
            m_lstBaseNumber = new List<int>();
            m_lstTargetNumber = new List<int>();
            // 抽出項目数
            m_lstBasePropertyData = new List<CExportColumnPropertyForDataMatching>();    // 基ファイルの項目数
            m_lstTargetPropertyData = new List<CExportColumnPropertyForDataMatching>();
            // Created empty here. It is filled only by ReadFile.
            m_dicColumnInfo = new Dictionary<CDataMatchingInfo.EExportFileColumnKind, List<CExportColumnPropertyForDataMatching>>(); // <ファイル種類, List<出力項目プロパティ>のディクショナリ>
        }

        /// <summary>
        /// 表示するコントロール各種を初期化する
        /// </summary>
        private void InitControl()
        {
            // The button captions set here replace the ones set in the designer.
            this.Text = STR_APEND_SELECT_EXPORT_DIALOG_TITLE;
            this.btnSelect.Text = "追加 >>";
            this.btnDelete.Text = "<< 削除";

            // コンボアイテムを設定する
            cboxTargetFiles.Items.Clear();
            System.Collections.ArrayList lstTargetFileKind = new System.Collections.ArrayList();
            // The first two combo entries are always ALL and SOURCE. Master entries follow only
            // for masters that are configured.
            lstTargetFileKind.Add(new CTargetFileKind(ETargetFileKind.ALL, CCommon.GetEnumMessage(ETargetFileKind.ALL, typeof(ETargetFileKind))));
            lstTargetFileKind.Add(new CTargetFileKind(ETargetFileKind.SOURCE, CCommon.GetEnumMessage(ETargetFileKind.SOURCE, typeof(ETargetFileKind))));

            for (int nParam = (int)ETargetFileKind.MASTER1; nParam <= (int)ETargetFileKind.MASTER5; nParam++)
            {
                // Converts the enum value to the master file key. For example, MASTER3 (4) becomes
                // key 2.
                int nIndex = nParam - 2;

                CFileForMatching oFileForMatching = null;
                if (m_DataMatchingInfo.MasterFiles.ContainsKey(nIndex))
                {
                    oFileForMatching = m_DataMatchingInfo.MasterFiles[nIndex];
                    // A master with an empty path gets no combo entry, so later entries shift up.
                    // For example, with only MASTER2 configured, index 2 holds MASTER2.
                    if (string.IsNullOrEmpty(oFileForMatching.Path))
                    {
                        continue;
                    }

                    // リストに追加
                    ETargetFileKind eTargetFileKind = (ETargetFileKind)nParam;
                    string strTargetFileKind = CCommon.GetEnumMessage(eTargetFileKind, typeof(ETargetFileKind));
                    lstTargetFileKind.Add(new CTargetFileKind(eTargetFileKind, strTargetFileKind));
                }
            }
            cboxTargetFiles.DataSource = lstTargetFileKind;
            cboxTargetFiles.DisplayMember = "FileKindName";
            cboxTargetFiles.ValueMember = "FileKind";
            // Starts on ALL to match the unfiltered left list built in the Load handler. Setting
            // the index in code does not raise SelectionChangeCommitted, so the handler does not
            // run here.
            cboxTargetFiles.SelectedIndex = 0;

            m_strPathSource = m_DataMatchingInfo.PathSource_Absolute;
            // The entry at index 2, the first master after ALL and SOURCE, sets the initial path
            // for the master preview button.
            switch (((CTargetFileKind)cboxTargetFiles.Items[2]).FileKind)
            {
                case ETargetFileKind.MASTER1:
                    m_strPathMaster = m_DataMatchingInfo.PathMaster1_Absolute;
                    break;

                case ETargetFileKind.MASTER2:
                    m_strPathMaster = m_DataMatchingInfo.PathMaster2_Absolute;
                    break;

                case ETargetFileKind.MASTER3:
                    m_strPathMaster = m_DataMatchingInfo.PathMaster3_Absolute;
                    break;

                case ETargetFileKind.MASTER4:
                    m_strPathMaster = m_DataMatchingInfo.PathMaster4_Absolute;
                    break;

                case ETargetFileKind.MASTER5:
                    m_strPathMaster = m_DataMatchingInfo.PathMaster5_Absolute;
                    break;
            }

            //リストに項目を追加する
            this.lvClm.Columns.Add(STR_NO, LISTVIEW_COL_WIDTH_NO);
            this.lvClm.Columns.Add(STR_FILE_TYPE, LISTVIEW_COL_WIDTH_FILE_TYPE);
            this.lvClm.Columns.Add(STR_ITEM_NUMBER, LISTVIEW_COL_WIDTH_ITEM_NUMBER);
            this.lvClm.Columns.Add(STR_ITEM_NAME, LISTVIEW_COL_WIDTH_ITEM_NAME);

            // コントロール初期化
            this.lvClmSelected.MultiSelect = true;
            this.lvClmSelected.Columns.Add(STR_NO, LISTVIEW_COL_WIDTH_NO);
            this.lvClmSelected.Columns.Add(STR_FILE_TYPE, LISTVIEW_COL_WIDTH_FILE_TYPE);
            this.lvClmSelected.Columns.Add(STR_ITEM_NUMBER, LISTVIEW_COL_WIDTH_ITEM_NUMBER);
            this.lvClmSelected.Columns.Add(STR_ITEM_NAME, LISTVIEW_COL_WIDTH_ITEM_NAME);
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="eExportFileColumnKind">出力ファイル種別</param>
        /// <param name="strPath">読み込みファイル名</param>
        /// <param name="eColumnExists">列名有無</param>
        /// <param name="lstExportColumnProperty">出力項目プロパティ</param>
        /// <returns>true：ファイル読み込み成功、false：ファイル読み込み失敗</returns>
        public bool ReadFile(CDataMatchingInfo.EExportFileColumnKind eExportFileColumnKind, string strPath, CJobInfo.EColumnRecordExists eColumnExists, List<CExportColumnPropertyForDataMatching> lstExportColumnProperty)
        {
            // Filled with this file's header column names by GetFieldLine.
            List<string> lstStrColumnNames = new List<string>();

            // ディレクトリ存在チェック
            if (!CCommonFile.IsExistsPath(strPath))
            {
                return false;
            }

            // 列名を取得する
            if (!GetFieldLine(strPath, eColumnExists, lstStrColumnNames))
            {
                return false;
            }

            // 出力項目プロパティ作成
            List<CExportColumnPropertyForDataMatching> lstExportColumnPropertyTemp = new List<CExportColumnPropertyForDataMatching>();
            // One property is made per header column. For example, a 3-column base file then a
            // 2-column master 1 give No 1 to 3 with ColumnIndex 1 to 3, then No 4 and 5 with
            // ColumnIndex 1 and 2.
            for (int nParam = 0; nParam < lstStrColumnNames.Count; nParam++)
            {
                CExportColumnPropertyForDataMatching oExportColumnProperty = new CExportColumnPropertyForDataMatching();

                // Pre-increment, so numbering starts at 1 and continues from the previous file.
                // MoveSelected later uses this No to restore a column's place in the left list.
                oExportColumnProperty.No = ++m_nColumnsCount;
                oExportColumnProperty.ColumnIndex = nParam + 1;      // CSVのヘッダ項目
                oExportColumnProperty.ColumnName = lstStrColumnNames[nParam];
                oExportColumnProperty.ExportFileColumnKind = eExportFileColumnKind;
                // List追加
                lstExportColumnPropertyTemp.Add(oExportColumnProperty);
            }

            // ディクショナリに既にあったら削除
            if (m_dicColumnInfo.ContainsKey(eExportFileColumnKind))
            {
                m_dicColumnInfo.Remove(eExportFileColumnKind);
            }

            // ディクショナリに追加
            m_dicColumnInfo.Add(eExportFileColumnKind, lstExportColumnPropertyTemp);
            return true;
        }

        /// <summary>
        /// 全読み込み用
        /// </summary>
        public void ReadFileAll()
        {
            // ファイル毎の列情報を再取得
            m_nColumnsCount = 0;
            // Both list views are emptied because the dictionary they are built from is rebuilt.
            // The Load handler refills them afterward.
            lvClm.Items.Clear();
            lvClmSelected.Items.Clear();
            m_dicColumnInfo.Clear();

            // ファイルを読みこむ
            ReadFile(CDataMatchingInfo.EExportFileColumnKind.SOURCE, m_DataMatchingInfo.PathSource_Absolute, m_DataMatchingInfo.ColumnExists_PathSource, m_DataMatchingInfo.ExportColumnProperty);
            // Return values are ignored. A file that cannot be read simply contributes no columns.
            ReadFile(CDataMatchingInfo.EExportFileColumnKind.MASTER1, m_DataMatchingInfo.PathMaster1_Absolute, m_DataMatchingInfo.ColumnExists_PathMaster1, m_DataMatchingInfo.ExportColumnProperty);
            ReadFile(CDataMatchingInfo.EExportFileColumnKind.MASTER2, m_DataMatchingInfo.PathMaster2_Absolute, m_DataMatchingInfo.ColumnExists_PathMaster2, m_DataMatchingInfo.ExportColumnProperty);
            ReadFile(CDataMatchingInfo.EExportFileColumnKind.MASTER3, m_DataMatchingInfo.PathMaster3_Absolute, m_DataMatchingInfo.ColumnExists_PathMaster3, m_DataMatchingInfo.ExportColumnProperty);
            ReadFile(CDataMatchingInfo.EExportFileColumnKind.MASTER4, m_DataMatchingInfo.PathMaster4_Absolute, m_DataMatchingInfo.ColumnExists_PathMaster4, m_DataMatchingInfo.ExportColumnProperty);
            ReadFile(CDataMatchingInfo.EExportFileColumnKind.MASTER5, m_DataMatchingInfo.PathMaster5_Absolute, m_DataMatchingInfo.ColumnExists_PathMaster5, m_DataMatchingInfo.ExportColumnProperty);
        }

        /// <summary>
        /// ファイルの列名を取得する
        /// </summary>
        /// <param name="strFilePath">読込ファイル名</param>
        /// <param name="eColumnRecordExists">列名有無</param>
        /// <param name="lstName">列名格納リスト</param>
        /// <returns>true：取得成功、false：取得失敗</returns>
        private bool GetFieldLine(string strFilePath, CJobInfo.EColumnRecordExists eColumnRecordExists, List<string> lstName)
        {
            // Delegates to the shared header reader in CDataMatchingInfo. The result decides
            // whether ReadFile builds any properties.
            return CDataMatchingInfo.GetFieldLine(strFilePath, eColumnRecordExists, lstName, 1u);
        }

        /// <summary>
        /// 左に表示
        /// </summary>
        /// <param name="eExportFileColumnKind">出力ファイル種別</param>
        /// <param name="lstSelectedColumnInfo">選択済み出力項目プロパティ</param>
        private void SetColumn(CDataMatchingInfo.EExportFileColumnKind eExportFileColumnKind, List<CExportColumnPropertyForDataMatching> lstSelectedColumnInfo)
        {
            List<CExportColumnPropertyForDataMatching> lstExportColumnProperty = null;
            // A file kind that was not read, or not configured, adds nothing.
            if (!m_dicColumnInfo.ContainsKey(eExportFileColumnKind))
            {
                return;
            }

            // ディクショナリから出力項目プロパティを取得
            lstExportColumnProperty = m_dicColumnInfo[eExportFileColumnKind];
            foreach (CExportColumnPropertyForDataMatching oExportColumnProperty in lstExportColumnProperty)
            {
                // 対象リストに出力項目プロパティが存在するか確認
                bool bExist = false;
                // A column counts as selected when the saved list has the same file kind and
                // ColumnIndex. The column name and No are not compared.
                foreach (CExportColumnPropertyForDataMatching oExportColumnPropertySelected in lstSelectedColumnInfo)
                {
                    if (oExportColumnPropertySelected.ExportFileColumnKind == oExportColumnProperty.ExportFileColumnKind)
                    {
                        if (oExportColumnProperty.ColumnIndex == oExportColumnPropertySelected.ColumnIndex)
                        {
                            bExist = true;
                            break;
                        }
                    }
                }

                if (!bExist)
                {
                    // 対象リストに出力項目プロパティが存在しなかった場合

                    string[] strTempArray = { oExportColumnProperty.No.ToString()
                                            , CCommon.GetEnumMessage(eExportFileColumnKind, typeof(CDataMatchingInfo.EExportFileColumnKind))
                                            , oExportColumnProperty.ColumnIndex.ToString()
                                            , oExportColumnProperty.ColumnName };
                    ListViewItem oListViewItem = new ListViewItem(strTempArray);
                    // The Tag holds a copy, so later changes to the list item do not affect the
                    // dictionary's properties.
                    oListViewItem.Tag = oExportColumnProperty.Clone();
                    lvClm.Items.Add(oListViewItem);
                }
            }
        }

        /// <summary>
        /// 右に表示
        /// </summary>
        /// <param name="lstSelectedColumnInfo">選択済み出力項目プロパティ</param>
        private void SetSelectedColumn(List<CExportColumnPropertyForDataMatching> lstSelectedColumnInfo)
        {
            // 出力項目プロパティ取得
            foreach (CExportColumnPropertyForDataMatching oExportColumnPropertySelected in lstSelectedColumnInfo)
            {
                List<CExportColumnPropertyForDataMatching> lstExportColumnProperty = null;
                // A saved column whose file was not read, or whose index no longer exists in that
                // file, gets no row. It still stays in ExportColumnProperty.
                if (m_dicColumnInfo.ContainsKey(oExportColumnPropertySelected.ExportFileColumnKind))
                {
                    // ディクショナリから出力項目プロパティを取得
                    lstExportColumnProperty = m_dicColumnInfo[oExportColumnPropertySelected.ExportFileColumnKind];
                    foreach (CExportColumnPropertyForDataMatching oExportColumnProperty in lstExportColumnProperty)
                    {
                        if (oExportColumnPropertySelected.ExportFileColumnKind == oExportColumnProperty.ExportFileColumnKind
                            && oExportColumnProperty.ColumnIndex == oExportColumnPropertySelected.ColumnIndex)
                        {
                            // 対象リスト
                            string[] strTempArray = { oExportColumnProperty.No.ToString()
                                                    , CCommon.GetEnumMessage(oExportColumnPropertySelected.ExportFileColumnKind, typeof(CDataMatchingInfo.EExportFileColumnKind))
                                                    , oExportColumnProperty.ColumnIndex.ToString()
                                                    , oExportColumnProperty.ColumnName };
                            ListViewItem oListViewItem = new ListViewItem(strTempArray);
                            oListViewItem.Tag = oExportColumnProperty.Clone();
                            // Shown with the No from the current file reading, not any stored in
                            // the saved entry.
                            lvClmSelected.Items.Add(oListViewItem);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// リストの項目を移動する
        /// </summary>
        /// <param name="lvViewFrom">移動前リスト</param>
        /// <param name="lvViewTo">移動後リスト</param>
        /// <param name="nIndx">選択した行数</param>
        private void MoveSelected(ListView lvViewFrom, ListView lvViewTo, int nIndx)
        {
            // リスト数よりindexが大きい場合はスルー
            if (lvViewFrom.Items.Count <= nIndx)
            {
                return;
            }

            if (lvViewFrom.Items[nIndx].Tag == null)
            {
                return;
            }

            // 出力項目プロパティを取得
            CExportColumnPropertyForDataMatching oExportColumnProperty = new CExportColumnPropertyForDataMatching((CExportColumnPropertyForDataMatching)lvViewFrom.Items[nIndx].Tag);

            // 左側のリストビューの場合
            if (lvViewFrom.Name == lvClm.Name)
            {
                // 処理設定情報内に項目追加
                m_DataMatchingInfo.ExportColumnProperty.Add(oExportColumnProperty);

                ListViewItem oListView = new ListViewItem();
                // 右に項目を追加する（クローンをして追加するとTagも一緒に）
                oListView = lvViewFrom.Items[nIndx];
                lvViewTo.Items.Add((ListViewItem)oListView.Clone());
                lvViewFrom.Items.RemoveAt(nIndx);
            }
            // 右側のリストビューの場合
            else if (lvViewFrom.Name == lvClmSelected.Name)
            {
                // 処理設定情報内から項目削除
                for (int nParam = 0; nParam < m_DataMatchingInfo.ExportColumnProperty.Count; nParam++)
                {
                    if ((m_DataMatchingInfo.ExportColumnProperty[nParam].ExportFileColumnKind == oExportColumnProperty.ExportFileColumnKind
                        && m_DataMatchingInfo.ExportColumnProperty[nParam].ColumnIndex == oExportColumnProperty.ColumnIndex))
                    {
                        m_DataMatchingInfo.ExportColumnProperty.RemoveAt(nParam);
                        break;
                    }
                }

                // 左リストビューが右リストビューより大きい数の場合、要素の「No」を参照して挿入する
                // 右に項目が登録されている場合、Noを参照して挿入する
                bool bIsInsert = false;
                ListViewItem oListView = new ListViewItem();
                oListView = lvViewFrom.Items[nIndx];                    // 選択データ
                // The No shown in the first column decides where the item goes back in the left
                // list.
                int nSelectedIndex = CCommon.ConvertString2int(oListView.Text, 0);    // 選択No
                foreach (ListViewItem itemTemp in lvViewTo.Items)
                {
                    int nNow = CCommon.ConvertString2int(itemTemp.Text, 0);
                    // Inserting before the first item with a higher No keeps the left list
                    // ascending. For example, with Nos 1, 4, 7, a returned No 5 goes before 7.
                    if (nNow > nSelectedIndex)
                    {
                        lvViewTo.Items.Insert(itemTemp.Index, (ListViewItem)oListView.Clone());
                        bIsInsert = true;
                        break;
                    }
                }

                // 登録されてないか大きい数がない場合は右リストビューの最後尾に挿入
                if (!bIsInsert)
                {
                    // 右に項目を追加する（クローンをして追加するとTagも一緒に）
                    lvViewTo.Items.Add((ListViewItem)oListView.Clone());
                }

                // 選択した行を削除
                lvViewFrom.Items.RemoveAt(nIndx);
            }
            else
            {
                return;
            }

            // ヘッダ再設定
            SetSelectedItemCaption();
        }

        /// <summary>
        /// リストビューの選択行を指定行へ移動する
        /// </summary>
        /// <param name="lvTargetList">対象リスト</param>
        /// <param name="nIndxFrom">変更対象行数</param>
        /// <param name="nIndxTo">変更先行数</param>
        /// <param name="lstTargetProperty">対象プロパティ</param>
        /// <param name="lstTargetNumber">対象NOリスト</param>
        private void SwapListItem(ListView lvTargetList, int nIndxFrom, int nIndxTo, List<CExportColumnPropertyForDataMatching> lstTargetProperty, List<int> lstTargetNumber)
        {
            ListViewItem listViewItemTemp = new ListViewItem();
            // Both indices must be within the list. A move to an index such as Count, from btnDown
            // on the last row, is ignored.
            if (lvTargetList.SelectedItems.Count > 0
                && 0 <= nIndxFrom && nIndxFrom <= lvTargetList.Items.Count - 1
                && 0 <= nIndxTo && nIndxTo <= lvTargetList.Items.Count - 1)
            {
                // Removing and reinserting the same ListViewItem keeps its Tag and subitems.
                listViewItemTemp = lvTargetList.Items[nIndxFrom];

                // ListviewItemの交換
                lvTargetList.Items.Remove(listViewItemTemp);
                lvTargetList.Items.Insert(nIndxTo, listViewItemTemp);

                // 抽出属性配列の交換
                CExportColumnPropertyForDataMatching oExportColumnProperty = lstTargetProperty[nIndxFrom];
                lstTargetProperty.Remove(oExportColumnProperty);
                lstTargetProperty.Insert(nIndxTo, oExportColumnProperty);

                // The moved row stays selected, so the reorder buttons can be pressed repeatedly
                // on the same rows.
                lvTargetList.Items[nIndxTo].Selected = true;
                SelectListIndex(lvTargetList, nIndxTo);
            }
        }

        /// <summary>
        /// 選択行を選択する
        /// </summary>
        /// <param name="lvTargetList">対象リスト</param>
        /// <param name="nIndx">行数</param>
        private void SelectListIndex(ListView lvTargetList, int nIndx)
        {
            // An index past the end is clamped to the last row. For example, index 7 in 5 rows
            // selects row 4. An empty list selects nothing.
            int nSetIndex = 0;
            if (lvTargetList.Items.Count > 0)
            {
                if (nIndx < lvTargetList.Items.Count)
                {
                    nSetIndex = nIndx;
                }
                else
                {
                    nSetIndex = lvTargetList.Items.Count - 1;
                }

                // Selecting adds to any existing selection. EnsureVisible scrolls the row into
                // view.
                lvTargetList.Items[nSetIndex].Selected = true;
                lvTargetList.EnsureVisible(nSetIndex);
                lvTargetList.Invalidate();
            }
        }

        /// <summary>
        /// 右リストビューに表示している項目数を更新させる
        /// </summary>
        public void SetSelectedItemCaption()
        {
            // 項目数の表示をリストの上部に表示する
            gbMaster.Text = String.Format(string.Format("選択済み項目({0}/{1}項目)", lvClmSelected.Items.Count, lvClm.Items.Count + lvClmSelected.Items.Count));
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container. The controls themselves are
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblTargetFiles = new System.Windows.Forms.Label();
            this.cboxTargetFiles = new System.Windows.Forms.ComboBox();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.gbMaster = new System.Windows.Forms.GroupBox();
            this.btnBottom = new System.Windows.Forms.Button();
            this.btnTop = new System.Windows.Forms.Button();
            this.lvClmSelected = new System.Windows.Forms.ListView();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.lvClm = new System.Windows.Forms.ListView();
            this.pnlOkCancel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDataFilePreview = new System.Windows.Forms.Button();
            this.btnMasterFilePreview = new System.Windows.Forms.Button();
            this.tboxTargetFile = new System.Windows.Forms.TextBox();
            this.pnlMain.SuspendLayout();
            this.gbMaster.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.pnlOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.tboxTargetFile);
            this.pnlMain.Controls.Add(this.lblTargetFiles);
            this.pnlMain.Controls.Add(this.cboxTargetFiles);
            this.pnlMain.Controls.Add(this.btnDeleteAll);
            this.pnlMain.Controls.Add(this.btnDelete);
            this.pnlMain.Controls.Add(this.btnSelectAll);
            this.pnlMain.Controls.Add(this.btnSelect);
            this.pnlMain.Controls.Add(this.gbMaster);
            this.pnlMain.Controls.Add(this.gbMain);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(814, 388);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TabStop = true;
            // 
            // lblTargetFiles
            // 
            this.lblTargetFiles.AutoSize = true;
            this.lblTargetFiles.Location = new System.Drawing.Point(22, 13);
            this.lblTargetFiles.Name = "lblTargetFiles";
            this.lblTargetFiles.Size = new System.Drawing.Size(77, 15);
            this.lblTargetFiles.TabIndex = 7;
            this.lblTargetFiles.Text = "対象ファイル：";
            // 
            // cboxTargetFiles
            // 
            this.cboxTargetFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxTargetFiles.FormattingEnabled = true;
            this.cboxTargetFiles.Location = new System.Drawing.Point(105, 10);
            this.cboxTargetFiles.Name = "cboxTargetFiles";
            this.cboxTargetFiles.Size = new System.Drawing.Size(148, 23);
            this.cboxTargetFiles.TabIndex = 6;
            this.cboxTargetFiles.SelectionChangeCommitted += new System.EventHandler(this.cboxTargetFiles_SelectionChangeCommitted);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(356, 256);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(86, 23);
            this.btnDeleteAll.TabIndex = 5;
            this.btnDeleteAll.Text = "全クリア";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(358, 129);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(86, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "<<削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(356, 227);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(86, 23);
            this.btnSelectAll.TabIndex = 4;
            this.btnSelectAll.Text = "全選択";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(358, 100);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(86, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "追加>>";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // gbMaster
            // 
            this.gbMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMaster.Controls.Add(this.btnBottom);
            this.gbMaster.Controls.Add(this.btnTop);
            this.gbMaster.Controls.Add(this.lvClmSelected);
            this.gbMaster.Controls.Add(this.btnUp);
            this.gbMaster.Controls.Add(this.btnDown);
            this.gbMaster.Location = new System.Drawing.Point(450, 39);
            this.gbMaster.Name = "gbMaster";
            this.gbMaster.Size = new System.Drawing.Size(356, 337);
            this.gbMaster.TabIndex = 1;
            this.gbMaster.TabStop = false;
            this.gbMaster.Text = "選択済み項目";
            // 
            // btnBottom
            // 
            this.btnBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBottom.Image = Properties.Resources.Karrow2_16px;
            this.btnBottom.Location = new System.Drawing.Point(329, 146);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(23, 23);
            this.btnBottom.TabIndex = 4;
            this.btnBottom.UseVisualStyleBackColor = true;
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // btnTop
            // 
            this.btnTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTop.Image = Properties.Resources.Karrow1_16px;
            this.btnTop.Location = new System.Drawing.Point(329, 59);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(23, 23);
            this.btnTop.TabIndex = 3;
            this.btnTop.UseVisualStyleBackColor = true;
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // lvClmSelected
            // 
            this.lvClmSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvClmSelected.FullRowSelect = true;
            this.lvClmSelected.HideSelection = false;
            this.lvClmSelected.Location = new System.Drawing.Point(10, 20);
            this.lvClmSelected.Name = "lvClmSelected";
            this.lvClmSelected.Size = new System.Drawing.Size(315, 302);
            this.lvClmSelected.TabIndex = 0;
            this.lvClmSelected.UseCompatibleStateImageBehavior = false;
            this.lvClmSelected.View = System.Windows.Forms.View.Details;
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.Image = Properties.Resources.Karrow3_16px;
            this.btnUp.Location = new System.Drawing.Point(329, 88);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(23, 23);
            this.btnUp.TabIndex = 1;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.Image = Properties.Resources.Karrow4_16px;
            this.btnDown.Location = new System.Drawing.Point(329, 117);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(23, 23);
            this.btnDown.TabIndex = 2;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // gbMain
            // 
            this.gbMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbMain.Controls.Add(this.lvClm);
            this.gbMain.Location = new System.Drawing.Point(12, 39);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(336, 337);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "項目選択";
            // 
            // lvClm
            // 
            this.lvClm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvClm.FullRowSelect = true;
            this.lvClm.HideSelection = false;
            this.lvClm.Location = new System.Drawing.Point(10, 20);
            this.lvClm.Name = "lvClm";
            this.lvClm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lvClm.Size = new System.Drawing.Size(315, 302);
            this.lvClm.TabIndex = 0;
            this.lvClm.UseCompatibleStateImageBehavior = false;
            this.lvClm.View = System.Windows.Forms.View.Details;
            this.lvClm.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // pnlOkCancel
            // 
            this.pnlOkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOkCancel.Controls.Add(this.btnCancel);
            this.pnlOkCancel.Controls.Add(this.btnOK);
            this.pnlOkCancel.Location = new System.Drawing.Point(621, 379);
            this.pnlOkCancel.Name = "pnlOkCancel";
            this.pnlOkCancel.Size = new System.Drawing.Size(185, 30);
            this.pnlOkCancel.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(95, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDataFilePreview
            // 
            this.btnDataFilePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDataFilePreview.Location = new System.Drawing.Point(22, 382);
            this.btnDataFilePreview.Name = "btnDataFilePreview";
            this.btnDataFilePreview.Size = new System.Drawing.Size(150, 23);
            this.btnDataFilePreview.TabIndex = 1;
            this.btnDataFilePreview.Text = "基ファイルプレビュー...";
            this.btnDataFilePreview.UseVisualStyleBackColor = true;
            this.btnDataFilePreview.Click += new System.EventHandler(this.btnDataFilePreview_Click);
            // 
            // btnMasterFilePreview
            // 
            this.btnMasterFilePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMasterFilePreview.Location = new System.Drawing.Point(178, 382);
            this.btnMasterFilePreview.Name = "btnMasterFilePreview";
            this.btnMasterFilePreview.Size = new System.Drawing.Size(150, 23);
            this.btnMasterFilePreview.TabIndex = 2;
            this.btnMasterFilePreview.Text = "マスターファイルプレビュー...";
            this.btnMasterFilePreview.UseVisualStyleBackColor = true;
            this.btnMasterFilePreview.Click += new System.EventHandler(this.btnMasterFilePreview_Click);
            // 
            // tboxTargetFile
            // 
            this.tboxTargetFile.Location = new System.Drawing.Point(259, 10);
            this.tboxTargetFile.Name = "tboxTargetFile";
            this.tboxTargetFile.ReadOnly = true;
            this.tboxTargetFile.Size = new System.Drawing.Size(543, 23);
            this.tboxTargetFile.TabIndex = 8;
            // 
            // CDataMatchingSelectExportColumnDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(814, 412);
            this.Controls.Add(this.btnMasterFilePreview);
            this.Controls.Add(this.btnDataFilePreview);
            this.Controls.Add(this.pnlOkCancel);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDataMatchingSelectExportColumnDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CDataMatchingSelectExportColumnDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CDataMatchingSelectExportColumnDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CDataMatchingSelectExportColumnDlg_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.gbMaster.ResumeLayout(false);
            this.gbMain.ResumeLayout(false);
            this.pnlOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
