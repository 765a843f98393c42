/*
 * Shows a modal dialog that lists data files and Web buttons in one grid and lets the user pick
 * one row and a read mode. The constructor adds the data-file rows first, storing each file's
 * group ID in its path cell's Tag. It then adds the Web-button rows, which get no Tag. The
 * selection handler enables OK only while a row is selected. The read-only properties report the
 * selected path, group ID and read mode.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
	public partial class CItemAndDataReadDlg : Form {
		/// <summary>ファイルパス取得</summary>
		public string TargetDataFile {
			get {
				string sFilePath = null;
				// Returns null when no row is selected; MultiSelect is off, so at most one row can
				// be selected.
				if (this.dgvDataFile.SelectedRows.Count > 0) {
					sFilePath = (string)this.dgvDataFile.SelectedRows[0].Cells[this.clmnFilePath.Index].Value;
				}
				return sFilePath;
			}
		}
		/// <summary>グループID取得</summary>
		public ulong GroupID {
			get {
				ulong ullGroupID = 0;
				// Web-button rows have no Tag, so they give 0, as an empty selection does; the Tag
				// is unboxed straight to ulong, so it must hold a ulong.
				if ((0 < this.dgvDataFile.SelectedRows.Count) && (this.dgvDataFile.SelectedRows[0].Cells[this.clmnFilePath.Index].Tag != null)) {
					ullGroupID = (ulong)this.dgvDataFile.SelectedRows[0].Cells[this.clmnFilePath.Index].Tag;
				}
				return ullGroupID;
			}
		}
		/// <summary>読み込み種別取得</summary>
		public EReadType ReadType {
			get {
				// Item reading is the fallback if no radio button is checked; rdoItemRead also
				// starts checked.
				EReadType enReadType = EReadType.READTYP_ITEM;
				if (this.rdoItemRead.Checked) {
					enReadType = EReadType.READTYP_ITEM;
				} else if (this.rdoDataRead.Checked) {
					enReadType = EReadType.READTYP_DATA;
				} else if (this.rdoItemAndDataRead.Checked) {
					enReadType = EReadType.READTYP_ITEM_AND_DATA;
				}
				return enReadType;
			}
		}

		#region 定数定義
		/// <summary>読み込み種別</summary>
		public enum EReadType {
			/// <summary>項目</summary>
			READTYP_ITEM = 1,
			/// <summary>データ</summary>
			READTYP_DATA,
			/// <summary>項目とデータ</summary>
			READTYP_ITEM_AND_DATA,
		};
		#endregion

		#region なんでもいいや
		static private int TARGET_ROW_HEIGHT = 20;		//!< 追加対象の行の高さ
		static private string STR_DATAFILE = "データファイル";			//!< 区分 データファイル
		static private string STR_WEBBTN = "Webボタン";					//!< 区分 Webボタン
		#endregion
	
		/// <summary>コンストラクタ</summary>
		public CItemAndDataReadDlg(List<CNarrowCndTmpDefDlg.STargetDataFile> targetDataFiles, List<string> webButtons, uint dataGroupCount) {
			this.InitializeComponent();
			int fileIndex = 0;
			while (fileIndex < targetDataFiles.Count) {
				//DataGridView行追加(行の高さを「指定の高さ * DPI 」で計算して設定)
				int rowIndex = this.dgvDataFile.Rows.Add();
				this.dgvDataFile.Rows[rowIndex].Height = CCommon.CalcDpiPixel(TARGET_ROW_HEIGHT);
				//データ表示
				this.dgvDataFile.Rows[rowIndex].Cells[this.clmnClass.Index].Value = STR_DATAFILE;
				this.dgvDataFile.Rows[rowIndex].Cells[this.clmnFilePath.Index].Value = targetDataFiles[fileIndex].strFilePath;
				// Keeping the group ID in the path cell's Tag lets GroupID read it back from
				// whichever row is selected.
				this.dgvDataFile.Rows[rowIndex].Cells[this.clmnFilePath.Index].Tag = targetDataFiles[fileIndex].ullGroupID;
				
				fileIndex++;
			}
			int webButtonIndex = 0;
			while (webButtonIndex < webButtons.Count) {
				//DataGridView行追加(行の高さを「指定の高さ * DPI 」で計算して設定)
				int rowIndex = this.dgvDataFile.Rows.Add();
				this.dgvDataFile.Rows[rowIndex].Height = CCommon.CalcDpiPixel(TARGET_ROW_HEIGHT);
				//データ表示
				this.dgvDataFile.Rows[rowIndex].Cells[this.clmnClass.Index].Value = STR_WEBBTN;
				this.dgvDataFile.Rows[rowIndex].Cells[this.clmnFilePath.Index].Value = webButtons[webButtonIndex];

				webButtonIndex++;
			}
			//データグループ数の有無によって選択肢を変更
			this.rdoDataRead.Enabled = ((dataGroupCount != 0) ? true : false);
			//最小サイズ設定
			this.dgvDataFile.AddColumn_BlankAdjust();
			// Taken after the blank-adjust column is added, so the form cannot be shrunk below its
			// initial layout.
			this.MinimumSize = this.Size;
		}

		/// <summary>[ヘルプ]ボタンクリック時</summary>
		private void CItemAndDataReadDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
			SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_TableFilter_ColReading);
		}

		/// <summary>選択行変更時</summary>
		private void dgvDataFile_SelectionChanged(object sender, System.EventArgs e) {
			//OKボタン有効化/無効化
			this.btnOK.Enabled = (this.dgvDataFile.SelectedRows.Count > 0);
		}
	}
}
