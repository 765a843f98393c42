/*
 * Handles search, replace and settings for the condition editor, a rich text box in which
 * condition text mixes plain text with bracketed 【…】 markers for columns and date-assist entries.
 * A search request goes either to TextEditSearch, which moves the editor's selection, or to
 * ButtonSearch, which forwards it to the shown button panel; SearchTarget decides which one the
 * dialog calls. Date-assist markers carry an ID that is a key into m_SQLDateRelationList, and
 * m_nSQLDateRelationID is carried with that list. GetSelectCondition and SetColumnSelectInfo copy
 * the text and the entries out to and back from a CSQLInformationMngr. DeleteSettingTable and
 * IsExistUsedTable scan the markers to find references to given tables.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using static DRAVAVEX.DorriNia.SCDBAccessCommon;
using System.Drawing;
 
namespace DRAVAVEX.DorriNia
{
    public partial class CWhereCondition : Form
    {
        /// <summary>
        /// Searches the editor text from the caret, selects the hit and returns its index, or
        /// returns -1 after showing a message and resetting the caret. Case is ignored by
        /// upper-casing both strings, so indexes stay in step with the original text as long as
        /// upper-casing keeps its length.
        /// </summary>
        private int TextEditSearch(SCSearchCommon.SReplaceInfo sReplaceInfo)
        {
            #region 検索時事前処理
            string strLookFor = sReplaceInfo.SearchWord;
            string strText = scrtbWhereCondition.Text;
            if ( SCSearchCommon.EUpperLowerCase.IGNORE == sReplaceInfo.eUpperLowerCase )
            {
                strText = strText.ToUpper();
                strLookFor = strLookFor.ToUpper();
            }
            // When something is selected, such as the previous hit, the start moves past it so
            // that hit is not found again. Example: a selection at 10 of length 3 gives 13 going
            // down and 9 going up, so LastIndexOf only finds a match that lies within 0..9.
            int nStartPos = scrtbWhereCondition.SelectionStart;
            if (0 < scrtbWhereCondition.SelectionLength)
            {
                if ( SCSearchCommon.EDirect.DOWN == sReplaceInfo.eDirect)
                {
                    nStartPos = nStartPos + scrtbWhereCondition.SelectionLength;
                }
                else
                {
                    nStartPos--;
                }
            }
            #endregion
            int nIndex;
            // A start of -1 comes from searching up with a selection that begins at 0, where
            // nothing lies before it, so this counts as not found.
            if (-1 == nStartPos)
            {
                nIndex = -1;
            }
            else
            {
                if (SCSearchCommon.EDirect.DOWN == sReplaceInfo.eDirect)
                {
                    nIndex = strText.IndexOf(strLookFor, nStartPos);
                }
                else
                {
                    nIndex = strText.LastIndexOf(strLookFor, nStartPos);
                }
            }
            // On no hit the caret goes to the start when searching down, or to the last character
            // when searching up, so the next search wraps around. Example: with 20 characters,
            // searching up sets SelectionStart to 19. An empty text uses 0.
            if (-1 == nIndex)
            {
                new CDBAException("最後まで検索しました。", "データ抽出設定") { IconType = MessageBoxIcon.Asterisk }.OutPutMessage();
                if (SCSearchCommon.EDirect.DOWN == sReplaceInfo.eDirect)
                {
                    scrtbWhereCondition.SelectionStart = 0;
                }
                else
                {
                    if (0 < scrtbWhereCondition.Text.Length)
                    {
                        scrtbWhereCondition.SelectionStart = scrtbWhereCondition.Text.Length - 1;
                    }
                    else
                    {
                        scrtbWhereCondition.SelectionStart = 0;
                    }
                }
                scrtbWhereCondition.SelectionLength = 0;
            }
            else
            {
                scrtbWhereCondition.SelectionStart = nIndex;
                scrtbWhereCondition.SelectionLength = strLookFor.Length;
            }
            return nIndex;
        }

        /// <summary>
        /// Passes the request to the shown button panel and returns the panel's result. It returns
        /// -1 without searching if no panel is shown or if the shown panel is not the one recorded
        /// when the button target was chosen.
        /// </summary>
        private int ButtonSearch(SCSearchCommon.SReplaceInfo sReplaceInfo)
        {
            CButtonPanel.SSearchInfo sSearchInfo;

            if( null == m_ShowButtonPanel ||
                m_nSearchTargetIndex != m_nShowButtonIndex ) return -1;

            // Earlier hits are cleared before each search, so only the new result is marked.
            m_ShowButtonPanel.ClearSearchResult();
            #region 検索条件設定
            // Each search enum maps one to one onto the panel's enum. The start position is passed
            // through unchanged.
            sSearchInfo.SearchWord       = sReplaceInfo.SearchWord;
            sSearchInfo.nStartPos        = sReplaceInfo.nStartPos;
            sSearchInfo.eUpperLowerCase  = SCSearchCommon.EUpperLowerCase.DISTINCT == sReplaceInfo.eUpperLowerCase ?
                                           CButtonPanel.EUpperLowerCase.DISTINCT : 
                                           CButtonPanel.EUpperLowerCase.IGNORE;
            sSearchInfo.eMatch           = SCSearchCommon.EMatch.PART == sReplaceInfo.eMatch ? 
                                           CButtonPanel.EMatch.PART : 
                                           CButtonPanel.EMatch.All;
            sSearchInfo.eDirect          = SCSearchCommon.EDirect.DOWN == sReplaceInfo.eDirect ? 
                                           CButtonPanel.EDirect.DOWN : 
                                           CButtonPanel.EDirect.UP;
            #endregion
            int nSearchResult = m_ShowButtonPanel.SearchButton(sSearchInfo);
            if(-1 == nSearchResult)
            {
                new CDBAException("最後まで検索しました。", "データ抽出設定") { IconType = MessageBoxIcon.Asterisk }.OutPutMessage();
            }

            return nSearchResult;
        }

        /// <summary>
        /// 検索対象を選択して、[検索]メニューハンドラ
        /// </summary>
        public void SearchTarget()
        {
            // Builds the label-to-tags map for the target dialog. The branches below treat index 0
            // as the button entry and 1 as the text-edit entry, in the order they are added here.
            Dictionary<string, List<string>> TargetList = new Dictionary<string, List<string>>();
            List<string> TagList;

            // The index is reset before the dialog opens, so a cancelled dialog or a text-edit
            // choice leaves ButtonSearch refusing requests.
            m_nSearchTargetIndex = -1;

            TagList = new List<string>();
            TagList.Add(STR_INPUT_ITEM_ASSIST);
            TargetList.Add("ボタン", TagList);
            TagList = new List<string>();
            TagList.Add(STR_CONDITION_DEFINE);
            TargetList.Add("テキストエディット", TagList);
            using (CSelectSearchTargetFrm csstf = new CSelectSearchTargetFrm(TargetList))
            {
                if (DialogResult.OK == csstf.ShowDialog())
                {
                    int nIndex = csstf.GetSearchTagetIndex();
                    if (0 == nIndex)
                    {
                        // Records which button panel is shown now. ButtonSearch compares against
                        // this value and stops once another panel is shown.
                        m_nSearchTargetIndex = m_nShowButtonIndex;
                        SCDBAccessCommon.ShowSearchDialog(this, new CReplaceDlg.Search(this.ButtonSearch));
                    }
                    else if (1 == nIndex)
                    {
                        SCDBAccessCommon.ShowSearchDialog(this, new CReplaceDlg.Search(this.TextEditSearch));
                    }
                }
            }
        }
        /// <summary>
        /// Reports a search target as present in every case.
        /// </summary>
        public bool IsExistSearchTarget()
        {
            return true;
        }

        /// <summary>
        /// Replace only works on the editor text, so the dialog gets the text-edit search together
        /// with the single and all replace handlers.
        /// </summary>
        public void ReplaceTarget()
        {
            SCDBAccessCommon.ShowReplaceDialog(this, new CReplaceDlg.Search(this.TextEditSearch), new CReplaceDlg.Replace(this.TextEditReplace), new CReplaceDlg.AllReplace(this.TextEditAllReplace));
        }
        /// <summary>
        /// Reports a replace target as present in every case.
        /// </summary>
        public bool IsExistReplaceTarget()
        {
            return true;
        }

        /// <summary>
        /// 条件式定義の情報を設定
        /// </summary>
        /// <param name="cSQLInformationMngr">設定先の選択情報</param>
        public void GetSelectCondition(CSQLInformationMngr cSQLInformationMngr)
        {
            // Stores the text with user column names turned into DB names. It then collects the
            // IDs of date-assist markers still in the text, so only entries that are referenced
            // get copied. Entries whose markers were deleted by editing are dropped here.
            cSQLInformationMngr.WhereConditionString = ConvertDBColumnNameFromUserColumnName(scrtbWhereCondition.Text);
            List<string> KeyList = new List<string>();
            int nOffset = 0;
            while(true)
            {
                // NoHighlight keeps the user's view unchanged. The offset moves one past the
                // marker start so the next Find moves on, which ends the loop. Setting the caret
                // inside the marker lets IsEditSQLDateRelation report that marker's full bounds.
                nOffset = scrtbWhereCondition.Find("【日付補助", nOffset, scrtbWhereCondition.Text.Length, RichTextBoxFinds.NoHighlight);
                if (nOffset < 0) break; 
                nOffset++;
                scrtbWhereCondition.SelectionStart = nOffset;
                int nStart;
                int nEnd;
                if (scrtbWhereCondition.IsEditSQLDateRelation( out nStart, out nEnd ) )
                {
                    int nKey;
                    if( GetEditSQLDateRelationID( scrtbWhereCondition.Text.Substring(nStart, nEnd - nStart + 1 ), out nKey ) )
                    {
                        // IDs are kept as strings to match the dictionary keys, and a marker that
                        // appears twice is listed once.
                        if( !KeyList.Contains( nKey.ToString() ) )
                        {
                            KeyList.Add( nKey.ToString() );
                        }
                    }
                }

            }
            // The target list is emptied first, so entries from an earlier save do not linger.
            // Each entry is copied with Clone.
            cSQLInformationMngr.SQLDateRelationList.Clear();
            foreach (string strKey in m_SQLDateRelationList.Keys)
            {
                if (KeyList.Contains(strKey))
                {
                    cSQLInformationMngr.SQLDateRelationList.Add(strKey, m_SQLDateRelationList[strKey].Clone());
                }
            }
            // The ID counter is carried with the list, so new entries keep numbering where this
            // definition left off.
            cSQLInformationMngr.SQLDateRelationID = m_nSQLDateRelationID;
        }
        /// <summary>
        /// 条件式定義の情報を設定画面に反映
        /// </summary>
        public void SetColumnSelectInfo(CSQLInformationMngr cSQLInformationMngr)
        {
            // Loads the text with DB column names turned back into user names, then colours every
            // 【…】 span blue. The control is disabled while the selection is moved for colouring
            // and is enabled again afterwards.
            scrtbWhereCondition.Text = ConvertUserColumnNameFromDBColumnName(cSQLInformationMngr.WhereConditionString);
            scrtbWhereCondition.Enabled = false;
            for (int nOffset = 0; nOffset < scrtbWhereCondition.Text.Length; nOffset++)
            {
                if ('【' == scrtbWhereCondition.Text[nOffset])
                {
                    int nStart = nOffset;
                    nOffset++;
                    int nEnd;
                    for (; nOffset < scrtbWhereCondition.Text.Length; nOffset++)
                    {
                        if ('】' == scrtbWhereCondition.Text[nOffset])
                        {
                            nEnd = nOffset;
                            scrtbWhereCondition.SelectionStart = nStart;
                            scrtbWhereCondition.SelectionLength = nEnd - nStart + 1;
                            scrtbWhereCondition.SelectionColor = Color.Blue;
                            break;
                        }
                        else if ('【' == scrtbWhereCondition.Text[nOffset])
                        {
                            nOffset--;
                            break;
                        }
                    }

                }
            }
            // Clearing the selection and setting black keeps text typed after loading from taking
            // the last span's blue.
            scrtbWhereCondition.SelectionStart = 0;
            scrtbWhereCondition.SelectionLength = 0;
            scrtbWhereCondition.Enabled = true;
            scrtbWhereCondition.SelectionColor = Color.Black;

            // The form's entries are replaced by copies, so later edits here do not change the
            // manager's list.
            m_SQLDateRelationList.Clear();
            foreach (string strKey in cSQLInformationMngr.SQLDateRelationList.Keys)
            {
                m_SQLDateRelationList.Add(strKey, cSQLInformationMngr.SQLDateRelationList[strKey].Clone());
            }
            m_nSQLDateRelationID = cSQLInformationMngr.SQLDateRelationID;
        }

        /// <summary>
        /// 変数設定画面値設定
        /// </summary>
        public void SetVariableValue()
        {
            // Fills each global-variable box and no-check checkbox from the variable manager,
            // whose numbering starts at 1. A variable whose value cannot be read keeps its current
            // box and checkbox values.
            string strValue;
            bool bNoCheck = false;
            for (int nIndex = 0; nIndex < m_tbGlobal.Count; nIndex++)
            {
                if (m_cMainFrm.VariableMngr.GetCommonVariableValue(nIndex + 1, out strValue))
                {
                    m_tbGlobal[nIndex].Text = strValue;
                    m_cMainFrm.VariableMngr.GetValueNoCheckFlag(nIndex + 1, out bNoCheck);
                    m_lchkGlobal[nIndex].Checked = bNoCheck;
                }

            }
        }

        /// <summary>
        /// 項目入力補助設定画面を初期化
        /// </summary>
        public void InitializePutAssist()
        {
            // Resets the date-period and date-calculation settings and shows the input tab.
            InitializeDatePeriod();
            InitializeDateCalculate();
            tabPutAssist.SelectedTab = tabpInput;
        }
        /// <summary>
        /// 指定したテーブルが使われていたら条件式定義から削除
        /// </summary>
        /// <param name="TableNameList">スキーマ名ごとの削除対象のテーブル名</param>
        public void DeleteSettingTable(Dictionary<string, List<string>> TableNameList)
        {
            // At each 【 the caret is placed just inside it, so the control can tell whether a
            // date-assist marker or a column marker encloses it. A matching marker is removed as a
            // whole span. Removing a date-assist marker leaves its entry in m_SQLDateRelationList,
            // and GetSelectCondition drops it later because the text no longer refers to it.
            List<string> UsedTableNameList;
            for (int nIndex = 0; nIndex < this.scrtbWhereCondition.Text.Length; nIndex++)
            {
                if (this.scrtbWhereCondition.Text[nIndex] == '【')
                {
                    this.scrtbWhereCondition.SelectionStart = nIndex + 1;
                    int nStart;
                    int nEnd;
                    if (this.scrtbWhereCondition.IsEditSQLDateRelation(out nStart, out nEnd))
                    {
                        int nID;
                        if (GetEditSQLDateRelationID(scrtbWhereCondition.Text.Substring(nStart, nEnd - nStart + 1), out nID))
                        {
                            string strID = nID.ToString();
                            // A date-assist marker is removed once any schema in the map has a
                            // deleted table among the tables it refers to.
                            foreach (string strKey in TableNameList.Keys)
                            {
                                IsContainTable(strID, strKey, TableNameList[strKey], out UsedTableNameList);
                                if (0 < UsedTableNameList.Count)
                                {
                                    this.scrtbWhereCondition.Text = this.scrtbWhereCondition.Text.Remove(nStart, nEnd - nStart + 1);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        string strSchemaName;
                        string strTableName;
                        // A column marker is removed when its parsed schema is a key of the map
                        // and its DB table name is in that schema's list.
                        if (this.scrtbWhereCondition.IsColumnParenth(out nStart, out nEnd) &&
                            GetSchemaTableNameFromColumn(this.scrtbWhereCondition.Text.Substring(nStart, nEnd - nStart + 1), m_cMainFrm.SchemaMngr.IsExistSchemaName, out  strSchemaName, out strTableName))
                            foreach (string strKey in TableNameList.Keys)
                            {
                                if (strSchemaName == strKey &&
                                    TableNameList[strKey].Contains(strTableName))
                                {
                                    this.scrtbWhereCondition.Text = this.scrtbWhereCondition.Text.Remove(nStart, nEnd - nStart + 1);
                                    break;
                                }
                            }
                    }
                }
            }
        }
        /// <summary>
        /// カラム名文字列からテーブル名、スキーマ名取得
        /// </summary>
        /// <param name="ColumnFormat">カラム名</param>
        /// <param name="IsExistSchemaName">スキーマ名表示フラグ</param>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableName">テーブル名</param>
        bool GetSchemaTableNameFromColumn(string ColumnFormat, bool IsExistSchemaName, out string SchemaName, out string TableName)
        {
            // Parses a column marker into schema, table and column using the DBMS quotation
            // character, then maps these to DB names. It returns true only if both steps succeed.
            // On success TableName holds the mapped DB table name, while SchemaName stays as
            // parsed.
            bool bResult = false;
            SchemaName = "";
            TableName = "";
            string ClumnName = "";
            string AlterTableName;
            string AlterColumnName;
            if (CSQLInformationMngr.AnalysisColumnData(new StringBuilder(ColumnFormat), IsExistSchemaName,
                    m_cMainFrm.SchemaMngr.DBMS.Quotation,
                    ref SchemaName, ref TableName, ref ClumnName))
            {
                if (m_cMainFrm.SchemaMngr.GetDBColumnName(SchemaName, TableName, ClumnName, out  AlterTableName, out  AlterColumnName))
                {
                    TableName = AlterTableName;
                    bResult = true;
                }
            }
            return bResult;
        }
        /// <summary>
        /// 条件式定義の中に指定したテーブルが含まれているかチェック
        /// </summary>
        /// <param name="DateRelationID">検索対象のID</param>
        /// <param name="SchemaName">検索テーブルのスキーマ名</param>
        /// <param name="TableNameList">検索するテーブルリスト</param>
        /// <param name="UsedTableNameList">条件式定義内で使われていたテーブルリスト</param>
        void IsContainTable(string DateRelationID, string SchemaName, List<string> TableNameList, out List<string> UsedTableNameList)
        {
            // Lists which of the given tables a date-assist entry refers to within the given
            // schema, with no duplicates. An unknown ID gives an empty list. It checks the left
            // column and, for column-value dates, the source table of the start date. It also
            // checks the end date's source table, but only for the PERIOD method. Example: a left
            // column and a start-date source that both name T1 in that schema give the list [T1].
            string StrSchemaName;
            string strTableName;

            UsedTableNameList = new List<string>();
            if (m_SQLDateRelationList.ContainsKey(DateRelationID))
            {
                if (SchemaName == m_SQLDateRelationList[DateRelationID].LeftColumnInfo.SchemaName &&
                    TableNameList.Contains(m_SQLDateRelationList[DateRelationID].LeftColumnInfo.TableName))
                {
                    UsedTableNameList.Add(m_SQLDateRelationList[DateRelationID].LeftColumnInfo.TableName);
                }
                if (m_SQLDateRelationList[DateRelationID].StartDateComOpe.eDateType == SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE)
                {
                    StrSchemaName = m_SQLDateRelationList[DateRelationID].StartDateComOpe.sDataSourceTable.SchemaName;
                    strTableName = m_SQLDateRelationList[DateRelationID].StartDateComOpe.sDataSourceTable.TableName;
                    if (SchemaName == StrSchemaName &&
                    TableNameList.Contains(strTableName) && !UsedTableNameList.Contains(strTableName))
                    {
                        UsedTableNameList.Add(strTableName);
                    }
                }
                if (m_SQLDateRelationList[DateRelationID].MethodType == SCDBAccessCommon.EMethodType.PERIOD &&
                    m_SQLDateRelationList[DateRelationID].EndDateComOpe.eDateType == SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE)
                {
                    StrSchemaName = m_SQLDateRelationList[DateRelationID].EndDateComOpe.sDataSourceTable.SchemaName;
                    strTableName = m_SQLDateRelationList[DateRelationID].EndDateComOpe.sDataSourceTable.TableName;
                    if (SchemaName == StrSchemaName &&
                    TableNameList.Contains(strTableName) && !UsedTableNameList.Contains(strTableName))
                    {
                        UsedTableNameList.Add(strTableName);
                    }

                }
            }
        }
        /// <summary>
        /// 入力した設定をクリアする。
        /// </summary>
        public void SettingClear()
        {
            // Empties the editor and the date-assist entries and restarts ID numbering at 1. If a
            // selected-column button panel exists, it calls Dump on it and drops the reference.
            this.scrtbWhereCondition.Clear();
            m_nSQLDateRelationID = 1;
            m_SQLDateRelationList.Clear();
            InitializeDatePeriod();
            InitializeDateCalculate();
            if (null != m_SelectedColumnButtonPanel)
            {
                m_SelectedColumnButtonPanel.Dump();
                m_SelectedColumnButtonPanel = null;
            }

        }
        /// <summary>
        /// 指定したテーブルが使用されているかどうかチェックし、UsedTableNameListに使われているテーブルを格納する
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="TableNameList">チェックするテーブル名</param>
        /// <param name="UsedTableNameList">UsedTableNameListにチェック済みのテーブル名を格納する。</param>
        public void IsExistUsedTable(string SchemaName, List<string> TableNameList, ref List<string> UsedTableNameList)
        {
            // Adds tables of the given schema found in column markers or date-assist markers to
            // the caller's list, skipping any already present. The list is passed by ref, so
            // results pile up across calls, for example one call per schema.
            string strTableName;
            string strSchemaName;
            for (int nLoop = 0; nLoop < this.scrtbWhereCondition.Text.Length; nLoop++)
            {
                if (0 == String.Compare("【カラム名:", 0, scrtbWhereCondition.Text, nLoop, "【カラム名:".Length))
                {
                    int nParenStart = nLoop;
                    for (int nParenthEndIndex = nLoop; nParenthEndIndex < scrtbWhereCondition.Text.Length; nParenthEndIndex++)
                    {
                        if ('】' == scrtbWhereCondition.Text[nParenthEndIndex])
                        {
                            // Jumping to the closing bracket skips the marker's inside. A newline
                            // met before any 】 ends that marker with no result.
                            nLoop = nParenthEndIndex;
                            if (GetSchemaTableNameFromColumn(scrtbWhereCondition.Text.Substring(nParenStart, nParenthEndIndex - nParenStart + 1), m_cMainFrm.SchemaMngr.IsExistSchemaName, out  strSchemaName, out strTableName))
                            {
                                if (SchemaName == strSchemaName &&
                                    TableNameList.Contains(strTableName) && !UsedTableNameList.Contains(strTableName))
                                {
                                    UsedTableNameList.Add(strTableName);
                                }
                            }
                            break;
                        }
                        else if ('\n' == scrtbWhereCondition.Text[nParenthEndIndex])
                        {
                            break;
                        }
                    }
                }
                else if (0 == String.Compare("【日付補助", 0, scrtbWhereCondition.Text, nLoop, "【日付補助".Length))
                {
                    int nDateRelationStart = nLoop;
                    for (int nDateRelationIndex = nLoop; nDateRelationIndex < scrtbWhereCondition.Text.Length; nDateRelationIndex++)
                    {
                        if ('】' == scrtbWhereCondition.Text[nDateRelationIndex])
                        {
                            // A date-assist marker's tables come from its stored entry rather than
                            // its text, so IsContainTable looks them up by the marker's ID.
                            nLoop = nDateRelationIndex;
                            int nKey;
                            if (GetEditSQLDateRelationID(scrtbWhereCondition.Text.Substring(nDateRelationStart, nDateRelationIndex - nDateRelationStart + 1), out nKey))
                            {
                                string strKey = nKey.ToString();
                                List<string> UsedList;
                                IsContainTable(strKey, SchemaName, TableNameList, out UsedList);
                                if (0 < UsedList.Count)
                                {
                                    foreach (string strTableName2 in UsedList)
                                    {
                                        if (!UsedTableNameList.Contains(strTableName2))
                                        {
                                            UsedTableNameList.Add(strTableName2);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                        else if ('\n' == scrtbWhereCondition.Text[nDateRelationIndex])
                        {
                            break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 条件式定義にフォーカスを設定する
        /// </summary>
        public void SetGlobalVariable()
        {
            // Only moves keyboard focus to the condition editor.
            scrtbWhereCondition.Focus();
        }
    }
}
