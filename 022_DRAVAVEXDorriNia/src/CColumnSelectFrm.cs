/*
 * Runs the column-selection step of data extraction: ticking a table node in tvSelectedTable adds
 * a CButtonPanel of that table's column buttons, and pressing buttons adds or removes rows in
 * cblvSelectedColumn, whose rows hold schema, table, column, attribute, aggregation, sort, sort
 * rank and alias. m_ButtonPanelList, m_ButtonPanelSchemaName and m_ButtonPanelTableName share one
 * index per shown table and are changed together, while the panel objects are cached in
 * m_cMainFrm.ColumnButtonPanelList. List cells are edited through the designer's combo boxes and
 * text box, placed over the clicked cell. Format reads the nodes that SetSelectedTreeView puts
 * into SelectedTable, and GetColumnSelectInfo and SetColumnSelectInfo export and restore the
 * result.
 */
namespace DRAVAVEX.DorriNia {
	/// <summary>データ抽出設定：Step3：抽出カラム選択フォームクラス</summary>
	public partial class CColumnSelectFrm : System.Windows.Forms.Form {
		/// <summary>フォームの説明</summary>
		private const string STR_FORM_CONTENTS = "抽出するカラムを選択してください。必要に応じて、集計方法やソート指定、カラム名の変更を行います。\n絞り込み条件を定義する場合はStep4へ、抽出データの確認を行う場合はStep5に進みます。";
		/// <summary>ボタンパネルタイトル</summary>
		private const string STR_SELECT_COLUMN_PANEL_TITLE = "抽出カラム一覧(max{0}個)";

		/// <summary>「スキーマ」NO</summary>
		private const int SCHEMA_NO = 1;
		/// <summary>「テーブル」NO</summary>
		private const int TABLE_NO = 2;
		/// <summary>「カラム」NO</summary>
		private const int COLUMN_NO = 3;
		/// <summary>「属性」NO</summary>
		private const int ATTRIBUTE_NO = 4;
		/// <summary>「集計方法」NO</summary>
		private const int TOTALMETHOD_NO = 5;
		/// <summary>「ソート」NO</summary>
		private const int SORTBY_NO = 6;
		/// <summary>「ソート順位」NO</summary>
		private const int SORTBYNO_NO = 7;
		/// <summary>「別名」NO</summary>
		private const int SYNONYMN_NO = 8;

		/// <summary>ボタンパネル上側余白</summary>
		private const int BUTTON_PANEL_TOP_PADDING = 5;
		/// <summary>ボタンパネルの隙間</summary>
		private const int BUTTON_PANEL_CLACK = 5;
		/// <summary>ボタンパネルとスクロールバーの隙間</summary>
		private const int BUTTON_PANEL_RIGHT_BLANK_WIDTH = 50;
		/// <summary>ボタンパネル下側余白</summary>
		private const int BUTTON_PANEL_BUTTOM_PADDING = 5;
		/// <summary>ボタンパネルドラッグスクロール時間(ms)</summary>
		private const int DRAG_SCROLL_TIME = 100;

		/// <summary>選択したすべてのカラムを削除を促す</summary>
		private const string STR_ALL_CLEAR = "選択したすべてのカラムを削除してもよろしいですか？";

		//直積結合確認メッセージ
		private const string MSG_LIMIT_CROSS_JOIN = "結合設定していないテーブルのカラムが選択されています(直積結合)。\n想定しない取得件数を出力する可能性があります。\n操作を続けますか？";

		/// <summary>ソート順位変更</summary>
		private const string STR_CHANGE_SORT = "ソート順位変更";

		/// <summary>メインフォーム</summary>
		private CMainFrm m_cMainFrm;
		/// <summary>ボタンパネルリスト</summary>
		private System.Collections.Generic.List<CButtonPanel> m_ButtonPanelList = new System.Collections.Generic.List<CButtonPanel>();
		/// <summary>テーブル列挙(スキーマ名)リスト</summary>
		private System.Collections.Generic.List<string> m_ButtonPanelSchemaName = new System.Collections.Generic.List<string>();
		/// <summary>テーブル列挙(テーブル名)リスト</summary>
		private System.Collections.Generic.List<string> m_ButtonPanelTableName = new System.Collections.Generic.List<string>();
		/// <summary>テーブル幅リスト</summary>
		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int> > m_ButtonPanelWidthList = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int> >();
		/// <summary>抽出カラム一覧の列幅リスト</summary>
		private System.Collections.Generic.List<int> m_ColumnSelectColWidth = new System.Collections.Generic.List<int>();
		/// <summary>選択カラムリストビューのクリックしたアイテム値</summary>
		private System.Windows.Forms.ListViewItem m_SelectListViewItem;
		/// <summary>選択カラムリストビューの集計方法・ソート指定の欄に表示するコンボボックス</summary>
		private System.Windows.Forms.ComboBox m_SelectComboBox;
		/// <summary>選択カラムリストビューの別名の欄に表示するテキストボックス</summary>
		private CStringCustomTextBox m_SelectTextBox;
		/// <summary>集計方法・ソート指定・別名が選択された場合のサブアイテムインデックス</summary>
		private int m_nListViewSubItemIndex;
		/// <summary>コンテキストメニュー表示時のマウスカーソル位置</summary>
		private System.Drawing.Point m_ContextMenuPoint;
		/// <summary>ボタンパネルリストへのアクセス番号</summary>
		private int m_nButtonPanelListIndex;
		/// <summary>プログレスダイアログを表示するか</summary>
		private bool m_fIsShowProgressDialog;
		/// <summary>当フォームをロードしているかのフラグ</summary>
		private bool m_fIsLoad;
		/// <summary>抽出カラム一覧のドロップ予定位置</summary>
		private int m_nDropListIndex;
		/// <summary>結合設定しているスキーマとテーブル</summary>
		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string> > m_JoinSchemaTableName;
		/// <summary>ボタンパネル位置調整フラグ</summary>
		private bool m_fIsAdjustButtonPanelPos;
		/// <summary>再描画を行うアイテムのインデックス</summary>
		private int m_nReDrawItemIndex;
		/// <summary>内容表示フォームが出ているかのフラグ</summary>
		private bool m_fShowData;
		/// <summary>インデックス情報フォームが出ているかのフラグ</summary>
		private bool m_fIndexInfo;
		/// <summary>設定している検索対象のテーブル名(前回の)</summary>
		private SCDBAccessCommon.STableName m_PostSearchTargetTableName;
		/// <summary>設定している検索対象のテーブル名</summary>
		private SCDBAccessCommon.STableName m_SearchTargetTableName;
		/// <summary>設定している検索対象のボタンパネル</summary>
		private CButtonPanel m_SearchTargetButtonPanel;

		/// <summary>抽出カラム移動コントローラ</summary>
		private CMovableController m_cMovableController = new CMovableController(CMovableController.EMoveDirection.WIDTH, CMovableController.ECursorChange.WIDTH);

		/// <summary>抽出データ設定フラグ</summary>
		public bool UpdateExtract { get; set; }

		/// <summary>テーブル選択テーブル列挙構造体</summary>
		private struct SSelectTable {
			/// <summary>
			/// SetColumnSelectInfo uses this struct as a HashSet key; as a struct of two strings it
			/// compares by value, so each schema/table pair is kept once however many columns it
			/// contributes.
			/// </summary>
			public string SchemaName;
			public string TableName;
		}

		/// <summary>コンストラクタ</summary>
		/// <param name="cMainFrm">メインフォーム</param>
		public CColumnSelectFrm(CMainFrm cMainFrm) {
			// InitializeComponent must run first: Initialize overwrites texts, colors and
			// visibility set there and reads the column widths it assigned.
			InitializeComponent();
			// The main form supplies SchemaMngr and the shared ColumnButtonPanelList cache that
			// most handlers below use.
			m_cMainFrm = cMainFrm;
			Initialize();
		}

		/// <summary>初期化</summary>
		private void Initialize() {
			//コンテキストメニュー作成
			tsmiOrder.Text = "並べ替え";
			// These menu texts replace the designer texts at runtime.
			tsmiShowData.Text = "データ参照...";
			tsmiShowIndexInfo.Text = "インデックス情報参照...";
			tsmiSearch.Text = "検索...";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

			// A form with TopLevel off and no border can be hosted as a child control inside
			// another container instead of opening as its own window.
			TopLevel = false;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.AutoScroll = true;
			// フォーム初期化
			timer.Interval = DRAG_SCROLL_TIME;
			// The header panels take the shared subtitle colors from SCDBAccessCommon in place of
			// the designer's SkyBlue.
			plSelectedTable.BackColor = plSelectedButtonPanel.BackColor = plSelectedColumn.BackColor = SCDBAccessCommon.SubTitleBackColor;
			lblSelectedTable.ForeColor = plSelectedButtonPanel.ForeColor = plSelectedColumn.ForeColor = SCDBAccessCommon.SubTitleForeColor;
			// 抽出カラム一覧の列幅の初期値を記録する
			for (int nCnt = 0; nCnt < cblvSelectedColumn.Columns.Count; ++nCnt) {
				// Widths are stored in header order, so index 1 (SCHEMA_NO) is chSchema and index
				// 2 (TABLE_NO) is chTable; the show-schema and show-table handlers read and update
				// these entries.
				m_ColumnSelectColWidth.Add(cblvSelectedColumn.Columns[nCnt].Width);
			}
			// No rows exist yet, so every move and delete button and btnSortOrder start disabled.
			AdjustButtonEnable();
			// The designer leaves both boxes checked, so unchecking them here fires their
			// CheckedChanged handlers, which save the designer widths and set the schema and table
			// columns to width 0.
			cbShowSchema.Checked = false;
			cbShowTable.Checked = false;

			cblvSelectedColumn.InsertionMark.Color = System.Drawing.Color.Red;
			// The designer's "-" first item is replaced so the sort combo offers 指定なし, the same
			// text ReflectListView writes into new rows and AdjustOrderByNo tests for.
			cbOrderby.Items.Clear();
			cbOrderby.Items.Add("指定なし");
			cbOrderby.Items.Add("昇順");
			cbOrderby.Items.Add("降順");
			// プルダウンをデフォルトで不可視状態にする
			cbNumericMethod.Visible = false;
			cbOrderby.Visible = false;
			cbStringMethod.Visible = false;
			// cbNumericMethod and cbStringMethod are only hidden here; the aggregation cell is
			// edited with cbMethod, whose items cblvSelectedColumn_MouseUp fills from the DBMS for
			// each column's type.
			cbNumericMethod.SendToBack();
			cbOrderby.SendToBack();
			cbStringMethod.SendToBack();
			cbMethod.Visible = false;
			cbMethod.SendToBack();

			// テキストボックスをデフォルトで不可視状態にする
			tbSynonymn.Multiline = false;
			// The alias limit is narrowed from the designer's 32000 to
			// SCDBAccessCommon.MAX_SYNONYMN_NAME_LEN.
			tbSynonymn.MaxByteLength = SCDBAccessCommon.MAX_SYNONYMN_NAME_LEN;
			tbSynonymn.SendToBack();
			// ボタンテキスト
			btnAllDelete.Text = "全削除";
			btnDelete.Text = "削除";
			btnSortOrder.Text = STR_CHANGE_SORT;
			btnAbove.Text = "▲";
			btnBelow.Text = "▼";
			lblContents.Text = STR_FORM_CONTENTS;
			// The header shows SCDBAccessCommon.MAX_SELECT_COLUMN_NUM, the same cap
			// ReflectListView enforces when it adds rows.
			lblSelectedColumn.Text = string.Format(STR_SELECT_COLUMN_PANEL_TITLE, SCDBAccessCommon.MAX_SELECT_COLUMN_NUM);
			// The designer sets MultiSelect off; with it on, btnDelete_Click works over every
			// selected row, while the move buttons and the panel scroll use SelectedItems[0]
			// alone.
			cblvSelectedColumn.MultiSelect = true;
		}

		/// <summary>フォーマット処理を行う</summary>
		/// <param name="JoinSchemaTableName">結合設定しているスキーマとテーブル</param>
		/// <returns>true：正常に処理を行った場合　false：自身に制御を戻す場合</returns>
		public bool Format(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string> > JoinSchemaTableName) {
			// fRet becomes false only when the user cancels the progress dialog during the first
			// load; every other path returns true or rethrows.
			bool	fRet = true;
			// Kept for IsCrossJoin, which treats any schema/table not in this map as having no
			// join setting.
			m_JoinSchemaTableName = JoinSchemaTableName;
			try {
				// The first call after construction or SettingClear builds panels by checking tree
				// nodes; later calls rebuild the panels already listed, so earlier choices
				// survive.
				if (!m_fIsLoad) {
					//フォーマット変更で、キャンセルされた場合は初期化しない
					m_fIsAdjustButtonPanelPos = true;
					plButtonPanel.Visible = false;
					// While true, ReadTableNameOfDB and ReadColumnNameOfDB read without opening
					// their own dialogs, and AdjustButtonPanelPos does not scroll.
					m_fIsShowProgressDialog = true;
					//検索対象のツリーを展開し、検索対象の色付け
					using (CProgressDialog cProgressDialog = new CProgressDialog()) {
						cProgressDialog.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
						// In task-schedule mode the dialog is still created and shown but stays
						// invisible, so the same code runs unattended.
						cProgressDialog.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
						cProgressDialog.Show();
						// DoEvents lets the dialog paint before the blocking metadata reads that
						// checking a node sets off.
						System.Windows.Forms.Application.DoEvents();
						// A single schema holding a single table is checked directly, whatever
						// JoinSchemaTableName holds, so a one-table setup needs no join settings.
						if (1 == SelectedTable.Nodes.Count && 1 == SelectedTable.Nodes[0].Nodes.Count) {
							System.Windows.Forms.TreeNode	tn = SelectedTable.Nodes[0];
							System.Windows.Forms.TreeNode	ctn = tn.Nodes[0];
							cProgressDialog.ProcessContents = string.Format("{0}の{1}のカラム情報を取得中です。", tn.Text, ctn.Text);
							// Setting Checked raises tvSelectedTable_BeforeCheck, which reaches
							// AddTableName and GetButtonPanel, reading column metadata and adding
							// the table's panel.
							ctn.Checked = true;
						} else {
							// Otherwise each joined schema and table is matched to tree nodes by
							// text; names in the map with no matching node are skipped without
							// error.
							foreach (string SchemaName in JoinSchemaTableName.Keys) {
								foreach (System.Windows.Forms.TreeNode tn in SelectedTable.Nodes) {
									if (tn.Text == SchemaName) {
										foreach (string TableName in JoinSchemaTableName[SchemaName]) {
											foreach (System.Windows.Forms.TreeNode ctn in tn.Nodes) {
												if (ctn.Text == TableName) {
													cProgressDialog.ProcessContents = string.Format("{0}の{1}のカラム情報を取得中です。", tn.Text, ctn.Text);
													ctn.Checked = true;
													//キャンセルの時
													if (cProgressDialog.IsCancel) {
														fRet = false;
														return fRet;
													}
													// Scanning this schema's nodes stops at the first
													// node whose text matches the table.
													break;
												}
											}
										}
									}
								}
							}
						}
					}
					//取得したスキーマ・テーブルは展開する
					foreach (System.Windows.Forms.TreeNode tn in SelectedTable.Nodes) {
						// Every schema node is expanded so the checked tables are visible.
						tn.Expand();
					}
					// AutoScrollPosition reports negative offsets while its setter takes positive
					// ones, so assigning the read value back scrolls plBase to its origin.
					plBase.AutoScrollPosition = new System.Drawing.Point(plBase.AutoScrollPosition.X, plBase.AutoScrollPosition.Y);
				} else {
					//ボタンパネルリセット
					for (int nCnt = 0; nCnt < m_ButtonPanelList.Count; ++nCnt) {
						plButtonPanel.Controls.Remove(m_ButtonPanelList[nCnt]);
						m_ButtonPanelList[nCnt].ContextMenuStrip = null;
						m_cMovableController.Detach(m_ButtonPanelList[nCnt]);
					}
					//ボタンパネル再作成
					for (int nCnt = 0; nCnt < m_ButtonPanelList.Count; ++nCnt) {
						// GetButtonPanel returns the cached panel for the table, recreating it
						// when it has no buttons, and reapplies the current list rows as its
						// selections.
						CButtonPanel	cButtonPanel = GetButtonPanel(m_ButtonPanelSchemaName[nCnt], m_ButtonPanelTableName[nCnt]);
						cButtonPanel.ContextMenuStrip = cmsButtonPanel;
						m_cMovableController.Attach(cButtonPanel);
						cButtonPanel.Top = BUTTON_PANEL_TOP_PADDING;
						// The height fills plBase less both paddings: with plBase at its designer
						// height of 442 that is 442 - 5 - 5 = 432.
						cButtonPanel.Height = plBase.Height - BUTTON_PANEL_TOP_PADDING - BUTTON_PANEL_BUTTOM_PADDING;
						// Replacing at the same index keeps this list aligned with the schema and
						// table name lists.
						m_ButtonPanelList[nCnt] = cButtonPanel;
						plButtonPanel.Controls.Add(cButtonPanel);
					}
					//ボタンパネルの位置調整
					AdjustButtonPanelPos(false);
				}
				// Reached only when no cancellation happened; IsLoad exposes the flag and
				// SettingClear clears it.
				m_fIsLoad = true;
			} catch {
				throw;
			} finally {
				// The finally block runs on success, cancel and exception alike, so plButtonPanel
				// is shown again in each case.
				m_fIsAdjustButtonPanelPos = false;
				plButtonPanel.Visible = true;
				m_fIsShowProgressDialog = false;
				System.Windows.Forms.Application.DoEvents();
			}
			return fRet;
		}

