/*
 * Builds the table/column picking side of a WinForms WHERE-condition editor. GetSelectedTable
 * fills a table combo plus two index-aligned schema and table lists from a schema/table tree, and
 * may append one last item that stands for the user's selected columns. Choosing a combo item
 * shows a column button panel, which is fetched from a two-level cache on the main form or built
 * from schema metadata. Metadata is loaded lazily behind a progress dialog. Pressing a column
 * button inserts the column name into whichever text box or rich text box is active, after
 * checking that the column type suits the date boxes. Context-menu handlers act on the panel and
 * the cursor point captured when the menu opened.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public partial class CWhereCondition : System.Windows.Forms.Form
	{
		/// <summary>
		/// Walks a two-level tree in which top nodes are schemas and their children are tables, so
		/// combo item i, m_ButtonPanelSchemaName[i] and m_ButtonPanelTableName[i] all describe the
		/// same table. For example, schemas A (T1, T2) and B (T3) give combo items T1, T2, T3 and
		/// schema list A, A, B. All three are cleared first so that a second call does not leave
		/// stale, misaligned entries.
		/// </summary>
		public void GetSelectedTable(System.Windows.Forms.TreeView SelectedTreeView)
		{
			cbTableName.Items.Clear();
			m_ButtonPanelSchemaName.Clear();
			m_ButtonPanelTableName.Clear();

			foreach (TreeNode Schema in SelectedTreeView.Nodes) {
				foreach (TreeNode Table in Schema.Nodes) {
					m_ButtonPanelSchemaName.Add(Schema.Text);
					m_ButtonPanelTableName.Add(Table.Text);

					cbTableName.Items.Add(Table.Text);
				}
			}

			// An existing selected-column panel is dumped and rebuilt so that it reflects the
			// current selected-column list, and the user's button size is carried over onto the
			// new panel.
			if (m_SelectedColumnButtonPanel != null) {
				Size _BtnSize = m_SelectedColumnButtonPanel.BtnSize;
				m_SelectedColumnButtonPanel.Dump();
				m_SelectedColumnButtonPanel = GetSelectedColumnButtonPanel();
				if (m_SelectedColumnButtonPanel!=null) {
					m_SelectedColumnButtonPanel.BtnSize = _BtnSize;
				}
			} else {
				m_SelectedColumnButtonPanel = GetSelectedColumnButtonPanel();
			}

			// The selected-column item is added only when its panel has buttons, and it is always
			// the last item, so index Count - 1 identifies it in the other handlers. Setting
			// SelectedIndex can raise SelectedIndexChanged, which reads the lists filled above, so
			// they must be complete before this point.
			if (m_SelectedColumnButtonPanel != null && 0 < m_SelectedColumnButtonPanel.ButtonNum) {
				m_fExistColumnSelectItem = true;
				cbTableName.Items.Add(STR_COLUMNSELECT_COMBOBOX_ITEM);
				m_nShowButtonIndex = cbTableName.SelectedIndex = cbTableName.Items.Count - 1;
			} else {
				m_fExistColumnSelectItem = false;
				// With no table nodes and no selected columns the combo is empty, so no item is
				// selected.
				m_nShowButtonIndex = cbTableName.SelectedIndex = (0 < cbTableName.Items.Count) ? 0 : -1;
			}
		}

		/// <summary>
		/// Releases the SQL information manager, unhooks the wheel handler and drops the references
		/// held by this form, so that none of them is used after release.
		/// </summary>
		public void Release()
		{
			if (m_cSQLInformationMngr!=null) {
				m_cSQLInformationMngr.Release();
			}
			this.MouseWheel -= new System.Windows.Forms.MouseEventHandler(CWhereCondition_MouseWheel);
			m_cSQLInformationMngr = null;
			m_cMainFrm = null;
			m_ActiveRichTextBox=null;
			m_ActiveTextBox=null;
			m_ShowButtonPanel = null;
			m_SelectedColumnButtonPanel = null;
		}

		/// <summary>
		/// Skips the read when the schema's table names are already loaded. Otherwise it shows a
		/// marquee progress dialog while reading, and the dialog is kept hidden in task-schedule
		/// mode. The using block disposes the dialog once the read returns or throws, any exception
		/// reaches the caller, and DoEvents in finally lets pending UI messages run in either case.
		/// </summary>
		private void ReadTableNameOfDB(string SchemaName)
		{
			if (!m_cMainFrm.SchemaMngr.IsReadTableName(SchemaName)) {
				try {
					using (CProgressDialog frmProgress = new CProgressDialog()) {
						frmProgress.Style = ProgressBarStyle.Marquee;
						frmProgress.ProcessContents = String.Format("{0}のテーブル情報を取得中です。", SchemaName);
						frmProgress.CancelButtonVisible = false;
						frmProgress.Visible = CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE ? false : true;
						frmProgress.Show();
						m_cMainFrm.SchemaMngr.ReadTableNameOfDB(SchemaName);
					}
				} catch {
					throw;
				} finally {
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Does the same lazy, progress-wrapped load as ReadTableNameOfDB, but for one table's
		/// columns, and the caller passes the DB table name.
		/// </summary>
		private void ReadColumnNameOfDB(string SchemaName, string TableName)
		{
			if (!m_cMainFrm.SchemaMngr.IsExistColumnName(SchemaName, TableName)) {
				try {
					using (CProgressDialog frmProgress = new CProgressDialog()) {
						frmProgress.Style = ProgressBarStyle.Marquee;
						frmProgress.ProcessContents = String.Format("{0}の{1}のカラム情報を取得中です。", SchemaName, TableName);
						frmProgress.CancelButtonVisible = false;
						frmProgress.Visible = CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE ? false : true;
						frmProgress.Show();
						m_cMainFrm.SchemaMngr.ReadColumnNameOfDB(SchemaName, TableName);
					}

				} catch {
					throw;
				} finally {
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Makes sure the schema and column metadata are loaded, then looks up the panel in
		/// m_cMainFrm.ColumnButtonPanelList. That cache is keyed first by the hash code of the
		/// schema name and then by the hash code of the displayed table name, not the DB table
		/// name. Every returned panel, cached or new, has the common settings reapplied and its
		/// button selection cleared.
		/// </summary>
		private CButtonPanel GetButtonPanel(string SchemaName, string TableName)
		{
			string DBTableName;
			m_cMainFrm.SchemaMngr.GetDBTableName(SchemaName, TableName, out DBTableName);

			ReadTableNameOfDB(SchemaName);

			ReadColumnNameOfDB(SchemaName, DBTableName);

			// このスキーマのボタンパネルの保持管理ディクショナリを、独立領域のマスタディクショナリから探す処理
			Dictionary<int, CButtonPanel> dicButtonPanelListBySchema;
			CButtonPanel cButtonPanel;
			// There are three cases. An unknown schema gets a new inner dictionary, and an unknown
			// table gets a new entry. A cached panel with zero buttons is rebuilt and replaced, so
			// a table whose panel came out empty earlier is tried again on the next selection.
			if (m_cMainFrm.ColumnButtonPanelList.TryGetValue(SchemaName.GetHashCode(), out dicButtonPanelListBySchema)) {
				//復元、生成されたボタンを格納
				if (!dicButtonPanelListBySchema.TryGetValue(TableName.GetHashCode(), out cButtonPanel)) {
					cButtonPanel = CreateButtonPanel(SchemaName, TableName);
					dicButtonPanelListBySchema.Add(TableName.GetHashCode(), cButtonPanel);
				} else if (cButtonPanel.ButtonNum == 0) {
					cButtonPanel = CreateButtonPanel(SchemaName, TableName);
					dicButtonPanelListBySchema[TableName.GetHashCode()] = cButtonPanel;
				}
			} else {
				cButtonPanel = CreateButtonPanel(SchemaName, TableName);
				dicButtonPanelListBySchema = new Dictionary<int, CButtonPanel>();
				dicButtonPanelListBySchema.Add(TableName.GetHashCode(), cButtonPanel);
				m_cMainFrm.ColumnButtonPanelList.Add(SchemaName.GetHashCode(), dicButtonPanelListBySchema);
			}

			SetButtonPanleSetting(cButtonPanel);
			cButtonPanel.AllButtonSelectCancel();

			return cButtonPanel;
		}

		/// <summary>
		/// Applies the shared panel look: fill docking, multi-select, a vertical single-column
		/// layout and the form's context menu. It also wires the button mouse-down and panel
		/// mouse-enter handlers. It runs on every fetch, so cached panels get them again too.
		/// </summary>
		private void SetButtonPanleSetting(CButtonPanel cButtonPanel)
		{
			// 左ボタン選択モードの設定
			cButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			cButtonPanel.SelectMode = CButtonPanel.ESelectMode.POLY;
			cButtonPanel.ToolTipType = CDBAButton.EToolTipType.BUTTON_ATTR;
			cButtonPanel.BackColor = System.Drawing.Color.Silver;
			cButtonPanel.ButtonTransForm = CButtonPanel.EButtonTransForm.WIDTH;
			cButtonPanel.HandChangeControlSize = CButtonPanel.EHandChangeButtonSize.HEIGHT;
			cButtonPanel.ViewStyle = CButtonPosition.EViewStyle.MONO_VER;
			cButtonPanel.ToolTipType = CDBAButton.EToolTipType.BUTTON_ATTR;
			cButtonPanel.ContextMenuStrip = cmsButtonPanel;
			cButtonPanel.SetButtonMouseDownEventHandler(Button_MouseDown);
			cButtonPanel.SetPanelMouseEnterEventHandler(ButtonPanel_MouseEnter);
			cButtonPanel.ChangeDefaultColor(false);
		}

		/// <summary>
		/// Builds a panel with buttons only when the column-name list is non-empty and matches the
		/// attribute list in count. For example, 3 names and 2 attributes give a panel with no
		/// buttons, which GetButtonPanel will later rebuild. Names and attributes are paired by the
		/// enumeration order of the two dictionaries' Values.
		/// </summary>
		private CButtonPanel CreateButtonPanel(string SchemaName, string TableName)
		{
			string DBTableName;
			m_cMainFrm.SchemaMngr.GetDBTableName(SchemaName, TableName, out DBTableName);

			CButtonPanel CreateButtonPanel = new CButtonPanel();
			CreateButtonPanel.Width = SCDBAccessCommon.DEFAULT_BUTTON_PANEL_WIDTH;

			Dictionary<string, string> dicColumnList;
			if (m_cMainFrm.SchemaMngr.GetColumnNameList(SchemaName, DBTableName, out dicColumnList)) {
				// ボタン名一覧を作成
				List<string> ButtonNameList = new List<string>();
				foreach (string ColumnName in dicColumnList.Values) {
					ButtonNameList.Add(ColumnName);
				}

				Dictionary<string, string> dicColumnAttrList;
				if (m_cMainFrm.SchemaMngr.GetColumnAttrList(SchemaName, DBTableName, out dicColumnAttrList)) {
					// 属性名一覧を作成
					List<string> ButtonAttrList = new List<string>();
					foreach (string ColumnName in dicColumnAttrList.Values) {
						ButtonAttrList.Add(ColumnName);
					}

					// ボタン名一覧の数が0より大きかつ、ボタン名一覧の数とボタン属性名一覧のの数が等しい場合
					if (0 < ButtonNameList.Count
						&& ButtonNameList.Count == ButtonAttrList.Count) {
						// 表示するボタン名と、属性名をセットする
						// ボタンパネルの数を受け取った後カラム数を設定して、ボタンを作成する。
						CreateButtonPanel.SetButtonName(ButtonNameList, ButtonAttrList);
						CreateButtonPanel.CreatePanelName(TableName);
					}
				}

				// 非想定カラムをDisableにするため、非想定カラムを取得
				List<string> UsedColumnNameList;
				// Columns returned by GetNonUsedColumnNameList are shown but disabled, and
				// Button_MouseDown ignores presses on disabled buttons.
				if (m_cMainFrm.SchemaMngr.GetNonUsedColumnNameList(
									SchemaName,
									DBTableName,
									out UsedColumnNameList)) {
					CreateButtonPanel.SetButtonEnable(UsedColumnNameList, false);
				}
			}

			return CreateButtonPanel;
		}

		/// <summary>
		/// Replaces m_cSQLInformationMngr with a new instance from the main form and rebuilds the
		/// selected-column lists from its SelectedColumnList. Entry i of
		/// m_SelectedColumnSchemaName, m_SelectedColumnTableName and m_SelectedColumnTotalMethod,
		/// and button i of the resulting panel, all describe the same selected column.
		/// Button_MouseDown and tsmiShowData_Click index these lists by button ID.
		/// </summary>
		private CButtonPanel GetSelectedColumnButtonPanel()
		{
			List<string> lstTableName = new List<string>();
			List<string> lstColumnName = new List<string>();
			m_cSQLInformationMngr = m_cMainFrm.CrateSQLInformation();
			m_SelectedColumnSchemaName.Clear();
			m_SelectedColumnTableName.Clear();
			m_SelectedColumnTotalMethod.Clear();
			// lstTableName receives each item's plain ColumnName, and lstColumnName receives the
			// same name with its sum method applied via AppendSumMethod.
			foreach (SCDBAccessCommon.SColumnSelectInfo Item in m_cSQLInformationMngr.SelectedColumnList) {
				m_SelectedColumnSchemaName.Add(Item.SchemaName);
				m_SelectedColumnTableName.Add(Item.TableName);
				lstTableName.Add(Item.ColumnName);
				lstColumnName.Add(CSQLInformationMngr.AppendSumMethod(Item.eSumMethod, Item.ColumnName));
				m_SelectedColumnTotalMethod.Add(Item.eSumMethod);
			}
			// Returns null when nothing is selected, or when an exception is raised while
			// building; in that case the error is shown here and is not passed on.
			CButtonPanel cButtonPanel = null;
			try {
				// カラム選択指定がされているか
				if (0 < m_SelectedColumnSchemaName.Count && 0 < m_SelectedColumnTableName.Count) {
					// カラム選択設定機能用のボタンパネル取得(初めて開いた場合)
					cButtonPanel = new CButtonPanel();
					cButtonPanel.Width = SCDBAccessCommon.DEFAULT_BUTTON_PANEL_WIDTH;

					// 属性名一覧を作成
					List<string> ButtonAttrList = new List<string>();
					string AttrName = "";
					string DBTableName;
					string DBColumnName;
					// Maps each selected column to its DB table and column name to fetch its
					// attribute name. AttrName is one variable reused by ref across iterations.
					for (int i = 0;i < lstTableName.Count; i++) {
						m_cMainFrm.SchemaMngr.GetDBColumnName(
										m_SelectedColumnSchemaName[i],
										m_SelectedColumnTableName[i],
										lstTableName[i],
										out DBTableName,
										out DBColumnName);
						m_cMainFrm.SchemaMngr.GetColumnAttrName(m_SelectedColumnSchemaName[i],
													DBTableName,
													DBColumnName,
													ref AttrName);
						ButtonAttrList.Add(AttrName);
					}

					SetButtonPanleSetting(cButtonPanel);

					// ボタンパネルに設定する値をセットする。
					cButtonPanel.SetButtonName(m_SelectedColumnSchemaName, m_SelectedColumnTableName, lstColumnName, lstTableName, ButtonAttrList);

					// Copies each button's color from the cached panel of its source table so that
					// it matches that table's button. Buttons whose table has no cached panel keep
					// their default color.
					Color ButtonColor = Color.Empty;
					for (int i = 0; i < lstTableName.Count; i++) {
						// ボタンの色情報を取得
						if (GetButtonColor(m_SelectedColumnSchemaName[i], m_SelectedColumnTableName[i], lstTableName[i], ref ButtonColor)) {
							// 色情報が取得出来た場合
							// ボタンに取得した色の更新
							cButtonPanel.SetFixedButtonColor(lstTableName[i], ButtonColor);
						}
					}
				}
			} catch (System.Exception err) {
				new CDBAException(err.Message, "データ抽出設定") { Exception = err }.OutPutMessage();
			}
			return cButtonPanel;
		}

		/// <summary>
		/// Loads the metadata as a side effect, then returns true whenever a cached panel exists
		/// for the schema and table hash codes. In that case ButtonColor holds whatever that
		/// panel's GetButtonColor left in it.
		/// </summary>
		private bool GetButtonColor(string SchemaName, string TableName, string ButtonName, ref Color ButtonColor)
		{
			bool ButtonColorFlag = false;

			string DBTableName;
			m_cMainFrm.SchemaMngr.GetDBTableName(SchemaName, TableName, out DBTableName);

			ReadTableNameOfDB(SchemaName);

			ReadColumnNameOfDB(SchemaName, DBTableName);

			int SchemaID = SchemaName.GetHashCode();
			if (m_cMainFrm.ColumnButtonPanelList.ContainsKey(SchemaID)) {
				int TableID = TableName.GetHashCode();
				if (m_cMainFrm.ColumnButtonPanelList[SchemaID].ContainsKey(TableID)) {
					// ボタン名から対象のボタンを取得
					m_cMainFrm.ColumnButtonPanelList[SchemaID][TableID].GetButtonColor(ButtonName, ref ButtonColor);
					ButtonColorFlag = true;
				}
			}

			return ButtonColorFlag;
		}

		/// <summary>
		/// Sends the wheel to the button panel only when the cursor is strictly inside it, edges
		/// excluded. For example, with a 200×400 panel, (0, 50) counts as outside. Otherwise
		/// ActiveControl is cleared so that no edit control scrolls.
		/// </summary>
		private void CWhereCondition_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ターゲットエディットにWheelイベントを渡さない
			Point cuPos = m_ShowButtonPanel.PointToClient(System.Windows.Forms.Cursor.Position);
			if (0 < cuPos.X && 0 < cuPos.Y && cuPos.X < m_ShowButtonPanel.Width
				&&  cuPos.Y < m_ShowButtonPanel.Height) {
				// ButtonPanelにMouseがある時はButtonにフォーカスを持たせる
				this.ActiveControl = m_ShowButtonPanel;
				return;
			}
			this.ActiveControl=null;
		}

		private void ButtonPanel_MouseEnter(object sender, EventArgs e)
		{
		}

		private void cbTableName_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				// The previous panel is undocked and removed from the host but stays in the cache
				// for reuse. Setting Dock to None first keeps it from being laid out again.
				if (m_ShowButtonPanel != null) {
					// 今後、移動、サイズ変更新描画がされない様に、docking属性をNONEにしておく
					m_ShowButtonPanel.Dock = System.Windows.Forms.DockStyle.None;
					// パネルを表示リストから外す
					plButtonPanel.Controls.Remove(m_ShowButtonPanel);
					m_ShowButtonPanel = null;
				}
				m_nShowButtonIndex = cbTableName.SelectedIndex;

				// 最後にデータ抽出するカラムを選択するためのボタンパネルを追加する
				if (m_fExistColumnSelectItem
					&& STR_COLUMNSELECT_COMBOBOX_ITEM == cbTableName.Items[m_nShowButtonIndex].ToString()) {
					// The selected-column panel is reused with its settings reapplied, or rebuilt
					// through GetSelectedColumnButtonPanel when none exists yet.
					if (null != m_SelectedColumnButtonPanel) {
						SetButtonPanleSetting(m_SelectedColumnButtonPanel);
						m_ShowButtonPanel = m_SelectedColumnButtonPanel;
					} else {
						m_ShowButtonPanel = GetSelectedColumnButtonPanel();
					}
				} else {
					// A regular table index maps directly into the parallel lists filled by
					// GetSelectedTable.
					m_ShowButtonPanel = GetButtonPanel(m_ButtonPanelSchemaName[m_nShowButtonIndex], m_ButtonPanelTableName[m_nShowButtonIndex]);
				}

				// 条件絞り込み用のボタンパネルを追加する
				plButtonPanel.Controls.Add(m_ShowButtonPanel);

				// 検索ダイアログがオープンかつ、検索ロジックが同じ物は移動した先で検索を行う
				if (CSearchDlg.IsShowDialog() && CSearchDlg.IsSameSearchLogic(ButtonSearch)) {
					// If a search dialog with the same logic is open, the search is redirected to
					// the newly shown panel by recording its combo index.
					m_nSearchTargetIndex = cbTableName.SelectedIndex;
					SCDBAccessCommon.ShowSearchDialog(this, ButtonSearch);
				}
			} catch (System.Exception err) {
				new CDBAException(err.Message, "データ抽出設定") { Exception = err }.OutPutMessage();
			}
		}

		/// <summary>
		/// Handles left presses on a column button. The button's grandparent is taken as its panel.
		/// The press is ignored when the cursor shows a resize shape, because that press starts a
		/// size drag.
		/// </summary>
		private void Button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 左ボタンチェック
			if (MouseButtons.Left == e.Button) {
				// イベント発生ボタンを取得
				CDBAButton cDBAButton = (CDBAButton)sender;
				if (cDBAButton.Cursor == System.Windows.Forms.Cursors.SizeNS
					|| cDBAButton.Cursor == System.Windows.Forms.Cursors.SizeWE) {
					return;
				}
				// 親パネルを設定する
				CButtonPanel cButtonPanel = (CButtonPanel)cDBAButton.Parent.Parent;
				// Any search highlight is cleared first, and the finally block redraws the panel
				// whatever path the handler leaves by.
				cButtonPanel.ClearSearchResult();
				try {
					// 入力先文字列のビューを取得(ターゲットエディットがあるか)
					if (null != m_ActiveTextBox) {
						// AssistPutItemパネルの実態はワーケーションおよびターゲットエディット以外への入力はできない
						foreach (TextBox t in m_tbGlobal) {
							// When the active box is one of m_tbGlobal, the press only returns
							// focus to that box and nothing is inserted.
							if (m_ActiveTextBox == t) {
								m_ActiveTextBox.Focus();
								return;
							}
						}
					}

					// 選択中ボタンパネルから、押下中ボタンのID取得
					// 押下中の位置取得
					Point ClickPoint = cButtonPanel.PointToClient(System.Windows.Forms.Cursor.Position);
					int ButtonID = 0;
					// The button ID comes from the cursor position, not from the sender. Disabled
					// columns insert nothing.
					if (cButtonPanel.GetPointButtonID(ClickPoint, ref ButtonID)) {
						// 使用不可ボタンの場合は、処理を抜ける
						if (!cButtonPanel.GetButtonEnable(ButtonID)) {
							return;
						}
						// 押下中ボタンのボタン名を取得
						string ButtonName = null;
						if (cButtonPanel.GetButtonName(ButtonID, out ButtonName)) {
							string SchemaName;
							string TableName;
							SCDBAccessCommon.ETotalMethod SumMethod = SCDBAccessCommon.ETotalMethod.NONE;
							// True for every item except the trailing selected-column item. For
							// example, with 3 tables plus that item, Count is 4, indexes 0 to 2
							// are tables and index 3 uses the selected-column lists at ButtonID.
							if (!m_fExistColumnSelectItem || m_nShowButtonIndex < cbTableName.Items.Count - 1) {
								SchemaName = m_ButtonPanelSchemaName[m_nShowButtonIndex];
								TableName = m_ButtonPanelTableName[m_nShowButtonIndex];
							} else {
								SchemaName = m_SelectedColumnSchemaName[ButtonID];
								TableName = m_SelectedColumnTableName[ButtonID];
								SumMethod = m_SelectedColumnTotalMethod[ButtonID];
							}
							// DB本来のテーブル名、カラム名を取得する
							string DBTableName;
							string DBColumnName;
							m_cMainFrm.SchemaMngr.GetDBColumnName(SchemaName, TableName, ButtonName, out DBTableName, out DBColumnName);
							// 属性値を確認して、許容されるのモノか確認する
							string AttrName = "";
							// The type checks run only for a text box whose column attribute could
							// be read. The four period and relational boxes accept date-period
							// types, and tbDateCalculateTargetColumn accepts date-compare types.
							// Both groups reject aggregated columns, and a rejected column shows a
							// warning and inserts nothing.
							if (null!=m_ActiveTextBox && m_cMainFrm.SchemaMngr.GetColumnAttrName(SchemaName, DBTableName, DBColumnName, ref AttrName) == true) {
								// 許容される属性かテストする
								if ((m_ActiveTextBox == tbDatePeriodTargetColumn)
									 || (m_ActiveTextBox == tbDateCalculateColumn)
									 || (m_ActiveTextBox == tbRightColumn)
									 || (m_ActiveTextBox == tbLeftColumn)) {
									if (!m_cMainFrm.SchemaMngr.DBMS.IsDatePeriodType(AttrName)) {
										new CDBAException(MSG_NO_USE_COLUMN_TYPE, "データ抽出設定") {
											IconType = MessageBoxIcon.Warning,
										}.OutPutMessage();
										return;
									}
									if (SCDBAccessCommon.ETotalMethod.NONE != SumMethod) {
										new CDBAException(MSG_NO_USE_SUM_METHOD, "データ抽出設定") {
											IconType = MessageBoxIcon.Warning,
										}.OutPutMessage();
										return;
									}
								} else if (m_ActiveTextBox == tbDateCalculateTargetColumn) {
									if (!m_cMainFrm.SchemaMngr.DBMS.IsDateCompareType(AttrName)) {
										new CDBAException(MSG_NO_USE_COLUMN_TYPE, "データ抽出設定") {
											IconType = MessageBoxIcon.Warning,
										}.OutPutMessage();
										return;
									}
									if (SCDBAccessCommon.ETotalMethod.NONE != SumMethod) {
										new CDBAException(MSG_NO_USE_SUM_METHOD, "データ抽出設定") {
											IconType = MessageBoxIcon.Warning,
										}.OutPutMessage();
										return;
									}
								}
							}
							// 本来のスキーマ名を取得できているのでスキーマ名を保持したデータクラスを使用して文字列取得
							if (!m_fExistColumnSelectItem || m_nShowButtonIndex < cbTableName.Items.Count - 1) {
								// For a table panel, the name built by CreateSelectColumnName goes
								// bare into a text box, or wrapped in 【カラム名:…】 into the rich text
								// box.
								ButtonName = m_cSQLInformationMngr.CreateSelectColumnName(SchemaName, TableName, ButtonName).ToString();
								if (null != m_ActiveTextBox) {
									SetSelectedText(ButtonName);
								} else if (null != m_ActiveRichTextBox) {
									SetSelectedText(String.Format("【カラム名:{0}】", ButtonName));
								}
							} else if (null != m_cSQLInformationMngr) {
								// For the selected-column panel, the column's sum method is
								// applied around the bare name or around the wrapped form.
								ButtonName = m_cSQLInformationMngr.CreateSelectColumnName(SchemaName, TableName, ButtonName).ToString();
								if (null != m_ActiveTextBox) {
									SetSelectedText(CSQLInformationMngr.AppendSumMethod(m_SelectedColumnTotalMethod[ButtonID], ButtonName));
								} else if (null != m_ActiveRichTextBox) {
									SetSelectedText(CSQLInformationMngr.AppendSumMethod(m_SelectedColumnTotalMethod[ButtonID], String.Format("【カラム名:{0}】", ButtonName)));
								}
							}
						}
					}
				} catch (System.Exception err) {
					new CDBAException(err.Message, "データ抽出設定") { Exception = err }.OutPutMessage();
				} finally {
					cButtonPanel.DrawButton();
				}
			}
		}

		/// <summary>
		/// Inserts the variable token in blue between two spaces, then resets the selection color
		/// to black so that text typed afterwards is not blue.
		/// </summary>
		private void VariableBtn_Click(object sender, EventArgs e)
		{
			// 変数名を「【変数:****】」の形で出力する
			scrtbWhereCondition.SelectedText = " ";
			scrtbWhereCondition.SelectionColor = Color.Blue;
			scrtbWhereCondition.SelectedText = String.Format("【変数:{0}】", ((Button)sender).Text);
			scrtbWhereCondition.SelectionColor = System.Drawing.Color.Black;
			scrtbWhereCondition.SelectedText = " ";
			scrtbWhereCondition.Focus();
		}

		/// <summary>
		/// Checkbox positions are 0-based and variable numbers are 1-based, so the third checkbox
		/// (i = 2) sets the no-check flag of variable 3.
		/// </summary>
		private void VariableCheckBox_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < m_lchkGlobal.Count; i++) {
				if (sender == m_lchkGlobal[i]) {
					// グローバル変数を未入力時にエラーにするかどうかの判定
					m_cMainFrm.VariableMngr.SetValueNoCheckFlag(i + 1, ((CheckBox)sender).Checked);
				}
			}
		}

		/// <summary>
		/// Inserts the button's Tag through STR_INPUT_FORMAT. Any of the date-comparison boxes
		/// being active blocks the insert.
		/// </summary>
		private void btn_Click(object sender, System.EventArgs e)
		{
			if (tbDatePeriodExample == m_ActiveTextBox
				|| tbDatePeriodTargetColumn == m_ActiveTextBox
				|| tbRightColumn == m_ActiveTextBox || tbLeftColumn == m_ActiveTextBox
				|| tbDateCalculateExample == m_ActiveTextBox
				|| tbDateCalculateTargetColumn == m_ActiveTextBox || tbDateCalculateColumn == m_ActiveTextBox) {
				// 日時比較時の入力はしない
				return;
			}
			SetSelectedText(String.Format(STR_INPUT_FORMAT, ((Button)sender).Tag.ToString()));
		}

		/// <summary>
		/// Applies the same date-box guard as btn_Click, but inserts the Tag text as is.
		/// </summary>
		private void TenKeybtn_Click(object sender, EventArgs e)
		{
			if (tbDatePeriodExample == m_ActiveTextBox
				|| tbDatePeriodTargetColumn == m_ActiveTextBox
				|| tbRightColumn == m_ActiveTextBox || tbLeftColumn == m_ActiveTextBox
				|| tbDateCalculateExample == m_ActiveTextBox
				|| tbDateCalculateTargetColumn == m_ActiveTextBox || tbDateCalculateColumn == m_ActiveTextBox) {
				// 日時比較時の入力はしない
				return;
			}
			SetSelectedText(((Button)sender).Tag.ToString());
		}

		/// <summary>
		/// 左隠しボタン
		/// </summary>
		private void btnHideLeft_Click(object sender, EventArgs e)
		{
			// The button text doubles as the state: ">>" means the left panel is collapsed.
			if (btnHideLeft.Text == ">>") {
				scSelectTable.Panel1Collapsed = false;
				btnHideLeft.Text = "<<";
			} else {
				scSelectTable.Panel1Collapsed = true;
				btnHideLeft.Text = ">>";
			}
		}

		/// <summary>
		/// 右隠しボタン
		/// </summary>
		private void btnHideRight_Click(object sender, EventArgs e)
		{
			// The right toggle is reversed: ">>" means the right panel is shown, so pressing it
			// collapses Panel2.
			if (btnHideRight.Text == ">>") {
				scDefineCondition.Panel2Collapsed = true;
				btnHideRight.Text = "<<";
			} else {
				scDefineCondition.Panel2Collapsed = false;
				btnHideRight.Text = ">>";
			}
		}

		/// <summary>
		/// クリアボタン
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			// 確認メッセージの表示
			if (new CDBAException(MSG_CLEAR, "データ抽出設定") {
									IconType = MessageBoxIcon.None,
									ButtonType = MessageBoxButtons.YesNo
			}.OutPutMessage() == DialogResult.Yes) {

				// The relation ID counter restarts at 1 together with the empty relation list, so
				// the IDs written into new text match the new dictionary entries.
				scrtbWhereCondition.Clear();
				m_nSQLDateRelationID = 1;
				m_SQLDateRelationList.Clear();
			}
		}

		/// <summary>
		/// それぞれのパネルの中央に位置付けるためのリサイズ関連
		/// </summary>
		private void plAssistPutItem_Resize(object sender, EventArgs e)
		{
			lblAssistPutItem.Location = SCDBAccessCommon.GetCenterPosition(plAssistPutItem.Size, lblAssistPutItem.Size);
		}
		
		/// <summary>
		/// Uses KeyUp so the caret has already moved when the date assist info is refreshed.
		/// </summary>
		private void scrtbWhereCondition_KeyUp(object sender, KeyEventArgs e)
		{
			// カーソルコントロールキーが押されたら
			if (Keys.Left == e.KeyCode
					  || Keys.Right == e.KeyCode
					  || Keys.Down == e.KeyCode
					  || Keys.Up == e.KeyCode) {
				ShowDateAssistInfo();
			}
		}

		private void scrtbWhereCondition_Click(object sender, EventArgs e)
		{
			ShowDateAssistInfo();
		}

		/// <summary>
		/// 日付アシスト情報を表示する。
		/// </summary>
		private void ShowDateAssistInfo()
		{
			// 編集中かつ有効情報であれば
			int StartIndex;
			int EndIndex;
			// IsEditSQLDateRelation gives inclusive start and end indexes, hence the length End -
			// Start + 1. For example, start 10 and end 14 take 5 characters. The parsed ID is
			// looked up in m_SQLDateRelationList as a string key.
			if (scrtbWhereCondition.IsEditSQLDateRelation(out StartIndex, out EndIndex) == true) {
				// 編集中の抽出文字列
				string EditSQLDateRelation = scrtbWhereCondition.Text.Substring(StartIndex, EndIndex - StartIndex + 1);
				int SQLDateRelationID;
				if (GetEditSQLDateRelationID(EditSQLDateRelation, out SQLDateRelationID)) {
					if (m_SQLDateRelationList.ContainsKey(SQLDateRelationID.ToString())) {
						// 相対関係情報を設定
						SetRelationalOperationInfo(m_SQLDateRelationList[SQLDateRelationID.ToString()]);
						// 編集エリアに再度フォーカスをセットする
						scrtbWhereCondition.Focus();
					}
				}
			}
		}
		
		private void scrtbWhereCondition_TextChanged(object sender, EventArgs e)
		{
			// Any text change, typed or inserted, marks the condition as needing re-extraction.
			UpdateExtract = true;
		}

		private void cmsButtonPanel_Opening(object sender, CancelEventArgs e)
		{
			// ボタンパネルコンテキストメニュー
			ButtonPanelContextMenuOpening(m_ShowButtonPanel, tsmiOrder, tsmiShowData, tsmiShowIndexInfo, tsmiSearch);
		}

		/// <summary>
		/// Order, index-info and search items need a panel with buttons. Index info is also off for
		/// the selected-column item and while an index view is open. Show-data needs an enabled
		/// button under the cursor whose name equals its column name, and is off while a data view
		/// is open.
		/// </summary>
		private void ButtonPanelContextMenuOpening(CButtonPanel cButtonPanel,
													ToolStripMenuItem Order,
													ToolStripMenuItem ShowData,
													ToolStripMenuItem ShowIndexInfo,
													ToolStripMenuItem Search)
		{
			// アクティブなカラムボタンが表示されている時だけ許可とする
			Order.Enabled = true;
			ShowIndexInfo.Enabled = true;
			Search.Enabled = true;
			// ボタン数が０の場合
			if (0 == cButtonPanel.ButtonNum) {
				// コンテキストメニュー無効とする。
				Order.Enabled = false;
				ShowIndexInfo.Enabled = false;
				Search.Enabled = false;
			}
			// 索引情報メニュー無効化フラグ
			if (m_fExistColumnSelectItem && m_nShowButtonIndex == cbTableName.Items.Count - 1) {
				ShowIndexInfo.Enabled = false;
			} else if (m_fIndexInfo) {
				ShowIndexInfo.Enabled = false;
			}

			ShowData.Enabled = true;
			// The point is stored because the menu click handlers run after the cursor has moved
			// onto the menu and need the button that was under it when the menu opened.
			m_ContextMenuPoint = cButtonPanel.PointToClient(System.Windows.Forms.Cursor.Position);
			string t = cButtonPanel.GetPointButtonName(m_ContextMenuPoint);
			// ボタンがない又は、データ参照中の場合は無効とする。
			if (t == null) {
				ShowData.Enabled = false;
			} else if (m_fShowData) {
				ShowData.Enabled = false;
			} else {
				// ボタンがある場合
				// 使用不可ボタンは無効以下略
				if (!cButtonPanel.GetButtonEnable(t)) {
					ShowData.Enabled = false;
				}
				// ボタンの名前+カラム名(フルパス名)と比較して異なっていれば無効
				string ButtonName = cButtonPanel.GetPointButtonColumnName(m_ContextMenuPoint);
				if (ButtonName == null || t != ButtonName) {
					ShowData.Enabled = false;
				}
			}

			// ボタンパネルの操作順序の情報を画面に反映する
			tsmiNonOrder.Checked = false;
			tsmiAscending.Checked = false;
			tsmiDescending.Checked = false;
			// The check marks mirror the panel's current order, and the order handlers below write
			// the chosen order back to the shown panel.
			switch (cButtonPanel.ButtonOrder) {
				case CButtonPanel.EButtonOrder.BUTTON_ORDER: tsmiNonOrder.Checked = true; break;
				case CButtonPanel.EButtonOrder.ASCEND_ORDER: tsmiAscending.Checked = true; break;
				case CButtonPanel.EButtonOrder.DESCEND_ORDER: tsmiDescending.Checked = true; break;
			}
		}

		private void tsmiNonOrder_Click(object sender, EventArgs e)
		{
			tsmiNonOrder.Checked = true;
			tsmiAscending.Checked = false;
			tsmiDescending.Checked = false;
			m_ShowButtonPanel.ButtonOrder = CButtonPanel.EButtonOrder.BUTTON_ORDER;
		}

		private void tsmiAscending_Click(object sender, EventArgs e)
		{
			tsmiNonOrder.Checked = false;
			tsmiAscending.Checked = true;
			tsmiDescending.Checked = false;
			m_ShowButtonPanel.ButtonOrder = CButtonPanel.EButtonOrder.ASCEND_ORDER;
		}

		private void tsmiDescending_Click(object sender, EventArgs e)
		{
			tsmiNonOrder.Checked = false;
			tsmiAscending.Checked = false;
			tsmiDescending.Checked = true;
			m_ShowButtonPanel.ButtonOrder = CButtonPanel.EButtonOrder.DESCEND_ORDER;
		}

		private void tsmiShowData_Click(object sender, EventArgs e)
		{
			// For the selected-column item, schema and table come from the button at the saved
			// menu point. The handler returns silently when there is no button there or its ID is
			// beyond the list.
			int SelectedColumnIndex = m_nShowButtonIndex;

			string SchemaName;
			string TableName;
			if (!m_fExistColumnSelectItem || SelectedColumnIndex < cbTableName.Items.Count - 1) {
				SchemaName = m_ButtonPanelSchemaName[SelectedColumnIndex];
				TableName = m_ButtonPanelTableName[SelectedColumnIndex];
			} else {
				int nClickIndex = 0;
				if (m_ShowButtonPanel.GetPointButtonID(m_ContextMenuPoint, ref nClickIndex)) {
					if (nClickIndex < m_SelectedColumnSchemaName.Count) {
						SchemaName = m_SelectedColumnSchemaName[nClickIndex];
						TableName = m_SelectedColumnTableName[nClickIndex];
					} else {
						return;
					}
				} else {
					return;
				}
			}

			string ColumnName = m_ShowButtonPanel.GetPointButtonName(m_ContextMenuPoint);

			// DB本来のテーブル名、カラム名を取得する
			string DBTableName;
			string DBColumnName;
			m_cMainFrm.SchemaMngr.GetDBColumnName(SchemaName, TableName, ColumnName, out DBTableName, out DBColumnName);

			// データタイプを判定して、対応するメソッドを呼びだす。
			string strColumnType = "";
			m_cMainFrm.SchemaMngr.GetColumnAttrName(SchemaName, DBTableName, DBColumnName, ref strColumnType);
			// Types are tested in the order numeric, date period, string, and anything else falls
			// to ETC.
			CShowColumnContentsFrm.EColumnType eColumnType = CShowColumnContentsFrm.EColumnType.ETC;
			if (m_cMainFrm.SchemaMngr.DBMS.IsNumericType(strColumnType)) {
				eColumnType = CShowColumnContentsFrm.EColumnType.NUMERIC;
			} else if (m_cMainFrm.SchemaMngr.DBMS.IsDatePeriodType(strColumnType)) {
				eColumnType = CShowColumnContentsFrm.EColumnType.DATE;
			} else if (m_cMainFrm.SchemaMngr.DBMS.IsStringType(strColumnType)) {
				eColumnType = CShowColumnContentsFrm.EColumnType.STRING;
			}

			CShowColumnContentsFrm.SColumnContentsInfo SetInfo = new CShowColumnContentsFrm.SColumnContentsInfo();
			SetInfo.SchemaName = SchemaName;
			SetInfo.TableName = DBTableName;
			SetInfo.ColumnName = DBColumnName;
			SetInfo.ColumnAttrName = strColumnType;
			SetInfo.fIsExistSchemaName = m_cMainFrm.SchemaMngr.IsExistSchemaName;
			SetInfo.eColumnType = eColumnType;
			SetInfo.eColumnContentsMode = CShowColumnContentsFrm.EColumnContentsMode.GETCOLUMN;
			SetInfo.IcDBMS = m_cMainFrm.SchemaMngr.DBMS;
			SetInfo.sODBCConnectInfo = m_cMainFrm.SchemaMngr.GetConnectInfo();
			SetInfo.OutputFileDefaultDirectory = m_cMainFrm.DBAExtractInfo.OutputFileDefaultDirectory;

			// m_fShowData stays true while the data view runs, which disables the show-data menu
			// item, and a non-null chosen value is inserted at the caret.
			m_fShowData = true;
			string SelectedColumnContentsData = SCDBAccessCommon.ShowColumnData(SetInfo);

			if (SelectedColumnContentsData != null) {
				// 値を設定時
				SetSelectedText(SelectedColumnContentsData);
			}
			m_fShowData = false;
		}

		/// <summary>
		/// 索引情報表示メニューが選択された時
		/// </summary>
		private void tsmiShowIndexInfo_Click(object sender, EventArgs e)
		{
			int SelectedColumnIndex = m_nShowButtonIndex;

			// The menu disables this item for the selected-column entry, so the index always
			// refers to a regular table in the parallel lists.
			string SchemaName = m_ButtonPanelSchemaName[SelectedColumnIndex];

			//テーブルの索引情報を取得
			string TableName = m_ButtonPanelTableName[SelectedColumnIndex];

			m_fIndexInfo = true;
			SCDBAccessCommon.ShowIndexInfo(SchemaName,
							TableName,
							m_cMainFrm.SchemaMngr.IsExistSchemaName,
							m_cMainFrm.SchemaMngr.GetConnectInfo());
			m_fIndexInfo = false;
		}

		private void tsmiSearch_Click(object sender, EventArgs e)
		{
			// Records which combo index the button search starts on before opening the dialog.
			m_nSearchTargetIndex = m_nShowButtonIndex;
			SCDBAccessCommon.ShowSearchDialog(this, ButtonSearch);
		}

		private void tsmiReplace_Click(object sender, EventArgs e)
		{
			// The replace dialog works on the condition text through the three text-edit
			// callbacks, not on the button panel.
			SCDBAccessCommon.ShowReplaceDialog(this, TextEditSearch, TextEditReplace, TextEditAllReplace);
		}

		private void tsmiTextRichEditSearch_Click(object sender, EventArgs e)
		{
			SCDBAccessCommon.ShowSearchDialog(this, TextEditSearch);
		}

		private void cbDateUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both date combos are refilled for the new unit before the period combo and the
			// example text are recomputed, and the example is built from those combos.
			ChangeComboBoxItem(cbStartDate, cbDatePeriodUnit.SelectedIndex, DateComboBoxItemChange);
			ChangeComboBoxItem(cbEndDate, cbDatePeriodUnit.SelectedIndex, DateComboBoxItemChange);
			ChangeDatePeriodComboBoxItem();
			tbDatePeriodExample.Text = GetDatePeriodString();
		}
	}
}
