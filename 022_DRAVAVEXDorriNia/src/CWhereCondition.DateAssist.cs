/*
 * Drives the two date-assist panels of the where-condition form. One panel builds a period
 * condition from a target column, an operator, and a start and end date. The other builds a date
 * calculation from a standard date, an operator and an amount. Changing a unit combo box enables
 * only the year/month/day inputs that unit uses and refills the fixed-pattern lists. Changing a
 * kind combo box shows one matching group box, and change handlers re-render a readable preview.
 * On reflect, the inputs become a CSQLDateRelationalOperation, a blue 【日付補助N:preview】 token is
 * written into scrtbWhereCondition, and the operation is stored in m_SQLDateRelationList under key
 * N, with m_nSQLDateRelationID supplying new ids.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Collections.Generic;

using static DRAVAVEX.DorriNia.SCDBAccessCommon;

using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// CWhereCondition の概要の説明です。
	/// </summary>
	public partial class CWhereCondition : Form
	{
		#region プライベートメンバー関数
		/// <summary>
		/// Brings the period panel in line with cbDatePeriodUnit. Every year/month/day numeric
		/// input is disabled first, then only those the unit uses are re-enabled; for example,
		/// MONTH enables year and month and leaves day off. The variable combo boxes follow the
		/// same pattern, and the fixed-pattern lists are rebuilt. GetDatePeriodString reads these
		/// Enabled flags to decide which parts to print, so this method also shapes the preview.
		/// </summary>
		private void ChangeDatePeriodComboBoxItem()
		{
			// コンボボックス活性状態
			this.nudLeftYear.Enabled = false;
			this.nudLeftMonth.Enabled = false;
			this.nudLeftDay.Enabled = false;

			this.nudRightYear.Enabled = false;
			this.nudRightMonth.Enabled = false;
			this.nudRightDay.Enabled = false;

			// 定数
			switch( this.cbDatePeriodUnit.SelectedIndex )
			{
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
					this.nudLeftYear.Enabled = true;
					this.nudLeftMonth.Enabled = true;
					this.nudLeftDay.Enabled = true;

					this.nudRightYear.Enabled = true;
					this.nudRightMonth.Enabled = true;
					this.nudRightDay.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
					this.nudLeftYear.Enabled = true;
					this.nudLeftMonth.Enabled = true;

					this.nudRightYear.Enabled = true;
					this.nudRightMonth.Enabled = true;
					break;
				// 年
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					this.nudLeftYear.Enabled = true;

					this.nudRightYear.Enabled = true;
					break;
				// 月日
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
					this.nudLeftMonth.Enabled = true;
					this.nudLeftDay.Enabled = true;

					this.nudRightMonth.Enabled = true;
					this.nudRightDay.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
					this.nudLeftMonth.Enabled = true;

					this.nudRightMonth.Enabled = true;
					break;
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
					this.nudLeftDay.Enabled = true;

					this.nudRightDay.Enabled = true;
					break;
			}
			// 指定値
			this.cbLeftFixPattern.Items.Clear();
			this.cbRightFixPattern.Items.Clear();
			switch( this.cbDatePeriodUnit.SelectedIndex )
			{
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
					this.cbLeftFixPattern.Items.Add( "明日" );
					this.cbLeftFixPattern.Items.Add( "今日" );
					this.cbLeftFixPattern.Items.Add( "前日" );
					this.cbLeftFixPattern.SelectedIndex = 0;

					this.cbRightFixPattern.Items.Add( "明日" );
					this.cbRightFixPattern.Items.Add( "今日" );
					this.cbRightFixPattern.Items.Add( "前日" );
					this.cbRightFixPattern.SelectedIndex = 0;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
					this.cbLeftFixPattern.Items.Add( "来月" );
					this.cbLeftFixPattern.Items.Add( "今月" );
					this.cbLeftFixPattern.Items.Add( "前月" );
					this.cbLeftFixPattern.SelectedIndex = 0;

					this.cbRightFixPattern.Items.Add( "来月" );
					this.cbRightFixPattern.Items.Add( "今月" );
					this.cbRightFixPattern.Items.Add( "前月" );
					this.cbRightFixPattern.SelectedIndex = 0;
					break;
				// 年
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					this.cbLeftFixPattern.Items.Add( "来年" );
					this.cbLeftFixPattern.Items.Add( "今年" );
					this.cbLeftFixPattern.Items.Add( "前年" );
					this.cbLeftFixPattern.SelectedIndex = 0;

					this.cbRightFixPattern.Items.Add( "来年" );
					this.cbRightFixPattern.Items.Add( "今年" );
					this.cbRightFixPattern.Items.Add( "前年" );
					this.cbRightFixPattern.SelectedIndex = 0;
					break;
				// 月日
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
					break;
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
					break;
			}

			// 変数
			// コンボボックス活性状態
			this.cbLeftYearVariable.Enabled = false;
			this.cbLeftMonthVariable.Enabled = false;
			this.cbLeftDayVariable.Enabled = false;

			this.cbRightYearVariable.Enabled = false;
			this.cbRightMonthVariable.Enabled = false;
			this.cbRightDayVariable.Enabled = false;
			// 定数
			switch( this.cbDatePeriodUnit.SelectedIndex )
			{
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
					this.cbLeftYearVariable.Enabled = true;
					this.cbLeftMonthVariable.Enabled = true;
					this.cbLeftDayVariable.Enabled = true;

					this.cbRightYearVariable.Enabled = true;
					this.cbRightMonthVariable.Enabled = true;
					this.cbRightDayVariable.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
					this.cbLeftYearVariable.Enabled = true;
					this.cbLeftMonthVariable.Enabled = true;

					this.cbRightYearVariable.Enabled = true;
					this.cbRightMonthVariable.Enabled = true;
					break;
				// 年
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					this.cbLeftYearVariable.Enabled = true;

					this.cbRightYearVariable.Enabled = true;
					break;
				// 月日
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
					this.cbLeftMonthVariable.Enabled = true;
					this.cbLeftDayVariable.Enabled = true;

					this.cbRightMonthVariable.Enabled = true;
					this.cbRightDayVariable.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
					this.cbLeftMonthVariable.Enabled = true;

					this.cbRightMonthVariable.Enabled = true;
					break;
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
					this.cbLeftDayVariable.Enabled = true;

					this.cbRightDayVariable.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Callback that fills an emptied ComboBox with the items for date unit nType.
		/// DateComboBoxItemChange and CalculateDateComboBoxItemChange both fit this shape.
		/// </summary>
		public delegate void SetComboBoxItem( ComboBox cComboBox, int nType );

		/// <summary>
		/// Refills a combo box through the callback while keeping the previous selection index when
		/// the new list still has it. Example: index 3 (fixed pattern) survives a change between
		/// DAY and MONTH, which both give four items. After MONTH_DAY only three items exist, 3
		/// &lt;= 3 is true, so index 0 is selected instead. Setting SelectedIndex here raises the
		/// box's SelectedIndexChanged event, so any group-box switching wired to it runs.
		/// </summary>
		private void ChangeComboBoxItem( ComboBox cComboBox, int nType, SetComboBoxItem delegateSetComboBoxItem )
		{
			int				nSelectedIndex;
			int				nItemCount;

			// Read before Clear, because clearing the items resets SelectedIndex to -1.
			nSelectedIndex = cComboBox.SelectedIndex;
			cComboBox.Items.Clear();
			delegateSetComboBoxItem( cComboBox, nType );
			nItemCount = cComboBox.Items.Count;
			if( nItemCount <= nSelectedIndex )
			{
				cComboBox.SelectedIndex = 0;
			}
			else
			{
				cComboBox.SelectedIndex = nSelectedIndex;
			}
		}
		/// <summary>
		/// Start-date kind changed: show only the left input group that matches it.
		/// </summary>
		private void cbStartDate_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			ShowDatePeriodLeftGroupBox();
		}
		/// <summary>
		/// End-date kind changed: show only the right input group that matches it.
		/// </summary>
		private void cbEndDate_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			ShowDatePeriodRightGroupBox();
		}

		/// <summary>
		/// The item order fixes the indices that every kind switch in this file relies on: 0
		/// constant, 1 column, 2 variable, 3 fixed pattern. Only DAY, MONTH and YEAR get the fourth
		/// entry, matching the units whose fixed-pattern lists are filled. Any other nType,
		/// including an out-of-range value, gets the first three.
		/// </summary>
		private void DateComboBoxItemChange( ComboBox cConbBox, int nType )
		{
			cConbBox.Items.Clear();
			switch( nType )
			{
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					cConbBox.Items.Add( STR_CONST_VALUE );
					cConbBox.Items.Add( STR_COLUMN_VALUE );
					cConbBox.Items.Add( "変数を指定する" );
					cConbBox.Items.Add( STR_DATE_PATTERN );
					break;
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
				default:
					cConbBox.Items.Add( STR_CONST_VALUE );
					cConbBox.Items.Add( STR_COLUMN_VALUE );
					cConbBox.Items.Add( "変数を指定する" );
					break;
			}
		}
		/// <summary>
		/// Fills an amount-kind list with 0 constant and 1 variable, the same order that
		/// cbCalculateDate_SelectedIndexChanged switches on. For units other than DAY, MONTH and
		/// YEAR the list is left empty.
		/// </summary>
		private void CalculateDateComboBoxItemChange( ComboBox cConbBox, int nType )
		{
			cConbBox.Items.Clear();
			switch( nType )
			{
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					cConbBox.Items.Add( STR_CONST_VALUE );
					cConbBox.Items.Add( "変数を指定する" );
					break;
			}
		}
		/// <summary>
		/// Re-runs ShowDatePeriodRightGroupBox, whose result depends only on cbEndDate.
		/// </summary>
		private void cbDateCalculate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ShowDatePeriodRightGroupBox();
		}

		/// <summary>
		/// Hides all four right-side groups, then shows exactly one, chosen by cbEndDate's index.
		/// An index of -1 (nothing selected) or anything above 3 falls to default and shows the
		/// constant group, so one group remains visible in every case.
		/// </summary>
		private void ShowDatePeriodRightGroupBox()
		{
			this.gbRightConstValue.Visible = false;
			this.gbRightColumnName.Visible = false;
			this.gbRightVariable.Visible = false;
			this.gbRightFixPattern.Visible = false;
			switch( this.cbEndDate.SelectedIndex )
			{
				// 定数
				case 0:
					this.gbRightConstValue.Visible = true;
					break;
				// 列名
				case 1:
					this.gbRightColumnName.Visible = true;
					break;
				// 変数を指定する
				case 2:
					this.gbRightVariable.Visible = true;
					break;
				// 指定値
				case 3:
					this.gbRightFixPattern.Visible = true;
					break;
				// 定数
				default:
					this.gbRightConstValue.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Mirror of ShowDatePeriodRightGroupBox for the start side, driven by cbStartDate, with
		/// the same fallback to the constant group.
		/// </summary>
		private void ShowDatePeriodLeftGroupBox()
		{
			this.gbLeftConstValue.Visible = false;
			this.gbLeftColumnName.Visible = false;
			this.gbLeftVariable.Visible = false;
			this.gbLeftFixPattern.Visible = false;
			switch( this.cbStartDate.SelectedIndex )
			{
				// 定数
				case 0:
					this.gbLeftConstValue.Visible = true;
					break;
				// 列名
				case 1:
					this.gbLeftColumnName.Visible = true;
					break;
				// 変数を指定する
				case 2:
					this.gbLeftVariable.Visible = true;
					break;
				// 指定値
				case 3:
					this.gbLeftFixPattern.Visible = true;
					break;
				// 定数
				default:
					this.gbLeftConstValue.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Resets the period panel only; tokens already written to the where-condition text are
		/// left as they are.
		/// </summary>
		private void btnPeriodClear_Click(object sender, System.EventArgs e)
		{
			InitializeDatePeriod();
		}

		/// <summary>
		/// The operation is built first. The preview is inserted and the panel reset only when
		/// building succeeds, which fails only when a column name cannot be resolved. On failure
		/// the user's inputs stay in place and a warning is shown through CDBAException.
		/// </summary>
		private void btnPeriodRefrect_Click( object sender, System.EventArgs e )
		{
			CSQLDateRelationalOperation					cSQLDateRelationalOperation;
			if( CreateDatePeriodRelationalOperationInfo( out cSQLDateRelationalOperation ) )
			{
				DateAssistReflect( this.tbDatePeriodExample.Text, cSQLDateRelationalOperation );
				InitializeDatePeriod();
			}
			else
			{
				CDBAException					cDBAException = new CDBAException( MSG_NONE_COLUMN_SETTING, "データ抽出設定" );
				cDBAException.IconType = MessageBoxIcon.Warning;
				cDBAException.OutPutMessage();
			}
		}

		/// <summary>
		/// Writes the preview as a blue token and records its operation under the token's id. If
		/// IsEditSQLDateRelation reports no token range, a new token is inserted at the selection
		/// with the next id and padded by black spaces. Otherwise the range nStartIndex..nEndtIndex
		/// is replaced, keeping the id read back from it. Example: with m_nSQLDateRelationID = 3, a
		/// fresh insert writes " 【日付補助3:preview】 ", stores the operation under "3" and advances the
		/// counter to 4.
		/// </summary>
		private void DateAssistReflect( string ExampleTextBoxString, CSQLDateRelationalOperation cSQLDateRelationalOperation )
		{
			int			nStartIndex;
			int			nEndtIndex;
			int			nDateRelationID;

			if( ! scrtbWhereCondition.IsEditSQLDateRelation( out nStartIndex, out nEndtIndex ) )
			{
				// Each SelectedText assignment replaces the selection and leaves the caret after
				// it, so each color set beforehand applies to the next insert. The result is a
				// black space, a blue token and a black space.
				scrtbWhereCondition.SelectedText = " ";
				scrtbWhereCondition.SelectionColor = Color.Blue;
				scrtbWhereCondition.SelectedText = String.Format( "【日付補助{0}:{1}】", m_nSQLDateRelationID, ExampleTextBoxString );
				scrtbWhereCondition.SelectionColor = Color.Black;
				scrtbWhereCondition.SelectedText = " ";
				// The id is taken before the counter advances, so each new token consumes exactly
				// one number.
				nDateRelationID = m_nSQLDateRelationID;
				m_nSQLDateRelationID++;
			}
			else
			{
				// The length is end - start + 1 because nEndtIndex is inclusive. If no id can be
				// read from the token, a fresh id is assigned so the map entry below still gets a
				// key.
				if( ! GetEditSQLDateRelationID( scrtbWhereCondition.Text.Substring( nStartIndex, nEndtIndex - nStartIndex + 1 ),
																						out nDateRelationID ) )
				{
					nDateRelationID = m_nSQLDateRelationID;
					m_nSQLDateRelationID++;
				}

				// Selecting the old range and assigning SelectedText swaps the whole token in
				// place. Resetting to black afterwards keeps later typing black.
				scrtbWhereCondition.SelectionStart = nStartIndex;
				scrtbWhereCondition.SelectionLength = nEndtIndex - nStartIndex + 1;
				scrtbWhereCondition.SelectionColor = Color.Blue;
				scrtbWhereCondition.SelectedText = String.Format( "【日付補助{0}:{1}】", nDateRelationID, ExampleTextBoxString );
				scrtbWhereCondition.SelectionColor = Color.Black;
			}
			scrtbWhereCondition.Focus();

			// Keys are the id as a decimal string. Re-editing a token overwrites its stored
			// operation instead of adding a second entry.
			if (m_SQLDateRelationList.ContainsKey(nDateRelationID.ToString()))
			{
				m_SQLDateRelationList[nDateRelationID.ToString()] = cSQLDateRelationalOperation;
			}
			else
			{
				m_SQLDateRelationList.Add(nDateRelationID.ToString(), cSQLDateRelationalOperation);
			}
		}
		/// <summary>
		/// Reads the decimal digits right after the first "【日付補助".Length (5) characters and stops
		/// at the first non-digit; for example, "【日付補助12:…】" yields 12 and true. The prefix text
		/// itself is not compared, only skipped by length. A string that is null, shorter than the
		/// prefix, or has no digit there returns false with id 0. A digit run too large for int, or
		/// characters Char.IsNumber accepts but int.Parse rejects, throws, is caught, and also
		/// returns false.
		/// </summary>
		public static bool GetEditSQLDateRelationID( string EditString, out int nDateRelationID )
		{
			bool						bRet = false;
			string						strNumber;

			nDateRelationID = 0;
			try
			{
				strNumber = "";
				for( int index = "【日付補助".Length; index < EditString.Length; index++ )
				{
					if( ! Char.IsNumber( EditString[index] ) )
					{
						break;
					}
					strNumber = strNumber + EditString[index].ToString();
				}
				if( 0 < strNumber.Length )
				{
					nDateRelationID = int.Parse( strNumber );
					bRet = true;
				}
			}
			catch
			{
				bRet = false;
			}

			return( bRet );
		}
		/// <summary>
		/// Each of the three change handlers recomputes the whole preview from the panel state
		/// rather than from the single control that changed.
		/// </summary>
		private void DatePeriodTextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.tbDatePeriodExample.Text = this.GetDatePeriodString();
		}

		private void DatePeriodComboBox_TextChanged(object sender, System.EventArgs e)
		{
			this.tbDatePeriodExample.Text = this.GetDatePeriodString();
		}

		private void DatePeriodNUD_ValueChanged(object sender, System.EventArgs e)
		{
			this.tbDatePeriodExample.Text = this.GetDatePeriodString();
		}

		/// <summary>
		/// Builds the period preview as: target column, operator text, start part, ～, end part. It
		/// returns "" when the target column is blank or still equals STR_COLUMN_TEXTBOX, or when a
		/// column-kind side is blank or equals that value. Constant and variable sides print only
		/// their enabled parts. With unit MONTH and constants Y and M on both sides, the result is
		/// column + operator + "Y年M月～Y年M月".
		/// </summary>
		private string GetDatePeriodString()
		{
			string						stretrunValue;

			if( STR_COLUMN_TEXTBOX != this.tbDatePeriodTargetColumn.Text &&
					"" != this.tbDatePeriodTargetColumn.Text )
			{
				stretrunValue = this.tbDatePeriodTargetColumn.Text;

				// The operator index is cast straight to EComOpe, so the item order of
				// cbDatePeriodOperator and the enum values must line up.
				stretrunValue += SCDBAccessCommon.GetCompareOperatorString( (SCDBAccessCommon.EComOpe)this.cbDatePeriodOperator.
																	SelectedIndex );
				// 左辺
				switch( this.cbStartDate.SelectedIndex )
				{
					// 定数値
					case 0:
						// The Enabled flags set by ChangeDatePeriodComboBoxItem decide which parts
						// appear; for example, ONLY_DAY prints just "D日".
						if( this.nudLeftYear.Enabled )
						{
							stretrunValue = stretrunValue + nudLeftYear.Value.ToString() + "年";
						}
						if( this.nudLeftMonth.Enabled )
						{
							stretrunValue = stretrunValue + nudLeftMonth.Value.ToString() + "月";
						}
						if( this.nudLeftDay.Enabled )
						{
							stretrunValue = stretrunValue + nudLeftDay.Value.ToString() + "日";
						}
						break;
					// 列名
					case 1:
						if( STR_COLUMN_TEXTBOX != this.tbLeftColumn.Text &&
								"" != this.tbLeftColumn.Text )
						{
							stretrunValue += this.tbLeftColumn.Text;
						}
						else
						{
							// A column-kind start side without a real column blanks the whole
							// preview, not just that side.
							return( "" );
						}
						break;
					// 指定値
					case 3:
						stretrunValue += this.cbLeftFixPattern.Text;
						break;
					// 変数
					case 2:
						if( this.cbLeftYearVariable.Enabled )
						{
							// SelectedIndex + 1 makes the variable number 1-based, so the first
							// entry prints as 1 and no selection (-1) prints as 0.
							stretrunValue = stretrunValue + String.Format( STR_VARIABLE_FORMAT, (this.cbLeftYearVariable.SelectedIndex + 1) ) + "年";
						}
						if( this.cbLeftMonthVariable.Enabled )
						{
							stretrunValue = stretrunValue + String.Format( STR_VARIABLE_FORMAT, (this.cbLeftMonthVariable.SelectedIndex + 1) ) + "月";
						}
						if( this.cbLeftDayVariable.Enabled )
						{
							stretrunValue = stretrunValue + String.Format( STR_VARIABLE_FORMAT, (this.cbLeftDayVariable.SelectedIndex + 1) ) + "日";
						}
						break;
				}

				// The separator is always written between the two sides, even when the start side
				// added nothing (for example, an unmatched kind index).
				stretrunValue += "～";
				// 右辺
				switch( this.cbEndDate.SelectedIndex )
				{
					// 定数値
					case 0:
						if( this.nudRightYear.Enabled )
						{
							stretrunValue = stretrunValue + nudRightYear.Value.ToString() + "年";
						}
						if( this.nudRightMonth.Enabled )
						{
							stretrunValue = stretrunValue + nudRightMonth.Value.ToString() + "月";
						}
						if( this.nudRightDay.Enabled )
						{
							stretrunValue = stretrunValue + nudRightDay.Value.ToString() + "日";
						}
						break;
					// 列名
					case 1:
						if( STR_COLUMN_TEXTBOX != this.tbRightColumn.Text &&
								"" != this.tbRightColumn.Text )
						{
							stretrunValue += this.tbRightColumn.Text;
						}
						else
						{
							// As on the start side, a missing end column blanks the entire
							// preview.
							return( "" );
						}
						break;
					// 指定値
					case 3:
						stretrunValue += this.cbRightFixPattern.Text;
						break;
					// 変数
					case 2:
						if( this.cbRightYearVariable.Enabled )
						{
							stretrunValue = stretrunValue + String.Format( STR_VARIABLE_FORMAT, (this.cbRightYearVariable.SelectedIndex + 1) ) + "年";
						}
						if( this.cbRightMonthVariable.Enabled )
						{
							stretrunValue = stretrunValue + String.Format( STR_VARIABLE_FORMAT, (this.cbRightMonthVariable.SelectedIndex + 1) ) + "月";
						}
						if( this.cbRightDayVariable.Enabled )
						{
							stretrunValue = stretrunValue + String.Format( STR_VARIABLE_FORMAT, (this.cbRightDayVariable.SelectedIndex + 1) ) + "日";
						}
						break;
				}
			}
			else
			{
				stretrunValue = "";
			}

			return( stretrunValue );
		}

		/// <summary>
		/// Turns the period panel into a CSQLDateRelationalOperation with MethodType PERIOD. The
		/// target column text is wrapped as 【カラム名:…】, split by AnalysisColumnData into schema,
		/// table and column names, then mapped by GetDBColumnName to DB names. Failure at either
		/// step returns false. Column-kind start and end sides are resolved the same way and can
		/// also return false. Unit, operator and the other side kinds are copied from control
		/// indices as they stand.
		/// </summary>
		private bool CreateDatePeriodRelationalOperationInfo( out CSQLDateRelationalOperation cSQLDateRelationalOperation )
		{
			cSQLDateRelationalOperation = new CSQLDateRelationalOperation();

			// These are passed by ref and reused for the start and end columns, so each later
			// parse is handed the values left by the one before.
			string				strSchemaName = "";
			string				strTableName;
			string				strColumnName;
			string				strUserTableName = "";
			string				strUserColumnName = "";
			// This builder is cleared and refilled for the start and end columns below.
			StringBuilder		strSBColumn = new StringBuilder( String.Format( "【カラム名:{0}】", this.tbDatePeriodTargetColumn.
																	Text ) );
			if( CSQLInformationMngr.AnalysisColumnData( strSBColumn,
							this.m_cMainFrm.SchemaMngr.IsExistSchemaName, this.m_cMainFrm.SchemaMngr.DBMS.Quotation,
							ref strSchemaName, ref strUserTableName, ref strUserColumnName )
						&& this.m_cMainFrm.SchemaMngr.GetDBColumnName( strSchemaName, strUserTableName, strUserColumnName,
								out strTableName, out strColumnName ) )
			{
				SCDBAccessCommon.SDataSourceTable				sDataSourceTable = new SCDBAccessCommon.SDataSourceTable();
				sDataSourceTable.SchemaName = strSchemaName;
				sDataSourceTable.TableName = strTableName;
				sDataSourceTable.ColumnName = strColumnName;
				sDataSourceTable.UserTableName = strUserTableName;
				sDataSourceTable.UserColumnName = strUserColumnName;
				string attrName = "";
				m_cMainFrm.SchemaMngr.GetColumnAttrName( strSchemaName, strTableName, strColumnName, ref attrName );
				cSQLDateRelationalOperation.LeftColumnAttrName = attrName;
				// When IsExistSchemaName is false, the schema parsed from the text is still used
				// for the lookups above, but it is nulled before storing.
				if( ! this.m_cMainFrm.SchemaMngr.IsExistSchemaName )
				{
					sDataSourceTable.SchemaName = null;
				}
				cSQLDateRelationalOperation.LeftColumnInfo = sDataSourceTable;
			}
			else
			{
				return( false );
			}

			// 左辺右辺解析
			cSQLDateRelationalOperation.MethodType = SCDBAccessCommon.EMethodType.PERIOD;
			// Maps the unit index DAY→YYYYMMDD, MONTH→YYYYMM, YEAR→YYYY, MONTH_DAY→MMDD,
			// ONLY_MONTH→MM, ONLY_DAY→DD. An unmatched index leaves DateUnit at its default.
			switch( this.cbDatePeriodUnit.SelectedIndex )
			{
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
					cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.YYYYMMDD;
					break;
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
					cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.YYYYMM;
					break;
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.YYYY;
					break;
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
					cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.MMDD;
					break;
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
					cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.MM;
					break;
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
					cSQLDateRelationalOperation.DateUnit = SCDBAccessCommon.EDateUnit.DD;
					break;
			}

			// 比較演算子
			switch( this.cbDatePeriodOperator.SelectedIndex )
			{
				// =
				case 0:
					cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.EQUAL;
					break;
				// <>
				case 1:
					cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.NOT_EQUAL;
					break;
				// >
				case 2:
					cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.GREATER_THAN;
					break;
				// <=
				case 3:
					cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.NOT_GREATER_THAN;
					break;
				// <
				case 4:
					cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.LESS_THAN;
					break;
				// >=
				case 5:
					cSQLDateRelationalOperation.Operation = SCDBAccessCommon.EComOpe.NOT_LESS_THAN;
					break;
			}

			// The constant case copies all three numeric values and the variable case copies all
			// three indices, whether or not the inputs are enabled. The preview, by contrast,
			// omits disabled parts. A kind index outside 0–3 leaves the default SDateComOpe.
			SCDBAccessCommon.SDateComOpe					sDateComOpeLeft = new SCDBAccessCommon.SDateComOpe();
			// 左辺
			switch( this.cbStartDate.SelectedIndex )
			{
				// 指定値
				case 3:
					// ConvertDatePatternType receives the displayed label, so it sees the labels
					// added in ChangeDatePeriodComboBoxItem.
					sDateComOpeLeft.eDateType = SCDBAccessCommon.ESpecificDateType.DATE_PATTERN;
					sDateComOpeLeft.eDatePattern = SCDBAccessCommon.ConvertDatePatternType( this.cbLeftFixPattern.Text );
					break;
				// 列名
				case 1:
					sDateComOpeLeft.eDateType = SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE;
					// The builder still holds the target column, so it is cleared before the
					// start-side column is formatted into it.
					strSBColumn.Clear();
					strSBColumn.Append( String.Format( "【カラム名:{0}】", this.tbLeftColumn.Text ) );
					if( CSQLInformationMngr.AnalysisColumnData( strSBColumn,
										this.m_cMainFrm.SchemaMngr.IsExistSchemaName, this.m_cMainFrm.SchemaMngr.DBMS.Quotation,
										ref strSchemaName, ref strUserTableName, ref strUserColumnName )
									&& this.m_cMainFrm.SchemaMngr.GetDBColumnName( strSchemaName, strUserTableName, strUserColumnName,
											out strTableName, out strColumnName ) )
					{
						SCDBAccessCommon.SDataSourceTable				sDataSourceTable = new SCDBAccessCommon.SDataSourceTable();
						sDataSourceTable.SchemaName = strSchemaName;
						sDataSourceTable.TableName = strTableName;
						sDataSourceTable.ColumnName = strColumnName;
						sDataSourceTable.UserTableName = strUserTableName;
						sDataSourceTable.UserColumnName = strUserColumnName;
						string attrName = "";
						m_cMainFrm.SchemaMngr.GetColumnAttrName( strSchemaName, strTableName, strColumnName, ref attrName );
						sDateComOpeLeft.ColumnAttrName = attrName;
						if( ! this.m_cMainFrm.SchemaMngr.IsExistSchemaName )
						{
							sDataSourceTable.SchemaName = null;
						}
						sDateComOpeLeft.sDataSourceTable = sDataSourceTable;
					}
					else
					{
						return( false );
					}
					break;
				// 定数値
				case 0:
					sDateComOpeLeft.eDateType = SCDBAccessCommon.ESpecificDateType.CONST_VALUE;
					sDateComOpeLeft.nYear = (int)this.nudLeftYear.Value;
					sDateComOpeLeft.nMonth = (int)this.nudLeftMonth.Value;
					sDateComOpeLeft.nDay = (int)this.nudLeftDay.Value;
					break;
				// 変数
				case 2:
					sDateComOpeLeft.eDateType = SCDBAccessCommon.ESpecificDateType.VARIABLE;
					sDateComOpeLeft.nVariableYearIndex = this.cbLeftYearVariable.SelectedIndex;
					sDateComOpeLeft.nVariableMonthIndex = this.cbLeftMonthVariable.SelectedIndex;
					sDateComOpeLeft.nVariableDayIndex = this.cbLeftDayVariable.SelectedIndex;
					break;
			}
			cSQLDateRelationalOperation.StartDateComOpe = sDateComOpeLeft;

			SCDBAccessCommon.SDateComOpe					sDateComOpeRight = new SCDBAccessCommon.SDateComOpe();
			// 右辺
			switch( this.cbEndDate.SelectedIndex )
			{
				// 指定値
				case 3:
					sDateComOpeRight.eDateType = SCDBAccessCommon.ESpecificDateType.DATE_PATTERN;
					sDateComOpeRight.eDatePattern = SCDBAccessCommon.ConvertDatePatternType( this.cbRightFixPattern.Text );
					break;
				// 列名
				case 1:
					sDateComOpeRight.eDateType = SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE;
					// Cleared again, since it now holds either the target or the start-side
					// column.
					strSBColumn.Clear();
					strSBColumn.Append( String.Format( "【カラム名:{0}】", this.tbRightColumn.Text ) );
					if( CSQLInformationMngr.AnalysisColumnData( strSBColumn,
										this.m_cMainFrm.SchemaMngr.IsExistSchemaName, this.m_cMainFrm.SchemaMngr.DBMS.Quotation,
										ref strSchemaName, ref strUserTableName, ref strUserColumnName )
									&& this.m_cMainFrm.SchemaMngr.GetDBColumnName( strSchemaName, strUserTableName, strUserColumnName,
											out strTableName, out strColumnName ) )
					{
						SCDBAccessCommon.SDataSourceTable				sDataSourceTable = new SCDBAccessCommon.SDataSourceTable();
						sDataSourceTable.SchemaName = strSchemaName;
						sDataSourceTable.TableName = strTableName;
						sDataSourceTable.ColumnName = strColumnName;
						sDataSourceTable.UserTableName = strUserTableName;
						sDataSourceTable.UserColumnName = strUserColumnName;
						string attrName = "";
						m_cMainFrm.SchemaMngr.GetColumnAttrName( strSchemaName, strTableName, strColumnName, ref attrName );
						sDateComOpeRight.ColumnAttrName = attrName;

						if( ! this.m_cMainFrm.SchemaMngr.IsExistSchemaName )
						{
							sDataSourceTable.SchemaName = null;
						}
						sDateComOpeRight.sDataSourceTable = sDataSourceTable;
					}
					else
					{
						return( false );
					}
					break;
				// 定数値
				case 0:
					sDateComOpeRight.eDateType = SCDBAccessCommon.ESpecificDateType.CONST_VALUE;
					sDateComOpeRight.nYear = (int)this.nudRightYear.Value;
					sDateComOpeRight.nMonth = (int)this.nudRightMonth.Value;
					sDateComOpeRight.nDay = (int)this.nudRightDay.Value;
					break;
				// 変数
				case 2:
					sDateComOpeRight.eDateType = SCDBAccessCommon.ESpecificDateType.VARIABLE;
					sDateComOpeRight.nVariableYearIndex = this.cbRightYearVariable.SelectedIndex;
					sDateComOpeRight.nVariableMonthIndex = this.cbRightMonthVariable.SelectedIndex;
					sDateComOpeRight.nVariableDayIndex = this.cbRightDayVariable.SelectedIndex;
					break;
			}
			cSQLDateRelationalOperation.EndDateComOpe = sDateComOpeRight;

			return( true );
		}
		/// <summary>
		/// Handles a unit change on the calculation panel. cbStandardDate is refilled, keeping its
		/// index when the new list is long enough, then the inputs and pattern list are updated,
		/// and only then is the preview recomputed from the updated controls.
		/// </summary>
		private void cbDateCalculateUnit_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			this.ChangeComboBoxItem( this.cbStandardDate, this.cbDateCalculateUnit.SelectedIndex, DateComboBoxItemChange );

			this.ChangeDateCalculateComboBoxItem();

			this.tbDateCalculateExample.Text = this.GetDateCalculateString();
		}

		/// <summary>
		/// Single-side counterpart of ChangeDatePeriodComboBoxItem for the standard date: it
		/// disables the numeric and variable inputs, re-enables those the unit uses, and rebuilds
		/// the fixed-pattern list. It then adjusts the operator and amount controls to the new
		/// unit.
		/// </summary>
		private void ChangeDateCalculateComboBoxItem()
		{
			// コンボボックス活性状態
			this.nudCalculateDateYear.Enabled = false;
			this.nudCalculateDateMonth.Enabled = false;
			this.nudCalculateDateDay.Enabled = false;

			// 定数
			switch( this.cbDateCalculateUnit.SelectedIndex )
			{
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
					this.nudCalculateDateYear.Enabled = true;
					this.nudCalculateDateMonth.Enabled = true;
					this.nudCalculateDateDay.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
					this.nudCalculateDateYear.Enabled = true;
					this.nudCalculateDateMonth.Enabled = true;
					break;
				// 年
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					this.nudCalculateDateYear.Enabled = true;
					break;
				// 月日
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
					this.nudCalculateDateMonth.Enabled = true;
					this.nudCalculateDateDay.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
					this.nudCalculateDateMonth.Enabled = true;
					break;
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
					this.nudCalculateDateDay.Enabled = true;
					break;
			}

			// 指定値
			this.cbCalculateFixPattern.Items.Clear();
			switch( this.cbDateCalculateUnit.SelectedIndex )
			{
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
					this.cbCalculateFixPattern.Items.Add( "明日" );
					this.cbCalculateFixPattern.Items.Add( "今日" );
					this.cbCalculateFixPattern.Items.Add( "前日" );
					this.cbCalculateFixPattern.SelectedIndex = 0;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
					this.cbCalculateFixPattern.Items.Add( "来月" );
					this.cbCalculateFixPattern.Items.Add( "今月" );
					this.cbCalculateFixPattern.Items.Add( "前月" );
					this.cbCalculateFixPattern.SelectedIndex = 0;
					break;
				// 年
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					this.cbCalculateFixPattern.Items.Add( "来年" );
					this.cbCalculateFixPattern.Items.Add( "今年" );
					this.cbCalculateFixPattern.Items.Add( "前年" );
					this.cbCalculateFixPattern.SelectedIndex = 0;
					break;
				// 月日
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
					break;
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
					break;
			}

			// 変数
			// コンボボックス活性状態
			this.cbStandardYearVariable.Enabled = false;
			this.cbStandardMonthVariable.Enabled = false;
			this.cbStandardDayVariable.Enabled = false;

			// 定数
			switch( this.cbDateCalculateUnit.SelectedIndex )
			{
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.DAY:
					this.cbStandardYearVariable.Enabled = true;
					this.cbStandardMonthVariable.Enabled = true;
					this.cbStandardDayVariable.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.MONTH:
					this.cbStandardYearVariable.Enabled = true;
					this.cbStandardMonthVariable.Enabled = true;
					break;
				// 年
				case (int)CSetDataExtraction.DATE_UNIT.YEAR:
					this.cbStandardYearVariable.Enabled = true;
					break;
				// 月日
				case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
					this.cbStandardMonthVariable.Enabled = true;
					this.cbStandardDayVariable.Enabled = true;
					break;
				// 月
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
					this.cbStandardMonthVariable.Enabled = true;
					break;
				// 日
				case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
					this.cbStandardDayVariable.Enabled = true;
					break;
			}

			// Runs last so the operator and amount controls reflect the unit just applied.
			CalculateDateComboBoxAdjust();
		}

		/// <summary>
		/// Shows exactly one standard-date group for the kind index 0–3, falling back to the
		/// constant group for -1 or larger values.
		/// </summary>
		private void cbStandardDate_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			this.gbStandardConstValue.Visible = false;
			this.gbStandardColumnName.Visible = false;
			this.gbStandardFixPattern.Visible = false;
			this.gbStandardVariable.Visible = false;
			switch( this.cbStandardDate.SelectedIndex )
			{
				// 定数
				case 0:
					this.gbStandardConstValue.Visible = true;
					break;
				// 列名
				case 1:
					this.gbStandardColumnName.Visible = true;
					break;
				// 変数を指定する
				case 2:
					this.gbStandardVariable.Visible = true;
					break;
				// 指定値
				case 3:
					this.gbStandardFixPattern.Visible = true;
					break;
				// 定数
				default:
					this.gbStandardConstValue.Visible = true;
					break;
			}
		}

		/// <summary>
		/// The operator's text decides whether the amount controls are shown, so they are
		/// re-evaluated when it changes.
		/// </summary>
		private void cbCalOperator_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			CalculateDateComboBoxAdjust();
		}

		/// <summary>
		/// Index 0 shows the constant amount and index 1 shows the variable amount. Anything else
		/// falls back to the constant group.
		/// </summary>
		private void cbCalculateDate_SelectedIndexChanged( object sender, System.EventArgs e )
		{
			this.gbCalculateConstValue.Visible = false;
			this.gbCalculateVariable.Visible = false;
			switch( this.cbCalculateDate.SelectedIndex )
			{
				// 定数
				case 0:
					this.gbCalculateConstValue.Visible = true;
					break;
				// 変数
				case 1:
					this.gbCalculateVariable.Visible = true;
					break;
				// 定数
				default:
					this.gbCalculateConstValue.Visible = true;
					break;
			}
		}

		/// <summary>
		/// For MONTH_DAY, ONLY_MONTH and ONLY_DAY it hides every operator and amount control and
		/// returns. Otherwise the operator is shown, and unless its text is なし, the amount kind and
		/// one amount group are shown too. Both unit lists are then rebound to the applicable
		/// units: DAY offers year, month and day (values 0, 1, 2), MONTH only month (1), and YEAR
		/// only year (0). Index 0 then selects the first unit offered.
		/// </summary>
		private void CalculateDateComboBoxAdjust()
		{
			if( (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY == this.cbDateCalculateUnit.SelectedIndex ||
					(int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH == this.cbDateCalculateUnit.SelectedIndex ||
					(int)CSetDataExtraction.DATE_UNIT.ONLY_DAY == this.cbDateCalculateUnit.SelectedIndex )
			{
				lblCalOperator.Visible = false;
				cbCalOperator.Visible = false;
				lblCalculateDate.Visible = false;
				cbCalculateDate.Visible = false;
				gbCalculateVariable.Visible = false;
				gbCalculateConstValue.Visible = false;
				return;
			}

			lblCalOperator.Visible = true;
			cbCalOperator.Visible = true;
			if( "なし" != this.cbCalOperator.Text )
			{
				lblCalculateDate.Visible = true;
				cbCalculateDate.Visible = true;
				// The constant group appears only when the kind text equals STR_SPECIFIC_VALUE.
				// Any other text, including empty, shows the variable group.
				if( STR_SPECIFIC_VALUE == this.cbCalculateDate.Text )
				{
					this.gbCalculateConstValue.Visible = true;
				}
				else
				{
					this.gbCalculateVariable.Visible = true;
				}

				// The data sources are detached first so both combo boxes can be rebound to the
				// freshly built list.
				this.cbCalculateDateVariableUnit.DataSource = null;
				this.cbCalculateDateConstValueUnit.DataSource = null;
				List<CItemSet> setData = new List<CItemSet>();
				switch( this.cbDateCalculateUnit.SelectedIndex )
				{
					// 日
					case (int)CSetDataExtraction.DATE_UNIT.DAY:
						this.cbCalculateDateVariableUnit.Items.Add( "年" );
						setData.Add(new CItemSet(0, "年"));
						setData.Add(new CItemSet(1, "月"));
						setData.Add(new CItemSet(2, "日"));
						break;
					// 月
					case (int)CSetDataExtraction.DATE_UNIT.MONTH:
						setData.Add(new CItemSet(1, "月"));
						break;
					// 年
					case (int)CSetDataExtraction.DATE_UNIT.YEAR:
						setData.Add(new CItemSet(0, "年"));
						break;
					// 月日
					case (int)CSetDataExtraction.DATE_UNIT.MONTH_DAY:
						break;
					// 月
					case (int)CSetDataExtraction.DATE_UNIT.ONLY_MONTH:
						break;
					// 日
					case (int)CSetDataExtraction.DATE_UNIT.ONLY_DAY:
						break;
				}
				this.cbCalculateDateVariableUnit.DataSource = setData;
				// Text is the label shown to the user; Value is the unit code (0 year, 1 month, 2
				// day) from CItemSet.
				this.cbCalculateDateVariableUnit.DisplayMember = "Text";
				this.cbCalculateDateVariableUnit.ValueMember = "Value";
				this.cbCalculateDateVariableUnit.SelectedIndex = 0;

				this.cbCalculateDateConstValueUnit.DataSource = setData;
				this.cbCalculateDateConstValueUnit.DisplayMember = "Text";
				this.cbCalculateDateConstValueUnit.ValueMember = "Value";
				this.cbCalculateDateConstValueUnit.SelectedIndex = 0;
			}
			else
			{
				// With operator なし, no amount is needed, so its label, kind list and both groups
				// are hidden.
				lblCalculateDate.Visible = false;
				cbCalculateDate.Visible = false;
				gbCalculateVariable.Visible = false;
				gbCalculateConstValue.Visible = false;
			}
		}

		private void btnCalculateClear_Click(object sender, System.EventArgs e)
		{
			InitializeDateCalculate();
		}

		/// <summary>
		/// Same flow as the period reflect: build, then insert the token and reset only on success,
		/// otherwise show the missing-column warning and keep the inputs.
		/// </summary>
		private void btnCalculateReflect_Click( object sender, System.EventArgs e )
		{
			CSQLDateRelationalOperation					cSQLDateRelationalOperation;
			if( CreateDateCalculateRelationalOperationInfo( out cSQLDateRelationalOperation ) )
			{
				DateAssistReflect( this.tbDateCalculateExample.Text, cSQLDateRelationalOperation );
				InitializeDateCalculate();
			}
			else
			{
				CDBAException					cDBAException = new CDBAException( MSG_NONE_COLUMN_SETTING, "データ抽出設定" );
				cDBAException.IconType = MessageBoxIcon.Warning;
				cDBAException.OutPutMessage();
			}
		}

		/// <summary>
		/// Each of the three calculation change handlers recomputes the whole preview through
		/// GetDateCalculateString.
		/// </summary>
		private void DateCalculateTextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.tbDateCalculateExample.Text = this.GetDateCalculateString();
		}

		private void DateCalculateComboBox_TextChanged(object sender, System.EventArgs e)
		{
			this.tbDateCalculateExample.Text = this.GetDateCalculateString();
		}

		private void DateCalculateNUD_ValueChanged(object sender, System.EventArgs e)
		{
			this.tbDateCalculateExample.Text = this.GetDateCalculateString();
		}
		#endregion プライベートメンバー関数
	};
}