		/// <summary>解放処理を行う</summary>
		public void Release() {
			// Unchecking each table fires BeforeCheck, which removes its panel through
			// DeleteTableName and GetButtonPanel; both use m_cMainFrm, so this must run before it
			// is set to null.
			foreach (System.Windows.Forms.TreeNode tn in SelectedTable.Nodes) {
				foreach (System.Windows.Forms.TreeNode ctn in tn.Nodes) {
					if (ctn.Checked) {
						ctn.Checked = false;
					}
				}
			}
			m_cMainFrm = null;
			m_SelectListViewItem = null;
			m_SelectComboBox = null;
			m_SelectTextBox = null;
			// Only the tree is disposed here; the panels stay in the main form's cache.
			tvSelectedTable.Dispose();
		}

		#region プロパティ
		/// <summary>選択対象のテーブルツリービュー</summary>
		public System.Windows.Forms.TreeView SelectedTable {
			get { return tvSelectedTable; }
		}
		/// <summary>フォームをロードしているか</summary>
		public bool IsLoad {
			get { return m_fIsLoad; }
		}
		#endregion

		#region イベント生成
		/// <summary>集計方法/ソート指定/サーバデータ指定ボタンを押した時のイベント通知を受け取った時の処理</summary>
		private void cbMethod_SelectedValueChanged(object sender, System.EventArgs e) {
			// All four designer combo boxes share this handler. It commits only while an editor
			// opened by cblvSelectedColumn_MouseUp is visible, so filling cbMethod and setting its
			// Text before it is shown commits nothing.
			if (m_SelectComboBox != null && m_SelectComboBox.Visible) {
				FixListViewComboBox();
			}
		}
		/// <summary>集計方法/ソート指定/サーバデータ指定プルダウンを押された状態でフォーカスを失った時の処理</summary>
		private void cbMethod_Leave(object sender, System.EventArgs e) {
			// Losing focus commits the edit the same way as a value change.
			if (m_SelectComboBox != null && m_SelectComboBox.Visible) {
				FixListViewComboBox();
			}
		}
		/// <summary>集計方法/ソート指定/サーバデータ指定ボタンを押された状態でENTER/ESCキーが押された時の処理</summary>
		private void cbMethod_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (m_SelectComboBox != null && m_SelectComboBox.Visible) {
				switch (e.KeyChar) {
				// Enter commits; Escape hides the editor without writing back, so the cell keeps
				// its old text.
				case (char)System.Windows.Forms.Keys.Enter:
					FixListViewComboBox();
					break;
				case (char)System.Windows.Forms.Keys.Escape:
					m_SelectComboBox.SendToBack();
					m_SelectComboBox.Visible = false;
					m_SelectComboBox = null;
					break;
				default:
					break;
				}
			}
		}
		/// <summary>選択カラムの集計方法/ソート指定/サーバデータ指定が変更された時の処理</summary>
		private void FixListViewComboBox() {
			// The cell is written, and UpdateExtract raised, only on a real change.
			// m_nListViewSubItemIndex still names the cell MouseUp opened the editor over.
			if (m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text != m_SelectComboBox.Text) {
				UpdateExtract = true;
				m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text = m_SelectComboBox.Text;
			}
			m_SelectComboBox.SendToBack();
			m_SelectComboBox.Visible = false;
			// With the reference cleared, further SelectedValueChanged or Leave events from this
			// combo do nothing.
			m_SelectComboBox = null;
			// AdjustOrderByNo acts only when the edited cell was the sort column, giving or taking
			// away a sort rank to match the new value.
			AdjustOrderByNo();
		}
		/// <summary>別名がフォーカスを失った時の処理</summary>
		private void tbMethod_Leave(object sender, System.EventArgs e) {
			// The alias box commits on focus loss, like the combo editors.
			if (m_SelectTextBox != null && m_SelectTextBox.Visible) {
				FixListViewTextBox();
			}
		}
		/// <summary>別名でENTER/ESCキーが押された時の処理</summary>
		private void tbMethod_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (m_SelectTextBox != null && m_SelectTextBox.Visible) {
				switch (e.KeyChar) {
				case (char)System.Windows.Forms.Keys.Enter:
					FixListViewTextBox();
					break;
				case (char)System.Windows.Forms.Keys.Escape:
					m_SelectTextBox.SendToBack();
					m_SelectTextBox = null;
					break;
				default:
					break;
				}
			}
		}
		/// <summary>選択カラムの別名が変更された時の処理</summary>
		private void FixListViewTextBox() {
			// As with the combo editors, the alias is written and UpdateExtract raised only when
			// the text differs.
			if (m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text != m_SelectTextBox.Text) {
				UpdateExtract = true;
				m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text = m_SelectTextBox.Text;
			}
			m_SelectTextBox.SendToBack();
			m_SelectTextBox.Visible = false;
			m_SelectTextBox = null;
		}
		/// <summary>抽出カラムをマウスで選択した時の位置でのイベント通知を受け取った時の処理</summary>
		private void cblvSelectedColumn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Hit-test of the release point; a click below the last row gives null and opens no
			// editor. The item is kept for the commit methods.
			m_SelectListViewItem = cblvSelectedColumn.GetItemAt(e.X, e.Y);
			if (m_SelectListViewItem != null) {
				System.Windows.Forms.ListViewItem.ListViewSubItem cSubItem = m_SelectListViewItem.GetSubItemAt(e.X,e.Y);
				// The hit sub item is found by reference; a point past the last column matches
				// none and leaves -1, which is not one of the editable indexes.
				m_nListViewSubItemIndex = -1;
				for (int nCnt = 0; nCnt < m_SelectListViewItem.SubItems.Count; ++nCnt) {
					if (cSubItem == m_SelectListViewItem.SubItems[nCnt]) {
						m_nListViewSubItemIndex = nCnt;
					}
				}
				// Only the aggregation (5), sort (6) and alias (8) cells are edited in place.
				if (TOTALMETHOD_NO == m_nListViewSubItemIndex || SORTBY_NO == m_nListViewSubItemIndex || SYNONYMN_NO == m_nListViewSubItemIndex) {
					// Bounds covers the whole row; the editor rectangle is narrowed to the cell by
					// adding the widths of all columns before it, and the hidden schema and table
					// columns add 0.
					System.Drawing.Rectangle	clRect = m_SelectListViewItem.Bounds;
					int	nMove = 0;
					for (int nCnt = 0; nCnt < m_nListViewSubItemIndex; ++nCnt) {
						nMove += cblvSelectedColumn.Columns[nCnt].Width;
					}
					// A cell wholly scrolled out to the left or starting past the right edge opens
					// no editor.
					if (clRect.Left + nMove + cblvSelectedColumn.Columns[m_nListViewSubItemIndex].Width < 0 || cblvSelectedColumn.Width < clRect.Left + nMove) {
						return;
					} else if (clRect.Left + nMove < 0 && clRect.Left + nMove + cblvSelectedColumn.Columns[m_nListViewSubItemIndex].Width < cblvSelectedColumn.Width) {
						clRect.Width = clRect.Left + nMove + cblvSelectedColumn.Columns[m_nListViewSubItemIndex].Width;
						clRect.X = 0;
					} else if (0 < clRect.Left + nMove && cblvSelectedColumn.Width < clRect.Left  + nMove + cblvSelectedColumn.Columns[m_nListViewSubItemIndex].Width) {
						clRect.Width = cblvSelectedColumn.Width - (clRect.Left + nMove);
						clRect.X = clRect.Left + nMove;
					} else if (cblvSelectedColumn.Columns[m_nListViewSubItemIndex].Width > cblvSelectedColumn.Width) {
						clRect.Width = cblvSelectedColumn.Width;
						clRect.X = 0;
					} else {
						clRect.Width = cblvSelectedColumn.Columns[m_nListViewSubItemIndex].Width;
						clRect.X = clRect.Left + nMove;
					}
					// Aggregation choices depend on the column type: the display names are mapped
					// to DB names, the attribute is read, and the DBMS supplies the group-by list
					// for it. If the attribute lookup fails, no editor opens.
					if (TOTALMETHOD_NO == m_nListViewSubItemIndex) {
						string			SchemaName = m_SelectListViewItem.SubItems[SCHEMA_NO].Text;
						string			TableName = m_SelectListViewItem.SubItems[TABLE_NO].Text;
						string			ColumnName = m_SelectListViewItem.SubItems[COLUMN_NO].Text;
						string			DBTableName;
						string			DBColumnName;
						m_cMainFrm.SchemaMngr.GetDBColumnName(SchemaName, TableName, ColumnName, out DBTableName, out DBColumnName);
						string			AttrName = "";
						if (m_cMainFrm.SchemaMngr.GetColumnAttrName(SchemaName, DBTableName, DBColumnName, ref AttrName)) {
							System.Collections.Generic.List<string>	GroupTypeList = new System.Collections.Generic.List<string>();
							m_cMainFrm.SchemaMngr.DBMS.GetGroupByType(AttrName, ref GroupTypeList);
							// アイテム追加
							cbMethod.Items.Clear();
							foreach (string strGroupType in GroupTypeList) {
								cbMethod.Items.Add(strGroupType);
							}
							// プルダウン表示
							m_SelectComboBox = cbMethod;
							m_SelectComboBox.Bounds = clRect;
							// Starting the combo on the cell's current text means an untouched
							// editor commits nothing in FixListViewComboBox.
							m_SelectComboBox.Text = m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text;
							m_SelectComboBox.Visible = true;
							m_SelectComboBox.BringToFront();
							// Giving the editor focus makes Leave fire when the user clicks
							// elsewhere, which commits the edit.
							m_SelectComboBox.Select();
						}
					}
					else if (SORTBY_NO == m_nListViewSubItemIndex) {
						// プルダウン表示
						m_SelectComboBox = cbOrderby;
						m_SelectComboBox.Bounds = clRect;
						m_SelectComboBox.Text = m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text;
						m_SelectComboBox.Visible = true;
						m_SelectComboBox.BringToFront();
						m_SelectComboBox.Select();
					}
					else if (SYNONYMN_NO == m_nListViewSubItemIndex) {
						// 別名(テキストボックス)表示
						m_SelectTextBox = tbSynonymn;
						tbSynonymn.Bounds = clRect;
						tbSynonymn.Text = m_SelectListViewItem.SubItems[m_nListViewSubItemIndex].Text;
						tbSynonymn.Visible = true;
						tbSynonymn.BringToFront();
						tbSynonymn.Select();
					}
				}
			}

		}
		/// <summary>ボタンパネル上にマウスが入ってきたとき</summary>
		private void ButtonPanel_MouseEnter(object sender, System.EventArgs e) {
			// This handler is attached in GetButtonPanel through SetPanelMouseEnterEventHandler;
			// the cast expects the sender to be a Panel directly inside a CButtonPanel.
			CButtonPanel	cButtonPanel = (CButtonPanel)((System.Windows.Forms.Panel)sender).Parent;
			ActiveControl = cButtonPanel;
		}
		/// <summary>全削除ボタンクリック</summary>
		private void btnAllDelete_Click(object sender, System.EventArgs e) {
			// クリック
			if (0 < cblvSelectedColumn.Items.Count) {
				// OK/Cancel warning; any answer but OK leaves the list as it is.
				CDBAException cDBAException = new CDBAException(STR_ALL_CLEAR, "データ抽出設定");
				cDBAException.IconType = System.Windows.Forms.MessageBoxIcon.Warning;
				cDBAException.ButtonType = System.Windows.Forms.MessageBoxButtons.OKCancel;
				if (System.Windows.Forms.DialogResult.OK == cDBAException.OutPutMessage()) {
					// 選択を解除する
					while (0 < cblvSelectedColumn.SelectedItems.Count) {
						// Deselecting from the end takes one entry off SelectedItems per step
						// until it is empty.
						cblvSelectedColumn.SelectedItems[cblvSelectedColumn.SelectedItems.Count - 1].Selected = false;
					}
					//選択しているカラムを削除
					foreach (System.Windows.Forms.ListViewItem lv in cblvSelectedColumn.Items) {
						string SchemaName = lv.SubItems[SCHEMA_NO].Text;
						string TableName = lv.SubItems[TABLE_NO].Text;
						string ColumnName = lv.SubItems[COLUMN_NO].Text;
						System.Collections.Generic.Dictionary<int, CButtonPanel> DicCButtonPanel;
						CButtonPanel cButtonPanel;
						// Panels are looked up in the main form's cache by the GetHashCode values
						// of the schema and table texts; a row whose panel is not cached gets no
						// button update.
						if (m_cMainFrm.ColumnButtonPanelList.TryGetValue(SchemaName.GetHashCode(), out DicCButtonPanel)) {
							if (DicCButtonPanel.TryGetValue(TableName.GetHashCode(), out cButtonPanel)) {
								System.Collections.Generic.List<string>	ButtonNameList = new System.Collections.Generic.List<string>();
								ButtonNameList.Add(lv.SubItems[COLUMN_NO].Text);
								// The column's button on its panel is unselected so the panels
								// agree with the emptied list.
								cButtonPanel.SetSelectCancelButtonName(ButtonNameList);
							}
						}
					}
					// The list is cleared in one step rather than through DeleteListViewItem, so
					// no sort-rank renumbering runs; with no rows left none is needed.
					cblvSelectedColumn.Items.Clear();
					ListViewNoRefresh();
					AdjustButtonEnable();
					//検索対象テーブルが有る場合は初期化する
					if (!string.IsNullOrEmpty(m_PostSearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_PostSearchTargetTableName.TableName)) {
						// m_PostSearchTargetTableName names the table last marked by a search or
						// by selecting a row; its panel is fetched, which may read metadata if it
						// is not cached, and ClearSearchResult is called on it.
						GetButtonPanel(m_PostSearchTargetTableName.SchemaName, m_PostSearchTargetTableName.TableName).ClearSearchResult();
					}
					//メインフォームへ変更があったことを通知
					UpdateExtract = true;
				}
			}
		}
		/// <summary>削除ボタンクリック</summary>
		private void btnDelete_Click(object sender, System.EventArgs e) {
			// クリック
			if (0 < cblvSelectedColumn.SelectedItems.Count) {
				//-----------------------
				//削除前の選択インデックス保存
				System.Collections.Generic.List<int> cPreBeforSelectedItemsIndex = new System.Collections.Generic.List<int>();
				// Selected rows are kept as objects and as indexes: the objects are deleted, and
				// the indexes are used afterwards to select the rows that moved into those places.
				System.Collections.Generic.List<System.Windows.Forms.ListViewItem> cPreBeforSelectedItems = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
				int nSelectCount = 0;
				for (int nCnt = 0; nCnt < cblvSelectedColumn.SelectedItems.Count; ++nCnt) {
					cPreBeforSelectedItemsIndex.Add(cblvSelectedColumn.SelectedItems[nCnt].Index);
					cPreBeforSelectedItems.Add(cblvSelectedColumn.SelectedItems[nCnt]);
				}
				// 選択を解除する
				while (0 < cblvSelectedColumn.SelectedItems.Count) {
					// Selection is removed before deleting so no deleted row stays selected.
					cblvSelectedColumn.SelectedItems[cblvSelectedColumn.SelectedItems.Count - 1].Selected = false;
				}
				// DeleteListViewItem also unselects the column's panel button and closes the gap
				// in sort ranks.
				foreach (System.Windows.Forms.ListViewItem li in cPreBeforSelectedItems) {
					// 選択されているものを削除する
					DeleteListViewItem(li);
				}
				//カラム削除後の選択のし直し
				nSelectCount = 0;
				for (int nIndexCnt = 0; nIndexCnt < cPreBeforSelectedItemsIndex.Count; ++nIndexCnt) {
					// Example: five rows with indexes 1 and 4 selected; after deletion three rows
					// remain, so index 1 (the old third row) is selected again and index 4, now
					// out of range, is skipped.
					if (cPreBeforSelectedItemsIndex[nIndexCnt] < cblvSelectedColumn.Items.Count) {
						cblvSelectedColumn.Items[cPreBeforSelectedItemsIndex[nIndexCnt]].Selected = true;
						++nSelectCount;
					}
				}
				//検索対象テーブルが有る場合は初期化する
				if (nSelectCount == 0 && !string.IsNullOrEmpty(m_PostSearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_PostSearchTargetTableName.TableName)) {
					// The mark is cleared here only when nothing was reselected; a reselection
					// raises SelectedIndexChanged, which clears and sets the mark itself.
					GetButtonPanel(m_PostSearchTargetTableName.SchemaName, m_PostSearchTargetTableName.TableName).ClearSearchResult();
				}
				//メインフォームへ変更があったことを通知
				UpdateExtract = true;
			}
		}
		/// <summary>抽出対象テーブルツリー選択</summary>
		private void tvSelectedTable_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// A mouse click on a node's text toggles its check box, and the selection is cleared
			// each time so clicking the same node again raises AfterSelect again.
			if (e.Action == System.Windows.Forms.TreeViewAction.ByMouse) {
				e.Node.Checked = !e.Node.Checked;
				SelectedTable.SelectedNode = null;
			} else {
				SelectedTable.SelectedNode = null;
			}
		}
		/// <summary>抽出対象テーブルツリー「チェックボックス」クリック前処理</summary>
		private void tvSelectedTable_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
			// Any exception cancels the check, so the node keeps its state, and is shown as a
			// message instead of propagating.
			try {
				// A node with no parent is a schema: its new state is pushed to each table under
				// it. A table node adds or removes its own button panel.
				if (e.Node.Parent == null) {
					// ツリーレベル１
					//ボタンパネル位置調整フラグを有効に
					try {
						m_fIsAdjustButtonPanelPos = true;
						plButtonPanel.Visible = false;
						//カラム取得が必要なスキーマがあれば、プログレスダイアログを出す
						if (!e.Node.Checked) {
							// e.Node.Checked still holds the old state, so !e.Node.Checked is the
							// state being set; this branch runs when a schema is being checked.
							m_fIsShowProgressDialog = false;
							// First pass only decides whether a dialog is needed: it is when some
							// table about to change state has no column names loaded yet.
							foreach (System.Windows.Forms.TreeNode tn in SelectedTable.Nodes) {
								string DBTableName;
								if (tn.Text == e.Node.Text) {
									foreach (System.Windows.Forms.TreeNode ctn in tn.Nodes) {
										m_cMainFrm.SchemaMngr.GetDBTableName(tn.Text, ctn.Text, out DBTableName);
										// Tables already in the target state are skipped, as the
										// second pass skips them too.
										if (ctn.Checked != !e.Node.Checked
											&& !m_cMainFrm.SchemaMngr.IsExistColumnName(tn.Text, DBTableName)) {
											//カラム取得が必要なスキーマがあれば、プログレスダイアログを出す
											m_fIsShowProgressDialog = true;
											break;
										}
									}
								}
								if (m_fIsShowProgressDialog) {
									break;
								}
							}
							// The dialog is always created and shown, but visible only when a
							// metadata read is pending and not in task-schedule mode; while the
							// flag is true the nested reads open no dialog of their own.
							using (CProgressDialog cProgressDialog = new CProgressDialog()) {
								cProgressDialog.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
								if (m_fIsShowProgressDialog && CDBAException.ActionMode != CDBAException.EActionMode.TASK_SCHEDULE) {
									cProgressDialog.Visible = true;
								} else {
									cProgressDialog.Visible = false;
								}
								cProgressDialog.Show();
								System.Windows.Forms.Application.DoEvents();
								foreach (System.Windows.Forms.TreeNode tn in SelectedTable.Nodes) {
									if (tn.Text == e.Node.Text) {
										foreach (System.Windows.Forms.TreeNode ctn in tn.Nodes) {
											if (ctn.Checked != !e.Node.Checked) {
												cProgressDialog.ProcessContents = string.Format("{0}の{1}のカラム情報を取得中です。", tn.Text, ctn.Text);
												// Checking a table raises this handler again at
												// level 2, which adds the table's panel.
												ctn.Checked = !e.Node.Checked;
												//キャンセルの時
												if (cProgressDialog.IsCancel) {
													// Returning on cancel leaves the later tables
													// unchanged; both finally blocks still run.
													return;
												}
											}
										}
									}
								}
							}
						} else {
							// Unchecking a schema unchecks each of its checked tables, removing
							// their panels; no metadata is read, so no dialog is shown.
							foreach (System.Windows.Forms.TreeNode tn in SelectedTable.Nodes) {
								if (tn.Text == e.Node.Text) {
									foreach (System.Windows.Forms.TreeNode ctn in tn.Nodes) {
										if (ctn.Checked != !e.Node.Checked) {
											ctn.Checked = !e.Node.Checked;
										}
									}
								}
							}
						}
					} catch {
						throw;
					} finally {
						m_fIsShowProgressDialog = false;
						// Relayout and scroll to the right end, where newly added panels sit.
						AdjustButtonPanelPos(true);
					}
				} else {
					// ツリーレベル２
					if (!e.Node.Checked) {
						// Checking adds the table's panel at the end of the lists; unchecking
						// removes it, while rows already taken from that table stay in
						// cblvSelectedColumn.
						AddTableName(e.Node.Parent.Text, e.Node.Text);
					} else {
						DeleteTableName(e.Node.Parent.Text, e.Node.Text);
					}
					// ボタンパネルの位置調整
					if (!m_fIsAdjustButtonPanelPos) {
						// The view scrolls right only when a table is added, bringing the new
						// panel into view.
						AdjustButtonPanelPos(!e.Node.Checked);
					}
				}
			} catch (System.Exception exc) {
				// Cancelling keeps the node at its old check state after a failure.
				e.Cancel = true;
				new CDBAException(exc.Message, "データ抽出設定") { Exception = exc }.OutPutMessage();
			}
			finally {
				// Shown again on every path, including the early return after cancellation.
				plButtonPanel.Visible = true;
				m_fIsAdjustButtonPanelPos = false;
			}
		}
		/// <summary>ボタンパネル「マウス」クリック終了イベント(パネル位置調整を行う為、ここで対応)</summary>
		private void ButtonPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// On mouse-up the panel's current width is stored per schema and table, so
			// GetButtonPanel restores it when the panel is rebuilt, and then all panels are
			// re-packed.
			CButtonPanel	cButtonPanel = (CButtonPanel)sender;
			int	nButtonPanelIndex = m_ButtonPanelList.IndexOf(cButtonPanel);
			// Panels not in m_ButtonPanelList are not shown and are ignored.
			if (-1 == nButtonPanelIndex) {
				return;
			}
			System.Collections.Generic.Dictionary<string, int>	TableWidth;
			if (m_ButtonPanelWidthList.TryGetValue(m_ButtonPanelSchemaName[nButtonPanelIndex], out TableWidth)) {
				if (TableWidth.ContainsKey(m_ButtonPanelTableName[nButtonPanelIndex])) {
					TableWidth[m_ButtonPanelTableName[nButtonPanelIndex]] = cButtonPanel.Width;
				} else {
					TableWidth.Add(m_ButtonPanelTableName[nButtonPanelIndex], cButtonPanel.Width);
				}
			} else {
				TableWidth = new System.Collections.Generic.Dictionary<string, int>();
				TableWidth.Add(m_ButtonPanelTableName[nButtonPanelIndex], cButtonPanel.Width);
				m_ButtonPanelWidthList.Add(m_ButtonPanelSchemaName[nButtonPanelIndex], TableWidth);
			}
			AdjustButtonPanelPos(false);
		}
		/// <summary>直積結合かを調べる</summary>
		/// <param name="nButtonIndex">ボタンパネルインデックス番号</param>
		/// <returns>直積結合の場合はtrue、それ以外はfalse</returns>
		private bool IsCrossJoin(int nButtonIndex) {
			// True when the table has no join setting and either the list is empty while join
			// settings exist, or every listed row belongs to another table. Example: joins {S: A,
			// B} with rows from A only; a button from table C gives true, but once a C row exists
			// it gives false.
			bool	fRet = false;
			//結合設定していないテーブルのカラムを取得するかの判断
			if (!m_JoinSchemaTableName.ContainsKey(m_ButtonPanelSchemaName[nButtonIndex]) || !m_JoinSchemaTableName[m_ButtonPanelSchemaName[nButtonIndex]].Contains(m_ButtonPanelTableName[nButtonIndex])) {
				// 結合設定をしない且つ、テーブルでの処理の場合
				if (0 == cblvSelectedColumn.Items.Count && 0 < m_JoinSchemaTableName.Count) {
					// 直積結合設定
					return true;
				}
				// Reached only for tables missing from m_JoinSchemaTableName; a joined table
				// always returns false.
				string	SchemaName = m_ButtonPanelSchemaName[nButtonIndex];
				string	TableName = m_ButtonPanelTableName[nButtonIndex];
				foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
					//取得データテーブルと抽出カラムのあるテーブルが異なる場合
					if (SchemaName != li.SubItems[SCHEMA_NO].Text || TableName != li.SubItems[TABLE_NO].Text) {
						fRet = true;
					} else {
						// 一致したら
						fRet = false;
						// One row from the same table is enough: that table is already in the
						// query, so selecting more of it adds no new unjoined table.
						break;
					}
				}
			}
			return fRet;
		}
		/// <summary>ボタンパネルにマウスのボタンが押された</summary>
		private void Button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Only the left button selects; other buttons do nothing here.
			if (System.Windows.Forms.MouseButtons.Left == e.Button) {
				CDBAButton	cDBAButton = (CDBAButton)sender;
				// A resize cursor means the press is taken as a resize, not a selection, so the
				// button is only redrawn.
				if (cDBAButton.Cursor == System.Windows.Forms.Cursors.SizeNS || cDBAButton.Cursor == System.Windows.Forms.Cursors.SizeWE) {
					cDBAButton.Refresh();
					return;
				}
				// A button sits two levels below its CButtonPanel.
				CButtonPanel	cButtonPanel = (CButtonPanel)cDBAButton.Parent.Parent;
				if (!string.IsNullOrEmpty(m_PostSearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_PostSearchTargetTableName.TableName)) {
					GetButtonPanel(m_PostSearchTargetTableName.SchemaName, m_PostSearchTargetTableName.TableName).ClearSearchResult();
				}
				int	nButtonPanelIndex = m_ButtonPanelList.IndexOf(cButtonPanel);
				int	nButtonID = 0;
				// The button under the cursor is resolved in panel coordinates; false means the
				// press hit no button.
				System.Drawing.Point	clLocation = cButtonPanel.PointToClient(System.Windows.Forms.Cursor.Position);
				if (cButtonPanel.GetPointButtonID(clLocation, ref nButtonID)) {
					//非表示ボタンが設定されているかの確認
					if (!cButtonPanel.GetButtonEnable(nButtonID)) {
						// Disabled buttons are the columns CreateButtonPanel marked as not used;
						// pressing them does nothing.
						return;
					}
					//ボタンが選択されていない場合に直積結合の確認
					if (!cButtonPanel.IsButtonSelected(nButtonID) && IsCrossJoin(nButtonPanelIndex)) {
						// The cross-join warning appears only when a button is being selected, not
						// deselected; answering No redraws the panel and drops the press.
						CDBAException	cDBAException = new CDBAException(MSG_LIMIT_CROSS_JOIN, "データ抽出設定");
						cDBAException.IconType = System.Windows.Forms.MessageBoxIcon.Warning;
						cDBAException.ButtonType = System.Windows.Forms.MessageBoxButtons.YesNo;
						if (System.Windows.Forms.DialogResult.No == cDBAException.OutPutMessage()) {
							cButtonPanel.DrawButton();
							return;
						}
					}
					// The panel toggles the button first; ReflectListView then brings the list in
					// line with its new selection, appending new rows at the end.
					cButtonPanel.Button_MouseDown(sender, e);
					ReflectListView(m_ButtonPanelSchemaName[nButtonPanelIndex], m_ButtonPanelTableName[nButtonPanelIndex], cButtonPanel, cblvSelectedColumn.Items.Count);
				} else {
					cButtonPanel.DrawButton();
				}
			}
		}
		/// <summary>ボタンパネル「マウス」クリック終了イベント(位置調整を行う為、ここで対応)</summary>
		private void Button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (System.Windows.Forms.MouseButtons.Left == e.Button) {
				CButtonPanel	cButtonPanel = (CButtonPanel)((CDBAButton)sender).Parent.Parent;
				cButtonPanel.Button_MouseUp(sender, e);
			}
		}
		/// <summary>開閉ボタン「クリック」イベント</summary>
		private void btnSelectedTable_Click(object sender, System.EventArgs e) {
			scSelectColumn.SuspendLayout();
			// nDistance keeps the width of the list pane: after the tree pane collapses or
			// expands, the splitter is reset so the list keeps its width and the button pane takes
			// the change. Example: width 808 with splitter 305 keeps 503; at width 997 the
			// splitter becomes 494.
			int	nDistance = scSelectColumn.Width - scSelectColumn.SplitterDistance;
			//テーブル名の見出しを表示する
			if (btnSelectedTable.Text == "<<") {
				scSelectedTable.Panel1Collapsed = true;
				btnSelectedTable.Text = ">>";
			} else {
				scSelectedTable.Panel1Collapsed = false;
				btnSelectedTable.Text = "<<";
			}
			scSelectColumn.SplitterDistance = scSelectColumn.Width - nDistance;
			scSelectColumn.ResumeLayout();

			// A container narrower than plBase is widened to match; otherwise its width is
			// recomputed from the panel widths plus 5-pixel gaps and the 50-pixel margin, e.g.
			// panels of 200 and 150 give 205 + 155 + 50 = 410.
			if (plButtonPanel.Width < plBase.Width) {
				plButtonPanel.Width = plBase.Width;
			} else {
				int	nWidth = 0;
				for (int nCnt = 0; nCnt < m_ButtonPanelList.Count; ++nCnt) {
					nWidth += m_ButtonPanelList[nCnt].Width + BUTTON_PANEL_CLACK;
				}
				plButtonPanel.Width = nWidth + BUTTON_PANEL_RIGHT_BLANK_WIDTH;
			}
		}
		/// <summary>開閉ボタン「クリック」イベント</summary>
		private void btnCombineList_Click(object sender, System.EventArgs e) {
			//抽出カラム一覧を表示する
			if (btnJoinList.Text == ">>") {
				// Collapsing the list pane gives the whole area to the button panels, and the
				// arrow text flips to show what the next click does.
				scSelectColumn.Panel2Collapsed = true;
				btnJoinList.Text = "<<";
			} else {
				scSelectColumn.Panel2Collapsed = false;
				btnJoinList.Text = ">>";
			}
			// The container width is recomputed as in btnSelectedTable_Click.
			if (plButtonPanel.Width < plBase.Width) {
				plButtonPanel.Width = plBase.Width;
			} else {
				int	nWidth = 0;
				for (int nCnt = 0; nCnt < m_ButtonPanelList.Count; ++nCnt) {
					nWidth += m_ButtonPanelList[nCnt].Width + BUTTON_PANEL_CLACK;
				}
				plButtonPanel.Width = nWidth + BUTTON_PANEL_RIGHT_BLANK_WIDTH;
			}
		}
		/// <summary>スキーマを表示する</summary>
		private void cbShowSchema_CheckedChanged(object sender, System.EventArgs e) {
			if (cbShowSchema.Checked) {
				// Re-checking restores the width saved when the column was hidden; hiding saves
				// the current width first, so a width the user set survives a hide and show.
				cblvSelectedColumn.Columns[SCHEMA_NO].Width = m_ColumnSelectColWidth[SCHEMA_NO];
			} else {
				m_ColumnSelectColWidth[SCHEMA_NO] = cblvSelectedColumn.Columns[SCHEMA_NO].Width;
				cblvSelectedColumn.Columns[SCHEMA_NO].Width = 0;
			}
		}
		/// <summary>テーブルを表示する</summary>
		private void cbShowTable_CheckedChanged(object sender, System.EventArgs e) {
			// Same save-and-restore scheme as the schema column, on index TABLE_NO.
			if (cbShowTable.Checked) {
				cblvSelectedColumn.Columns[TABLE_NO].Width = m_ColumnSelectColWidth[TABLE_NO];
			} else {
				m_ColumnSelectColWidth[TABLE_NO] = cblvSelectedColumn.Columns[TABLE_NO].Width;
				cblvSelectedColumn.Columns[TABLE_NO].Width = 0;
			}
		}
		/// <summary>フォームサイズ変更</summary>
		private void plSelectedTable_Resize(object sender, System.EventArgs e) {
			// The label is centred again on each resize of its docked panel.
			lblSelectedTable.Location = SCDBAccessCommon.GetCenterPosition(plSelectedTable.Size, lblSelectedTable.Size);
		}
		/// <summary>フォームサイズ変更</summary>
		private void plSelectedColumn_Resize(object sender, System.EventArgs e) {
			lblSelectedColumn.Location = SCDBAccessCommon.GetCenterPosition(plSelectedColumn.Size, lblSelectedColumn.Size);
		}
		/// <summary>フォームサイズ変更</summary>
		private void plSelectedButtonPanel_Resize(object sender, System.EventArgs e) {
			lblSelectedButtonPanel.Location = SCDBAccessCommon.GetCenterPosition(plSelectedButtonPanel.Size, lblSelectedButtonPanel.Size);
		}
		/// <summary>「上」ボタン押下時の処理</summary>
		private void btnAbove_Click(object sender, System.EventArgs e) {
			if (0 < cblvSelectedColumn.SelectedItems.Count) {
				// Moves the first selected row up one place; AdjustButtonEnable disables this
				// button on the first row, so the UI never asks for index -1. Sort ranks stay with
				// their rows.
				SCDBAccessCommon.SwapListViewItem(cblvSelectedColumn, cblvSelectedColumn.SelectedItems[0].Index, cblvSelectedColumn.SelectedItems[0].Index - 1);
				ListViewNoRefresh();
				AdjustButtonEnable();
				UpdateExtract = true;
			}
		}
		/// <summary>「下」ボタン押下時の処理</summary>
		private void btnBelow_Click(object sender, System.EventArgs e) {
			if (0 < cblvSelectedColumn.SelectedItems.Count) {
				// Mirror of the up move; the button is disabled on the last row.
				SCDBAccessCommon.SwapListViewItem(cblvSelectedColumn, cblvSelectedColumn.SelectedItems[0].Index, cblvSelectedColumn.SelectedItems[0].Index + 1);
				ListViewNoRefresh();
				AdjustButtonEnable();
				UpdateExtract = true;
			}
		}
		/// <summary>抽出カラム一覧の選択されたインデックスが変更になった時</summary>
		private void cblvSelectedColumn_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Besides updating buttons, this scrolls to the selected row's table panel and marks
			// its column in red; the table is remembered so the next search or selection clears
			// that mark first.
			AdjustButtonEnable();
			if (0 < cblvSelectedColumn.SelectedItems.Count) {
				int	nIndex = cblvSelectedColumn.SelectedItems[0].Index;
				string	SchemaName = cblvSelectedColumn.Items[nIndex].SubItems[SCHEMA_NO].Text;
				string	TableName = cblvSelectedColumn.Items[nIndex].SubItems[TABLE_NO].Text;
				string	ColumnName = cblvSelectedColumn.Items[nIndex].SubItems[COLUMN_NO].Text;
				for (int nCnt = 0; nCnt < m_ButtonPanelSchemaName.Count; ++nCnt) {
					if (SchemaName == m_ButtonPanelSchemaName[nCnt] && TableName == m_ButtonPanelTableName[nCnt]) {
						// The panel's Left inside plButtonPanel is used as the horizontal scroll
						// target.
						plBase.AutoScrollPosition = new System.Drawing.Point(m_ButtonPanelList[nCnt].Left, plBase.AutoScrollPosition.Y);
						if (!string.IsNullOrEmpty(m_PostSearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_PostSearchTargetTableName.TableName)) {
							GetButtonPanel(m_PostSearchTargetTableName.SchemaName, m_PostSearchTargetTableName.TableName).ClearSearchResult();
						}
						m_ButtonPanelList[nCnt].MoveScrollVarToSpecificButton(ColumnName, System.Drawing.Color.Red);
						m_PostSearchTargetTableName.SchemaName = SchemaName;
						m_PostSearchTargetTableName.TableName = TableName;
						break;
					}
				}
			}
		}
		/// <summary>抽出カラムリストビューのサイズが変更になった時</summary>
		private void cblvSelectedColumn_Resize(object sender, System.EventArgs e) {
			// プルダウンが表示されていたら奥に移動
			if (m_SelectComboBox != null && m_SelectComboBox.Visible) {
				// Editors are placed in list coordinates when opened, so after a resize they are
				// closed without committing.
				m_SelectComboBox.SendToBack();
				m_SelectComboBox.Visible = false;
				m_SelectComboBox = null;
			}
			// 別名欄(テキストボックス)が表示されていたら奥に移動
			if (m_SelectTextBox != null && m_SelectTextBox.Visible) {
				m_SelectTextBox.SendToBack();
				m_SelectTextBox.Visible = false;
				m_SelectTextBox = null;
			}
		}
		/// <summary>ドラッグ中のマウスの位置を監視して、自動スクロールを行うイベント</summary>
		private void timer_Tick(object sender, System.EventArgs e) {
			// Runs every DRAG_SCROLL_TIME (100 ms) during a drag over the list: making the rows
			// above and below the cursor visible scrolls the list when the cursor nears its top or
			// bottom edge.
			System.Drawing.Point	clPointInScreen = System.Windows.Forms.Cursor.Position;
			System.Drawing.Point	clCursorPoint = cblvSelectedColumn.PointToClient(clPointInScreen);
			System.Windows.Forms.ListViewItem	cUnderItem = cblvSelectedColumn.GetItemAt(clCursorPoint.X, clCursorPoint.Y);
			int	nIndex = cblvSelectedColumn.Items.IndexOf(cUnderItem);
			// Nothing scrolls while the cursor is over empty space.
			if (-1 != nIndex) {
				if (0 < nIndex) {
					cblvSelectedColumn.EnsureVisible(nIndex - 1);
				}
				if (nIndex + 1 < cblvSelectedColumn.Items.Count) {
					cblvSelectedColumn.EnsureVisible(nIndex + 1);
				}
			}
		}
		/// <summary>抽出カラム一覧アイテムドラッグ開始</summary>
		private void cblvSelectedColumn_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
			if (cblvSelectedColumn.SelectedItems.Count > 0) {
				// 移動表示
				cblvSelectedColumn.DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.Move);
				// DoDragDrop blocks until the drag ends, so this reset and the timer stop run
				// after the drop or cancel; -1 makes the next DragOver draw a marker.
				m_nDropListIndex = -1;
				timer.Stop();
			}
		}
		/// <summary>抽出カラム一覧のウィンドウの外にドラッグされた時</summary>
		private void cblvSelectedColumn_DragLeave(object sender, System.EventArgs e) {
			// Refresh erases the marker line drawn directly onto the list.
			cblvSelectedColumn.Refresh();
			timer.Stop();
		}
		/// <summary>アイテムドラッグ中</summary>
		private void cblvSelectedColumn_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
			// Only ListViewItem data from this list's own drag is handled.
			if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem))) {
				// 転送されているのはListViewItem
				System.Windows.Forms.ListViewItem	MoveItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
				int	nMoveItemIndex = cblvSelectedColumn.Items.IndexOf(MoveItem);

				// 表示位置を算定する
				System.Drawing.Point	clPointInScreen = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
				System.Drawing.Point	clCursorPoint = cblvSelectedColumn.PointToClient(clPointInScreen);
				System.Windows.Forms.ListViewItem	cUnderItem = cblvSelectedColumn.GetItemAt(clCursorPoint.X, clCursorPoint.Y);

				int	nUnderIndex = cblvSelectedColumn.Items.IndexOf(cUnderItem);
				// カーソルが列の最後にあるとき
				if (-1 == nUnderIndex) {
					// A cursor below the last row targets the last row; an empty list has nothing
					// to mark.
					nUnderIndex = cblvSelectedColumn.Items.Count - 1;
					if (-1 == nUnderIndex) {
						return;
					}
					cUnderItem = cblvSelectedColumn.Items[nUnderIndex];
				}

				// DragOver fires repeatedly; nothing is redrawn while the target row is unchanged,
				// which avoids flicker.
				if (m_nDropListIndex == nUnderIndex) {
					return;
				}
				//再描画
				cblvSelectedColumn.RedrawItems(m_nReDrawItemIndex, m_nReDrawItemIndex, true);
				if (m_nReDrawItemIndex + 1 == cblvSelectedColumn.Items.Count) {
					cblvSelectedColumn.Refresh();
				}
				m_nDropListIndex = nUnderIndex;

				System.Drawing.Point	clLineStart;
				System.Drawing.Point	clLineEnd;
				// Dragging down marks the target row's bottom edge, because the item will land
				// after it; dragging up or onto itself marks the top edge. Example: row 1 over row
				// 3 draws under row 3 and remembers row 4 for redrawing.
				if (nMoveItemIndex < nUnderIndex) {
					clLineStart = new System.Drawing.Point(cUnderItem.Bounds.Left, cUnderItem.Bounds.Bottom);
					clLineEnd = new System.Drawing.Point(cUnderItem.Bounds.Right, cUnderItem.Bounds.Bottom);
					m_nReDrawItemIndex = m_nDropListIndex + 1;
					if (cblvSelectedColumn.Items.Count <= m_nReDrawItemIndex) {
						--m_nReDrawItemIndex;
					}
				} else {
					clLineStart = new System.Drawing.Point(cUnderItem.Bounds.Left, cUnderItem.Bounds.Top);
					clLineEnd = new System.Drawing.Point(cUnderItem.Bounds.Right, cUnderItem.Bounds.Top);
					m_nReDrawItemIndex = m_nDropListIndex;
				}
				// ドロップ予定位置に線を引く
				using (System.Drawing.Graphics	cGraphics = cblvSelectedColumn.CreateGraphics()) {
					cGraphics.DrawLine(System.Drawing.Pens.Red, clLineStart, clLineEnd);
				}
				//タイマースタート
				timer.Start();
			}
		}
		/// <summary>アイテムドラッグ開始</summary>
		private void cblvSelectedColumn_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			// Only ListViewItem data gets the Move effect.
			if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem))) {
				// 転送されているのはListViewItem
				e.Effect = System.Windows.Forms.DragDropEffects.Move;
			}
		}
		/// <summary>アイテムドロップ</summary>
		private void cblvSelectedColumn_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem))) {
				System.Windows.Forms.ListViewItem	MoveItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
				int	nMoveItemIndex = cblvSelectedColumn.Items.IndexOf(MoveItem);

				//この ListView 内のクライアント座標に変換する
				System.Drawing.Point	clPointInControl = cblvSelectedColumn.PointToClient(new System.Drawing.Point(e.X,e.Y));
				System.Windows.Forms.ListViewItem	cUnderItem = cblvSelectedColumn.GetItemAt(clPointInControl.X, clPointInControl.Y);

				int	nUnderIndex = cblvSelectedColumn.Items.IndexOf(cUnderItem);
				// A drop below the last row moves the item to the end.
				if (-1 == nUnderIndex) {
					nUnderIndex = cblvSelectedColumn.Items.Count - 1;
				}
				// タイマークリア
				timer.Stop();
				//再描画
				cblvSelectedColumn.RedrawItems(m_nReDrawItemIndex, m_nReDrawItemIndex, true);
				//移動先が移動元と一緒の場合は処理を飛ばす
				if (nMoveItemIndex == nUnderIndex) {
					return;
				}
				// Remove, then insert at the target index. Example with five rows: row 1 dropped
				// on row 3 gives [0,2,3,1,4], after the target as the marker showed; row 3 dropped
				// on row 1 gives [0,3,1,2,4], before it.
				cblvSelectedColumn.Items.Remove(MoveItem);
				cblvSelectedColumn.Items.Insert(nUnderIndex, MoveItem).Selected = true;
				// No column is renumbered; sort ranks move with their rows.
				ListViewNoRefresh();
				UpdateExtract = true;
			}
		}
		#endregion

		#region メソッド
		#region プライベートメソッド
		/// <summary>ボタンの使用可否を調整する</summary>
		private void AdjustButtonEnable() {
			// Everything is disabled first and re-enabled by state: all-delete needs any row,
			// delete needs a selection, and moves look at the first selected row. Example: three
			// rows with the middle one selected enables both arrows; the last one enables only ▲.
			btnAbove.Enabled = false;
			btnBelow.Enabled = false;
			btnAllDelete.Enabled = false;
			btnDelete.Enabled = false;
			if (0 < cblvSelectedColumn.Items.Count) {
				// 全削除
				btnAllDelete.Enabled = true;
			}
			if (0 < cblvSelectedColumn.SelectedItems.Count) {
				// 削除
				btnDelete.Enabled = true;
				if (1 < cblvSelectedColumn.Items.Count) {
					// 上下移動
					if (0 == cblvSelectedColumn.SelectedItems[0].Index) {
						// 先頭の場合は下移動のみ
						btnBelow.Enabled = true;
					} else if (cblvSelectedColumn.Items.Count - 1 == cblvSelectedColumn.SelectedItems[0].Index) {
						// 末尾の場合は上移動のみ
						btnAbove.Enabled = true;
					} else {
						// 選択項目が中間項目の場合、両方移動
						btnAbove.Enabled = true;
						btnBelow.Enabled = true;
					}
				}
			}
			// The sort-order button depends on the ranks, not on the selection.
			AdjustSortOrderBtnEnable();
		}
		/// <summary>ListViewItemを削除する</summary>
		private void DeleteListViewItem(System.Windows.Forms.ListViewItem DeleteListViewItem) {
			// Removes one row and keeps panels and ranks consistent; every row deletion path
			// except btnAllDelete_Click goes through here.
			System.Collections.Generic.Dictionary<int, CButtonPanel> DicCButtonPanel;
			CButtonPanel cButtonPanel;
			string SchemaName = DeleteListViewItem.SubItems[SCHEMA_NO].Text;
			string TableName = DeleteListViewItem.SubItems[TABLE_NO].Text;
			string ColumnName = DeleteListViewItem.SubItems[COLUMN_NO].Text;
			// Same hash-keyed cache lookup as in btnAllDelete_Click; a missing panel only skips
			// the button update.
			if (m_cMainFrm.ColumnButtonPanelList.TryGetValue(SchemaName.GetHashCode(), out DicCButtonPanel)) {
				if (DicCButtonPanel.TryGetValue(TableName.GetHashCode(), out cButtonPanel)) {
					System.Collections.Generic.List<string>	ButtonNameList = new System.Collections.Generic.List<string>();
					ButtonNameList.Add(DeleteListViewItem.SubItems[COLUMN_NO].Text);
					cButtonPanel.SetSelectCancelButtonName(ButtonNameList);
				}
			}
			//ソート順位繰り上げ
			DeleteOerderByNo(DeleteListViewItem);
			// Its rank was released just above, so the remaining ranks run 1..n without a gap.
			DeleteListViewItem.Remove();
			// No column and button states are refreshed after each removal.
			ListViewNoRefresh();
			AdjustButtonEnable();
		}
		/// <summary>ソート指定の値を調整する</summary>
		private void AdjustOrderByNo() {
			// Acts only after the sort cell was edited. Choosing 昇順 or 降順 on an unranked row gives
			// it one more than the highest rank; choosing 指定なし releases its rank. Example: ranks 1
			// and 2 exist, so a new sorted row gets 3.
			if (null != m_SelectListViewItem && SORTBY_NO == m_nListViewSubItemIndex) {
				if ("指定なし" != m_SelectListViewItem.SubItems[SORTBY_NO].Text) {
					// A row that already has a rank keeps it when switching between ascending and
					// descending.
					if ("-" == m_SelectListViewItem.SubItems[SORTBYNO_NO].Text) {
						//大きいもの見つけて、＋１
						int	nNewOrderByNo = 1;
						foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
							if ("-" != li.SubItems[SORTBYNO_NO].Text) {
								if (nNewOrderByNo <= int.Parse(li.SubItems[SORTBYNO_NO].Text)) {
									nNewOrderByNo = int.Parse(li.SubItems[SORTBYNO_NO].Text) + 1;
								}
							}
						}
						m_SelectListViewItem.SubItems[SORTBYNO_NO].Text = nNewOrderByNo.ToString();
					}
				} else {
					DeleteOerderByNo(m_SelectListViewItem);
				}
				AdjustSortOrderBtnEnable();
			}
		}
		/// <summary>ソート指定順位の削除</summary>
		private void DeleteOerderByNo(System.Windows.Forms.ListViewItem OerderByNoListViewItem) {
			// Unranked rows ("-") are left alone. Ranks above the released one drop by 1: with
			// ranks 1, 2, 3 and rank 2 released, the row ranked 3 becomes 2 and rank 1 stays.
			if ("-" != OerderByNoListViewItem.SubItems[SORTBYNO_NO].Text) {
				//削除するソート順位を退避し、そのソート順位の空白をなくす
				int	nDeleteOrderByNo = int.Parse(OerderByNoListViewItem.SubItems[SORTBYNO_NO].Text);
				OerderByNoListViewItem.SubItems[SORTBYNO_NO].Text = "-";
				foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
					if ("-" != li.SubItems[SORTBYNO_NO].Text && OerderByNoListViewItem != li) {
						if (nDeleteOrderByNo < int.Parse(li.SubItems[SORTBYNO_NO].Text)) {
							int	nNewOrderByNo = int.Parse(li.SubItems[SORTBYNO_NO].Text) - 1;
							if (0 < nNewOrderByNo) {
								li.SubItems[SORTBYNO_NO].Text = nNewOrderByNo.ToString();
							} else {
								li.SubItems[SORTBYNO_NO].Text = "-";
							}
						}
					}
				}
			}
		}
		/// <summary>ボタンパネル位置調整</summary>
		/// <param name="fMoveRightScrollVarPos">右の選択されたテーブルに移動するかのフラグ</param>
		private void AdjustButtonPanelPos(bool fMoveRightScrollVarPos) {
			// Packs panels left to right in list order with 5-pixel gaps and sizes the container
			// to their extent plus a 50-pixel margin, at least plBase's width. Example: widths 200
			// and 150 give Lefts 0 and 205, extent 360, container 410.
			int	nPanelLeft = 0;
			for (int nCnt = 0; nCnt < m_ButtonPanelList.Count; ++nCnt) {
				m_ButtonPanelList[nCnt].Left = nPanelLeft;
				nPanelLeft = nPanelLeft + m_ButtonPanelList[nCnt].Width + BUTTON_PANEL_CLACK;
			}
			plButtonPanel.Width = nPanelLeft + BUTTON_PANEL_RIGHT_BLANK_WIDTH;
			//パネル幅がベースパネルの幅より小さい場合は、ベースパネル幅に合わせる
			if (plButtonPanel.Width < plBase.Width) {
				plButtonPanel.Width = plBase.Width;
			}
			// Not while a progress dialog runs its own message loop (Format shows one and sets the
			// scroll position once it closes): Mono's scroll waits for an X reply that loop can take.
			if (fMoveRightScrollVarPos && !m_fIsShowProgressDialog) {
				// int.MaxValue asks for the farthest right position; the scroll setter clamps it
				// to the container's extent.
				plBase.AutoScrollPosition = new System.Drawing.Point(int.MaxValue, plBase.AutoScrollPosition.Y);
			}
		}
		/// <summary>テーブルのボタンパネルを削除する</summary>
		/// <param name="SchemaName">スキーマ名</param>
		/// <param name="TableName">テーブル名</param>
		private void DeleteTableName(string SchemaName, string TableName) {
			// The panel is fetched through GetButtonPanel and found by reference; a table with no
			// shown panel returns unchanged.
			CButtonPanel	cButtonPanel = GetButtonPanel(SchemaName, TableName);
			int	nButtonListIndex = m_ButtonPanelList.IndexOf(cButtonPanel);
			if (-1 == nButtonListIndex) {
				return;
			}
			// All three parallel lists are cut at the same index so they stay aligned.
			m_ButtonPanelSchemaName.RemoveAt(nButtonListIndex);
			m_ButtonPanelTableName.RemoveAt(nButtonListIndex);
			m_ButtonPanelList.Remove(cButtonPanel);
			plButtonPanel.Controls.Remove(cButtonPanel);
			cButtonPanel.ContextMenuStrip = null;
			// The panel stays in the main form's cache, so checking the table again shows the same
			// panel object.
			m_cMovableController.Detach(cButtonPanel);
		}
		/// <summary>テーブルのボタンパネルを追加する</summary>
		/// <param name="SchemaName">スキーマ名</param>
		/// <param name="TableName">テーブル名</param>
		private void AddTableName(string SchemaName, string TableName) {
			// Panels are appended, so their left-to-right order follows the order in which tables
			// were checked.
			CButtonPanel	cButtonPanel = GetButtonPanel(SchemaName, TableName);

			cButtonPanel.ContextMenuStrip = cmsButtonPanel;
			cButtonPanel.Top = BUTTON_PANEL_TOP_PADDING;
			// A new panel takes the first panel's height so all panels match; the first panel
			// fills plBase less both paddings.
			if (0 < m_ButtonPanelList.Count) {
				cButtonPanel.Height =  m_ButtonPanelList[0].Height;
			} else {
				cButtonPanel.Height = plBase.Height - BUTTON_PANEL_TOP_PADDING - BUTTON_PANEL_BUTTOM_PADDING;
			}

			m_ButtonPanelSchemaName.Add(SchemaName);
			m_ButtonPanelTableName.Add(TableName);
			m_ButtonPanelList.Add(cButtonPanel);
			plButtonPanel.Controls.Add(cButtonPanel);
			m_cMovableController.Attach(cButtonPanel);
			// Scrolls right to show the new panel.
			AdjustButtonPanelPos(true);
			AdjustButtonEnable();
		}
		/// <summary>DBからテーブル名取得</summary>
		/// <param name="SchemaName">スキーマ名</param>
		private void ReadTableNameOfDB(string SchemaName) {
			// Table names are read once per schema, as IsReadTableName reports. The tree is
			// disabled during the read to block input; when an outer dialog is already up, the
			// read runs without one.
			if (!m_cMainFrm.SchemaMngr.IsReadTableName(SchemaName)) {
				//テーブル名取得
				try {
					if (!m_fIsShowProgressDialog) {
						SelectedTable.Enabled = false;
						using (CProgressDialog cProgressDialog = new CProgressDialog()) {
							cProgressDialog.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
							cProgressDialog.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
							cProgressDialog.ProcessContents = string.Format("{0}のテーブル情報を取得中です。", SchemaName);
							// No cancel button: this read cannot be interrupted from the dialog.
							cProgressDialog.CancelButtonVisible = false;
							cProgressDialog.Show();
							m_cMainFrm.SchemaMngr.ReadTableNameOfDB(SchemaName);
						}
					} else {
						m_cMainFrm.SchemaMngr.ReadTableNameOfDB(SchemaName);
					}
				} catch {
					throw;
				} finally {
					// The tree is re-enabled only on the path that disabled it.
					if (!m_fIsShowProgressDialog) {
						SelectedTable.Enabled = true;
						System.Windows.Forms.Application.DoEvents();
					}
				}
			}
		}
		/// <summary>DBからカラム名取得</summary>
		/// <param name="SchemaName">スキーマ名</param>
		/// <param name="TableName">テーブル名</param>
		private void ReadColumnNameOfDB(string SchemaName, string TableName) {
			// Column names are read only when SchemaMngr has none for the table, with the same
			// dialog and tree-disabling rules as ReadTableNameOfDB.
			if (!m_cMainFrm.SchemaMngr.IsExistColumnName(SchemaName, TableName)) {
				//カラム取得
				try {
					if (!m_fIsShowProgressDialog) {
						SelectedTable.Enabled = false;
						using (CProgressDialog cProgressDialog = new CProgressDialog()) {
							cProgressDialog.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
							cProgressDialog.ProcessContents = string.Format("{0}の{1}のカラム情報を取得中です。", SchemaName, TableName);
							cProgressDialog.CancelButtonVisible = false;
							cProgressDialog.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
							cProgressDialog.Show();
							m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(SchemaName, TableName);
						}
						m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(SchemaName, TableName);
					} else {
						m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(SchemaName, TableName);
					}
				} catch {
					throw;
				} finally {
					if (!m_fIsShowProgressDialog) {
						SelectedTable.Enabled = true;
						System.Windows.Forms.Application.DoEvents();
					}
				}
			}
		}
		/// <summary>ボタンパネル取得</summary>
		private CButtonPanel GetButtonPanel(string SchemaName, string TableName) {
			// Central accessor for a table's panel: it loads table and column metadata, returns
			// the cached panel or creates one, and on each call reapplies style, stored width,
			// event handlers and the list's current selections. Deletes, searches and mark
			// clearing all call it, so each of them pays for this setup.
			string DBTableName;
			// Column metadata is keyed by the DB table name, while the panel cache and width map
			// use the display name.
			m_cMainFrm.SchemaMngr.GetDBTableName(SchemaName, TableName, out DBTableName);
			//テーブル（列挙のみ）取得
			ReadTableNameOfDB(SchemaName);
			//カラム（列挙のみ）取得
			ReadColumnNameOfDB(SchemaName, DBTableName);
			System.Collections.Generic.Dictionary<int, CButtonPanel> DicCButtonPanel;
			CButtonPanel cButtonPanel;
			// Two-level cache keyed by the GetHashCode values of the schema and table texts, the
			// same keys btnAllDelete_Click and DeleteListViewItem use.
			if (m_cMainFrm.ColumnButtonPanelList.TryGetValue(SchemaName.GetHashCode(), out DicCButtonPanel)) {
				if (DicCButtonPanel.TryGetValue(TableName.GetHashCode(), out cButtonPanel)) {
					// CreateButtonPanel adds buttons only when names and attributes line up, so a
					// cached panel can have none; such a panel is rebuilt on the next call.
					if (0 == cButtonPanel.ButtonNum) {
						cButtonPanel = CreateButtonPanel(SchemaName, TableName);
						DicCButtonPanel[TableName.GetHashCode()] = cButtonPanel;
					}
				} else {
					cButtonPanel = CreateButtonPanel(SchemaName, TableName);
					DicCButtonPanel.Add(TableName.GetHashCode(), cButtonPanel);
				}
			} else {
				cButtonPanel = CreateButtonPanel(SchemaName, TableName);
				DicCButtonPanel = new System.Collections.Generic.Dictionary<int, CButtonPanel>();
				DicCButtonPanel.Add(TableName.GetHashCode(), cButtonPanel);
				m_cMainFrm.ColumnButtonPanelList.Add(SchemaName.GetHashCode(), DicCButtonPanel);
			}
			cButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			cButtonPanel.SelectMode = CButtonPanel.ESelectMode.NEW_POLY;
			cButtonPanel.BackColor = System.Drawing.Color.Silver;
			cButtonPanel.ButtonTransForm = CButtonPanel.EButtonTransForm.WIDTH;
			cButtonPanel.HandChangeControlSize = CButtonPanel.EHandChangeButtonSize.HEIGHT;
			cButtonPanel.ViewStyle = CButtonPosition.EViewStyle.MONO_VER;
			cButtonPanel.ToolTipType = CDBAButton.EToolTipType.BUTTON_ATTR;
			//テーブル幅設定
			System.Collections.Generic.Dictionary<string, int>	TableWidth;
			// A width saved by ButtonPanel_MouseUp is applied; a table under a schema not yet in
			// the map records the current width, while a new table under a known schema records
			// nothing here.
			if (m_ButtonPanelWidthList.TryGetValue(SchemaName, out TableWidth)) {
				int	nWidth;
				if (TableWidth.TryGetValue(TableName, out nWidth)) {
					cButtonPanel.Width = nWidth;
				}
			} else {
				TableWidth = new System.Collections.Generic.Dictionary<string, int>();
				TableWidth.Add(TableName, cButtonPanel.Width);
				m_ButtonPanelWidthList.Add(SchemaName, TableWidth);
			}
			//表示位置調整で、スクロールバーが表示されるため、表示し直しの調整
			cButtonPanel.Width++;
			cButtonPanel.Width--;
			// Wires the panel's button and panel mouse events to this form's handlers.
			cButtonPanel.SetButtonMouseDownEventHandler(Button_MouseDown);
			cButtonPanel.SetButtonMouseUpEventHandler(Button_MouseUp);
			cButtonPanel.SetPanelMouseUpEventHandler(ButtonPanel_MouseUp);
			cButtonPanel.SetPanelMouseEnterEventHandler(ButtonPanel_MouseEnter);
			cButtonPanel.ChangeDefaultColor(false);
			// Selections are rebuilt from this table's list rows, so a reused panel shows exactly
			// the columns currently listed.
			System.Collections.Generic.List<string>	SelectColumnNameList = new System.Collections.Generic.List<string>();
			foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
				if (SchemaName == li.SubItems[SCHEMA_NO].Text && TableName == li.SubItems[TABLE_NO].Text) {
					SelectColumnNameList.Add(li.SubItems[COLUMN_NO].Text);
				}
			}
			cButtonPanel.SetSelectButtonName(SelectColumnNameList);

			return cButtonPanel;
		}
		/// <summary>ボタンパネル作成</summary>
		/// <param name="SchemaName">スキーマ名</param>
		/// <param name="TableName">テーブル名</param>
		private CButtonPanel CreateButtonPanel(string SchemaName, string TableName) {
			string DBTableName;
			m_cMainFrm.SchemaMngr.GetDBTableName(SchemaName, TableName, out DBTableName);
			CButtonPanel	cButtonPanel = new CButtonPanel();
			// A new panel starts at SCDBAccessCommon.DEFAULT_BUTTON_PANEL_WIDTH until a stored
			// width replaces it.
			cButtonPanel.Width = SCDBAccessCommon.DEFAULT_BUTTON_PANEL_WIDTH;
			//カラム取得
			System.Collections.Generic.Dictionary<string, string> ColumnNameList;
			// Buttons are created only when column names were read and the attribute list has the
			// same count; names and attributes are paired by position in the two dictionaries'
			// Values.
			if (m_cMainFrm.SchemaMngr.GetColumnNameList(SchemaName, DBTableName, out ColumnNameList)) {
				//列挙
				System.Collections.Generic.List<string>	ColumnNameItems = new System.Collections.Generic.List<string>();
				foreach (string ColumnName in ColumnNameList.Values) {
					ColumnNameItems.Add(ColumnName);
				}
				//属性取得（テーブル＋ビューの場合取得できないため・・・）
				System.Collections.Generic.Dictionary<string, string> ColumnAttrList;
				if (m_cMainFrm.SchemaMngr.GetColumnAttrList(SchemaName, DBTableName, out ColumnAttrList)) {
					System.Collections.Generic.List<string> AttrNameItems = new System.Collections.Generic.List<string>();
					foreach (string AttrName in ColumnAttrList.Values) {
						AttrNameItems.Add(AttrName);
					}
					if (0 < ColumnNameItems.Count && ColumnNameItems.Count == AttrNameItems.Count) {
						cButtonPanel.SetButtonName(ColumnNameItems, AttrNameItems);
						cButtonPanel.CreatePanelName(TableName);
					}
				}
				//非表示カラム取得
				System.Collections.Generic.List<string>	NonUsedColumnNameItems;
				// Columns SchemaMngr lists as not used get disabled buttons, which
				// Button_MouseDown ignores and the data-view menu refuses.
				if (m_cMainFrm.SchemaMngr.GetNonUsedColumnNameList(SchemaName, DBTableName, out NonUsedColumnNameItems)) {
					cButtonPanel.SetButtonEnable(NonUsedColumnNameItems, false);
				}
			}

			return cButtonPanel;
		}
		/// <summary>リストビュー反映処理</summary>
		/// <param name="SchemaName">スキーマ名</param>
		/// <param name="TableName">テーブル名</param>
		/// <param name="cButtonPanel">ボタンパネル</param>
		/// <param name="nInsertIndex">挿入位置インデックス番号</param>
		private void ReflectListView(string SchemaName, string TableName, CButtonPanel cButtonPanel, int nInsertIndex) {
			// カラム数ループ
			System.Collections.Generic.List<System.Windows.Forms.ListViewItem> SameTableItems = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
			// Brings the list in line with one table's panel selection: this table's rows whose
			// column is no longer selected are deleted, and selected columns without a row are
			// inserted from nInsertIndex on, within the column cap.
			foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
				if (SchemaName == li.SubItems[SCHEMA_NO].Text && TableName == li.SubItems[TABLE_NO].Text) {
					SameTableItems.Add(li);
				}
			}
			System.Collections.Generic.List<string> SelectNodeNames = new System.Collections.Generic.List<string>();
			string	ButtonName;
			// Duplicate button names are collapsed to one.
			for (int nCnt = 0; nCnt < cButtonPanel.SelectButtonID.Count; ++nCnt) {
				cButtonPanel.GetButtonName(cButtonPanel.SelectButtonID[nCnt], out ButtonName);
				if (!SelectNodeNames.Contains(ButtonName)) {
					SelectNodeNames.Add(ButtonName);
				}
			}
			System.Collections.Generic.List<System.Windows.Forms.ListViewItem> NotNeedDeleteItems = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
			// Each row consumes one matching name, so afterwards SelectNodeNames holds only
			// columns still needing a row. Example: rows A and B with B and C selected: B matches,
			// A is marked for deletion, C is left to add.
			for (int nRowCnt = 0; nRowCnt < SameTableItems.Count; ++nRowCnt) {
				bool	fFind = false;
				for (int nNodeCnt = 0; nNodeCnt < SelectNodeNames.Count; ++nNodeCnt) {
					if (SelectNodeNames[nNodeCnt] == SameTableItems[nRowCnt].SubItems[COLUMN_NO].Text) {
						fFind = true;
						SelectNodeNames.RemoveAt(nNodeCnt);
						break;
					}
				}
				//選択されたテーブルに存在しない場合削除対象とする
				if (!fFind) {
					NotNeedDeleteItems.Add(SameTableItems[nRowCnt]);
				}
			}
			// カラム数が0でないなら
			if (0 < SelectNodeNames.Count || 0 < NotNeedDeleteItems.Count) {
				// UpdateExtract is raised only when rows will be added or removed.
				UpdateExtract = true;
			}
