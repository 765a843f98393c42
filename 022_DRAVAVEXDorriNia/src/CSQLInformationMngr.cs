/*
 * Collects a query's selected tables, join conditions, columns, display tables, where text and
 * date-assist relations, and turns them into SQL text. The Set... methods each append a fragment
 * to a per-clause StringBuilder. The FROM, GROUP BY and ORDER BY fragments end in a comma.
 * SqlSentence, SqlSentenceWithoutAsPhrase and CountSqlSentence join the fragments through
 * GetOnAndAfterFromPhase, which strips those trailing commas. Condition text carries bracketed
 * markers for columns, date-assist relations and variables. ConvertSqlSentence passes each
 * complete marker to a delegate that resolves it through the schema manager's DBMS object,
 * m_SQLDateRelationList or the variable manager. Release drops the shared managers and nulls the
 * builders, which ends all SQL building.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// An instance works in one of two ways, chosen by ModeType. In SQL_MODE the SQL text
    /// properties return m_SqlModeSentence as stored. Otherwise they assemble the per-clause
    /// builders filled by the Set... methods. Those methods only append, and none of the methods
    /// here empties the builders, so building a second query from scratch needs a fresh instance.
    /// </summary>
    public class CSQLInformationMngr
    {
        /// <summary>
        /// 結合条件タイプ
        /// </summary>
        public enum EJoinType
        {
            /// <summary>
            /// 指定なし
            /// </summary>
            NONE,

            /// <summary>
            /// 等値結合のみ
            /// </summary>
            EQUAL_ONLY,

            /// <summary>
            /// 不等値結合含む
            /// </summary>
            NOT_EQUAL
        }


        /// <summary>
        /// オートサーチの検索タイプ
        /// </summary>
        public enum EAutoSearchType
        {
            /// <summary>
            /// スキーマのDb表示名で検索する
            /// </summary>
            AUTOSRCHTYP_DISPNAME,

            /// <summary>
            /// スキーマのDb実名で検索する
            /// </summary>
            AUTOSRCHTYP_INSIDENAME,

            /// <summary>
            /// 検索しない
            /// </summary>
            AUTOSRCHTYP_NONE
        }

        /// <summary>
        /// SQL文の絞込条件の定型句の作成用クラス
        /// </summary>
        private class CSelectPhase
        {
            /// <summary>
            /// クラス内の変数を開放処理、参照を外す
            /// </summary>
            public void Relase()
            {
                // Nulls both builders of this phrase. Release calls it on each entry before
                // clearing m_SelectPhraseList, so the SQL properties can no longer read these
                // phrases afterwards.
                this.SelectPhase = null;
                this.AsPhase = null;
            }

            /// <summary>
            /// SelectPhase starts with "\r\n\t", followed by the column expression, possibly
            /// wrapped in an aggregate. AsPhase stays empty unless SetSelectPhrase chose an alias.
            /// SqlSentence joins the two with a space, while CountSqlSentence and
            /// SqlSentenceWithoutAsPhrase use SelectPhase alone.
            /// </summary>
            public StringBuilder SelectPhase = new StringBuilder();
            public StringBuilder AsPhase = new StringBuilder();
        }

        /// <summary>
        /// SQL文を作成時、変数など置換する場合のデリゲート
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        private delegate StringBuilder ConvertDBAString(StringBuilder AnalysisString);

        #region 定数

        /// <summary>
        /// Opens the row-count wrapper. CountSqlSentence puts the SELECT/FROM text after it and
        /// closes it with ")" and the alias STR_WK, giving the shape SELECT count(*) From ( SELECT
        /// ... ) wk.
        /// </summary>
        private const string STR_PRE_COUNT_CONFIRM = "SELECT count(*) From (";
        private const string STR_SELECT = "SELECT";
        private const string STR_FROM = "FROM";
        private const string STR_WHERE = "WHERE";
        private const string STR_GROUPBY = "GROUP BY";
        private const string STR_ORDERBY = "ORDER BY";
        private const string STR_AS = "as";
        private const string STR_ASCEND = "ASC";
        private const string STR_DESCENDC = "DESC";

        private const string STR_WK = "wk";
        #endregion

        #region メンバ変数
        //Columnタブ
        private List<SCDBAccessCommon.SSelectTable> m_SelectedTableList = new List<SCDBAccessCommon.SSelectTable>();                //選択したテーブル情報リスト
        /// <summary>
        /// Each join condition names a first and a second schema, table and column. DeleteTable
        /// drops any condition whose first or second side refers to a deleted table.
        /// </summary>
        private List<SCDBAccessCommon.SJoinCondition> m_JoinConditionList = new List<SCDBAccessCommon.SJoinCondition>();            //結合関係
        private EAutoSearchType m_eAutoSearch;                                      //列の自動検索

        //Columnタブ
        private List<SCDBAccessCommon.SColumnSelectInfo> m_SelectedColumnList = 
                                                                    new List<SCDBAccessCommon.SColumnSelectInfo>();              //列の選択内容


        //Displayタブ画面
        private bool m_fDeleteRepeat;                                               //データの重複を取り除く
        /// <summary>
        /// Tables chosen for the result display. DeleteTable keeps this list in step with
        /// m_SelectedTableList, and ConvertUserName(CSchemaMngr) renames its table fields.
        /// </summary>
        private List<SCDBAccessCommon.STableName> m_ShowTableList = new List<SCDBAccessCommon.STableName>();                       //結果表示テーブルリスト

        //Where条件
        private bool m_fIsShowColumnSelectFrm;                                      //ColumnSelectフォームを表示するか
        /// <summary>
        /// Where-condition text as entered, still holding bracketed markers.
        /// GetUsedColumnNameForWherePhase scans it for column markers. Outside SQL mode,
        /// GetUseVariableIndexList scans it for date-assist and variable markers.
        /// </summary>
        private string m_WhereConditionString;                                      //Where条件の文字列
        /// <summary>
        /// Date-assist relations keyed by the decimal text of their ID, since ConvertDateData and
        /// GetVariableIndexOfDateData look up nEditingID.ToString(). ConvertDateData overwrites the
        /// variable-derived fields of these objects in place.
        /// </summary>
        private Dictionary<string, CSQLDateRelationalOperation> m_SQLDateRelationList =
                                    new Dictionary<string, CSQLDateRelationalOperation>();     //日付補助リスト
        /// <summary>
        /// ID counter exposed through SQLDateRelationID. The class only stores and copies it, so
        /// assigning new IDs is left to the caller.
        /// </summary>
        private int m_nSQLDateRelationID;

        //プロダクト呼称
        private string m_ProductType;

        //訂正文
        private StringBuilder m_PreCountConfirm = new StringBuilder();

        //完成SQL文
        private List<CSelectPhase>  m_SelectPhraseList = new List<CSelectPhase>();              //SELECT定型句
        private StringBuilder       m_CrossCombineFromPhrase = new StringBuilder();
        private StringBuilder       m_FromPhrase = new StringBuilder();                   //FROM定型句
        private StringBuilder       m_WherePhrase = new StringBuilder();                  //WHERE定型句
        private StringBuilder       m_GroupByPhrase = new StringBuilder();                //GROUP BY定型句
        private StringBuilder       m_OrderByPhrase = new StringBuilder();                //ORDER BY定型句

        //SQL文
        private string m_ExeSentence;                                                       //実行を始めるSQL文
        /// <summary>
        /// Free SQL text used when ModeType is SQL_MODE. SqlSentence and SqlSentenceWithoutAsPhrase
        /// return it without converting markers. In that mode GetUseVariableIndexList scans it
        /// instead of the where text.
        /// </summary>
        private string m_SqlModeSentence;                                                   //SQLモードのSQL文

        //スキーマ名が存在するかのフラグ
        private bool    m_fIsExistSchemaName;

        //スキーマ管理クラスのポインタ(解放禁止)
        private CSchemaMngr m_cSchemaMngr;

        //変数管理クラスのポインタ(解放禁止)
        private CVariableMngr m_cVariableMngr;
        #endregion

        #region Property

        /// <summary>
        ///　使用中のスキーマを示す
        /// </summary>
        public string SelectedSchema
        {
            get;
            set;
        }

        /// <summary>
        /// Tableタブで選択されたタイプ
        /// </summary>
        public string SelectedType
        {
            get;
            set;
        }

        /// <summary>
        /// 4個のボタンの高さ
        /// </summary>
        public int ButtonHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 4個のボタンの幅
        /// </summary>
        public int ButtonWidth
        {
            get;
            set;
        }

        /// <summary>
        /// フォームの高さ
        /// </summary>
        public int Height
        {
            get;
            set;
        }

        /// <summary>
        /// フォームの幅
        /// </summary>
        public int Width
        {
            get;
            set;
        }

        /// <summary>
        /// フォームのX座標
        /// </summary>
        public int XPosition
        {
            get;
            set;
        }

        /// <summary>
        /// フォームのY座標
        /// </summary>
        public int YPosition
        {
            get;
            set;
        }

        /// <summary>
        /// フォームの最大化フラグ
        /// </summary>
        public bool IsFormMaximize
        {
            get;
            set;
        }

        /// <summary>
        /// ﾓｰﾄﾞﾀｲﾌﾟ
        /// </summary>
        public SCDBAccessCommon.EModeType ModeType
        {
            get;
            set;
        }

        /// <summary>
        /// 画面区分( 通常 or 随時 or ユーザ作成)
        /// </summary>
        public SCDBAccessCommon.EFormType FormType
        {
            get;
            set;
        }

        /// <summary>
        /// ﾃﾞｰﾀ改ざんバージョンか
        /// </summary>
        public bool IsFalsifying
        {
            get;
            set;
        }

        /// <summary>
        /// AS句を使用するかどうか
        /// </summary>
        public bool UseAsPhrase
        {
            get;
            set;
        }

        /// <summary>
        /// 検索結果の項目名称リスト
        /// </summary>
        public List<string> ItemName
        {
            get;
            set;
        }

        /// <summary>
        /// スキーマ管理クラスのプロパティ
        /// </summary>
        public CSchemaMngr SchemaMngr
        {
            // Returns the shared schema manager, which becomes null after Release.
            get { return m_cSchemaMngr; }
        }

        /// <summary>
        /// 変数アイテム管理クラスのプロパティ
        /// </summary>
        public CVariableItemMngr VariableItemMngr
        {
            get;
            set;
        }

        #endregion
        //-----------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        //-----------------------------------------------------------------
        public CSQLInformationMngr(CSchemaMngr cSchemaMngr, CVariableMngr cVariableMngr)
        {
            //スキーマ管理クラスのポインタ取得
            m_cSchemaMngr = cSchemaMngr;

            //変数管理クラスのポインタ取得
            m_cVariableMngr = cVariableMngr;

            // With no schema manager the schema flag stays false, so AnalysisColumnData then
            // expects two-part table/column markers. The SQL-building methods dereference
            // m_cSchemaMngr, so they need a manager.
            if (cSchemaMngr != null)
            {
                m_fIsExistSchemaName = cSchemaMngr.IsExistSchemaName;
            }

            // Initialize clears the selection lists, sets ItemName to an empty list and sets
            // UseAsPhrase to true, so a new instance starts with AS aliases enabled.
            Initialize();
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        //-----------------------------------------------------------------
        public CSQLInformationMngr(CSQLInformationMngr cSQLInformationMngr)
        {
            //スキーマ管理クラスのポインタ取得
            m_cSchemaMngr = cSQLInformationMngr.m_cSchemaMngr;

            //変数管理クラスのポインタ取得
            m_cVariableMngr = cSQLInformationMngr.m_cVariableMngr;


            //Tableタブに使用するメンバー
            this.m_SelectedTableList = new List<SCDBAccessCommon.SSelectTable>(cSQLInformationMngr.m_SelectedTableList);


            //Columnタブに使用するメンバー
            this.m_JoinConditionList = new List<SCDBAccessCommon.SJoinCondition>(cSQLInformationMngr.m_JoinConditionList);
            // The selection lists are copied into new List instances. Adding or removing entries
            // in the copy therefore leaves the source's lists unchanged.
            this.m_eAutoSearch = cSQLInformationMngr.m_eAutoSearch;
            this.m_SelectedColumnList = new List<SCDBAccessCommon.SColumnSelectInfo>(cSQLInformationMngr.m_SelectedColumnList);

            //Displayタブ画面
            this.m_fDeleteRepeat = cSQLInformationMngr.m_fDeleteRepeat;
            this.m_ShowTableList = new List<SCDBAccessCommon.STableName>(cSQLInformationMngr.m_ShowTableList);

            //Where条件画面
            this.m_fIsShowColumnSelectFrm = cSQLInformationMngr.m_fIsShowColumnSelectFrm;
            this.m_WhereConditionString = cSQLInformationMngr.m_WhereConditionString;
            // The dictionary is new, but its values are the same CSQLDateRelationalOperation
            // objects. The type must be a class, because ConvertDateData assigns members through
            // the indexer. A date-assist conversion on either instance therefore updates the
            // relation seen by both.
            this.m_SQLDateRelationList = new Dictionary<string, CSQLDateRelationalOperation>(cSQLInformationMngr.m_SQLDateRelationList);
            this.m_nSQLDateRelationID = cSQLInformationMngr.m_nSQLDateRelationID;

            //プロダクトタイプ
            this.m_ProductType = cSQLInformationMngr.m_ProductType;

            //構文
            this.m_ExeSentence = cSQLInformationMngr.m_ExeSentence;
            this.m_SqlModeSentence = cSQLInformationMngr.m_SqlModeSentence;

            //SQL文
            this.m_PreCountConfirm = new StringBuilder(cSQLInformationMngr.m_PreCountConfirm.ToString());
            // Each CSelectPhase is copied with its own builders, so Release on one instance
            // leaves the other instance's phrases intact.
            this.m_SelectPhraseList = cSQLInformationMngr.m_SelectPhraseList.Select(p => new CSelectPhase
            {
                SelectPhase = new StringBuilder(p.SelectPhase.ToString()),
                AsPhase = new StringBuilder(p.AsPhase.ToString())
            }).ToList();
            // The clause builders are rebuilt from their text, so later Set... calls on the copy
            // append only to the copy.
            this.m_CrossCombineFromPhrase = new StringBuilder(cSQLInformationMngr.m_CrossCombineFromPhrase.ToString());
            this.m_FromPhrase = new StringBuilder(cSQLInformationMngr.m_FromPhrase.ToString());
            this.m_WherePhrase = new StringBuilder(cSQLInformationMngr.m_WherePhrase.ToString());
            this.m_GroupByPhrase = new StringBuilder(cSQLInformationMngr.m_GroupByPhrase.ToString());
            this.m_OrderByPhrase = new StringBuilder(cSQLInformationMngr.m_OrderByPhrase.ToString());

            //ユーザー作成用
            this.m_fIsExistSchemaName = cSQLInformationMngr.m_fIsExistSchemaName;

            //データ改ざん用
            this.ModeType = cSQLInformationMngr.ModeType;
            this.FormType = cSQLInformationMngr.FormType;

            //共通メンバー
            this.IsFalsifying = cSQLInformationMngr.IsFalsifying;
            this.UseAsPhrase = cSQLInformationMngr.UseAsPhrase;
            // Only the members assigned above carry over. SelectedSchema, SelectedType, the button
            // and form size and position values, IsFormMaximize and VariableItemMngr keep their
            // default values. Initialize is not run for the copy.
            this.ItemName = new List<string>(cSQLInformationMngr.ItemName);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        //-----------------------------------------------------------------
        public void Initialize()
        {
            // Resets only the selection lists, the duplicate-removal flag, IsFalsifying, ItemName
            // and UseAsPhrase. m_ShowTableList, the where text, the date-assist relations and the
            // clause builders keep their contents, so SQL already built is not cleared.
            m_SelectedTableList.Clear();
            m_JoinConditionList.Clear();
            m_SelectedColumnList.Clear();
            m_fDeleteRepeat         = false;
            IsFalsifying            = false;
            ItemName                = new List<string>();
            this.UseAsPhrase        = true;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// クラス内の変数を開放処理、参照を外す
        /// </summary>
        //-----------------------------------------------------------------
        public void Release()
        {
            //スキーマウィンドウに渡していたスキーママネージャのポインタを外す
            m_cSchemaMngr = null;

            //スキーマウィンドウに渡していた変数マネージャのポインタを外す
            m_cVariableMngr = null;

            // After this the date-assist lookups and every clause builder are null. Release
            // therefore belongs after the last use of the SQL properties, the Set... methods and
            // the conversion methods.
            m_SQLDateRelationList = null;

            // Each phrase's own builders are detached first. The list object itself stays
            // allocated, now empty.
            for (int i = 0; i < m_SelectPhraseList.Count; i++)
            {
                // Each phrase's builders are detached before the list is cleared. Copies made with
                // the copy constructor hold their own phrase objects.
                m_SelectPhraseList[i].Relase();              //SELECT定型句
            }
            m_SelectPhraseList.Clear();
            m_PreCountConfirm   = null;
            m_CrossCombineFromPhrase = null;                //直積結合から作ったFROM句(サブセレクト)
            m_FromPhrase        = null;                     //FROM定型句
            m_WherePhrase       = null;                     //WHERE定型句
            m_GroupByPhrase     = null;                     //GROUP BY定型句
            m_OrderByPhrase     = null;                     //ORDER BY定型句

            m_cSchemaMngr = null;
            m_cVariableMngr = null;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// テーブルを削除する
        /// </summary>
        /// <param name="DeleteTableList"></param>
        //-----------------------------------------------------------------
        public void DeleteTable(Dictionary<string, List<string>> DeleteTableList)
        {
            // DeleteTableList maps a schema name to the table names to drop from that schema.
            foreach (string SchemaName in DeleteTableList.Keys)
            {
                foreach (string TableName in DeleteTableList[SchemaName])
                {
                    //選択したテーブルを削除する
                    for (int j = m_SelectedTableList.Count; 0 < j; j--)
                    {
                        // The loop walks from the end and indexes with j - 1, so RemoveAt never
                        // skips the entry that slides into the removed slot. Every matching entry
                        // is removed, duplicates included.
                        if (m_SelectedTableList[j - 1].SchemaName == SchemaName &&
                            m_SelectedTableList[j - 1].TableName == TableName)
                        {
                            m_SelectedTableList.RemoveAt(j - 1);
                        }
                    }

                    //カラム選択情報初期化
                    if (m_SelectedTableList.Count == 0)
                    {
                        // Once no table is left, every dependent list is emptied at once and the
                        // method returns. Any remaining names are skipped, since nothing is left
                        // to match.
                        m_JoinConditionList.Clear();
                        m_SelectedColumnList.Clear();
                        m_ShowTableList.Clear();

                        return;
                    }
                    else
                    {
                        //結合条件判定
                        for (int j = m_JoinConditionList.Count; 0 < j; j--)
                        {
                            // A join condition goes if either side refers to the deleted table.
                            // For example, deleting T2 removes both T1=T2 and T2=T3, while T1=T3
                            // stays.
                            if (m_JoinConditionList[j - 1].FirstSchemaName == SchemaName &&
                                m_JoinConditionList[j - 1].FirstTableName == TableName)
                            {
                                m_JoinConditionList.RemoveAt(j - 1);
                            }
                            else if (m_JoinConditionList[j - 1].SecondSchemaName == SchemaName &&
                                     m_JoinConditionList[j - 1].SecondTableName == TableName)
                            {
                                m_JoinConditionList.RemoveAt(j - 1);
                            }
                        }

                        //選択カラム判定
                        for (int j = m_SelectedColumnList.Count; 0 < j; j--)
                        {
                            if (m_SelectedColumnList[j - 1].SchemaName == SchemaName &&
                                m_SelectedColumnList[j - 1].TableName == TableName)
                            {
                                m_SelectedColumnList.RemoveAt(j - 1);
                            }

                        }

                        //結果表示テーブルリスト
                        for (int j = m_ShowTableList.Count; 0 < j; j--)
                        {
                            if (m_ShowTableList[j - 1].SchemaName == SchemaName &&
                                m_ShowTableList[j - 1].TableName == TableName)
                            {
                                m_ShowTableList.RemoveAt(j - 1);
                            }
                        }
                    }
                }
            }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// ユーザー名に変換する
        /// </summary>
        /// <param name="cSchemaMngr"></param>
        //-----------------------------------------------------------------
        public void ConvertUserName(CSchemaMngr cSchemaMngr)
        {
            string SchemaName;
            string TableName;

            //結合条件
            for (int i = m_JoinConditionList.Count; 0 < i; i--)
            {
                SCDBAccessCommon.SJoinCondition JoinCondition = m_JoinConditionList[i - 1];
                // When GetColumnName succeeds, its first out value is written into the table-name
                // field and its second into the column-name field. The schema field keeps its
                // value. When the call fails, the entry stays as it was.
                if (cSchemaMngr.GetColumnName(JoinCondition.FirstSchemaName, JoinCondition.FirstTableName, JoinCondition.FirstColumnName, out SchemaName, out TableName))
                {
                    JoinCondition.FirstTableName = SchemaName;
                    JoinCondition.FirstColumnName = TableName;
                }

                if (cSchemaMngr.GetColumnName(JoinCondition.SecondSchemaName, JoinCondition.SecondTableName, JoinCondition.SecondColumnName, out SchemaName, out TableName))
                {
                    JoinCondition.SecondTableName = SchemaName;
                    JoinCondition.SecondColumnName = TableName;
                }

                // The entry was read into a local, so writing it back is what stores the changed
                // fields in the list. The backward loop removes nothing and visits each entry
                // once.
                m_JoinConditionList[i - 1] = JoinCondition;
            }

            //選択カラム
            for (int i = m_SelectedColumnList.Count; 0 < i; i--)
            {
                SCDBAccessCommon.SColumnSelectInfo SelectedColumn = m_SelectedColumnList[i - 1];
                if (cSchemaMngr.GetColumnName(SelectedColumn.SchemaName, SelectedColumn.TableName, SelectedColumn.ColumnName, out SchemaName, out TableName))
                {
                    SelectedColumn.TableName = SchemaName;
                    SelectedColumn.ColumnName = TableName;
                }

                m_SelectedColumnList[i - 1] = SelectedColumn;
            }

            //結果表示カラム
            for (int i = m_ShowTableList.Count; 0 < i; i--)
            {
                SCDBAccessCommon.STableName ShowTable = m_ShowTableList[i - 1];
                // For display tables only the first out value of GetTableInfo is used; it replaces
                // the table-name field.
                if (cSchemaMngr.GetTableInfo(ShowTable.SchemaName, ShowTable.TableName, out SchemaName, out TableName))
                {
                    ShowTable.TableName = SchemaName;
                }
                
                m_ShowTableList[i - 1] = ShowTable;
            }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// ユーザー呼称変換
        /// </summary>
        /// <param name="cHtmlSchemaMngr"></param>
        //-----------------------------------------------------------------
        public void ConvertUserName(CHtmlSchemaMngr cHtmlSchemaMngr)
        {
            for (int i = 0; i < m_SelectedTableList.Count; i++)
            {
                SCDBAccessCommon.SSelectTable TableName = m_SelectedTableList[i];
                // TableType receives the user-facing table name from GetUserTableName. The schema
                // and table fields themselves are not renamed here.
                TableName.TableType = cHtmlSchemaMngr.GetUserTableName(TableName.SchemaName, TableName.TableName);
                //バグ修正
                //スキーマ名が「名前なし」であれば、データ抽出でウィザードに渡すときに、スキーマ名をクリアして渡す
                if ("名前なし" == TableName.SchemaName)
                {
                    // "名前なし" is also the literal AnalysisColumnData assigns as the schema name
                    // when a column marker has no schema part. The comparison is exact, so any
                    // other schema text passes through unchanged.
                    TableName.SchemaName = "";
                }
                m_SelectedTableList[i] = TableName;
            }

            for (int i = 0; i < m_SelectedColumnList.Count; i++)
            {
                SCDBAccessCommon.SColumnSelectInfo ColumnName = m_SelectedColumnList[i];
                // A synonym already set on the column is kept. Only a null or empty synonym is
                // filled with the user column name.
                if (string.IsNullOrEmpty(ColumnName.SynonymnName))
                {
                    ColumnName.SynonymnName = cHtmlSchemaMngr.GetUserColumnName(
                                                            ColumnName.SchemaName,
                                                            ColumnName.TableName,
                                                            ColumnName.ColumnName);
                }
                //バグ修正
                //スキーマ名が「名前なし」であれば、データ抽出でウィザードに渡すときに、スキーマ名をクリアして渡す
                if ("名前なし" == ColumnName.SchemaName)
                {
                    ColumnName.SchemaName = "";
                }
                m_SelectedColumnList[i] = ColumnName;
            }
        }

        /// <summary>
        /// 集計関数を合計式に付け足す
        /// </summary>
        /// <param name="eTotalMethod"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public static string AppendSumMethod(SCDBAccessCommon.ETotalMethod eTotalMethod,string ColumnName)
        {
            string ResultHhrase;
            // Wraps the column expression in the aggregate's format string. For example, SUM with
            // "T1.AMT" gives "SUM(T1.AMT)". NONE, or any value outside the listed cases, returns
            // the expression unchanged.
            switch (eTotalMethod)
            {
                case SCDBAccessCommon.ETotalMethod.NONE:
                    ResultHhrase = ColumnName;
                        break;
                case SCDBAccessCommon.ETotalMethod.SUM:
                    ResultHhrase = string.Format(SUM_FORMAT, ColumnName);
                        break;
                case SCDBAccessCommon.ETotalMethod.COUNT:
                    ResultHhrase = string.Format(COUNT_FORMAT, ColumnName);
                        break;
                case SCDBAccessCommon.ETotalMethod.AVERAGE:
                    ResultHhrase = string.Format(AVARAGE_FORMAT,ColumnName);
                        break;
                case SCDBAccessCommon.ETotalMethod.MAXIMUM:
                    ResultHhrase = string.Format(MAXIMUM_FORMAT, ColumnName);
                        break;
                case SCDBAccessCommon.ETotalMethod.MINIMUM:
                    ResultHhrase = string.Format(MINIMUM_FORMAT, ColumnName);
                    break;
                default:
                    ResultHhrase = ColumnName;
                        break;
            }
            return ResultHhrase;
        }


        /// <summary>
        /// 選択カラム作成とSelect定型句を作成
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="TableAliasName"></param>
        /// <param name="UserColumnName"></param>
        /// <param name="ColumnName"></param>
        /// <param name="SynonymnName"></param>
        /// <param name="eSumMethod"></param>
        //-----------------------------------------------------------------
        public void SetSelectPhrase(
                                string                    SchemaName,       //スキーマ名
                                string                    TableName,        //テーブル名（実/Alias名）
                                string                    TableAliasName,       //テーブル名（Alias）
                                string                    UserColumnName,   //カラム名（論）
                                string                    ColumnName,       //カラム名（実）
                                string                    SynonymnName,     //同義語
                                SCDBAccessCommon.ETotalMethod eSumMethod
                                                                            )
        {
            // Each call adds one entry to m_SelectPhraseList, so the select list follows call
            // order. The leading "\r\n\t" puts each column on its own indented line after SELECT.
            CSelectPhase        Phrase = new CSelectPhase();

            //改行
            Phrase.SelectPhase.Append("\r\n");

            //タブ
            Phrase.SelectPhase.Append("\t");

            // Without an alias the column is qualified through schema and table. A null
            // UserColumnName here means the whole table was chosen, and the entry becomes "*".
            if (TableAliasName == null)
            {
                if (UserColumnName != null)
                {
                    //選択した場合
                    Phrase.SelectPhase.Append(AppendSumMethod(eSumMethod,
                                                              m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                                                                 SchemaName,
                                                                                                 TableName,
                                                                                                 ColumnName,
                                                                                                 m_fIsExistSchemaName).ToString()));
                    
                }
                else
                {
                    //全選択した場合
                    Phrase.SelectPhase.Append("*");
                }
            }
            else
            {
                // With an alias, DB2 still qualifies the column by schema and table, matching
                // SetFromPhrase, which also leaves out the alias for DB2. Other DBMSs qualify the
                // column by the alias with no schema.
                if (SCDBAccessCommon.GetDBType(m_cSchemaMngr.DBMS.DBMSName) == SCDBAccessCommon.EDBType.DB2)
                {
                    //選択した場合
                    Phrase.SelectPhase.Append(AppendSumMethod(eSumMethod,
                                                              m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                                                                 SchemaName,
                                                                                                 TableName,
                                                                                                 ColumnName,
                                                                                                 m_fIsExistSchemaName).ToString()));
                }
                else
                {
                    //DB2以外
                    Phrase.SelectPhase.Append(AppendSumMethod(eSumMethod,
                        m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                            null,
                                                            TableAliasName,
                                                            ColumnName,
                                                            m_fIsExistSchemaName).ToString()));
                }
            }

            // A synonym wins as the alias. Otherwise UserColumnName becomes the alias when it
            // differs from the physical column name or an aggregate is applied. For example,
            // ColumnName "AMT" and UserColumnName "AMT" with SUM give SUM(...) as "AMT". The same
            // call with NONE and no synonym gives no AS phrase.
            if (!string.IsNullOrEmpty(SynonymnName))
            {
                Phrase.AsPhase.Append(CreateAsPhrase(SynonymnName));
            }
            else if (UserColumnName != ColumnName || eSumMethod != SCDBAccessCommon.ETotalMethod.NONE)
            {
                Phrase.AsPhase.Append(CreateAsPhrase(UserColumnName));
            }

            m_SelectPhraseList.Add(Phrase);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// FROM定型句を作成
        /// </summary>
        /// <param name="sJoinConditionList"></param>
        //-----------------------------------------------------------------
        public void SetFromPhraseOfCombinationCondition(List<SCDBAccessCommon.SJoinCondition> sJoinConditionList, bool fExistCrossJoin)
        {
            StringBuilder       Phrase;
            string              DBTableName;
            string              DBColumnName;

            // Records, per schema name, the table names already written into the join chain. Later
            // conditions use it to decide which of their two tables is the new one.
            Dictionary<string, List<string>>    TableCount_dic = new Dictionary<string, List<string>>();

            // For conditions T1=T2 then T2=T3, the text becomes, schematically, "(T1 J1 T2 ON
            // (T1.a = T2.b)) J2 T3 ON (T2.c = T3.d),", where J1 and J2 come from
            // GetJoinConditionStringOfSQL. Each condition after the first wraps all earlier text
            // in parentheses and adds one table.
            for (int i = 0; i < sJoinConditionList.Count; i++)
            {
                // The first condition writes both tables, in the order first table, join keyword,
                // second table. GetDBTableName supplies the physical table name, which is passed
                // to CreateSelectTableName together with the given table name.
                if (i == 0)
                {
                    //改行
                    m_FromPhrase.Append("\r\n");

                    //タブ
                    m_FromPhrase.Append("\t");

                    //直積結合があった場合は"("で囲む
                    if (fExistCrossJoin)
                    {
                        // When a cross join is present, the whole join chain is wrapped in one
                        // extra pair of parentheses, which is closed after the loop.
                        m_FromPhrase.Append("(");
                    }

                    //テーブル名
                    m_cSchemaMngr.GetDBTableName(
                                                sJoinConditionList[i].FirstSchemaName,
                                                sJoinConditionList[i].FirstTableName,
                                                out DBTableName);
                    Phrase = m_cSchemaMngr.DBMS.CreateSelectTableName(
                                                            sJoinConditionList[i].FirstSchemaName,
                                                            DBTableName,
                                                            sJoinConditionList[i].FirstTableName,
                                                            m_fIsExistSchemaName);
                    m_FromPhrase.Append(Phrase);


                    m_FromPhrase.Append(" ");

                    m_FromPhrase.Append(SCDBAccessCommon.GetJoinConditionStringOfSQL(sJoinConditionList[i].eJoinType));

                    m_FromPhrase.Append(" ");

                    //テーブル名
                    m_cSchemaMngr.GetDBTableName(
                                                sJoinConditionList[i].SecondSchemaName,
                                                sJoinConditionList[i].SecondTableName,
                                                out DBTableName);
                    Phrase = m_cSchemaMngr.DBMS.CreateSelectTableName(
                                                            sJoinConditionList[i].SecondSchemaName,
                                                            DBTableName,
                                                            sJoinConditionList[i].SecondTableName,
                                                            m_fIsExistSchemaName);
                    m_FromPhrase.Append(Phrase);
                }
                else
                {
                    // "("と")"で囲む
                    m_FromPhrase.Insert(3, "(");
                    // Index 3 is just past the "\r\n\t" written for the first condition. The "("
                    // inserted there and the ")" appended here therefore enclose everything
                    // written so far. This relies on m_FromPhrase being empty when the method
                    // started.
                    m_FromPhrase.Append(")");

                    //改行
                    m_FromPhrase.Append("\r\n");

                    //タブ
                    m_FromPhrase.Append("\t");

                    //結合関係
                    m_FromPhrase.Append(SCDBAccessCommon.GetJoinConditionStringOfSQL(sJoinConditionList[i].eJoinType));

                    m_FromPhrase.Append(" ");

                    string SchemaName;
                    string TableName;

                    //テーブルが出力済みかの判定
                    if (TableCount_dic.ContainsKey(sJoinConditionList[i].FirstSchemaName))
                    {
                        // A later condition writes only one of its tables. It writes the first
                        // table unless that table is already recorded, in which case it writes the
                        // second. A first schema never seen before also selects the first table.
                        if (!TableCount_dic[sJoinConditionList[i].FirstSchemaName].Contains(sJoinConditionList[i].FirstTableName))
                        {
                            SchemaName      = sJoinConditionList[i].FirstSchemaName;
                            TableName       = sJoinConditionList[i].FirstTableName;
                        }
                        else
                        {
                            SchemaName      = sJoinConditionList[i].SecondSchemaName;
                            TableName       = sJoinConditionList[i].SecondTableName;
                        }
                    }
                    else
                    {
                        SchemaName      = sJoinConditionList[i].FirstSchemaName;
                        TableName       = sJoinConditionList[i].FirstTableName;
                    }

                    //テーブル名
                    m_cSchemaMngr.GetDBTableName( SchemaName, TableName, out DBTableName);
                    Phrase = m_cSchemaMngr.DBMS.CreateSelectTableName(
                                                            SchemaName,
                                                            DBTableName,
                                                            TableName,
                                                            m_fIsExistSchemaName);
                    m_FromPhrase.Append(Phrase);
                }

                //テーブルが出力済みかの判定
                if (!TableCount_dic.ContainsKey(sJoinConditionList[i].FirstSchemaName))
                {
                    // Both tables of the condition are recorded after it is written, whichever one
                    // was emitted, so the next condition treats them as already present.
                    TableCount_dic.Add(sJoinConditionList[i].FirstSchemaName, new List<string>());
                }

                if (!TableCount_dic[sJoinConditionList[i].FirstSchemaName].Contains(sJoinConditionList[i].FirstTableName))
                {
                    TableCount_dic[sJoinConditionList[i].FirstSchemaName].Add(sJoinConditionList[i].FirstTableName);
                }

                if (!TableCount_dic.ContainsKey(sJoinConditionList[i].SecondSchemaName))
                {
                    TableCount_dic.Add(sJoinConditionList[i].SecondSchemaName, new List<string>());
                }

                if (!TableCount_dic[sJoinConditionList[i].SecondSchemaName].Contains(sJoinConditionList[i].SecondTableName))
                {
                    TableCount_dic[sJoinConditionList[i].SecondSchemaName].Add(sJoinConditionList[i].SecondTableName);
                }

                //改行
                m_FromPhrase.Append("\r\n");

                //タブ
                m_FromPhrase.Append("\t");

                //ON
                m_FromPhrase.Append("ON");

                m_FromPhrase.Append(" ");

                // The ON condition tests the two columns for equality. GetDBColumnName resolves
                // each to its physical table and column names before CreateSelectColumnName builds
                // the qualified name.
                m_FromPhrase.Append("(");

                //カラム名
                m_cSchemaMngr.GetDBColumnName(
                                            sJoinConditionList[i].FirstSchemaName,
                                            sJoinConditionList[i].FirstTableName,
                                            sJoinConditionList[i].FirstColumnName,
                                            out DBTableName,
                                            out DBColumnName);
                Phrase = m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                        sJoinConditionList[i].FirstSchemaName,
                                                        DBTableName,
                                                        DBColumnName,
                                                        m_fIsExistSchemaName);
                m_FromPhrase.Append(Phrase);

                m_FromPhrase.Append(" ");

                m_FromPhrase.Append("=");

                m_FromPhrase.Append(" ");

                //カラム名
                m_cSchemaMngr.GetDBColumnName(
                                            sJoinConditionList[i].SecondSchemaName,
                                            sJoinConditionList[i].SecondTableName,
                                            sJoinConditionList[i].SecondColumnName,
                                            out DBTableName,
                                            out DBColumnName);
                Phrase = m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                        sJoinConditionList[i].SecondSchemaName,
                                                        DBTableName,
                                                        DBColumnName,
                                                        m_fIsExistSchemaName);
                m_FromPhrase.Append(Phrase);
                m_FromPhrase.Append(")");
            }

            if (fExistCrossJoin)
            {
                m_FromPhrase.Append(")");
            }
                

            // The trailing comma matches the other FROM builders. GetOnAndAfterFromPhase removes
            // only the last character of the FROM text, so earlier items stay comma-separated.
            m_FromPhrase.Append(",");
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// FROM定型句文章
        /// </summary>
        /// <param name="FromPhraseSentence"></param>
        //-----------------------------------------------------------------
        public void SetFromPhraseSentence(string FromPhraseSentence)
        {
            // The text is appended as given. GetOnAndAfterFromPhase deletes the last character of
            // the FROM text, so a sentence passed here should end with a separator to lose, as the
            // other FROM builders do with ",".
            m_FromPhrase.Append(FromPhraseSentence);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// FROM定型句を作成
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="AliasName"></param>
        //-----------------------------------------------------------------
        public void SetFromPhrase(string SchemaName, string TableName, string AliasName)
        {
            //改行
            m_FromPhrase.Append("\r\n");

            //タブ
            m_FromPhrase.Append("\t");

            StringBuilder Phrase;
            // For DB2 the alias is left out of the table reference, matching SetSelectPhrase,
            // which qualifies DB2 columns by schema and table rather than by alias.
            if (SCDBAccessCommon.GetDBType(m_cSchemaMngr.DBMS.DBMSName) == SCDBAccessCommon.EDBType.DB2)
            {
                Phrase = m_cSchemaMngr.DBMS.CreateSelectTableName(SchemaName,TableName,null,m_fIsExistSchemaName);
            }
            else
            {
                Phrase = m_cSchemaMngr.DBMS.CreateSelectTableName(SchemaName,TableName,AliasName,m_fIsExistSchemaName);
            }
            m_FromPhrase.Append(Phrase);
            m_FromPhrase.Append(",");
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// WHERE定型句を作成
        /// </summary>
        /// <param name="sJoinCondition"></param>
        //-----------------------------------------------------------------
        public void SetWherePhraseOfCombinationCondition(SCDBAccessCommon.SJoinCondition sJoinCondition)
        {
            // The length is read before anything is appended, so only a builder that already holds
            // a condition gets the AND connector. For example, two calls give "\r\n\tA.x =
            // B.y\r\n\tAND\tB.z = C.w", and GetOnAndAfterFromPhase later trims the leading line
            // break.
            int nWhereLength = m_WherePhrase.Length;

            //改行
            m_WherePhrase.Append("\r\n");

            //タブ
            m_WherePhrase.Append("\t");

            //条件文がある場合"AND"繋げる
            if (0 < nWhereLength)
            {
                m_WherePhrase.Append("AND");
                m_WherePhrase.Append("\t");
            }

            //カラム名
            StringBuilder Phrase;
            // Unlike SetFromPhraseOfCombinationCondition, this method uses the table names as
            // given, with no GetDBTableName lookup.
            Phrase = m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                    sJoinCondition.FirstSchemaName,
                                                    sJoinCondition.FirstTableName,
                                                    sJoinCondition.FirstColumnName,
                                                    m_fIsExistSchemaName);
            m_WherePhrase.Append(Phrase);

            m_WherePhrase.Append(" ");

            m_WherePhrase.Append("=");

            m_WherePhrase.Append(" ");

            //カラム名
            Phrase = m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                    sJoinCondition.SecondSchemaName,
                                                    sJoinCondition.SecondTableName,
                                                    sJoinCondition.SecondColumnName,
                                                    m_fIsExistSchemaName);
            m_WherePhrase.Append(Phrase);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// WHERE定型句を作成
        /// </summary>
        /// <param name="WhereCondition"></param>
        //-----------------------------------------------------------------
        public void SetWherePhrase(string WhereCondition)
        {
            // The same AND rule as SetWherePhraseOfCombinationCondition applies. Only the first
            // condition in the shared builder goes without AND, whichever of the two methods wrote
            // it.
            int nWhereLength = m_WherePhrase.Length;

            //改行
            m_WherePhrase.Append("\r\n");

            //タブ
            m_WherePhrase.Append("\t");

            //条件文がある場合"AND"繋げる
            if (0 < nWhereLength)
            {
                m_WherePhrase.Append("AND");
                m_WherePhrase.Append("\t");
            }

            m_WherePhrase.Append("(");
            // Line breaks inside the condition are re-indented with two tabs, so "a=1\r\nOR b=2"
            // becomes "(a=1\r\n\t\tOR b=2)". The parentheses keep an OR inside the condition from
            // mixing with the AND that joins separate conditions.
            WhereCondition      = WhereCondition.Replace("\r\n", "\r\n\t\t");
            m_WherePhrase.Append(WhereCondition);
            m_WherePhrase.Append(")");
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// GROUP BY定型句を作成
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        //-----------------------------------------------------------------
        public void SetGroupByPhrase(string SchemaName, string TableName, string ColumnName)
        {
            //改行
            m_GroupByPhrase.Append("\r\n");

            //タブ
            m_GroupByPhrase.Append("\t");

            //カラム
            StringBuilder Phrase;
            // Each grouping column becomes "\r\n\t<column>,". The last comma is removed when
            // GetOnAndAfterFromPhase writes the GROUP BY clause.
            Phrase = m_cSchemaMngr.DBMS.CreateSelectColumnName(SchemaName, TableName, ColumnName, m_fIsExistSchemaName);
            m_GroupByPhrase.Append(Phrase);
            m_GroupByPhrase.Append(",");
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// ORDER BY定型句を作成
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        /// <param name="sColumnSelectInfo"></param>
        //-----------------------------------------------------------------
        public void SetOrderByPhrase(string SchemaName, string TableName, string ColumnName, SCDBAccessCommon.SColumnSelectInfo sColumnSelectInfo)
        {
            //改行
            m_OrderByPhrase.Append("\r\n");

            //タブ
            m_OrderByPhrase.Append("\t");

            //カラム
            StringBuilder Phrase;
            // The column is wrapped in the same aggregate as its select entry, so ordering by a
            // summed column sorts on SUM(...) rather than on the raw column.
            Phrase = new StringBuilder(AppendSumMethod(sColumnSelectInfo.eSumMethod,
                                                       m_cSchemaMngr.DBMS.CreateSelectColumnName(
                                                                SchemaName,
                                                                TableName,
                                                                ColumnName,
                                                                m_fIsExistSchemaName).ToString()));
            Phrase.Append(" ");

            // Any sort order other than ASCEND produces DESC, not only a descending one.
            if (sColumnSelectInfo.eSortOrder == SCDBAccessCommon.ESortOrder.ASCEND)
            {
                Phrase.Append(STR_ASCEND);
            }
            else
            {
                Phrase.Append(STR_DESCENDC);
            }

            m_OrderByPhrase.Append(Phrase);
            m_OrderByPhrase.Append(",");
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// カラム名を作成する
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        public StringBuilder CreateSelectColumnName(string SchemaName, string TableName, string ColumnName)
        {
            // Uses the instance's schema flag. The four-argument overload decides the flag per
            // call instead.
            return m_cSchemaMngr.DBMS.CreateSelectColumnName(SchemaName, TableName, ColumnName, m_fIsExistSchemaName);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// カラム名を作成する
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="DBTableName"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        public StringBuilder CreateSelectColumnName(string SchemaName, string TableName, string DBTableName, string ColumnName)
        {
            bool fExistSchemaName;
            // When the given table name differs from its physical name, the column is built
            // without a schema qualifier. Only when the two are equal does the instance's schema
            // flag apply. Either way the given TableName, not DBTableName, is passed on.
            if (TableName == DBTableName)
            {
                fExistSchemaName = m_fIsExistSchemaName;
            }
            else
            {
                fExistSchemaName = false;
            }

            return m_cSchemaMngr.DBMS.CreateSelectColumnName(SchemaName, TableName, ColumnName, fExistSchemaName);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 引数のSQL文を置換する
        /// </summary>
        /// <param name="SqlSentence"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        public StringBuilder CompleteConvertSQL(string SqlSentence)
        {
            StringBuilder StrBuilder;
            // Resolves column, date-assist and variable markers. ConvertSqlSentenceForSqlMode
            // handles only column and date-assist markers and leaves 【変数:$n】 text in place.
            StrBuilder = ConvertSqlSentence(SqlSentence, ConvertOfCreateSqlSentence);

            return StrBuilder;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// SQLモード用に置き換える
        /// </summary>
        /// <param name="SqlSentence"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        public StringBuilder ConvertSqlSentenceForSqlMode(string SqlSentence)
        {
            StringBuilder StrBuilder;
            StrBuilder = ConvertSqlSentence(SqlSentence, ConvertOfSQLModeSentence);

            return StrBuilder;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// where句で使用したカラムを取得
        /// </summary>
        /// <param name="UsedColumnNameList"></param>
        //-----------------------------------------------------------------
        public void GetUsedColumnNameForWherePhase(out List<SCDBAccessCommon.SDataSourceTable> UsedColumnNameList)
        {
            // The list is built fresh on every call. Only markers that begin with 【カラム名: and parse
            // under the instance's schema flag are added, so malformed markers are skipped and a
            // column used twice appears twice.
            UsedColumnNameList = new List<SCDBAccessCommon.SDataSourceTable>();

            for (int i = 0; i < WhereConditionString.Length; i++)
            {
                // 0x3010 and 0x3011 are the Unicode code points of 【 and 】, the brackets that open
                // and close every marker the string comparisons below look for.
                if ((char)0x3010 == WhereConditionString[i])
                {
                    StringBuilder AnalysisString = new StringBuilder();
                    AnalysisString.Append(WhereConditionString[i]);

                    for (i++; i < WhereConditionString.Length; i++)
                    {
                        if ((char)0x3011 == WhereConditionString[i])
                        {
                            AnalysisString.Append(WhereConditionString[i]);

                            //文字列解析
                            if (string.Compare(AnalysisString.ToString(), 0, "【カラム名:", 0, "【カラム名:".Length) == 0)
                            {
                                SCDBAccessCommon.SDataSourceTable DataSourceColumn = new SCDBAccessCommon.SDataSourceTable();
                                // When markers have no schema part, the schema name comes back as
                                // the literal "名前なし" that AnalysisColumnData assigns.
                                if (AnalysisColumnData(
                                                AnalysisString,
                                                m_fIsExistSchemaName,
                                                m_cSchemaMngr.DBMS.Quotation,
                                                ref DataSourceColumn.SchemaName,
                                                ref DataSourceColumn.TableName,
                                                ref DataSourceColumn.ColumnName))
                                {
                                    UsedColumnNameList.Add(DataSourceColumn);
                                }
                            }
                            // A closing bracket finishes the marker whether or not it was a column
                            // marker, and scanning resumes after it.
                            break;
                        }
                        else if ((char)0x3010 == WhereConditionString[i])
                        {
                            // A new opening bracket before a closing one abandons the current
                            // marker. Stepping back one lets the outer loop's increment land on
                            // the new bracket, so it starts a marker of its own.
                            i--;
                            break;
                        }
                        else
                        {
                            AnalysisString.Append(WhereConditionString[i]);
                        }
                    }

                }
            }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// SQL文で使用されている変数のindexを取得する
        /// </summary>
        /// <param name="VariableIndexList"></param>
        //-----------------------------------------------------------------
        public void GetUseVariableIndexList(out List<int> VariableIndexList)
        {
            //検索対象の文字列
            string TargetString = WhereConditionString;

            // In SQL mode the free SQL text is scanned instead of the where text, so the result
            // matches whichever text the current mode uses.
            if (ModeType == SCDBAccessCommon.EModeType.SQL_MODE)
            {
                TargetString = SqlModeSentence;
            }

            //変換対象の文字列のみリストに格納
            List<string>    ConvertTargetString = new List<string>();
            // Collects every complete 【...】 marker, using the same bracket rules as
            // ConvertSqlSentence. A marker left unclosed at the end of the text is not collected.
            for (int i = 0; i < TargetString.Length; i++)
            {
                if ((char)0x3010 == TargetString[i])
                {
                    StringBuilder AnalysisString = new StringBuilder();
                    AnalysisString.Append(TargetString[i]);

                    for (i++; i < TargetString.Length; i++)
                    {
                        if ((char)0x3011 == TargetString[i])
                        {
                            AnalysisString.Append(TargetString[i]);

                            ConvertTargetString.Add(AnalysisString.ToString());
                            break;
                        }
                        else if ((char)0x3010 == TargetString[i])
                        {
                            i--;
                            break;
                        }
                        else
                        {
                            AnalysisString.Append(TargetString[i]);
                        }
                    }

                }
            }

            VariableIndexList = new List<int>();
            foreach (string AnalysisString in ConvertTargetString)
            {
                // Date-assist markers contribute the variables their stored relation uses, and
                // 【変数:$n】 markers contribute n. Column markers and any other markers add nothing.
                if (string.Compare(AnalysisString, 0, "【日付補助", 0, "【日付補助".Length) == 0)
                {
                    VariableIndexList.AddRange(GetVariableIndexOfDateData(AnalysisString));
                }
                else if (string.Compare(AnalysisString, 0, "【変数:$", 0, "【変数:$".Length) == 0)
                {
                    VariableIndexList.AddRange(GetVariableIndexOfString(AnalysisString));
                }
            }

            // Duplicates collapse and the indexes are sorted. For example, markers for $3, $1 and
            // $3 yield [1, 3].
            VariableIndexList = VariableIndexList.Distinct().ToList();            
            VariableIndexList.Sort();
        }

        /// <summary>
        /// 日付補助で使用した変数のIndexのリストを取得する
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private List<int> GetVariableIndexOfDateData(string AnalysisString)
        {
            List<int> UseVariableIndexList = new List<int>();

            int nEditingID;
            // A marker whose ID cannot be read, or whose ID has no stored relation, contributes no
            // indexes.
            if (CWhereCondition.GetEditSQLDateRelationID(AnalysisString, out nEditingID))
            {
                string KeyNumber = nEditingID.ToString();

                if (m_SQLDateRelationList.ContainsKey(KeyNumber))
                {
                    CSQLDateRelationalOperation DateRelation = m_SQLDateRelationList[KeyNumber];

                    // A PERIOD relation can take variables in both its start and end dates. A DATE
                    // relation can take them in its start date and its operand, whose stored index
                    // is shifted by one like the date fields.
                    if (DateRelation.MethodType == SCDBAccessCommon.EMethodType.PERIOD)
                    {
                        if (DateRelation.StartDateComOpe.eDateType == SCDBAccessCommon.ESpecificDateType.VARIABLE)
                        {
                            UseVariableIndexList.AddRange(GetVariableIndexOfDateComOpe(DateRelation.DateUnit, DateRelation.StartDateComOpe));
                        }

                        if (DateRelation.EndDateComOpe.eDateType == SCDBAccessCommon.ESpecificDateType.VARIABLE)
                        {
                            UseVariableIndexList.AddRange(GetVariableIndexOfDateComOpe(DateRelation.DateUnit, DateRelation.EndDateComOpe));
                        }
                    }
                    else if (DateRelation.MethodType == SCDBAccessCommon.EMethodType.DATE)
                    {
                        if (DateRelation.StartDateComOpe.eDateType == SCDBAccessCommon.ESpecificDateType.VARIABLE)
                        {
                            UseVariableIndexList.AddRange(GetVariableIndexOfDateComOpe(DateRelation.DateUnit, DateRelation.StartDateComOpe));
                        }

                        if (DateRelation.CalOpeDateType == SCDBAccessCommon.ESpecificDateType.VARIABLE)
                        {
                            UseVariableIndexList.Add(DateRelation.OperatorVariableIndex + 1);
                        }
                    }
                }
            }

            return UseVariableIndexList;
        }

        /// <summary>
        /// 変数で使用した変数のindexのリストを取得する
        /// </summary>
        /// <param name="eDateUnit"></param>
        /// <param name="sDateComOpe"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private List<int> GetVariableIndexOfDateComOpe(SCDBAccessCommon.EDateUnit eDateUnit, SCDBAccessCommon.SDateComOpe sDateComOpe)
        {
            List<int> UseVariableIndexList = new List<int>();
            // Only the parts the date unit uses are reported; YYYYMM, for example, adds year and
            // month. The +1 moves stored indexes into the numbering of the n in 【変数:$n】, which
            // ConvertVariableData passes to GetCommonVariableValue unchanged. A unit outside the
            // cases adds nothing.
            switch (eDateUnit)
            {
                case SCDBAccessCommon.EDateUnit.YYYYMMDD:
                    UseVariableIndexList.Add(sDateComOpe.nVariableYearIndex + 1);
                    UseVariableIndexList.Add(sDateComOpe.nVariableMonthIndex + 1);
                    UseVariableIndexList.Add(sDateComOpe.nVariableDayIndex + 1);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYYMM:
                    UseVariableIndexList.Add(sDateComOpe.nVariableYearIndex + 1);
                    UseVariableIndexList.Add(sDateComOpe.nVariableMonthIndex + 1);
                    break;
                case SCDBAccessCommon.EDateUnit.YYYY:
                    UseVariableIndexList.Add(sDateComOpe.nVariableYearIndex + 1);
                    break;
                case SCDBAccessCommon.EDateUnit.MMDD:
                    UseVariableIndexList.Add(sDateComOpe.nVariableMonthIndex + 1);
                    UseVariableIndexList.Add(sDateComOpe.nVariableDayIndex + 1);
                    break;
                case SCDBAccessCommon.EDateUnit.MM:
                    UseVariableIndexList.Add(sDateComOpe.nVariableMonthIndex + 1);
                    break;
                case SCDBAccessCommon.EDateUnit.DD:
                    UseVariableIndexList.Add(sDateComOpe.nVariableDayIndex + 1);
                    break;
            }

            return UseVariableIndexList;
        }

        /// <summary>
        /// 文字列から変数のIndexのリストを取得する
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private List<int> GetVariableIndexOfString(string AnalysisString)
        {
            List<int> UseVariableIndexList = new List<int>();

            try
            {
                int Index;
                // The number sits between the 【変数:$ prefix and the closing bracket. For "【変数:$12】"
                // the substring starts at 5 and is 2 long, giving 12. A non-numeric body adds
                // nothing, and the catch turns any exception into an empty result.
                if (int.TryParse(AnalysisString.Substring("【変数:$".Length, AnalysisString.Length - "【変数:$".Length - 1), out Index))
                {
                    UseVariableIndexList.Add(Index);
                }
            }
            catch
            {
                
            }

            return UseVariableIndexList;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 引数のSQL文に対して、変数を変換する
        /// </summary>
        /// <param name="SQLContents"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        public string ConvertSQLContentOnlyVariable(string SQLContents)
        {
            // Only 【変数:$n】 markers are replaced; every other character, including other bracketed
            // markers, is copied unchanged. fAnalysis is true while a variable marker's text is
            // being collected into AnalysisString.
            StringBuilder   NewSQLContents  = new StringBuilder();
            StringBuilder   AnalysisString  = null;
            bool            fAnalysis       = false;
            for (int i = 0; i < SQLContents.Length; i++)
            {
                if (fAnalysis)
                {
                    if (SQLContents[i] == (char)0x3011)
                    {
                        AnalysisString.Append(SQLContents[i]);
                        // The collected marker is converted at its closing bracket. If
                        // ConvertVariableData cannot resolve it, the marker text itself is written
                        // back.
                        NewSQLContents.Append(ConvertVariableData(AnalysisString).ToString());
                        AnalysisString  = null;
                        fAnalysis = false;
                    }
                    else
                    {
                        AnalysisString.Append(SQLContents[i]);
                    }
                }
                else
                {
                    if (SQLContents[i] == (char)0x3010)
                    {
                        // string.Compare with an index and length tests whether the prefix starts
                        // at i without building a substring. A remainder shorter than the prefix
                        // does not compare equal.
                        if (string.Compare(SQLContents, i, "【変数:$", 0, "【変数:$".Length) == 0)
                        {
                            fAnalysis = true;
                            AnalysisString  = new StringBuilder();
                            AnalysisString.Append("【変数:$");
                            // Jumps to the last prefix character, so the loop's increment
                            // continues right after "$". The prefix itself is already in
                            // AnalysisString.
                            i = i + "【変数:$".Length- 1;
                        }
                        else
                        {
                            NewSQLContents.Append(SQLContents[i]);
                        }
                    }
                    else
                    {
                        NewSQLContents.Append(SQLContents[i]);
                    }
                }
            }

            return NewSQLContents.ToString();
        }

        #region 内部処理関数
        //-----------------------------------------------------------------
        /// <summary>
        /// SQL文を置換する
        /// </summary>
        /// <param name="SqlSentence">置換したいSQL文</param>
        /// <param name="delegateConvertDBAString">変換デリゲート</param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder ConvertSqlSentence(string SqlSentence, ConvertDBAString delegateConvertDBAString)
        {
            // Characters outside a marker are copied as they are. A 【 starts collecting, and only
            // a marker closed by 】 is passed to the delegate, whose result replaces it. For
            // example, "a【x【カラム名:...】" keeps "a【x" as written and converts only the second marker.
            StringBuilder NewSqlSentence = new StringBuilder();
            for (int i = 0; i < SqlSentence.Length; i++)
            {
                if (0x3010 == SqlSentence[i])
                {
                    StringBuilder AnalysisString = new StringBuilder();
                    AnalysisString.Append(SqlSentence[i]);
                    // Moves past the opening bracket before the inner loop. The inner loop stops
                    // on the closing bracket or just before a new opening one, and the outer
                    // increment steps on from there.
                    i++;

                    for (; i < SqlSentence.Length; i++)
                    {
                        if (0x3011 == SqlSentence[i])
                        {
                            AnalysisString.Append(SqlSentence[i]);
                            AnalysisString = delegateConvertDBAString(AnalysisString);
                            break;
                        }
                        else if (0x3010 == SqlSentence[i])
                        {
                            i--;
                            break;
                        }
                        else
                        {
                            AnalysisString.Append(SqlSentence[i]);
                        }
                    }

                    // The collected fragment is appended in every case. Converted markers are
                    // replaced; fragments abandoned at a new 【 or cut off by the end of the text
                    // keep their original characters.
                    NewSqlSentence.Append(AnalysisString);
                }
                else
                {
                    NewSqlSentence.Append(SqlSentence[i]);
                }
            }

            return NewSqlSentence;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 運転モードがUIモードのSQL文に置換する
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder ConvertOfUImodeSqlSentence(StringBuilder AnalysisString)
        {
            StringBuilder NewSqlString = new StringBuilder();
            // Handles only column markers; date-assist and variable markers are returned as they
            // came in.
            if (string.Compare(AnalysisString.ToString(), 0, "【カラム名:", 0, "【カラム名:".Length) == 0)
            {
                NewSqlString = ConvertColumnData(AnalysisString);
            }
            else
            {
                NewSqlString = AnalysisString;
            }

            return NewSqlString;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// カラム名を置換する
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder ConvertColumnData(StringBuilder AnalysisString)
        {
            // The marker itself is the fallback result, returned unchanged when it does not parse
            // under the instance's schema flag.
            StringBuilder NewSqlString      = AnalysisString;
            string SchemaName               = "";
            string TableName                = "";
            string ColumnName               = "";
            if (AnalysisColumnData( AnalysisString,
                                    m_fIsExistSchemaName,
                                    m_cSchemaMngr.DBMS.Quotation,
                                    ref SchemaName,
                                    ref TableName,
                                    ref ColumnName))
            {
                string DBTableName;
                string DBColumnName;
                m_cSchemaMngr.GetDBColumnName(SchemaName, TableName, ColumnName, out DBTableName, out DBColumnName);

                // Builds the qualified column from the parsed table and column names. The schema
                // qualifier is added only when the table's physical name equals the parsed one.
                NewSqlString = CreateSelectColumnName(SchemaName, TableName, DBTableName, ColumnName);

                //バグ修正
                //指定した列は年月型列であり年月日補助関数を使用する場合、
                //指定した列を年月日補助関数を使用してSELECT句を作成できるようにする
                if (m_cSchemaMngr.DBMS.CanUsedDateAssistFunction())
                {
                    // When schema names are off, the "名前なし" placeholder from AnalysisColumnData is
                    // replaced by an empty schema before the attribute lookup.
                    if (!m_fIsExistSchemaName)
                    {
                        SchemaName      = string.Empty;
                    }
                    
                    string         ColumnAttribute    = string.Empty;
                    //指定されたカラムの属性を取得する    
                    //属性が年月型であるかの判定
                    if (m_cSchemaMngr.GetColumnAttrName(SchemaName , TableName, ColumnName, ref ColumnAttribute)
                        && m_cSchemaMngr.DBMS.IsDatePeriodType(ColumnAttribute))
                    {
                        //文章作成                    
                        if (TableName == DBTableName)
                        {   
                            // When the DBMS reports the column's attribute as a period type, the
                            // plain column reference is replaced by the DBMS's date-assist
                            // expression. This follows the same table-name rule as the
                            // four-argument CreateSelectColumnName.
                            NewSqlString    = new StringBuilder(m_cSchemaMngr.DBMS.ConvertColumnData(SchemaName,TableName,ColumnName));
                        }
                        else
                        {
                            //「TableName」と「DBTableName」が異なる場合はSchemaNameをnullで渡す
                            NewSqlString    = new StringBuilder(m_cSchemaMngr.DBMS.ConvertColumnData(null,DBTableName,ColumnName));
                        }
                    }
                }
            }

            return NewSqlString;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 日付補助の置換処理
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder ConvertDateData(StringBuilder AnalysisString)
        {
            // The marker is returned unchanged when its ID cannot be read or has no stored
            // relation.
            StringBuilder NewSqlString = AnalysisString;

            {
                int nEditingID;
                if (CWhereCondition.GetEditSQLDateRelationID(AnalysisString.ToString(), out nEditingID))
                {
                    string KeyNumber = nEditingID.ToString();
                    
                    if (m_SQLDateRelationList.ContainsKey(KeyNumber))
                    {
                        //変数置換
                        string TransValue;
                        // For a start date bound to variables, year, month and day are each
                        // fetched with the stored index plus one. A failed lookup leaves that
                        // part's earlier value. The edited date is written back into the stored
                        // relation, so the filled values stay in m_SQLDateRelationList after this
                        // call.
                        if (null != m_cVariableMngr && m_SQLDateRelationList[KeyNumber].StartDateComOpe.eDateType == SCDBAccessCommon.ESpecificDateType.VARIABLE)
                        {
                            SCDBAccessCommon.SDateComOpe StartDateComOpe = m_SQLDateRelationList[KeyNumber].StartDateComOpe;
                            if (m_cVariableMngr.GetCommonVariableValue(StartDateComOpe.nVariableYearIndex + 1, out TransValue))
                            {
                                StartDateComOpe.VariableYear = TransValue;
                            }

                            if (m_cVariableMngr.GetCommonVariableValue(StartDateComOpe.nVariableMonthIndex + 1, out TransValue))
                            {
                                StartDateComOpe.VariableMonth = TransValue;
                            }

                            if (m_cVariableMngr.GetCommonVariableValue(StartDateComOpe.nVariableDayIndex + 1, out TransValue))
                            {
                                StartDateComOpe.VariableDay = TransValue;
                            }
                            m_SQLDateRelationList[KeyNumber].StartDateComOpe = StartDateComOpe;
                        }

                        // Only PERIOD relations fill an end date. Every other method type takes
                        // this else branch, which fills OperatorVariableString from the operand's
                        // variable index when the lookup succeeds, without reading CalOpeDateType.
                        if (m_SQLDateRelationList[KeyNumber].MethodType == SCDBAccessCommon.EMethodType.PERIOD)
                        {
                            //変数置換
                            if (null != m_cVariableMngr && m_SQLDateRelationList[KeyNumber].EndDateComOpe.eDateType == SCDBAccessCommon.ESpecificDateType.VARIABLE)
                            {
                                SCDBAccessCommon.SDateComOpe EndDateComOpe = m_SQLDateRelationList[KeyNumber].EndDateComOpe;
                                if (m_cVariableMngr.GetCommonVariableValue(EndDateComOpe.nVariableYearIndex + 1, out TransValue))
                                {
                                    EndDateComOpe.VariableYear = TransValue;
                                }

                                if (m_cVariableMngr.GetCommonVariableValue(EndDateComOpe.nVariableMonthIndex + 1, out TransValue))
                                {
                                    EndDateComOpe.VariableMonth = TransValue;
                                }

                                if (m_cVariableMngr.GetCommonVariableValue(EndDateComOpe.nVariableDayIndex + 1, out TransValue))
                                {
                                    EndDateComOpe.VariableDay = TransValue;
                                }

                                m_SQLDateRelationList[KeyNumber].EndDateComOpe = EndDateComOpe;
                            }
                        }
                        else
                        {
                            //変数置換
                            if ((null != m_cVariableMngr) &&
                                m_cVariableMngr.GetCommonVariableValue(
                                    m_SQLDateRelationList[KeyNumber].OperatorVariableIndex + 1, out TransValue))
                            {
                                m_SQLDateRelationList[KeyNumber].OperatorVariableString = TransValue;
                            }
                        }

                        // The final text comes from the DBMS object, which receives the original
                        // marker and the relation with its variable fields filled in.
                        NewSqlString = new StringBuilder(
                            m_cSchemaMngr.DBMS.ConvertSqlDateRlationalOperation(
                                AnalysisString.ToString(), m_SQLDateRelationList[KeyNumber]));
                    }
                }
            }

            return NewSqlString;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 共通変数の置換処理
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder ConvertVariableData(StringBuilder AnalysisString)
        {
            // A copy of the marker is kept as the result for every case where no value is found.
            // The two Remove calls below change the caller's builder in place, so "【変数:$7】" is
            // left as just "7".
            StringBuilder NewSqlString      = new StringBuilder(AnalysisString.ToString());

            AnalysisString      = AnalysisString.Remove(0, "【変数:$".Length);
            AnalysisString      = AnalysisString.Remove(AnalysisString.Length - 1, 1);
            try
            {
                // int.Parse throws on a non-numeric body, and the catch then keeps the original
                // marker. The same catch also covers any exception from the variable manager
                // calls.
                int nIndex          = int.Parse(AnalysisString.ToString());

                string TransValue;
                // When the manager has no value for the index, the marker stays in the text.
                // Otherwise the no-check flag chooses between ConvertSQLItem's form and the raw
                // value.
                if (m_cVariableMngr.GetCommonVariableValue(nIndex, out TransValue))
                {
                    bool fNoCheck;
                    m_cVariableMngr.GetValueNoCheckFlag(nIndex, out fNoCheck);
                    if (!fNoCheck)
                    {
                        // チェック対象の変数は、文字列として括る
                        NewSqlString        = new StringBuilder(SCDBAccessCommon.ConvertSQLItem(TransValue));
                    }
                    else
                    {
                        // チェック対象外は素値が返ってくるとする
                        NewSqlString        = new StringBuilder(TransValue);
                    }
                }
            }
            catch
            {
                //sys.var.XXXXの場合には認識できない
            }

            return NewSqlString;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// 運転モードがSQLモードのSQL文に置換する
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder ConvertOfSQLModeSentence(StringBuilder AnalysisString)
        {
            StringBuilder NewSqlString = new StringBuilder();
            // Converts column and date-assist markers. 【変数:$n】 markers and anything else pass
            // through unchanged.
            if (string.Compare(AnalysisString.ToString(), 0, "【カラム名:", 0, "【カラム名:".Length) == 0)
            {
                NewSqlString = ConvertColumnData(AnalysisString);
            }
            else if (string.Compare(AnalysisString.ToString(), 0, "【日付補助", 0, "【日付補助".Length) == 0)
            {
                NewSqlString = ConvertDateData(AnalysisString);
            }
            else
            {
                NewSqlString = AnalysisString;
            }

            return NewSqlString;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// SQL文を作成する時のSQL文に置換する
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder ConvertOfCreateSqlSentence(StringBuilder AnalysisString)
        {
            StringBuilder NewSqlString = new StringBuilder();
            // Handles all three marker kinds. The prefix tests are exact and case-sensitive, and
            // an unknown marker passes through unchanged.
            if (string.Compare(AnalysisString.ToString(), 0, "【カラム名:", 0, "【カラム名:".Length) == 0)
            {
                NewSqlString = ConvertColumnData(AnalysisString);
            }
            else if (string.Compare(AnalysisString.ToString(), 0, "【日付補助", 0, "【日付補助".Length) == 0)
            {
                NewSqlString = ConvertDateData(AnalysisString);
            }
            else if (string.Compare(AnalysisString.ToString(), 0, "【変数:$", 0, "【変数:$".Length) == 0)
            {
                NewSqlString = ConvertVariableData(AnalysisString);
            }
            else
            {
                NewSqlString = AnalysisString;
            }

            return NewSqlString;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// カラム情報の解析
        /// </summary>
        /// <param name="AnalysisString"></param>
        /// <param name="fIsExistSchemaName"></param>
        /// <param name="Quotation"></param>
        /// <param name="SchemaName"></param>
        /// <param name="TableName"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        public static bool AnalysisColumnData(
                                              StringBuilder AnalysisString,
                                              bool fIsExistSchemaName,
                                              string Quotation,
                                              ref string SchemaName,
                                              ref string TableName,
                                              ref string ColumnName)
        {
            // Parses a column marker made of quoted names separated by periods after the 【カラム名:
            // prefix; only the first character of Quotation is used as the quote mark. The ref
            // parameters are left untouched when parsing fails early or the part count does not
            // fit. They are already set when only the length check fails.
            StringBuilder BuildString = new StringBuilder();
            List<string> TempString = new List<string>();

            bool fResult = true;
            // The scan stops before the last character, the closing bracket. Every name must start
            // with the quote character, and any other character in that position fails the parse.
            for (int i = "【カラム名:".Length; i < AnalysisString.Length - 1; i++)
            {
                //クォーテーションチェック
                if (Quotation[0] == AnalysisString[i])
                {
                    // BuildString is reset for each quoted name, and the inner loop collects
                    // characters up to the next quote character.
                    BuildString.Length = 0;

                    i++;

                    //クォーテーションで囲まれた文字列を作成
                    for (; i < AnalysisString.Length - 1; i++)
                    {
                        if (Quotation[0] == AnalysisString[i])
                        {
                            break;
                        }
                        else
                        {
                            BuildString.Append(AnalysisString[i]);
                        }
                    }
                    // Steps past the closing quote. Unless this is the end of the body, the next
                    // character must be a period, and the outer loop's increment then skips that
                    // period.
                    i++;

                    //最後の文字がピリオドであるかの判定
                    if (i < AnalysisString.Length - 1)
                    {
                        //ピリオド判定
                        if ('.' != AnalysisString[i])
                        {
                            fResult = false;
                            break;
                        }
                    }

                    //情報リストへ追加
                    TempString.Add(BuildString.ToString());
                }
                else
                {
                    fResult = false;
                    break;
                }
            }

            if (fResult)
            {
                if (fIsExistSchemaName && TempString.Count == 3)
                {
                    //スキーマ名、テーブル名、カラム名に変換
                    SchemaName = TempString[0];
                    TableName = TempString[1];
                    // The length check rejects text the scan tolerated, such as a missing final
                    // quote. With quote " and names S, T and C, 【カラム名:"S"."T"."C"】 has 18
                    // characters: 3 name characters, 6 quotes, 2 periods, the 6-character prefix
                    // and 1 closing bracket.
                    ColumnName = TempString[2];

                    //文字数の比較、文字数が一致しない場合はエラー
                    if (AnalysisString.Length !=
                        SchemaName.Length + TableName.Length + ColumnName.Length +
                        2 * TempString.Count + TempString.Count - 1 + "【カラム名:".Length + 1)
                    {
                        fResult = false;
                    }
                }
                else if (!fIsExistSchemaName && 2 == TempString.Count)
                {
                    //スキーマ名、テーブル名、カラム名に変換
                    SchemaName = "名前なし";
                    // Without schema names exactly two parts are required, and the schema is set
                    // to "名前なし". The same length rule applies, with two names, one period and four
                    // quotes.
                    TableName = TempString[0];
                    ColumnName = TempString[1];

                    //文字数の比較、文字数が一致しない場合はエラー
                    if (AnalysisString.Length !=
                        TableName.Length + ColumnName.Length +
                        2 * TempString.Count + TempString.Count - 1 + "【カラム名:".Length + 1)
                    {
                        fResult = false;
                    }
                }
                else
                {
                    // A part count that does not fit the schema flag, for example three parts
                    // while schema names are off, fails the parse.
                    fResult = false;
                }
            }

            return fResult;
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// AS句を作る文章
        /// </summary>
        /// <param name="SynonymnName"></param>
        /// <returns></returns>
        //-----------------------------------------------------------------
        private StringBuilder CreateAsPhrase(string SynonymnName)
        {
            // Produces as "name" for the select list. SqlSentence puts one space between the
            // column expression and this phrase.
            StringBuilder Phrase = new StringBuilder();
            Phrase.Append(STR_AS);
            Phrase.Append(" ");
            Phrase.Append("\"");
            Phrase.Append(SynonymnName);
            Phrase.Append("\"");

            return Phrase;
        }
        #endregion

        #region 定数
        /// <summary>
        /// Format strings for AppendSumMethod; {0} receives the full column expression.
        /// </summary>
        private const string SUM_FORMAT             = "SUM({0})";
        private const string COUNT_FORMAT           = "COUNT({0})";
        private const string AVARAGE_FORMAT         = "AVG({0})";
        private const string MAXIMUM_FORMAT         = "MAX({0})";
        private const string MINIMUM_FORMAT         = "MIN({0})";
        private const string AS_FHASE_FORMAT        = "as \"{0}\"";
        #endregion

        #region プロパティ
        /// <summary>
        /// プロダクトタイプ
        /// </summary>
        public string ProductType
        {
            get { return m_ProductType; }
            set { this.m_ProductType = value; }
        }

        /// <summary>
        /// 選択テーブルリストを返すプロパティ
        /// </summary>
        public List<SCDBAccessCommon.SSelectTable> SelectedTableList
        {
            // Returns the live list, so a caller's additions and removals change this instance
            // directly. The copy constructor gives independent lists.
            get { return m_SelectedTableList; }
        }

        /// <summary>
        /// 結合条件リストを返すプロパティ
        /// </summary>
        public List<SCDBAccessCommon.SJoinCondition> JoinConditionList
        {
            get { return m_JoinConditionList; }
        }

        /// <summary>
        /// オートサーチの検索タイプのプロパティ
        /// </summary>
        public EAutoSearchType AutoSearch
        {
            get { return m_eAutoSearch; }
            set { m_eAutoSearch = value; }
        }

        /// <summary>
        /// 選択カラムリストを返すプロパティ
        /// </summary>
        public List<SCDBAccessCommon.SColumnSelectInfo> SelectedColumnList
        {
            get { return m_SelectedColumnList; }
        }

        /// <summary>
        /// 重複データを削除フラグを返すプロパティ
        /// </summary>
        public bool DeleteRepeat
        {
            get { return m_fDeleteRepeat; }
            set { m_fDeleteRepeat = value; }
        }   

        /// <summary>
        ///　結果表示テーブルリストを返すプロパティ
        /// </summary>
        public List<SCDBAccessCommon.STableName> ShowShowTableList
        {
            get { return m_ShowTableList; }
        }

        /// <summary>
        /// カラムセレクトフォームを表示するかどうかのプロパティ
        /// </summary>
        public bool IsShowColumnSelectFrm
        {
            get { return m_fIsShowColumnSelectFrm; }
            set { this.m_fIsShowColumnSelectFrm = value; }
        }   

        /// <summary>
        /// where条件を返すプロパティ
        /// </summary>
        public string WhereConditionString
        {
            get { return m_WhereConditionString; }
            set { m_WhereConditionString = value; }
        }
        
        /// <summary>
        /// カラム日付関係演算リストを返すプロパティ
        /// </summary>
        public Dictionary<string, CSQLDateRelationalOperation> SQLDateRelationList
        {
            get { return m_SQLDateRelationList; }
        }

        /// <summary>
        /// 日付補助クラスのAutoIDを取得、設定のプロパティ
        /// </summary>
        public int SQLDateRelationID
        {
            get { return m_nSQLDateRelationID; }
            set { this.m_nSQLDateRelationID = value; }
        }

        /// <summary>
        /// 件数表示SQL文を返すプロパティ
        /// </summary>
        public string CountSqlSentence
        {
            get
            {
                // Builds the count query from the select expressions without their AS phrases,
                // plus the same FROM, WHERE, GROUP BY and ORDER BY text as SqlSentence, whatever
                // ModeType is. The result has the shape SELECT count(*) From (\r\nSELECT ... FROM
                // ...\r\n) wk.
                StringBuilder Phrase = new StringBuilder(STR_PRE_COUNT_CONFIRM);

                Phrase.Append("\r\n");

                Phrase.Append(STR_SELECT);
                for (int i = 0; i < m_SelectPhraseList.Count; i++)
                {
                    Phrase.Append(m_SelectPhraseList[i].SelectPhase);
                    Phrase.Append(",");
                }
                // The comma after the last select entry is the final character at this point, so
                // one Remove drops it.
                Phrase.Remove(Phrase.Length - 1, 1);    // "," の削除
                Phrase.Append("\r\n");

                GetOnAndAfterFromPhase(Phrase);

                Phrase.Append(")");
                Phrase.Append(" ");
                Phrase.Append(STR_WK);

                return Phrase.ToString();                
            }
        }

        /// <summary>
        /// SQL文を返すプロパティ
        /// </summary>
        public string SqlSentence
        {
            get
            {
                StringBuilder Phrase = new StringBuilder();

                // In SQL mode the stored sentence is returned as typed, with its markers
                // unconverted. Conversion is done by separate calls such as CompleteConvertSQL or
                // ConvertSqlSentenceForSqlMode.
                if (SCDBAccessCommon.EModeType.SQL_MODE == ModeType)
                {
                    Phrase.Append(m_SqlModeSentence);
                }
                else
                {
                    // Without any select entry or any FROM text the result is an empty string.
                    // Otherwise the output is, schematically, SELECT\r\n\tT1.X as
                    // "Qty",\r\n\tT1.Y\r\nFROM\r\n\tT1\r\n. WHERE, GROUP BY and ORDER BY clauses
                    // follow when their builders hold text.
                    if ((m_SelectPhraseList.Count != 0) && (m_FromPhrase.Length != 0))
                    {
                        Phrase.Append(STR_SELECT);
                        foreach (CSelectPhase Phrases in m_SelectPhraseList)
                        {
                            Phrase.Append(Phrases.SelectPhase);
                            // The AS phrase is written only when SetSelectPhrase chose an alias,
                            // separated from the column by one space.
                            if (0 != Phrases.AsPhase.Length)
                            {
                                Phrase.Append(" ");
                                Phrase.Append(Phrases.AsPhase);
                            }

                            Phrase.Append(",");
                        }
                        Phrase.Remove(Phrase.Length - 1, 1);    // "," の削除

                        Phrase.Append("\r\n");

                        GetOnAndAfterFromPhase(Phrase);
                    }
                }

                return Phrase.ToString();
            }
        }

        /// <summary>
        /// AS句のないSQL文を返すプロパティ
        /// </summary>
        public string SqlSentenceWithoutAsPhrase
        {
            get
            {
                StringBuilder Phrase = new StringBuilder();

                if (SCDBAccessCommon.EModeType.SQL_MODE == ModeType)
                {
                    Phrase.Append(m_SqlModeSentence);
                }
                else
                {
                    // Assembled like SqlSentence but without the AS phrases, leaving the bare
                    // column expressions. In SQL mode it also returns the stored sentence
                    // unchanged.
                    if ((m_SelectPhraseList.Count != 0) && (m_FromPhrase.Length != 0))
                    {
                        Phrase.Append(STR_SELECT);
                        foreach (CSelectPhase Phrases in m_SelectPhraseList)
                        {
                            Phrase.Append(Phrases.SelectPhase);
                            Phrase.Append(",");
                        }
                        Phrase.Remove(Phrase.Length - 1, 1);    // "," の削除

                        Phrase.Append("\r\n");

                        GetOnAndAfterFromPhase(Phrase);
                    }
                }

                return Phrase.ToString();
            }
        }


        /// <summary>
        /// 運転モードがSQLモードの時、入力されたSQL文章を表示、取得するプロパティ
        /// </summary>
        public String SqlModeSentence
        {
            get
            {
                return m_SqlModeSentence;
            }
            set
            {
                m_SqlModeSentence = value;
            }
        }

        /// <summary>
        /// 実行文章のプロパティ
        /// </summary>
        public String ExeSentence
        {
            get
            {
                return m_ExeSentence;
            }
            set
            {
                this.m_ExeSentence = value;
            }
        }
        #endregion

        #region NSDN特化機能

        private void GetOnAndAfterFromPhase(StringBuilder Phrase)
         {
            // Appends FROM and then the remaining clauses to the caller's builder. Each clause
            // builder writes "\r\n\t" before every item, so each keyword is followed by one item
            // per indented line.
            Phrase.Append(STR_FROM);

            Phrase.Append(m_FromPhrase);
            // Drops the trailing comma written by the last FROM item.
            Phrase.Remove(Phrase.Length - 1, 1);    // "," の削除

            Phrase.Append("\r\n");

            //WHERE句の作成
            string WherePhrase = m_WherePhrase.ToString().Trim();
            // The where text is trimmed, which removes its leading line break and tab, and is then
            // written on its own indented line. An empty or whitespace-only where text adds no
            // WHERE clause.
            if (0 < WherePhrase.Length)
            {
                Phrase.Append(STR_WHERE);
                Phrase.Append("\r\n");

                Phrase.Append("\t");

                Phrase.Append(WherePhrase);
                Phrase.Append("\r\n");
            }
            
            //GROUP BY句の作成
            if (0 < m_GroupByPhrase.Length)
            {
                // The GROUP BY and ORDER BY builders end with a comma after their last item,
                // removed right after appending. An empty builder adds no clause.
                Phrase.Append(STR_GROUPBY);
                Phrase.Append(m_GroupByPhrase);
                Phrase.Remove(Phrase.Length - 1, 1);    // "," の削除

                Phrase.Append("\r\n");
            }

            //ORDER BY句の作成
            if (0 < m_OrderByPhrase.Length)
            {
                Phrase.Append(STR_ORDERBY);
                Phrase.Append(m_OrderByPhrase);
                Phrase.Remove(Phrase.Length - 1, 1);    // "," の削除

                Phrase.Append("\r\n");
            }
         }

        #endregion

    }
}