// アイテム追加
// 設定可能カラム数超えてたら、取消するように対応
			string	AttrName = string.Empty;
			System.Collections.Generic.List<string> ButtonNameList = new System.Collections.Generic.List<string>();
			for (int nCnt = 0; nCnt < SelectNodeNames.Count; ++nCnt) {
				// The cap is checked per insert against the live count. Example: with cap N, N - 2
				// rows and three new columns, two are added and the third's button is unselected,
				// followed by one warning.
				if (cblvSelectedColumn.Items.Count < SCDBAccessCommon.MAX_SELECT_COLUMN_NUM) {
					string	DBTableName = null;
					string	DBColumnName = null;
					string	DefaultValue = null;
					// The default value returned here becomes the initial alias; a failed lookup
					// leaves the attribute empty.
					if (!m_cMainFrm.SchemaMngr.GetDBColumnName(SchemaName, TableName, SelectNodeNames[nCnt], out DBTableName, out DBColumnName, out DefaultValue)) {
						AttrName = string.Empty;
					} else {
						if (!m_cMainFrm.SchemaMngr.GetColumnAttrName(SchemaName, DBTableName, DBColumnName, ref AttrName)) {
							AttrName = string.Empty;
						}
					}
					System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem();
					li.SubItems.Add(SchemaName);
					li.SubItems.Add(TableName);
					li.SubItems.Add(SelectNodeNames[nCnt]);
					li.SubItems.Add(AttrName);
					// A new row starts with 指定なし for aggregation and sort and "-" for rank; its No
					// text is filled by ListViewNoRefresh.
					li.SubItems.Add("指定なし");
					li.SubItems.Add("指定なし");
					li.SubItems.Add("-");
					li.SubItems.Add((DefaultValue != null) ? DefaultValue : "");
					// nInsertIndex + nCnt keeps the new rows together in selection order; every
					// caller passes the current item count, so they are appended.
					cblvSelectedColumn.Items.Insert(nInsertIndex + nCnt, li);
				} else {
					ButtonNameList.Add(SelectNodeNames[nCnt]);
				}
			}
			if (0 < ButtonNameList.Count) {
				cButtonPanel.SetSelectCancelButtonName(ButtonNameList);
				new CDBAException(string.Format("選択可能なカラム数の上限({0}個)を超えています。", SCDBAccessCommon.MAX_SELECT_COLUMN_NUM), "データ抽出設定") { IconType = System.Windows.Forms.MessageBoxIcon.Warning }.OutPutMessage();
			}
			for (int nCnt = 0; nCnt < NotNeedDeleteItems.Count; ++nCnt) {
				DeleteListViewItem(NotNeedDeleteItems[nCnt]);
			}
			ListViewNoRefresh();
			AdjustButtonEnable();
		}
		/// <summary>抽出カラム一覧：NO項目更新</summary>
		private void ListViewNoRefresh() {
			// Sub item 0 holds each row's 1-based position.
			for (int nCnt = 0; nCnt < cblvSelectedColumn.Items.Count; ++nCnt) {
				cblvSelectedColumn.Items[nCnt].SubItems[0].Text = (nCnt + 1).ToString();
			}
		}
		/// <summary>ボタンパネルの右クリックコンテキストメニュー表示前の処理</summary>
		private void cmsButtonPanel_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			// マウスカーソル位置のテーブルパネルを取得
			System.Drawing.Point	Point = plButtonPanel.PointToClient(System.Windows.Forms.Cursor.Position);
			// The panel under the cursor is found by its bounds in plButtonPanel coordinates, with
			// edges counted as outside; no panel cancels the menu. The index is kept for the menu
			// item handlers.
			bool	fFind = false;
			for (int nCnt = 0; nCnt < m_ButtonPanelList.Count; ++nCnt) {
				if (m_ButtonPanelList[nCnt].Left < Point.X && Point.X < m_ButtonPanelList[nCnt].Left + m_ButtonPanelList[nCnt].Width
					&& m_ButtonPanelList[nCnt].Top < Point.Y && Point.Y < m_ButtonPanelList[nCnt].Top + m_ButtonPanelList[nCnt].Height)
				{
					m_nButtonPanelListIndex = nCnt;
					fFind = true;
					break;
				}
			}
			if (fFind) {
				// The menu items are passed in and enabled for this panel.
				ButtonPanelContextMenuOpening(m_ButtonPanelList[m_nButtonPanelListIndex], tsmiOrder, tsmiShowData, tsmiShowIndexInfo, tsmiSearch);
			} else {
				e.Cancel = true;
			}
		}
		/// <summary>コンテキストメニュー表示前の処理</summary>
		private void ButtonPanelContextMenuOpening(CButtonPanel cButtonPanel, System.Windows.Forms.ToolStripMenuItem Order, System.Windows.Forms.ToolStripMenuItem ShowData, System.Windows.Forms.ToolStripMenuItem ShowIndexInfo, System.Windows.Forms.ToolStripMenuItem Search) {
			// カラムの有無確認
			if (0 == cButtonPanel.ButtonNum) {
				// A panel with no buttons disables every column action.
				Order.Enabled = false;
				ShowIndexInfo.Enabled = false;
				tsmiAllClear.Enabled = false;
				tsmiAllSelect.Enabled = false;
				Search.Enabled = false;
			} else {
				Order.Enabled = true;
				// Index info stays disabled while an index window is open, since m_fIndexInfo is
				// set around that call.
				ShowIndexInfo.Enabled = !m_fIndexInfo;
				tsmiAllClear.Enabled = true;
				tsmiAllSelect.Enabled = true;
				Search.Enabled = true;
			}
			//マウスカーソル位置用意
			m_ContextMenuPoint = cButtonPanel.PointToClient(System.Windows.Forms.Cursor.Position);
			// 走査カラムの設定
			string			strButtonName = cButtonPanel.GetPointButtonName(m_ContextMenuPoint);
			// Data view needs an enabled button under the cursor and no open data window.
			if (null == strButtonName || m_fShowData) {
				ShowData.Enabled = false;
			} else {
				// カーソル位置
				if (cButtonPanel.GetButtonEnable(strButtonName)) {
					ShowData.Enabled = true;
				} else {
					ShowData.Enabled = false;
				}
			}
			// カラムの並べ替え
			tsmiNonOrder.Checked  = false;
			// The order items are checked as a radio group from the panel's current order.
			tsmiAscending.Checked = false;
			tsmiDescending.Checked = false;
			switch (cButtonPanel.ButtonOrder) {
			case CButtonPanel.EButtonOrder.BUTTON_ORDER:
				tsmiNonOrder.Checked = true;
				break;
			case CButtonPanel.EButtonOrder.ASCEND_ORDER:
				tsmiAscending.Checked = true;
				break;
			case CButtonPanel.EButtonOrder.DESCEND_ORDER:
				tsmiDescending.Checked = true;
				break;
			}
		}
		/// <summary>並べ替え指定を【指定なし】にする処理</summary>
		private void tsmiNonOrder_Click(object sender, System.EventArgs e) {
			// Applies to the panel recorded in cmsButtonPanel_Opening; the three items behave as a
			// radio group.
			tsmiNonOrder.Checked  = true;
			tsmiAscending.Checked = false;
			tsmiDescending.Checked = false;
			m_ButtonPanelList[m_nButtonPanelListIndex].ButtonOrder = CButtonPanel.EButtonOrder.BUTTON_ORDER;
		}
		/// <summary>並べ替え指定を【昇順】にする処理</summary>
		private void tsmiAscending_Click(object sender, System.EventArgs e) {
			tsmiNonOrder.Checked  = false;
			tsmiAscending.Checked = true;
			tsmiDescending.Checked = false;
			m_ButtonPanelList[m_nButtonPanelListIndex].ButtonOrder = CButtonPanel.EButtonOrder.ASCEND_ORDER;
		}
		/// <summary>並べ替え指定を【降順】にする処理</summary>
		private void tsmiDescending_Click(object sender, System.EventArgs e) {
			tsmiNonOrder.Checked  = false;
			tsmiAscending.Checked = false;
			tsmiDescending.Checked = true;
			m_ButtonPanelList[m_nButtonPanelListIndex].ButtonOrder = CButtonPanel.EButtonOrder.DESCEND_ORDER;
		}
		/// <summary>内容表示クリック時の処理</summary>
		private void tsmiShowData_Click(object sender, System.EventArgs e) {

			// Uses the panel index and cursor point captured when the menu opened, so the column
			// is the one under the right-click.
			string	SchemaName = m_ButtonPanelSchemaName[m_nButtonPanelListIndex];
			string	TableName = m_ButtonPanelTableName[m_nButtonPanelListIndex];
			string	ColumnName = m_ButtonPanelList[m_nButtonPanelListIndex].GetPointButtonName(m_ContextMenuPoint);
			string	DBTableName;
			string	DBColumnName;
			m_cMainFrm.SchemaMngr.GetDBColumnName(SchemaName, TableName, ColumnName, out DBTableName, out DBColumnName);
			string	ColumnAttrName = "";
			m_cMainFrm.SchemaMngr.GetColumnAttrName(SchemaName, DBTableName, DBColumnName, ref ColumnAttrName);
			CShowColumnContentsFrm.EColumnType	ColumnType = CShowColumnContentsFrm.EColumnType.ETC;
			// Type tests run numeric first, then date, then string; anything else stays ETC.
			if (m_cMainFrm.SchemaMngr.DBMS.IsNumericType(ColumnAttrName)) {
				ColumnType = CShowColumnContentsFrm.EColumnType.NUMERIC;
			} else if (m_cMainFrm.SchemaMngr.DBMS.IsDatePeriodType(ColumnAttrName)) {
				ColumnType = CShowColumnContentsFrm.EColumnType.DATE;
			} else if (m_cMainFrm.SchemaMngr.DBMS.IsStringType(ColumnAttrName)) {
				ColumnType = CShowColumnContentsFrm.EColumnType.STRING;
			}
			CShowColumnContentsFrm.SColumnContentsInfo	cColumnContentsInfo = new CShowColumnContentsFrm.SColumnContentsInfo();
			cColumnContentsInfo.SchemaName = SchemaName;
			// The contents form gets DB table and column names, not the display names shown on
			// buttons.
			cColumnContentsInfo.TableName = DBTableName;
			cColumnContentsInfo.ColumnName = DBColumnName;
			cColumnContentsInfo.ColumnAttrName = ColumnAttrName;
			cColumnContentsInfo.fIsExistSchemaName = m_cMainFrm.SchemaMngr.IsExistSchemaName;
			cColumnContentsInfo.eColumnType = ColumnType;
			cColumnContentsInfo.eColumnContentsMode = CShowColumnContentsFrm.EColumnContentsMode.SHOWONLY;
			cColumnContentsInfo.IcDBMS = m_cMainFrm.SchemaMngr.DBMS;
			cColumnContentsInfo.sODBCConnectInfo = m_cMainFrm.SchemaMngr.GetConnectInfo();
			cColumnContentsInfo.OutputFileDefaultDirectory = m_cMainFrm.DBAExtractInfo.OutputFileDefaultDirectory;
			// The flag disables data view in the context menu while the contents window is up.
			m_fShowData = true;
			SCDBAccessCommon.ShowColumnData(cColumnContentsInfo);
			m_fShowData = false;
		}
		/// <summary>インデックス情報クリック時の処理</summary>
		private void tsmiShowIndexInfo_Click(object sender, System.EventArgs e) {

			string	SchemaName = m_ButtonPanelSchemaName[m_nButtonPanelListIndex];
			string	TableName = m_ButtonPanelTableName[m_nButtonPanelListIndex];
			// The flag disables the index menu item while the index window is up.
			m_fIndexInfo = true;
			SCDBAccessCommon.ShowIndexInfo(SchemaName, TableName, m_cMainFrm.SchemaMngr.IsExistSchemaName, m_cMainFrm.SchemaMngr.GetConnectInfo());
			m_fIndexInfo = false;
		}
		/// <summary>全選択クリック時の処理</summary>
		private void tsmiAllSelect_Click(object sender, System.EventArgs e) {
			//検索対象テーブルが有る場合は初期化する
			if (!string.IsNullOrEmpty(m_PostSearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_PostSearchTargetTableName.TableName)) {
				GetButtonPanel(m_PostSearchTargetTableName.SchemaName, m_PostSearchTargetTableName.TableName).ClearSearchResult();
			}
			//結合設定していないテーブルのカラムを取得するかの判断
			if (IsCrossJoin(m_nButtonPanelListIndex)) {
				// Same cross-join warning as for a single button; No leaves the panel unchanged.
				CDBAException	cDBAException = new CDBAException(MSG_LIMIT_CROSS_JOIN, "データ抽出設定");
				cDBAException.IconType = System.Windows.Forms.MessageBoxIcon.Warning;
				cDBAException.ButtonType = System.Windows.Forms.MessageBoxButtons.YesNo;
				if (System.Windows.Forms.DialogResult.No == cDBAException.OutPutMessage()) {
					return;
				}
			}
			// After every button is selected, ReflectListView appends a row for each new column up
			// to the cap.
			m_ButtonPanelList[m_nButtonPanelListIndex].AllButtonSelect();
			ReflectListView(
					m_ButtonPanelSchemaName[m_nButtonPanelListIndex],
					m_ButtonPanelTableName[m_nButtonPanelListIndex],
					m_ButtonPanelList[m_nButtonPanelListIndex],
					cblvSelectedColumn.Items.Count
				);
		}
		/// <summary>全クリアクリック時の処理</summary>
		private void tsmiAllClear_Click(object sender, System.EventArgs e) {
			//検索対象テーブルが有る場合は初期化する
			if (!string.IsNullOrEmpty(m_PostSearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_PostSearchTargetTableName.TableName)) {
				GetButtonPanel(m_PostSearchTargetTableName.SchemaName, m_PostSearchTargetTableName.TableName).ClearSearchResult();
			}
			// Unselecting every button and reflecting removes each of this table's rows from the
			// list.
			m_ButtonPanelList[m_nButtonPanelListIndex].AllButtonSelectCancel();
			ReflectListView(
					m_ButtonPanelSchemaName[m_nButtonPanelListIndex],
					m_ButtonPanelTableName[m_nButtonPanelListIndex],
					m_ButtonPanelList[m_nButtonPanelListIndex],
					cblvSelectedColumn.Items.Count
				);
		}
		/// <summary>ソート順位変更ボタン状態設定</summary>
		private void AdjustSortOrderBtnEnable() {
			// Enabled only when at least two rows hold a sort rank, since one rank has nothing to
			// reorder against.
			btnSortOrder.Enabled = false;
			int	nCount = 0;
			foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
				if ("-" != li.SubItems[SORTBYNO_NO].Text) {
					if (0 < nCount) {
						btnSortOrder.Enabled = true;
						break;
					}
					++nCount;
				}
			}
		}
		/// <summary>ソート順位変更ボタンクリック</summary>
		private void btnSortOrder_Click(object sender, System.EventArgs e) {
			// Collects ranked rows in rank order by repeated passes, stopping after a pass that
			// finds the next rank nowhere. Example: ranks 2, 1, 3 in list order: pass 1 takes rank
			// 1, pass 2 takes 2 then 3, pass 3 finds nothing.
			System.Collections.Generic.List<System.Windows.Forms.ListViewItem> SortOrderItem = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
			int	nLoopCount = 1;
			bool	fFind;
			do {
				fFind = false;
				for (int nCnt = 0; nCnt < cblvSelectedColumn.Items.Count; ++nCnt) {
					if ("-" != cblvSelectedColumn.Items[nCnt].SubItems[SORTBYNO_NO].Text && nLoopCount == int.Parse(cblvSelectedColumn.Items[nCnt].SubItems[SORTBYNO_NO].Text)) {
						SortOrderItem.Add(cblvSelectedColumn.Items[nCnt]);
						++nLoopCount;
						fFind = true;
					}
				}
			} while (fFind);
			if (0 < SortOrderItem.Count) {
				using (CSortOrderDlg cSortOrderDlg = new CSortOrderDlg(SortOrderItem)) {
					if (System.Windows.Forms.DialogResult.OK == cSortOrderDlg.ShowDialog()) {
						SortOrderItem.Clear();
						// The dialog returns entries in their new order; a list row is matched to
						// an entry by comparing the entry's rank text with the row's No text and
						// gets the entry's 1-based position as its rank, raising UpdateExtract
						// only on change.
						cSortOrderDlg.GetSortOrderList(SortOrderItem);
						for (int nCnt = 0; nCnt < cblvSelectedColumn.Items.Count; ++nCnt) {
							if ("-" != cblvSelectedColumn.Items[nCnt].SubItems[SORTBYNO_NO].Text) {
								for (int nOrderCnt = 0; nOrderCnt < SortOrderItem.Count; ++nOrderCnt) {
									if (SortOrderItem[nOrderCnt].SubItems[SORTBYNO_NO].Text == cblvSelectedColumn.Items[nCnt].SubItems[0].Text) {
										string	strNewOrderByNo = (nOrderCnt + 1).ToString();
										//変更なしの場合はスキップ
										if (cblvSelectedColumn.Items[nCnt].SubItems[SORTBYNO_NO].Text != strNewOrderByNo) {
											UpdateExtract = true;
											cblvSelectedColumn.Items[nCnt].SubItems[SORTBYNO_NO].Text = strNewOrderByNo;
										}
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>検索ボタンクリック</summary>
		private void tsmiSearch_Click(object sender, System.EventArgs e) {
			// The target is the panel under the right-click; ButtonSearch is passed to the search
			// dialog as its callback.
			m_SearchTargetTableName.SchemaName = m_ButtonPanelSchemaName[m_nButtonPanelListIndex];
			m_SearchTargetTableName.TableName = m_ButtonPanelTableName[m_nButtonPanelListIndex];
			m_SearchTargetButtonPanel = GetButtonPanel(m_SearchTargetTableName.SchemaName, m_SearchTargetTableName.TableName);
			SCDBAccessCommon.ShowSearchDialog(this, ButtonSearch);
		}
		/// <summary>検索処理</summary>
		int ButtonSearch(SCSearchCommon.SReplaceInfo sReplaceInfo) {
			// Returns -1 when no target is set or its table no longer has a shown panel; otherwise
			// the index SearchButton returns, which is -1 after the end is reached.
			if (null == m_SearchTargetButtonPanel) {
				return -1;
			}

			//検索対象テーブルか判断
			bool	fFind = false;
			for (int nCnt = 0; nCnt < m_ButtonPanelSchemaName.Count && nCnt < m_ButtonPanelTableName.Count; ++nCnt) {
				if (m_ButtonPanelSchemaName[nCnt] == m_SearchTargetTableName.SchemaName
					&& m_ButtonPanelTableName[nCnt] == m_SearchTargetTableName.TableName)
				{
					fFind = true;
					break;
				}
			}
			if (!fFind) {
				return -1;
			}
			//初期化
			if (!string.IsNullOrEmpty(m_PostSearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_PostSearchTargetTableName.TableName)) {
				GetButtonPanel(m_PostSearchTargetTableName.SchemaName, m_PostSearchTargetTableName.TableName).ClearSearchResult();
			}
			CButtonPanel.SSearchInfo	SearchInfo;
			SearchInfo.SearchWord = sReplaceInfo.SearchWord;
			SearchInfo.nStartPos = sReplaceInfo.nStartPos;
			// The shared search options map one to one onto CButtonPanel's own enums.
			SearchInfo.eUpperLowerCase = (sReplaceInfo.eUpperLowerCase == SCSearchCommon.EUpperLowerCase.IGNORE) ? CButtonPanel.EUpperLowerCase.IGNORE : CButtonPanel.EUpperLowerCase.DISTINCT;
			SearchInfo.eMatch = (sReplaceInfo.eMatch == SCSearchCommon.EMatch.PART) ? CButtonPanel.EMatch.PART : CButtonPanel.EMatch.All;
			SearchInfo.eDirect = (sReplaceInfo.eDirect == SCSearchCommon.EDirect.DOWN) ? CButtonPanel.EDirect.DOWN : CButtonPanel.EDirect.UP;

			int	nFindButtonIndex = m_SearchTargetButtonPanel.SearchButton(SearchInfo);
			// The searched table is remembered so the next action clears its highlight.
			m_PostSearchTargetTableName = m_SearchTargetTableName;
			if (-1 == nFindButtonIndex) {
				new CDBAException("最後まで検索しました。", "データ抽出設定") { IconType = System.Windows.Forms.MessageBoxIcon.Information }.OutPutMessage();
			}
			return nFindButtonIndex;
		}
		#endregion
		#region パブリックメソッド
		/// <summary>検索対象テーブルを選択する</summary>
		public void SearchTarget() {
			// Resets the target, then picks one: with several panels the user chooses from a list
			// whose order equals the panel index, with one panel it is taken directly, and with
			// none no dialog opens.
			m_SearchTargetTableName.SchemaName = null;
			m_SearchTargetTableName.TableName = null;
			m_SearchTargetButtonPanel = null;
			if (1 < m_ButtonPanelList.Count) {
				System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string> > sTargetNameList = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string> >();
				System.Collections.Generic.List<string>	TargetName = new System.Collections.Generic.List<string>();
				for (int nCnt = 0; nCnt < m_ButtonPanelSchemaName.Count && nCnt < m_ButtonPanelTableName.Count; ++nCnt) {
					TargetName.Add(m_ButtonPanelSchemaName[nCnt] + "スキーマの" + m_ButtonPanelTableName[nCnt] + "テーブル");
				}
				sTargetNameList.Add("ボタン", TargetName);
				using (CSelectSearchTargetFrm	cSelectSearchTargetFrm = new CSelectSearchTargetFrm(sTargetNameList)) {
					if (System.Windows.Forms.DialogResult.OK == cSelectSearchTargetFrm.ShowDialog()) {
						int	nTargetIndex = cSelectSearchTargetFrm.GetSearchTagetIndex();
						// An index outside either name list leaves the target empty, so no search
						// dialog opens.
						if (-1 != nTargetIndex && nTargetIndex < m_ButtonPanelSchemaName.Count && nTargetIndex < m_ButtonPanelTableName.Count) {
							m_SearchTargetTableName.SchemaName = m_ButtonPanelSchemaName[nTargetIndex];
							m_SearchTargetTableName.TableName = m_ButtonPanelTableName[nTargetIndex];
						}
					}
				}
			} else if (1 == m_ButtonPanelList.Count && 1 == m_ButtonPanelSchemaName.Count && 1 == m_ButtonPanelTableName.Count) {
				m_SearchTargetTableName.SchemaName = m_ButtonPanelSchemaName[0];
				m_SearchTargetTableName.TableName = m_ButtonPanelTableName[0];
			}
			if (!string.IsNullOrEmpty(m_SearchTargetTableName.SchemaName) && !string.IsNullOrEmpty(m_SearchTargetTableName.TableName)) {
				m_SearchTargetButtonPanel = GetButtonPanel(m_SearchTargetTableName.SchemaName, m_SearchTargetTableName.TableName);
				SCDBAccessCommon.ShowSearchDialog(this, ButtonSearch);
			}
		}
		/// <summary>検索対象が存在するか</summary>
		public bool IsExistSearchTarget() {
			// True when any table panel is shown.
			bool	fRet = false;
			if (0 < m_ButtonPanelList.Count) {
				fRet = true;
			}
			return fRet;
		}
		/// <summary>置換対象を選択する</summary>
		public void ReplaceTarget() {
		}
		/// <summary>置換対象が存在するか</summary>
		/// <returns>trueだと存在、falseだと存在しない</returns>
		public bool IsExistReplaceTarget() {
			return false;
		}
		/// <summary>設定したデータをクリアする</summary>
		public void SettingClear() {
			// Only the load flag is cleared: the next Format builds panels by checking tree nodes,
			// while the list and panels are left as they are.
			m_fIsLoad = false;
		}
		/// <summary>抽出対象のテーブル一覧を取得する</summary>
		/// <param name="ColumnSelectTable">取得した情報</param>
		public void GetColumnSelectTable(out System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string> > ColumnSelectTable) {
			// Builds schema to distinct table names from list rows in first-seen order; tables
			// that have a panel but no listed column are left out.
			ColumnSelectTable = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string> >();
			string	SchemaName;
			string	TableName;
			foreach (System.Windows.Forms.ListViewItem lv in cblvSelectedColumn.Items) {
				SchemaName = lv.SubItems[SCHEMA_NO].Text;
				if (!ColumnSelectTable.ContainsKey(SchemaName)) {
					System.Collections.Generic.List<string>	TableNameList = new System.Collections.Generic.List<string>();
					ColumnSelectTable.Add(SchemaName, TableNameList);
				}
				TableName = lv.SubItems[TABLE_NO].Text;
				if (!ColumnSelectTable[SchemaName].Contains(TableName)) {
					ColumnSelectTable[SchemaName].Add(TableName);
				}
			}
		}
		///<summary>抽出対象のカラム数を返す</summary>
		///<returns>カラムリストビューの数</returns>
		public int GetSelectColumnNum() {
			return cblvSelectedColumn.Items.Count;
		}
		
		/// <summary>抽出対象のテーブルツリービューを設定する</summary>
		/// <param name="SelectedTreeView">設定対象ツリービュー</param>
		public void SetSelectedTreeView(System.Windows.Forms.TreeView SelectedTreeView) {
			// Merges the given tree into this form's tree by node text. When not loaded, tables
			// are unchecked first and the tree cleared; otherwise existing nodes and their check
			// states are kept and missing schemas and tables are added, copying texts but not
			// check states.
			try {
				m_fIsAdjustButtonPanelPos = true;
				plButtonPanel.Visible = false;
				//ロード中でないなら、初期化を行う
				if (!m_fIsLoad) {
					// Unchecking before Clear runs BeforeCheck, so each panel is taken down
					// through DeleteTableName.
					foreach (System.Windows.Forms.TreeNode stn in SelectedTable.Nodes) {
						foreach (System.Windows.Forms.TreeNode ctn in stn.Nodes) {
							if (ctn.Checked) {
								ctn.Checked = false;
							}
						}
					}
					SelectedTable.Nodes.Clear();
				}
				//新たに設定するツリービュー分ループ
				foreach (System.Windows.Forms.TreeNode tn in SelectedTreeView.Nodes) {
					System.Windows.Forms.TreeNode	stn;
					//検索
					bool	fFind = false;
					System.Windows.Forms.TreeNode	FindNode = new System.Windows.Forms.TreeNode();
					foreach (System.Windows.Forms.TreeNode node in SelectedTable.Nodes) {
						if (tn.Text == node.Text) {
							FindNode = node;
							fFind = true;
							break;
						}
					}
					//見つからなかった場合は新規追加する
					if (!fFind) {
						// New schema nodes are appended after the existing ones.
						stn = SelectedTable.Nodes.Add(tn.Text);
					} else {
						stn = FindNode;
					}
					//存在チェック
					foreach (System.Windows.Forms.TreeNode ctn in tn.Nodes) {
						bool	fRnum = false;
						foreach (System.Windows.Forms.TreeNode target in stn.Nodes) {
							if (ctn.Text == target.Text) {
								fRnum = true;
								break;
							}
						}
						if (!fRnum)  {
							stn.Nodes.Add(ctn.Text);
						}
					}
				}
			} catch  {
				throw;
			} finally {
				m_fIsAdjustButtonPanelPos = false;
				plButtonPanel.Visible = true;
			}
		}
		/// <summary>抽出条件の情報を取得する</summary>
		/// <param name="cSQLInformationMngr">情報取得先オブジェクト</param>
		public void GetColumnSelectInfo(CSQLInformationMngr cSQLInformationMngr) {
			// Copies each row, in list order: display names as shown, aggregation and sort texts
			// converted to enums, a "-" rank stored as 0, and an empty table alias.
			cSQLInformationMngr.SelectedColumnList.Clear();
			// カラムリスト走査
			foreach (System.Windows.Forms.ListViewItem lv in cblvSelectedColumn.Items) {
				SCDBAccessCommon.SColumnSelectInfo	cColumnInfo;
				cColumnInfo.SchemaName = lv.SubItems[SCHEMA_NO].Text;
				cColumnInfo.TableName = lv.SubItems[TABLE_NO].Text;
				cColumnInfo.ColumnName = lv.SubItems[COLUMN_NO].Text;
				cColumnInfo.AttributeName = lv.SubItems[ATTRIBUTE_NO].Text;
				cColumnInfo.eSumMethod = SCDBAccessCommon.GetTotalMethodType(lv.SubItems[TOTALMETHOD_NO].Text);
				cColumnInfo.eSortOrder = SCDBAccessCommon.GetSortOrderType(lv.SubItems[SORTBY_NO].Text);
				if ("-" == lv.SubItems[SORTBYNO_NO].Text) {
					cColumnInfo.nSortByNo = 0;
				} else {
					cColumnInfo.nSortByNo = int.Parse(lv.SubItems[SORTBYNO_NO].Text);
				}
				cColumnInfo.SynonymnName = lv.SubItems[SYNONYMN_NO].Text;
				cColumnInfo.TableAliasName = "";
				cSQLInformationMngr.SelectedColumnList.Add(cColumnInfo);
			}
			// テーブルリスト走査
			cSQLInformationMngr.ShowShowTableList.Clear();
			SCDBAccessCommon.STableName	TableName;
			// Every shown panel's table is exported, including tables with no listed column.
			for (int nCnt = 0; nCnt < m_ButtonPanelSchemaName.Count; ++nCnt) {
				TableName.SchemaName = m_ButtonPanelSchemaName[nCnt];
				TableName.TableName = m_ButtonPanelTableName[nCnt];
				TableName.TableAliasName = "";
				cSQLInformationMngr.ShowShowTableList.Add(TableName);
			}

			cSQLInformationMngr.DeleteRepeat = cbDeleteRepeat.Checked;
			// Carries the load flag so SetColumnSelectInfo can restore it.
			cSQLInformationMngr.IsShowColumnSelectFrm = IsLoad;
		}
		/// <summary>抽出条件の情報を設定する</summary>
		/// <param name="cSQLInformationMngr">情報取得先オブジェクト</param>
		public void SetColumnSelectInfo(CSQLInformationMngr cSQLInformationMngr) {
			// The restored flag decides whether later Format calls reuse panels.
			cbDeleteRepeat.Checked = cSQLInformationMngr.DeleteRepeat;
			m_fIsLoad = cSQLInformationMngr.IsShowColumnSelectFrm;
			// With no tables selected, the load flag is cleared so the next Format starts from the
			// tree.
			if (0 == cSQLInformationMngr.SelectedTableList.Count) {
				//テーブル選択がない場合は、ロードフラグを落とす
				m_fIsLoad = false;
			}
			//現在取得しているリストビューのアイテム削除
			while (0 < cblvSelectedColumn.Items.Count) {
				// Deleting through DeleteListViewItem keeps panel buttons and ranks in step; index
				// 0 is used each time because the list shrinks.
				DeleteListViewItem(cblvSelectedColumn.Items[0]);
			}

			System.Collections.Generic.HashSet<SSelectTable> cSelectTableList = new System.Collections.Generic.HashSet<SSelectTable>();
			foreach (SCDBAccessCommon.SColumnSelectInfo ColumnInfo in cSQLInformationMngr.SelectedColumnList) {
				System.Windows.Forms.ListViewItem cNewItem = new System.Windows.Forms.ListViewItem();
				cNewItem.Text = "";
				cNewItem.SubItems.Add(ColumnInfo.SchemaName);
				// A table alias, when present, replaces the table name both in the row and in the
				// set of tables to re-check, so tree nodes are matched against the alias text.
				cNewItem.SubItems.Add(!string.IsNullOrEmpty(ColumnInfo.TableAliasName) ? ColumnInfo.TableAliasName : ColumnInfo.TableName);
				SSelectTable SelectTable;
				SelectTable.SchemaName = ColumnInfo.SchemaName;
				SelectTable.TableName = !string.IsNullOrEmpty(ColumnInfo.TableAliasName) ? ColumnInfo.TableAliasName : ColumnInfo.TableName;
				cSelectTableList.Add(SelectTable);
				cNewItem.SubItems.Add(ColumnInfo.ColumnName);
				cNewItem.SubItems.Add(ColumnInfo.AttributeName);
				cNewItem.SubItems.Add(SCDBAccessCommon.GetTotalMethodString(ColumnInfo.eSumMethod));
				cNewItem.SubItems.Add(SCDBAccessCommon.GetSortOrderString(ColumnInfo.eSortOrder));
				// A rank is shown only for sorted columns; others show "-".
				if (SCDBAccessCommon.ESortOrder.NONE != ColumnInfo.eSortOrder) {
					cNewItem.SubItems.Add(ColumnInfo.nSortByNo.ToString());
				} else {
					cNewItem.SubItems.Add("-");
				}
				cNewItem.SubItems.Add(ColumnInfo.SynonymnName);
				cblvSelectedColumn.Items.Add(cNewItem);
			}
			//現在選択されているテーブルのボタンパネル上で見かけた場合は、見かけた物を選択しておく
			try {
				// Unchecking each table removes its panel before the three lists are emptied
				// below.
				foreach (System.Windows.Forms.TreeNode trn in SelectedTable.Nodes) {
					foreach (System.Windows.Forms.TreeNode ctn in trn.Nodes) {
						if (ctn.Checked) {
							ctn.Checked = false;
						}
					}
				}
			} catch {}
			// The three parallel lists are emptied together so the re-checks below rebuild them
			// from index 0.
			m_ButtonPanelList.Clear();
			m_ButtonPanelSchemaName.Clear();
			m_ButtonPanelTableName.Clear();

			foreach (SSelectTable SelectTable in cSelectTableList) {
				try {
					foreach (System.Windows.Forms.TreeNode trn in SelectedTable.Nodes) {
						if (trn.Text == SelectTable.SchemaName) {
							foreach (System.Windows.Forms.TreeNode ctn in trn.Nodes) {
								if (ctn.Text == SelectTable.TableName) {
									// Checking the node runs BeforeCheck, which adds the panel
									// and, through GetButtonPanel, selects the buttons for the
									// rows just loaded.
									ctn.Checked = true;
									break;
								}
							}
						}
					}
				} catch {}
			}
			foreach (System.Windows.Forms.TreeNode trn in SelectedTable.Nodes) {
				trn.Expand();
			}
			// Same scroll reset as at the end of Format's first-load path.
			plBase.AutoScrollPosition = new System.Drawing.Point(plBase.AutoScrollPosition.X, plBase.AutoScrollPosition.Y);
			// Rows were added with empty No text; they are numbered once all are in.
			ListViewNoRefresh();
		}
		/// <summary>指定のスキーマ・テーブルが指定された場合に使われている個数を取得する</summary>
		/// <param name="SchemaName">指定スキーマ名</param>
		/// <param name="TableNameList">指定テーブル名リスト</param>
		/// <param name="UsedTableNameList">使われているテーブル名リスト</param>
		public void IsExistUsedTable(string SchemaName, System.Collections.Generic.List<string> TableNameList, ref System.Collections.Generic.List<string> UsedTableNameList) {
			// Adds each named table of the schema that has at least one row, once; entries already
			// in UsedTableNameList are kept, so callers can build it up over several calls.
			foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
				foreach (string TableName in TableNameList) {
					// 一致したカラムの抽出対象テーブル名を追加する。
					if (li.SubItems[SCHEMA_NO].Text == SchemaName && li.SubItems[TABLE_NO].Text == TableName) {
						if (!UsedTableNameList.Contains(TableName)) {
							UsedTableNameList.Add(TableName);
						}
					}
				}
			}
		}
		/// <summary>指定のスキーマ・テーブルを削除する</summary>
		/// <param name="TableNameList">削除対象スキーマ・テーブル</param>
		public void DeleteSettingTable(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string> > TableNameList) {
			// 抽出カラムから対象スキーマ・テーブルのカラムを削除する
			foreach (System.Windows.Forms.ListViewItem li in cblvSelectedColumn.Items) {
				bool	fFind = false;
				foreach (string SchemaName in TableNameList.Keys) {
					foreach (string TableName in TableNameList[SchemaName]) {
						if (li.SubItems[SCHEMA_NO].Text == SchemaName && li.SubItems[TABLE_NO].Text == TableName) {
							DeleteListViewItem(li);
							fFind = true;
						}
						if (fFind) {
							break;
						}
					}
					if (fFind) {
						break;
					}
				}
			}
			// テーブルツリーから削除する
			foreach (string SchemaName in TableNameList.Keys) {
				// For each named schema, its listed tables are unchecked and removed from the
				// tree; a schema node with no tables left is removed as well.
				foreach (System.Windows.Forms.TreeNode trn in SelectedTable.Nodes) {
					if (trn.Text == SchemaName) {
						// 指定テーブル検索
						foreach (string TableName in TableNameList[SchemaName]) {
							foreach (System.Windows.Forms.TreeNode ctn in trn.Nodes) {
								if (ctn.Text == TableName) {
									// Unchecking before Remove lets BeforeCheck take down the
									// panel while the node still has its parent, which that
									// handler reads.
									if (ctn.Checked) {
										ctn.Checked = false;
									}
									ctn.Remove();
									break;
								}
							}
						}
						if (0 == trn.Nodes.Count) {
							trn.Remove();
						}
					}
				}
			}
		}
		#endregion
		#endregion
	}
}
