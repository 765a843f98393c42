/*
 * Lets the user give display names to the tables and columns of a connected ODBC data source, keep
 * them in an in-memory schema manager, and save, export or import them. The left tree lists
 * schemas, and tables under them, and it is filled by Connection or ConnectOtherDataSource.
 * Selecting a node runs LoadGridView, which rebuilds the grid from m_cSchemaMngr, loading tables
 * or columns on first use. Before a selection change, SaveGridView writes the grid back into the
 * same manager. m_fUpdate marks unsaved edits, and export, import, reconnect and close ask to save
 * first, each moving focus to the tree beforehand to end an open cell edit. Save, export, import
 * and connect each write an operation-history entry in a finally block.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Globalization;

namespace DRAVAVEX.DorriNia
{
  /// <summary>
  /// エイリアス（SPEC）ファイル(*.xml)の変換(仕様設定)
  /// </summary>
  public partial class CDataSourceMngrFrm : Form
  {
    #region 定数

    // 一覧グリッドビュータイトル
    private const string STR_NO = "No";
    /// <summary>
    /// Header of the grid's second column in the table view; CreateTableGridView fills it by
    /// position.
    /// </summary>
    private const string STR_TABLE_TYPE = "分類";
    private const string STR_DB_TABLE = "DBテーブル名";
    private const string STR_DB_COLUMN = "カラム名";

    /// <summary>
    /// Caption formats for lblDataSourceType: {0} is the schema node text and {1} the table node
    /// text.
    /// </summary>
    private const string SELECT_TABLE_FORMAT = "選択スキーマ：{0}";
    private const string SELECT_COLUMN_FORMAT = "選択スキーマ：{0}  選択テーブル：{1}";

    // 列幅
    private const int NO_WIDTH = 60;
    /// <summary>
    /// Column widths in pixels; the display-name columns reuse the DB name widths, so both halves
    /// of a row line up.
    /// </summary>
    private const int TABLE_TYPE_WIDTH = 60;
    private const int DB_TABLE_WIDTH = 220;
    private const int DB_COLUMN_WIDTH = 220;

    // テーブル一覧の列番号
    private const int TABLE_COL_TABLENAME = 2;
    /// <summary>
    /// Cell indexes in the table view built by CreateTableGridView (0 No, 1 type, 2 DB table, 3
    /// editable name); SaveTableGridView reads rows through these.
    /// </summary>
    private const int TABLE_COL_USERTABLENAME = 3;

    // カラム一覧の列番号
    private const int COLUMN_COL_COLUMNNAME = 1;
    /// <summary>
    /// Cell indexes in the column view built by CreateColumnGridView (0 No, 1 DB column, 2 editable
    /// name); the two-argument SaveTableGridView reads rows through these.
    /// </summary>
    private const int COLUMN_COL_USERCOLUMNNAME = 2;

    // メッセージ
    private const string ERR_IS_SAVE_SPEC_FILE = "設定した内容を保存しますか？";
    // 同じ名称が既に存在するエラーメッセージ
    private const string ERR_DATAGRID_SAME_VALUE = "{0}は、既に存在しています。\n{1}に変更してもよろしいですか？";
    /// <summary>
    /// Suffix format used by GetNotSameName: for "Sales" and 2 it gives "Sales(2)".
    /// </summary>
    private static string STR_SAME_NAME_FORMAT = "{0}({1})";

    /// <summary>
    /// Inserted into CONF_ALLCLEAR_MESSAGE_FORMAT by ButtonAllClear, chosen by whether a column or
    /// table grid is shown.
    /// </summary>
    private const string STR_COLUMN_NAME = "カラム名";
    private const string STR_TABLE_NAME = "テーブル名";
    private const string CONF_ALLCLEAR_MESSAGE_FORMAT = "現在の表示{0}をクリアして、DBMS上の名称に戻してもよろしいですか？";
        
    /// <summary>
    /// Confirmation shown by AllClear before the manager's DBInfomationClear runs.
    /// </summary>
    private const string CONF_CANCEL_MESSAGE = "これまでに設定したすべての情報を、初期の状態に戻します。\nよろしいですか？";

    // 検索対象がありません。
    private const string MSG_NOT_SEARCH_TARGET = "検索対象がありません。";
    
    /// <summary>
    /// Text of the single placeholder child that SetSchemaToTreeView puts under each schema;
    /// CreateTableGridView replaces the children only when it finds exactly one child with this
    /// text.
    /// </summary>
    private const string STR_VIRTUAL_NODENAME = "";

    private const string STR_FILE_FILTER = "xmlファイル|*.xml|すべてのファイル|*.*";
    private const string SAVE_DATASOURCE_MESSAGE = "仕様設定の保存が正常に終了しました。";
    private const string NOT_SAVE_DATASOURCE_MESSAGE = "問題が検出されたため、仕様設定の保存を中止しました。";
    private const string COMPLETE_WRITE_EXPORT_FILE = "別名設定ファイルの出力が正常に終了しました。";
    /// <summary>
    /// {0} is the data source name read from the import file and {1} the current connection's; Yes
    /// imports anyway, No reconnects, Cancel stops.
    /// </summary>
    private const string DIFFELENT_DATASOUECE_MESSAGE = "指定した別名設定ファイルのデータソース名<{0}>が、現在接続しているデータソース名<{1}>と異なっています。\n\n「はい」      :処理を継続します。\n「いいえ」    :データソースを切り替えます。\n「キャンセル」:処理を中止します。";
    
    /// <summary>
    /// On Yes the import result CSV is started as a process.
    /// </summary>
    private const string COMPLETE_READ_IMPORT_FILE = "インポートが正常に終了しました。\nインポート結果を表示しますか？";

    #endregion

    #region 変数

    /// <summary>
    /// Static, so the last import/export folder is shared by every instance of this form; set on
    /// Load from SpecFileDefaultDirectory and moved after a successful export or import.
    /// </summary>
    private static string m_SynonymnFileDirectory = null;

    private List<SCDBAccessCommon.STableName> m_TableNameList = new List<SCDBAccessCommon.STableName>();
    private List<SCDBAccessCommon.STableName> m_ViweNameList = new List<SCDBAccessCommon.STableName>();
    private List<SCDBAccessCommon.STableName> m_SynonymNameList = new List<SCDBAccessCommon.STableName>();

    // スキーマ情報管理クラス
    private CSchemaMngr m_cSchemaMngr;

    // CDBASourceDataInfoクラス
    private CDBASourceDataInfo m_cDBASourceDataInfo = new CDBASourceDataInfo();

    // 編集対象のカラムNo
    private int m_nEditTargetColumnNo;

    /// <summary>
    /// True when display names may differ from the saved file; set by cell edits, ButtonAllClear,
    /// AllClear, import and the spec-mismatch reload, cleared only by a SAVE or DELETE result in
    /// SaveSpecificFile.
    /// </summary>
    private bool m_fUpdate;

    /// <summary>
    /// Guards the one-time attachment of the context menu handlers in
    /// dgvDataSourceList_EditingControlShowing.
    /// </summary>
    private bool m_fIsSetContextEvent;

    // データグリッドビューで選択されているテキストボックス
    DataGridViewTextBoxEditingControl m_SelectDgvTb;

    /// <summary>現在表示中のセルの行数</summary>
    private int m_nCurrentCellRowIndex;
    #endregion
    
    #region フォームの初期化

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="cDBASourceDataInfo">CDBASourceDataInfoクラス</param>
    public CDataSourceMngrFrm(CDBASourceDataInfo cDBASourceDataInfo, SCDBAccessCommon.SODBCConnectInfo sODBCConnectInfo)
    {
      // Must run before Initialize, which sets images and colours on the controls this creates.
      InitializeComponent();
      m_cDBASourceDataInfo = cDBASourceDataInfo;
      // The manager is only constructed here; it is connected later by Connection.
      m_cSchemaMngr = new CSchemaMngr( sODBCConnectInfo );

      // Sets title, toolbar images and header colours; data loading waits for Connection and the
      // Load event.
      Initialize();
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Initialize()
    {
      // フォームの拡大率の設定
      AutoScaleMode = AutoScaleMode.Dpi;

      // Form Title
      Text = "DataNature Smart 別名設定";

      //--------------------
      // ボタンの設定
      //--------------------
      // データソースを開くボタン
      tsbSourceDataConnect.Image = DRAVAVEX.DorriNia.Properties.Resources.K79_16px;
      // 仕様保存ボタン
      tsbSave.Image = DRAVAVEX.DorriNia.Properties.Resources.K00_16px;
      // ヘルプボタン
      tsbHelp.Image = DRAVAVEX.DorriNia.Properties.Resources.K54_16px;

      // 背景色の設定
      plDataSource.BackColor = plDataSourceType.BackColor = SCDBAccessCommon.SubTitleBackColor;
      // フォアカラーの設定
      lblDataSource.ForeColor = lblDataSourceType.ForeColor = SCDBAccessCommon.SubTitleForeColor;
    }

    /// <summary>
    /// フォームにデータベースの情報、DNESPECの有無を表示
    /// </summary>
    private void FormInitialize()
    {
      // DBの情報をフォームのステータスバーに表示
      SCDBAccessCommon.SDataBaseInfo sDBInfo = m_cSchemaMngr.GetDataBaseInfo();

      // Status bar text in the form "name:product(version)", taken from the manager's database
      // info.
      slblDataBaseInfo.Text = string.Format("{0}:{1}({2})", sDBInfo.DataSourceName, sDBInfo.ProductType, sDBInfo.ProductVersion);
    
      //--------------------
      // データソースの情報を展開
      //--------------------
      tvDataSource.SelectedNode = SCDBAccessCommon.OpenSchemaNodeOfTargetName(tvDataSource, m_cSchemaMngr.GetConnectInfo().OwnerName );
    }
    #endregion

    #region イベントハンドラ

    /// <summary>
    /// 資源を解放する
    /// </summary>
    public void Release()
    {
      // After this, any handler that uses m_cSchemaMngr or m_cDBASourceDataInfo throws
      // NullReferenceException, so it belongs after the form is closed.
      m_cDBASourceDataInfo = null;
      m_cSchemaMngr = null;
    }

    /// <summary>
    /// フォームロード時の処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CDataSourceMngrFrm_Load(object sender, EventArgs e){
      //--------------------
      // フォームの初期化
      //--------------------
      FormInitialize();

      //--------------------
      // インポートの初期化パスWindowsの作業フォルダを規定値とする
      //--------------------
      m_SynonymnFileDirectory = m_cDBASourceDataInfo.SpecFileDefaultDirectory;

      //--------------------
      // インポートダイアログの設定
      //--------------------
      ImportOpenDialog.Filter = "csvファイル(*.csv)|*.csv" + "|" + "すべてのファイル(*.*)|*.*";
    }
   
    /// <summary>
    /// DBの接続
    /// </summary>
    /// <returns>True:正常 False:異常</returns>
    public bool Connection() {
      // The manager's Connection result isn't checked, and this method returns true on every path
      // that doesn't throw.
      m_cSchemaMngr.Connection(false);

      //--------------------
      // テーブルタイプがあるかどうか
      //--------------------
      if (m_cSchemaMngr.IsExistTable())
      {
        // Filled by GetSchemaTableNameList with schema/table pairs, then turned into a two-level
        // tree.
        List<SCDBAccessCommon.STableName> STableNamesList = new List<SCDBAccessCommon.STableName>();

        //--------------------
        // テーブルタイプ毎にテーブル名称を取得しフォームに表示する
        //--------------------
        m_cSchemaMngr.GetSchemaTableNameList(STableNamesList);

        //--------------------
        // TreeViewにテーブル名称を展開
        //--------------------
        SetSchemaTableToTreeView(STableNamesList);
      }
      else
      {
        //--------------------
        // TreeViewにスキーマを登録
        //--------------------
        SetSchemaToTreeView(m_cSchemaMngr.GetSchemaList());
      }

      return true;
    }

   /// <summary>
    /// 検索可能か
    /// </summary>
    /// <returns></returns>
    private bool CanSearch()
    {
      // Search, name reset and their menu items are enabled only when the grid shows at least one
      // row.
      bool result = false;

      //--------------------
      // 表示行あり
      //--------------------
      if( dgvDataSourceList.Rows.Count > 0 )
      { 
        result = true;
      }

      return result;
    }

    /// <summary>
    /// テーブルタイプ毎にテーブル名を表示する 
    /// </summary>
    /// <param name="TableNamesList"></param>
    private void SetSchemaTableToTreeView(List<SCDBAccessCommon.STableName> TableNamesList)
    {
      // Builds a schema→table tree from flat pairs, merging duplicates by exact, case-sensitive
      // text: pairs (S1,T1),(S1,T2),(S2,T1),(S1,T1) give S1 with T1 and T2, and S2 with T1.
      int SchemaNameIndex = 0;
      int TableNameIndex = 0;
      tvDataSource.Nodes.Clear();
      
      // 検索結果
      for ( int i = 0; i < TableNamesList.Count; i++)
      {
        //--------------------
        // スキーマ名称の検索
        //--------------------
        SchemaNameIndex = 0;
        // Linear scan; if it ends with SchemaNameIndex equal to Count the schema is new, and the
        // Add below appends it at exactly that index, so the index stays valid for the table step.
        for (; SchemaNameIndex < tvDataSource.Nodes.Count; SchemaNameIndex++)
        {
          // 同名のものはスキップ
          if (TableNamesList[i].SchemaName == tvDataSource.Nodes[SchemaNameIndex].Text)
          {
            break;
          }
        }

        //--------------------
        // TreeViewに追加する
        //--------------------
        if (SchemaNameIndex == tvDataSource.Nodes.Count)
        {
          // 追加
          tvDataSource.Nodes.Add(TableNamesList[i].SchemaName);
        }

        
        //--------------------
        // テーブル名称の検索
        //--------------------
        TableNameIndex = 0;
        // Same pattern one level down: a table already under this schema is not added twice.
        for (; TableNameIndex < tvDataSource.Nodes[SchemaNameIndex].Nodes.Count; TableNameIndex++)
        {
          // 同名のものはスキップ
          if (TableNamesList[i].TableName == tvDataSource.Nodes[SchemaNameIndex].Nodes[TableNameIndex].Text)
          {
            break;
          }
        }

        // 追加
        if (TableNameIndex == tvDataSource.Nodes[SchemaNameIndex].Nodes.Count)
        {
          tvDataSource.Nodes[SchemaNameIndex].Nodes.Add(TableNamesList[i].TableName);
        }

      }
    }
    
    /// <summary>
    /// テーブルタイプ毎にテーブル名を表示する 
    /// </summary>
    /// <param name="SchemaNameList"></param>
    private void SetSchemaToTreeView(List<string> SchemaNameList)
    {
      // Schema-only tree used when the manager reports no table list; tables are loaded when a
      // schema is first selected.
      tvDataSource.Nodes.Clear();

      //--------------------
      // ノードへスキーマ追加
      //--------------------
      foreach (string SchemaName in SchemaNameList)
      {
        tvDataSource.Nodes.Add(SchemaName);
      }

      //--------------------
      // 各ノードにダミー追加
      //--------------------
      foreach (TreeNode tnTest in tvDataSource.Nodes)
      {
        // ダミー追加
        tnTest.Nodes.Add(STR_VIRTUAL_NODENAME);
      }
    }

    /// <summary>
    /// 一覧にデータソース情報を表示
    /// </summary>
    /// <param name="tn">ツリーノード</param>
    private void CreateTableGridView(TreeNode tn)
    {
      // Rebuilds the grid as the table view of one schema, reading the schema's tables from the
      // database on first use, expanding placeholder children, then adding one row per table.
      string SchemaName = tn.Text;

      //--------------------
      //テーブル情報の初期化
      //--------------------
      dgvDataSourceList.Columns.Clear();

      DataGridViewTextBoxColumn No = new DataGridViewTextBoxColumn();
      No.HeaderText = STR_NO;
      No.ReadOnly = true;
      No.Width = NO_WIDTH;
      // マルチカラムの設定
      dgvDataSourceList.Columns.Add(No);

      DataGridViewTextBoxColumn DBTableType = new DataGridViewTextBoxColumn();
      DBTableType.HeaderText = STR_TABLE_TYPE;
      DBTableType.ReadOnly = true;
      DBTableType.Width = TABLE_TYPE_WIDTH;
      // マルチカラムの設定
      dgvDataSourceList.Columns.Add(DBTableType);

      DataGridViewTextBoxColumn DBTableName = new DataGridViewTextBoxColumn();
      DBTableName.HeaderText = STR_DB_TABLE;
      DBTableName.ReadOnly = true;
      DBTableName.Width = DB_TABLE_WIDTH;
      // マルチカラムの設定
      dgvDataSourceList.Columns.Add(DBTableName);

      // The only editable column; the unnumbered line below records its index (3 here) in
      // m_nEditTargetColumnNo, which parsing, name reset and search all rely on.
      DataGridViewTextBoxColumn UserTableName = new DataGridViewTextBoxColumn();
      UserTableName.HeaderText = "表示テーブル名";
      UserTableName.ReadOnly = false;
      UserTableName.Width = DB_TABLE_WIDTH;
      // マルチカラムの設定
      dgvDataSourceList.Columns.Add(UserTableName);

      //--------------------
      // 編集エリアの列を定義
      //--------------------
      m_nEditTargetColumnNo = dgvDataSourceList.ColumnCount - 1;

      //--------------------
      // テーブル名称を取得
      //--------------------
      Dictionary<string, string> TableNameList = new Dictionary<string, string>();

      //--------------------
      // テーブル情報を読み込んでいない場合
      //--------------------
      if (m_cSchemaMngr.IsReadTableName(SchemaName) == false)
      {
        //--------------------
        // 処理中の文言を表示
        //--------------------
        try
        {
          // The tree is disabled while the database read runs, so the user can't start another
          // selection mid-load; the finally block turns it back on.
          tvDataSource.Enabled = false;
          // Modeless marquee dialog shown only as a busy indicator; it is hidden in TASK_SCHEDULE
          // mode and disposed when the read returns.
          using (CProgressDialog frm = new CProgressDialog())
          {
            frm.Style = ProgressBarStyle.Marquee;
            frm.ProcessContents = String.Format("{0}のテーブル情報を取得中です。", SchemaName);
            frm.CancelButtonVisible = false;
            frm.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
            frm.Show();

            //--------------------
            // 指定スキーマのテーブル情報を読み込む
            //--------------------
            m_cSchemaMngr.ReadTableNameOfDB(SchemaName);
          }
        }
        catch
        {
          // Rethrows unchanged, so the caller's handler reports the error; finally still
          // re-enables the tree.
          throw;
        }
        finally
        {
          // Pumps pending messages before the tree is enabled again.
          Application.DoEvents();
          tvDataSource.Enabled = true;
        }
      }

      //--------------------
      // スキーマ名称内を検索
      //--------------------
      m_cSchemaMngr.GetTableNameList(SchemaName, TableNameList);

      //--------------------
      // 子ノードがなければ、子ノードにテーブル名称を展開
      //--------------------
      if (tn.Nodes.Count == 1 && tn.Nodes[0].Text == STR_VIRTUAL_NODENAME)
      {
        // Runs only for a placeholder child, so trees built by SetSchemaTableToTreeView keep their
        // existing children.
        tn.Nodes.Clear();
        foreach (string STableName in TableNameList.Keys)
        {
          tn.Nodes.Add(STableName);
        }
      }

      //--------------------
      // テーブル名称リストグリッド用に追加
      //--------------------
      int Number = 1;
      // Number counts only rows actually added: for keys A, B, C with GetTableInfo false for B, A
      // gets 1 and C gets 2.
      foreach (string DBTable in TableNameList.Keys)
      {
        DataGridViewRow dr = new DataGridViewRow();

        // 条件に合う名称を取得
        string TableType, UserTable;
        if(m_cSchemaMngr.GetTableInfo(SchemaName, DBTable, out TableType, out UserTable))
        {
          // CreateCells fills cells by position: Number, then the out value named UserTable in
          // cell 1, DBTable in cell 2, and the out value named TableType in cell 3, the editable
          // cell SaveTableGridView reads back.
          dr.CreateCells(dgvDataSourceList, Number, UserTable, DBTable, TableType);
          dgvDataSourceList.Rows.Add(dr);
          Number++;
        }
      }
    }

    /// <summary>
    /// 一覧にカラム情報を表示
    /// </summary>
    /// <param name="SchemaName">スキーマ名称</param>
    /// <param name="TableName">テーブル名称</param>
    private void CreateColumnGridView(string SchemaName,string TableName)
    {
      //--------------------
      //カラム情報の初期化
      //--------------------
      dgvDataSourceList.Columns.Clear();
 
      //--------------------
      // カラム情報の表の列を作成
      //--------------------
      DataGridViewTextBoxColumn No = new DataGridViewTextBoxColumn();
      // Column-view builder: same reset and lazy-load pattern as the table view, with three
      // columns whose last, left at the default ReadOnly false, is editable.
      No.HeaderText = STR_NO;
      No.ReadOnly = true;
      No.Width = NO_WIDTH;
      // マルチカラムの設定
      dgvDataSourceList.Columns.Add(No);

      DataGridViewTextBoxColumn DBColumnName = new DataGridViewTextBoxColumn();
      DBColumnName.HeaderText = STR_DB_COLUMN;
      DBColumnName.ReadOnly = true;
      DBColumnName.Width = DB_COLUMN_WIDTH;
      // マルチカラムの設定
      dgvDataSourceList.Columns.Add(DBColumnName);

      DataGridViewTextBoxColumn UserColumnName = new DataGridViewTextBoxColumn();
      UserColumnName.HeaderText = "表示カラム名";
      UserColumnName.Width = DB_COLUMN_WIDTH;
      // マルチカラムの設定
      dgvDataSourceList.Columns.Add(UserColumnName);

      //--------------------
      // 編集エリアの列を定義
      //--------------------
      m_nEditTargetColumnNo = dgvDataSourceList.ColumnCount - 1;

      //--------------------
      // テーブル名称がない場合
      //--------------------
      if (m_cSchemaMngr.IsReadTableName(SchemaName) == false)
      {
        // The schema's table list is loaded first, without a progress dialog, before the column
        // check for one of its tables.
        m_cSchemaMngr.ReadTableNameOfDB(SchemaName);
      }
      //--------------------
      // 指定のテーブルにカラム情報がない場合
      //--------------------
      if (m_cSchemaMngr.IsExistColumnName(SchemaName, TableName) == false)
      {
        //--------------------
        // 処理中の文言を表示
        //--------------------
        try
        {
          tvDataSource.Enabled = false;
          using (CProgressDialog frm = new CProgressDialog())
          {
            frm.Style = ProgressBarStyle.Marquee;
            frm.ProcessContents = String.Format("{0}の{1}のカラム情報を取得中です。", SchemaName, TableName);
            frm.CancelButtonVisible = false;
            frm.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
            frm.Show();

            //--------------------
            // 指定テーブルのカラム情報を読み込む
            //--------------------
            m_cSchemaMngr.ReadColumnNameOfDB(SchemaName,TableName);
          }
        }
        catch
        {
          throw;
        }
        finally
        {
          Application.DoEvents();
          tvDataSource.Enabled = true;
        }
      }

      //--------------------
      // カラム名称を取得
      //--------------------
      Dictionary<string, string> ColumnNameList;
      // When the manager has no column list for this table the grid keeps its columns but no rows,
      // so CanSearch is false.
      if (m_cSchemaMngr.GetColumnNameList(SchemaName, TableName, out ColumnNameList))
      {
        //--------------------
        // カラム名称リストグリッド用に追加
        //--------------------
        int Number = 1;
        foreach (string DBColumn in ColumnNameList.Keys)
        {
          DataGridViewRow dr = new DataGridViewRow();
          // Cells are the running number, the DB column name (dictionary key) and its display name
          // (value).
          dr.CreateCells(dgvDataSourceList, Number, DBColumn, ColumnNameList[DBColumn]);
          dgvDataSourceList.Rows.Add(dr);
          Number++;
        }
      }

    }

    /// <summary>
    /// 変更内容の保存
    /// </summary>
    private void SaveTableGridView(string SchemaName)
    {
      // Pushes each table row's display name into the manager, trimmed; a null cell value makes
      // ToString throw, which SaveGridView's catch reports.
      for (int i = 0; i < dgvDataSourceList.Rows.Count; i++)
      {
        // Skips any row too short for both indexes; a three-cell row fails the index-3 test.
        if ((TABLE_COL_TABLENAME < dgvDataSourceList.Rows[i].Cells.Count) &&
            (TABLE_COL_USERTABLENAME < dgvDataSourceList.Rows[i].Cells.Count))
        {
          // 変更内容の設定
          // DBテーブル名
          // ユーザー指定のテーブル名
          m_cSchemaMngr.SetTableInfo(SchemaName, dgvDataSourceList.Rows[i].Cells[TABLE_COL_TABLENAME].Value.ToString(), dgvDataSourceList.Rows[i].Cells[TABLE_COL_USERTABLENAME].Value.ToString().Trim());
        }
      }
    }

    /// <summary>
    /// 変更内容の保存
    /// </summary>
    private void SaveTableGridView(string SchemaName,string TableName)
    {
      //--------------------
      // 変更対象のカラム生成
      //--------------------
      Dictionary<string, string> Columns = new Dictionary<string, string>();

      // Dictionary.Add throws on a repeated DB column name, and then SetColumnNameList isn't
      // reached, so none of this grid's names are stored.
      for (int i = 0; i < dgvDataSourceList.Rows.Count; i++)
      {
        Columns.Add(dgvDataSourceList.Rows[i].Cells[COLUMN_COL_COLUMNNAME].Value.ToString(),
                    dgvDataSourceList.Rows[i].Cells[COLUMN_COL_USERCOLUMNNAME].Value.ToString().Trim());
      }

      // スキーマ名称,テーブル名称,カラム名称リスト
      m_cSchemaMngr.SetColumnNameList(SchemaName, TableName, Columns);
    }

    /// <summary>
    /// 一覧を作成
    /// </summary>
    /// <param name="tn">ツリーノード</param>
    private void LoadGridView(TreeNode tn)
    {
      // A null node leaves the grid as it was; a root node is a schema and gets the table view,
      // any child gets the column view of its parent schema.
      if( tn != null )
      { 
        //--------------------
        //テーブルの場合
        //--------------------
        if (tn.Parent == null)
        {
          // CreateTableGridView can throw from the database read; callers such as
          // tvDataSource_AfterSelect catch and report it.
          CreateTableGridView(tn);

          // テーブル選択のデータの場合
          lblDataSourceType.Text = string.Format(SELECT_TABLE_FORMAT, tn.Text);
        }
        //--------------------
        // カラムの場合
        //--------------------
        else
        {
          // The node's parent text is the schema and its own text the table.
          CreateColumnGridView(tn.Parent.Text, tn.Text);

          // カラム選択のデータの場合
          lblDataSourceType.Text = string.Format(SELECT_COLUMN_FORMAT, tn.Parent.Text, tn.Text);
        }
        // データソースタイプのラベルをセンターに配置する
        lblDataSourceType.Location = SCDBAccessCommon.GetCenterPosition(plDataSourceType.Size, lblDataSourceType.Size);
        
        // 編集列の背景を変更する
        for (int i = 0; i < dgvDataSourceList.Columns.Count - 1; i++)
        {
          // Runs before AddColumn_BlankAdjust, so Columns.Count - 1 is the editable column, the
          // only one left uncoloured.
          dgvDataSourceList.Columns[i].DefaultCellStyle.BackColor = Color.Silver;
        }

        // Called after the colour loop, so that loop's bound refers only to the columns built
        // above.
        dgvDataSourceList.AddColumn_BlankAdjust();

        //--------------------
        // 追加時にフォーカスを一覧にあてる
        //--------------------
        tvDataSource.Focus();

        //--------------------
        // カレントセルをNULLにしておく
        //--------------------
        dgvDataSourceList.CurrentCell = null;

        //--------------------
        // データがあればボタンの活性化
        //--------------------
        btnButtonAllClear.Enabled = btnSearch.Enabled = tsmiSearch.Enabled = CanSearch();

        // 検索開始位置の初期化
        m_nCurrentCellRowIndex = -1;
      }

    }
    
    /// <summary>
    /// 一覧の内容を保存
    /// </summary>
    private void SaveGridView()
    {
      // Chooses the table or column writer by the selected node's depth; errors are shown, not
      // rethrown, so callers go on to their next step.
      try
      {
        if (tvDataSource.SelectedNode != null)
        {
          // テーブル名
          if (tvDataSource.SelectedNode.Parent == null)
          {
            SaveTableGridView(tvDataSource.SelectedNode.Text);
          }
          // カラム名
          else
          {
            SaveTableGridView(tvDataSource.SelectedNode.Parent.Text,tvDataSource.SelectedNode.Text);
          }
        }
      }
      catch (Exception ex)
      {
        CDBAException cException = new CDBAException(ex.Message, "別名設定");
        cException.Exception = ex;
        cException.OutPutMessage();
      }

    }

    /// <summary>
    /// 現在の内容を仕様設定保存
    /// </summary>
    private void SaveSpecificFile()
    {
      //--------------------
      // フォーカスを変更し、テキストボックスの値を格納
      //--------------------
      if (!tvDataSource.Focus()) { return; }
      // The preceding Focus moves focus off the grid to end any open cell edit first; if focus
      // can't move the method returns without saving or logging.
      SaveGridView();


      // Assigned in each switch branch or in the catch before OutPutMessage is called.
      CDBAException cException;

      //--------------------
      // 保存フォルダにあるファイル名指定作成
      //--------------------
      string SpecFilePath = SCDBAccessCommon.GetDataSourceInformationFilePath(m_cSchemaMngr.GetConnectInfo().DataSourceName);
      // The existing information file for this data source is read with the manager before the new
      // contents are written.
      CDataSourceInformationFile cDSIFile = new CDataSourceInformationFile();
      cDSIFile.ReadDataSourceInformationFileOfSave(SpecFilePath,m_cSchemaMngr);

      // 出力する前に、全てのスキーマ名を取得
      List<string> SchemaNameList = new List<string>(); 
      // Every schema the manager knows is passed to the writer, not only the one on screen.
      m_cSchemaMngr.GetSchemaNameList(SchemaNameList);

      // フォルダがなければ作成
      string TempDir;
      // Local application data folder used by CFileMngr for the temporary copy.
      CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientLocalAppData, out TempDir);

      // Starts as FAILED, so an exception thrown before the write returns is logged as a failure.
      CDataSourceInformationFile.ERetOfWrite eRet = CDataSourceInformationFile.ERetOfWrite.FAILED;
      string AddInformation = "";
      try
      {
        //--------------------
        // テンポラリファイル経由での書き込み
        //--------------------
        using (CFileMngr cFileMngr = new CFileMngr(TempDir))
        {
          // The writer targets the temporary path from GetFilePath; the real file changes only
          // when ReName runs in the SAVE branch.
          eRet = cDSIFile.WriteDataSourceInformationFile(cFileMngr.GetFilePath(SpecFilePath), m_cSchemaMngr, SchemaNameList);
          switch (eRet)
          {
          // SAVE: the temp file replaces the target and the unsaved flag is cleared.
          case CDataSourceInformationFile.ERetOfWrite.SAVE:
            // テンポラリファイルを保存対象へ移動する
            cFileMngr.ReName();
            // 正常メッセージ
            cException = new CDBAException(SAVE_DATASOURCE_MESSAGE, "別名設定");
            cException.IconType = MessageBoxIcon.Information;

            // 保存あり
            m_fUpdate = false;

            break;

          // DELETE: the target file is removed rather than written, the temp file isn't renamed,
          // and the save still counts as done.
          case CDataSourceInformationFile.ERetOfWrite.DELETE:
            //--------------------
            // 対象のファイルを削除
            //--------------------
            File.Delete(SpecFilePath);
            // 正常メッセージ
            cException = new CDBAException(SAVE_DATASOURCE_MESSAGE, "別名設定");
            cException.IconType = MessageBoxIcon.Information;

            // 保存あり
            m_fUpdate = false;

            break;

          // FAILED and any other result leave m_fUpdate set, so the user is asked again on close.
          case CDataSourceInformationFile.ERetOfWrite.FAILED:
            // 異常メッセージ
            cException = new CDBAException(NOT_SAVE_DATASOURCE_MESSAGE, "別名設定");
            break;

          default:
            // 異常メッセージ
            cException = new CDBAException(NOT_SAVE_DATASOURCE_MESSAGE, "別名設定");
            break;
          }

          // メッセージ
          cException.OutPutMessage();
        }
      }
      catch (Exception ex)
      {
        //--------------------
        // 保存失敗
        //--------------------
        eRet = CDataSourceInformationFile.ERetOfWrite.FAILED;
        // The exception text goes into the history entry as well as the message box.
        AddInformation = ex.Message;

        cException = new CDBAException(ex.Message, "別名設定");
        cException.Exception = ex;
        cException.OutPutMessage();
      }
      finally
      {
        //--------------------
        // 保存結果Log作成
        //--------------------
        COperateHistoryLog.SOperateHistoryLog sLog;
        // Runs on success and on failure, so each save attempt that passed the focus check leaves
        // one history entry.
        sLog = new COperateHistoryLog.SOperateHistoryLog();

        // 機能名
        sLog.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
                
        // 操作工程
        sLog.ActionProcess = "仕様設定ファイル保存";

        // 結果
        COperateHistoryLog.EResult eResult = COperateHistoryLog.EResult.SUCCESS;
        // Only FAILED is logged as failed; SAVE, DELETE and any other value keep the SUCCESS
        // default.
        if (CDataSourceInformationFile.ERetOfWrite.FAILED == eRet)
        {
          eResult = COperateHistoryLog.EResult.FAILED;
        }
        sLog.Result = COperateHistoryLog.ConvertString(eResult);

        // 保存対象ファイル
        sLog.TagInformation = SpecFilePath;

        // 異常メッセージ
        sLog.AddInformation = AddInformation;
               
        // Written through the log client supplied by the caller's CDBASourceDataInfo.
        COperateHistoryLog.Write(m_cDBASourceDataInfo.LogClient, sLog);
      }
    }
    
    /// <summary>
    /// 現在接続中のデータソースの名称を全てクリアする
    /// </summary>
    private void AllClear()
    {
      // Discards every display name in the manager after an OK/Cancel confirmation, then redraws
      // the current grid from the cleared data.
      try
      {
        //--------------------
        // これまでに設定したすべての情報を、初期の状態に戻しますか？
        //--------------------
        // 確認メッセージを表示
        CDBAException confirmException = new CDBAException(CONF_CANCEL_MESSAGE, "別名設定");
        // Anything but OK leaves the manager and grid untouched.
        confirmException.ButtonType = MessageBoxButtons.OKCancel;
        confirmException.IconType = MessageBoxIcon.Warning;

        // 「OK」が選択された場合
        if (DialogResult.OK == confirmException.OutPutMessage())
        {
          //--------------------
          // 仕様設定情報を削除
          //--------------------
          m_cSchemaMngr.DBInfomationClear();

          // The cleared state differs from the saved file, so it is flagged for saving.
          m_fUpdate = true;
          // Pumps pending messages before the grid is rebuilt.
          Application.DoEvents();
          
          //--------------------
          // 一覧を再表示
          //--------------------
          LoadGridView(tvDataSource.SelectedNode);
        }
      }
      catch (Exception ex)
      {
        CDBAException cException = new CDBAException(ex.Message, "別名設定");
        cException.Exception = ex;
        cException.OutPutMessage();
      }
    }
    #endregion

    #region TvDataSourceフォームに対するイベント処理関数

    /// <summary>
    /// treeviewの選択のイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tvDataSource_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Load errors, including database read failures, are shown as a message instead of escaping
      // the event.
      try
      {
        LoadGridView(tvDataSource.SelectedNode);
      }
      catch (Exception ex)
      {
        CDBAException cException = new CDBAException(ex.Message, "別名設定");
        cException.Exception = ex;
        cException.OutPutMessage();
      }
    }

    /// <summary>
    /// 選択直前の内容保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tvDataSource_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      // 現在の値を保存
      SaveGridView();
    }

    /// <summary>
    /// 展開直前に展開対象のノードを選択する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tvDataSource_BeforeExpand(object sender, TreeViewCancelEventArgs e)
    {
      // Selecting the node being expanded triggers the BeforeSelect save and the AfterSelect load,
      // which replaces a schema's placeholder child with its real tables.
      tvDataSource.SelectedNode = e.Node;
    }
    #endregion

    #region DataGridView.DataGridControlに対するイベント処理関数

    /// <summary>
    /// DataGridView reuses one text-box editing control across cells, so KeyPress is removed before
    /// being added to keep a single subscription.
    /// </summary>
    private void dgvDataSourceList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if( e.Control is DataGridViewTextBoxEditingControl )
      {
        // The cast is safe because the type test above has passed.
        var tb = (DataGridViewTextBoxEditingControl)e.Control;
        tb.KeyPress -= dgvDataSourceListTextBox_KeyPress;
        tb.KeyPress += dgvDataSourceListTextBox_KeyPress;

        // The custom cell menu replaces the text box's own context menu.
        tb.ContextMenuStrip = cmsDataGridCell;
        
        // 選択されているコントロールを取得
        m_SelectDgvTb = tb;

        // The menu handlers are attached once; they act on the tb captured at that first call.
        if (m_fIsSetContextEvent == false)
        {
          m_fIsSetContextEvent = true;
          // Undo followed by ClearUndo gives a single undo step; the menu item is disabled
          // afterwards because CanUndo is false.
          tsmiUndo.Click += delegate(Object p, System.EventArgs m)
          {
            tb.Undo();
            tb.ClearUndo();
          };
          tsmiCut.Click += delegate( Object s, System.EventArgs m )
          {
            tb.Cut();
          };
          tsmiCopy.Click += delegate( Object s, System.EventArgs m )
          {
            // The second argument true keeps the copied text on the clipboard after the
            // application exits.
            Clipboard.SetDataObject( tb.SelectedText, true );
          };
          tsmiPaste.Click -= delegate( Object s, System.EventArgs m )
          {
            tb.Paste();
          };
          tsmiPaste.Click += delegate( Object s, System.EventArgs m )
          { 
            tb.Paste();
          };
          tsmiDelete.Click += delegate( Object s, System.EventArgs m )
          {
            // Deleting replaces the selection with nothing, leaving the rest of the text.
            tb.SelectedText = "";
          };
          tsmiAllSelect.Click += delegate( Object s, System.EventArgs m )
          {
            tb.SelectAll();
          };
        }
      }
    }

    /// <summary>
    /// コンテキストメニューを非/表示に設定する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmsDataGridCell_Opening(object sender, CancelEventArgs e)
    {
      //--------------------
      // 初期化
      //--------------------
      tsmiUndo.Enabled = false;
      // m_SelectDgvTb is set in EditingControlShowing, and this menu is attached only to that
      // editing control. Every item starts disabled and is enabled by the current text-box state.
      if (m_SelectDgvTb.CanUndo)
      {
        tsmiUndo.Enabled = true;
      }

      tsmiCopy.Enabled = false;
      tsmiDelete.Enabled = false;
      tsmiCut.Enabled = false;
      // Cut, copy and delete need a non-empty selection.
      if (0 < m_SelectDgvTb.SelectionLength)
      {
        tsmiCopy.Enabled = true;
        tsmiDelete.Enabled = true;
        tsmiCut.Enabled = true;
      }

      tsmiPaste.Enabled = false;
      // Paste is enabled only when the clipboard holds data in text format.
      IDataObject idata = Clipboard.GetDataObject();
      if (idata != null && idata.GetDataPresent(DataFormats.Text))
      {
        tsmiPaste.Enabled = true;
      }

      tsmiAllSelect.Enabled = false;
      // Select all needs at least one character.
      if (0 < m_SelectDgvTb.Text.Length)
      {
        tsmiAllSelect.Enabled = true;
      }
      
      //--------------------
      // 読み取り専用の場合は編集系を無効にする
      //--------------------
      if (m_SelectDgvTb.ReadOnly)
      {
        // In a read-only box only copy and select all can stay enabled.
        tsmiUndo.Enabled = false;
        tsmiDelete.Enabled = false;
        tsmiCut.Enabled = false;
        tsmiPaste.Enabled = false;
      }
    }

    /// <summary>
    /// 同じ値が存在しないか
    /// </summary>
    /// <param name="nRowNo">Targetの行番号</param>
    /// <param name="nColumnNo">Targetの列番号</param>
    /// <param name="CheckString">チェック対象の文字列</param>
    /// <param name="nNumber">現在の識別No</param>
    /// <returns></returns>
    private string GetNotSameName(int nRowNo, int nColumnNo, string CheckString, int nNumber)
    {
      //--------------------
      // 後ろにナンバー付与開始
      //--------------------
      string result = CheckString;
      // Returns CheckString, or CheckString with the first free "(n)" suffix, such that no other
      // row's cell in nColumnNo matches it ignoring case; nNumber 0 means the bare name.
      if (0 < nNumber)
      {
        // The suffix is always built from the original CheckString, so suffixes don't nest: "A",
        // then "A(1)", "A(2)" and so on.
        result = string.Format(STR_SAME_NAME_FORMAT, CheckString, nNumber);
      }

      // Trace: cells "A", "A(1)", "B", row 2 edited to "A": "A" hits row 0, recursion with 1 gives
      // "A(1)", which hits row 1, recursion with 2 gives "A(2)", which hits nothing and is
      // returned.
      for (int i = 0; i < dgvDataSourceList.Rows.Count; i++)
      {
        //--------------------
        // 目の前のものは除去
        //--------------------
        if (nRowNo != i)
        {
          //--------------------
          // 完全一致のとき
          //--------------------
          if ((0 == string.Compare(result, dgvDataSourceList.Rows[i].Cells[nColumnNo].Value.ToString(), true)))
          {
            //--------------------
            // 後ろに数値をつけるので、次番号で再チェックする
            //--------------------
            result = GetNotSameName(nRowNo, nColumnNo, CheckString, nNumber + 1);
            // The recursive call has already scanned all rows for its candidate, so this loop
            // stops.
            break;
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// 入力終了時に,入力テキストを解析するイベント
    /// カラム名称が変更されてたらメッセージを表示し、データが入力されてなかったらScehmatoolの確定値を入力する。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvDataSourceList_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
    {
      // Intercepts committed edits in the editable column: empty input becomes the DB name,
      // duplicates get a confirmed "(n)" suffix or the old value, spaces are trimmed, and any real
      // change sets m_fUpdate.
      DataGridView dgv = (DataGridView)sender;

      //--------------------
      // 新規行または未編集の場合は何もしない
      //--------------------
      if (e.RowIndex == dgv.NewRowIndex || !dgv.IsCurrentCellDirty)
      {
        // Also returns when the cell isn't dirty, i.e. leaving a cell without typing changes
        // nothing.
        return;
      }
      
      //--------------------
      // 通常操作時は何もしない 編集対象の列のみ
      //--------------------
      if (e.ColumnIndex == m_nEditTargetColumnNo)
      {
        // Only the display-name column is processed; the read-only columns never reach here
        // through typing.
        int targetRow = e.RowIndex;
        string AfterValue = e.Value.ToString().Trim();
        //--------------------
        // 同名称チェック
        //--------------------
        string BeforeValue = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

        // 表示名未入力の場合，変換元名称で代入する
        if (AfterValue.Length == 0)
        {
          // Empty or blank input falls back to the DB name one column to the left: column 2 in the
          // table view, column 1 in the column view.
          AfterValue = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value.ToString();
        }

        string SreachResult = AfterValue;

        // With "Sales" in another row, entering "sales" returns "Sales(1)", which differs from the
        // input and triggers the prompt below.
        SreachResult = GetNotSameName(targetRow, m_nEditTargetColumnNo, AfterValue, 0);

        //--------------------
        // スペースを除いて同じ名称がいたらメッセージ
        //--------------------
        if (SreachResult != AfterValue)
        {
          //--------------------
          // A:{0}は、既に存在しています。\n現在選択されている名称に変更してよろしいですか？
          //--------------------

          // A:はいを選択した場合は、ParsingApplied = true! ならば変更
          // A:いいえを選択した場合は EditModeTextCell値だとそのままで値を格納
          // A+:通過　編集モードが有効なセルがなくなったとき、DataGridViewTextBoxCell値でe.value格納
          //--------------------
          // A:はいの場合
          //--------------------
          if (DialogResult.Yes == new CDBAException(string.Format(ERR_DATAGRID_SAME_VALUE, AfterValue,SreachResult), "別名設定") { IconType = MessageBoxIcon.Warning, ButtonType = MessageBoxButtons.YesNo }.OutPutMessage())
          {
            // Yes stores the suffixed name; No keeps the cell's previous value and drops the typed
            // text.
            e.Value = SreachResult;
          }
          //--------------------
          // A:いいえの場合
          //--------------------
          else
          {
            // ParsingApplied below tells the grid that e.Value is final and needs no further
            // conversion.
            e.Value = BeforeValue;
          }
          e.ParsingApplied = true;
        }

        //--------------------
        // 前後にスペースを含む文字列の場合、スペースを除く
        //--------------------
        string originalValue = e.Value.ToString();
        // Applied to whichever value was chosen above, including a restored previous value.
        string editValue = originalValue.Trim();
        if (!originalValue.Equals(editValue))
        {
          e.Value = editValue;
          e.ParsingApplied = true;
        }

         //--------------------
        // 内容が変わっていたらフラグを立てる
        //--------------------
        if (editValue != BeforeValue)
        {
          // Compared with the value before the edit, so retyping the same name or restoring it
          // leaves the flag as it was.
          m_fUpdate = true;
        }
      }
    }

    /// <summary>
    /// CellValidatedイベントが発生した場合とは、入力が確定し、CellParsingイベントが終了した直後
    /// 入力データが空白の場合、確定値を挿入する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvDataSourceList_CellValidated(object sender, DataGridViewCellEventArgs e)
    {
      // Backs up CellParsing: a null display name after validation is replaced by the DB name from
      // the column to its left.
      DataGridView dgv = (DataGridView)sender;

      //--------------------
      // 通常操作時は何もしない 編集対象の列のみ
      //--------------------
      if (e.ColumnIndex == m_nEditTargetColumnNo && dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
      {
        // Writing Value here doesn't pass through CellParsing, so no duplicate check is made and
        // m_fUpdate isn't set.
        dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value;
      }
    }

    /// <summary>
    /// データグリッド上で設定不可能文字をキャンセルする
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvDataSourceListTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Typed characters found in this set are swallowed: '.', ',', '$' and two further characters
      // given by code point.
      string ReiveUnCode = "" + '.' + ',' + '$' + (char)12304 + (char)12305;

      // 変換不可能文字に該当するか
      for (int i = 0; i < ReiveUnCode.Length; i++)
      {
        // キャンセルするものの場合終了
        if (e.KeyChar == ReiveUnCode[i])
        {
          // Handled true stops the key from reaching the text box.
          e.Handled = true;
          return;
        }
      }
    }

    #endregion
    #region ボタンフォームに対するイベント処理関数

    /// <summary>
    /// 全て初期化ボタン
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnButtonAllClear_Click(object sender, EventArgs e)
    {
      // The button, like the Edit-menu item, only opens the confirmation.
      ButtonAllClear();
    }

    /// <summary>
    /// 全て初期化ボタン
    /// </summary>
    private void ButtonAllClear()
    {
      //--------------------
      // 表示名をDBMS上の名称で上書きする
      //--------------------
      string Message;
      // A child node means the column view is shown, so the message speaks of column names;
      // otherwise, including no selection, of table names.
      if (tvDataSource.SelectedNode != null && tvDataSource.SelectedNode.Parent != null)
      {
        Message = string.Format(CONF_ALLCLEAR_MESSAGE_FORMAT, STR_COLUMN_NAME);
      }
      else
      {
        Message = string.Format(CONF_ALLCLEAR_MESSAGE_FORMAT, STR_TABLE_NAME);
      }

      CDBAException confirmException = new CDBAException(Message, "別名設定");
      confirmException.ButtonType = MessageBoxButtons.OKCancel;
      confirmException.IconType = MessageBoxIcon.Warning;

      // 「OK」が選択された場合
      if (DialogResult.OK == confirmException.OutPutMessage() && dgvDataSourceList != null)
      {
        // 現時点で表示している列に対し、表示名カラムへDBMS名称を渡す
        int DBMSNamePos = m_nEditTargetColumnNo - 1;
        // DBMSNamePos is 2 in the table view and 1 in the column view; the guard skips the copy
        // when no grid has been built and the edit index is 0 or 1.
        if(0 < DBMSNamePos)
        {
          for (int i = 0; i < dgvDataSourceList.Rows.Count; i++)
          {
            // Each row whose two cell values differ by this != test gets its display name
            // overwritten; the manager isn't changed until SaveGridView runs.
            if (dgvDataSourceList.Rows[i].Cells[m_nEditTargetColumnNo].Value != dgvDataSourceList.Rows[i].Cells[DBMSNamePos].Value)
            {
              //--------------------
              // ユーザー指定のカラム名へDBMSのカラム名を挿入する
              //--------------------
              dgvDataSourceList.Rows[i].Cells[m_nEditTargetColumnNo].Value = dgvDataSourceList.Rows[i].Cells[DBMSNamePos].Value;
              // Set only when a row was changed, so confirming on an already reset grid leaves the
              // flag alone.
              m_fUpdate = true;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// 仕様保存を呼び出すイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msMainFileMenuSave_Click(object sender, EventArgs e)
    {
      // 仕様設定保存
      SaveSpecificFile();
    }

    /// <summary>
    /// エクスポートを呼び出すイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msMainFileMenuExport_Click(object sender, EventArgs e)
    {
      //--------------------
      // フォーカスを変更し、テキストボックスの値を格納
      //--------------------
      if (!tvDataSource.Focus()) { return; }
      // Commits the grid, offers to save, lets the user pick schemas and a file in
      // CExportSchemaFrm, writes the export via a temp file and logs the result.
      SaveGridView();

      //--------------------
      // 変更がある場合
      //--------------------
      if (m_fUpdate)
      {
        //--------------------
        // 変更を保存してエクスポートを行うか
        //--------------------
        DialogResult ret = new CDBAException(ERR_IS_SAVE_SPEC_FILE, "別名設定") { ButtonType = MessageBoxButtons.YesNoCancel, IconType = MessageBoxIcon.None }.OutPutMessage();
        // Yes saves first, No exports the in-memory names without saving, Cancel stops before any
        // dialog is shown.
        if (ret == DialogResult.Yes)
        {
          SaveSpecificFile();
        }
        else if (ret == DialogResult.Cancel)
        {
          return;
        }
      }
      
      
      //--------------------
      // 全表示スキーマ名
      //--------------------
      List<string> SchemaNameList = new List<string>();
      // The full schema list is offered to the export dialog and later replaced by the user's
      // choice.
      m_cSchemaMngr.GetSchemaNameList(SchemaNameList);

      // 選択対象のスキーマ名称
      TreeNode SchemaNode = tvDataSource.SelectedNode;

      // When a table is selected its parent schema becomes the dialog's preselected schema.
      if( SchemaNode.Parent != null )
      { 
        SchemaNode = SchemaNode.Parent;
      }

      // フォルダがなければ作成
      string TempDir;
      // The temporary export copy is written under this folder, like the spec save.
      CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientLocalAppData, out TempDir);

      try
      {
        //--------------------
        // テンポラリファイル経由での書き込み
        //--------------------
        using (CFileMngr cFileMngr = new CFileMngr(TempDir))
        {
          //--------------------
          // エクスポートの保存パスをユーザーに選択させる
          //--------------------
          using (CExportSchemaFrm cExportSchemaFrm = new CExportSchemaFrm(SchemaNameList, m_SynonymnFileDirectory, m_cSchemaMngr.GetDataBaseInfo().DataSourceName, SchemaNode.Text, m_cSchemaMngr.IsExistSchemaName))
          {
            // Any result other than OK leaves without writing or logging.
            if (DialogResult.OK == cExportSchemaFrm.ShowDialog())
            {
              //--------------------
              // フォームを再描画して消す
              //--------------------
              Refresh();
              // Reuses SchemaNameList as the output list of the schemas the user chose.
              cExportSchemaFrm.GetSelectSchemaNameList(SchemaNameList);

              CDataSourceExportFile cExportFile = new CDataSourceExportFile();
              // Starts as NG, so an exception before the writer returns is logged as failed.
              SCDBAccessCommon.ERetValue eRet = SCDBAccessCommon.ERetValue.NG;
              string AddInformation = "";
              try
              {
                //--------------------
                // エクスポートファイルの作成
                //--------------------
                eRet = cExportFile.WriteExportFile(cFileMngr.GetFilePath(cExportSchemaFrm.FileName), m_cSchemaMngr, SchemaNameList);
                // Only OK moves the temp file onto the chosen path; NG or CANCEL leave the target
                // untouched.
                if (SCDBAccessCommon.ERetValue.OK == eRet)
                {
                  //--------------------
                  // テンポラリファイルを保存対象へ移動する
                  //--------------------
                  cFileMngr.ReName();

                  //--------------------
                  // エクスポートファイルの作成完了メッセージ
                  //--------------------
                  new CDBAException(COMPLETE_WRITE_EXPORT_FILE, "別名設定") { IconType = MessageBoxIcon.Information }.OutPutMessage();
                  // The next import or export dialog opens in this file's folder.
                  m_SynonymnFileDirectory = Path.GetDirectoryName(cExportSchemaFrm.FileName);
                }
                //--------------------
                // 中止メッセージ
                //--------------------
                else if (SCDBAccessCommon.ERetValue.CANCEL == eRet)
                {
                  // CANCEL from the writer is reported to the user and logged as failed.
                  new CDBAException("キャンセルしました。", "別名設定") { IconType = MessageBoxIcon.Information }.OutPutMessage();
                }
              }
              catch (Exception ex)
              {
                AddInformation = ex.Message;
                eRet = SCDBAccessCommon.ERetValue.NG;
                // Rethrown after recording, so the finally logs the failure and the outer catch
                // shows the message.
                throw;
              }
              finally
              {
                //--------------------
                // 操作履歴に結果を登録する
                //--------------------
                COperateHistoryLog.SOperateHistoryLog sLog;
                // One history entry per export that reached the writer.
                sLog = new COperateHistoryLog.SOperateHistoryLog();

                // 機能名
                sLog.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);

                // 操作工程
                sLog.ActionProcess = "Export";

                // 結果
                COperateHistoryLog.EResult eHistory = COperateHistoryLog.EResult.SUCCESS;
                // OK maps to success, NG and CANCEL to failure; any other value keeps the SUCCESS
                // default.
                switch (eRet)
                {
                case SCDBAccessCommon.ERetValue.OK:
                  eHistory = COperateHistoryLog.EResult.SUCCESS;
                  break;

                case SCDBAccessCommon.ERetValue.NG:
                case SCDBAccessCommon.ERetValue.CANCEL:
                  eHistory = COperateHistoryLog.EResult.FAILED;
                  break;
                }
                sLog.Result = COperateHistoryLog.ConvertString(eHistory);

                // 保存ファイルパス
                sLog.TagInformation = cExportSchemaFrm.FileName;

                // 異常内容
                sLog.AddInformation = AddInformation;
 
                // Same log client as the save and connect entries.
                COperateHistoryLog.Write(m_cDBASourceDataInfo.LogClient, sLog);
              }
            }
          }
        }

      }
      catch (Exception ex)
      {
        CDBAException cException = new CDBAException(ex.Message, "別名設定");
        cException.Exception = ex;
        cException.OutPutMessage();
      }
    }

    /// <summary>
    /// インポートを呼び出すイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msMainFileMenuImport_Click(object sender, EventArgs e)
    {
      //--------------------
      // フォーカスを変更し、テキストボックスの値を格納
      //--------------------
      if (!tvDataSource.Focus()) { return; }
      // Commits the grid, offers to save, lets the user choose a CSV, reads it into a separate
      // manager, then clears and replaces the affected schemas' names and writes a result CSV.
      SaveGridView();

      //--------------------
      // 変更がある場合
      //--------------------
      if( m_fUpdate )
      { 
        //--------------------
        // 変更を保存してインポートを行うか
        //--------------------
        DialogResult ret = new CDBAException(ERR_IS_SAVE_SPEC_FILE, "別名設定") { ButtonType = MessageBoxButtons.YesNoCancel, IconType = MessageBoxIcon.None }.OutPutMessage();
        if (ret == DialogResult.Yes)
        {
          SaveSpecificFile();
        }
        else if (ret == DialogResult.Cancel)
        {
          return;
        }
      }

      // 現在のノードがテーブルならスキーマ選択状態にする。
      TreeNode Node = tvDataSource.SelectedNode;
      // A selected table is replaced by its schema, whose name is used in the default and result
      // file names.
      if (Node.Parent != null)
      {
        Node = Node.Parent;
      }

      // データソース名_スキーマ名.csvが初期値になる
      string InitFileName;
      // Default name: data source "Sales" and schema "S1" give "Sales_S1.csv", or just "Sales.csv"
      // when the manager reports no schema names.
      if (m_cSchemaMngr.IsExistSchemaName)
      {
        InitFileName = string.Format("{0}_{1}", m_cSchemaMngr.GetDataSourceName(), Node.Text);
      }
      else
      {
        InitFileName = m_cSchemaMngr.GetDataSourceName();
      }

      // The dialog opens in the folder last used for import or export.
      ImportOpenDialog.InitialDirectory = m_SynonymnFileDirectory;
      ImportOpenDialog.FileName = InitFileName + ".csv";


      //--------------------
      // インポートを行うファイルの選択
      //--------------------
      if (DialogResult.OK == ImportOpenDialog.ShowDialog())
      {
        //--------------------
        // 画面の再描画
        //--------------------
        Refresh();

        //--------------------
        // Exportファイル読み込み専用のSchemaMngr作成(Importが途中で失敗する可能性があるため)
        //--------------------
        CSchemaMngr cReadSchemaMngr = new CSchemaMngr(m_cSchemaMngr.GetConnectInfo());

        // Temporary folder for the result CSV before it is moved into ImportResultFileDirectory.
        string TempDir;
        CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientLocalAppData, out TempDir);
        
        // NONE means a clean read; any other value ends up as a WARNING entry unless the user
        // chose No.
        CDataSourceExportFile.ERetOfRead eRead = CDataSourceExportFile.ERetOfRead.NONE;
        // Starts as Yes, so the import is applied unless the data source mismatch prompt returns
        // something else.
        DialogResult EditResult = DialogResult.Yes;
        // Stays empty if an exception occurs before the result path is built.
        string ImportResultFileName = "";
        string AddInformation = "";
        try
        {
          string Fname;

          // フォルダがなければ作成
          if (!Directory.Exists(m_cDBASourceDataInfo.ImportResultFileDirectory))
          {
            // The result folder is created on first use.
            Directory.CreateDirectory(m_cDBASourceDataInfo.ImportResultFileDirectory);
          }

          if (m_cSchemaMngr.IsExistSchemaName)
          {
            // Result name: a timestamp in yyyyMMdd_HHmmss form, data source name and, when schemas
            // exist, the schema name.
            Fname = string.Format("{0}_{1}_{2}", DateTime.Now.ToString("yyyyMMdd_HHmmss"), m_cSchemaMngr.GetDataSourceName(), Node.Text);
          }
          else 
          {
            Fname = string.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMdd_HHmmss"), m_cSchemaMngr.GetDataSourceName());
          }
          // This path is later opened on request and stored as the log's link path.
          ImportResultFileName = Path.Combine(m_cDBASourceDataInfo.ImportResultFileDirectory, Fname + ".csv");

          // The separate manager is connected first so the file can be checked against the
          // database; if the read throws, the main manager stays unchanged.
          cReadSchemaMngr.Connection(false);
          //--------------------
          // テンポラリファイル経由での書き込み
          //--------------------
          using (CFileMngr cFileMngr = new CFileMngr(TempDir))
          {
            //--------------------
            // インポートファイルの読み込み
            //--------------------
            CDataSourceExportFile cExportFile = new CDataSourceExportFile();
            // Reads the chosen CSV into cReadSchemaMngr and writes its report to the temporary
            // copy of the result file.
            eRead = cExportFile.ReadExportFile(ImportOpenDialog.FileName, cFileMngr.GetFilePath(ImportResultFileName), cReadSchemaMngr);

            // Only a data source name mismatch asks the user; missing tables or columns and format
            // errors are recorded without asking.
            if (CDataSourceExportFile.ERetOfRead.DIFFER_SOURCEDATA_NAME == eRead)
            {
              // それぞれのデータソース異なった場合はどうするか聴く
              CDBAException cException = new CDBAException(string.Format(DIFFELENT_DATASOUECE_MESSAGE, cExportFile.ImportFileSourceDataName, m_cSchemaMngr.GetConnectInfo().DataSourceName), "別名設定");
              cException.ButtonType = MessageBoxButtons.YesNoCancel;
              cException.IconType = MessageBoxIcon.Warning;
              AddInformation = "データソース名称が異なります。";
              EditResult = cException.OutPutMessage();
            }
            else if (cExportFile.NoExistColumn)
            {
              // Missing columns or tables reuse the DIFFER_SOURCEDATA_NAME code only for logging;
              // EditResult stays Yes, so the import is still applied and logged as a warning.
              eRead = CDataSourceExportFile.ERetOfRead.DIFFER_SOURCEDATA_NAME;
              AddInformation = "存在しないカラムがあります。";
            }
            else if (cExportFile.NoExistTable)
            {
              eRead = CDataSourceExportFile.ERetOfRead.DIFFER_SOURCEDATA_NAME;
              AddInformation = "存在しないテーブルがあります。";
            }
            else if (cExportFile.IsWrongFormat )
            {
              // A wrong-format file is also still applied, with TABLE_FORMAT_NG recorded.
              eRead = CDataSourceExportFile.ERetOfRead.TABLE_FORMAT_NG;
              AddInformation = "Exportファイルの形式が間違っています。";
            }

            // その他のデータソースへ切り替え🠚データソースを選択してもらう
            if (DialogResult.No == EditResult)
            {
              // No: nothing is imported and the connect dialog opens preset to the file's data
              // source name; the entry is logged as failed.
              ConnectOtherDataSource(cExportFile.ImportFileSourceDataName);
            }
            //--------------------
            // OKの場合は既存データをクリアしてインポートファイルをインポート
            //--------------------
            else if (DialogResult.Yes == EditResult)
            {
              //--------------------
              // インポートするスキーマ名称のデータをクリア
              //--------------------
              foreach (string SchemaName in cExportFile.ExportSchemaNameList)
              {
                // Every schema listed in the file is cleared in the main manager before the
                // imported names are merged in.
                m_cSchemaMngr.UserInfomationClearOfSchema(SchemaName);
              }

              // After the folder is remembered, the unnumbered lines below move the result file
              // into place and copy the read names into the main manager with PartClone.
              m_SynonymnFileDirectory = Path.GetDirectoryName(ImportOpenDialog.FileName);

              //--------------------
              // テンポラリファイルを保存対象へ移動する
              //--------------------
              cFileMngr.ReName();

              //--------------------
              // Import可能ファイルのみ、本体データへロード
              //--------------------
              m_cSchemaMngr.PartClone(cReadSchemaMngr);

              //--------------------
              // 読み込んだ結果の表示
              //--------------------
              LoadGridView(tvDataSource.SelectedNode);
              // The imported names aren't saved yet, so the close, export and reconnect prompts
              // apply.
              m_fUpdate = true;

              //--------------------
              // インポート完了メッセージ
              //--------------------
              CDBAException cException = new CDBAException(COMPLETE_READ_IMPORT_FILE, "別名設定");
              cException.ButtonType = MessageBoxButtons.YesNo;
              cException.IconType = MessageBoxIcon.Information;
              if (DialogResult.Yes == cException.OutPutMessage())
              {
                // Starts the result CSV file as a process.
                Process p = new Process();
                p.StartInfo.FileName = ImportResultFileName;
                p.Start();
              }
            }
          }
        }
        catch (Exception ex)
        {
          //--------------------
          // インポートを失敗とする
          //--------------------
          eRead = CDataSourceExportFile.ERetOfRead.TABLE_FORMAT_NG;
          // Any failure is logged with TABLE_FORMAT_NG; since EditResult is still Yes, the entry
          // becomes WARNING, not FAILED.
          AddInformation = ex.Message;
          CDBAException cException = new CDBAException(ex.Message, "別名設定");
          cException.OutPutMessage();
        }
        finally
        {
          //--------------------
          // 各結果用のログを作成
          //--------------------
          COperateHistoryLog.SOperateHistoryLog sLog;
          sLog = new COperateHistoryLog.SOperateHistoryLog();

          // 機能名
          sLog.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);

          // 操作工程
          sLog.ActionProcess = "Import";

          // 結果
          COperateHistoryLog.EResult eResult = COperateHistoryLog.EResult.SUCCESS;
          // Cancel at the mismatch prompt leaves eRead at DIFFER_SOURCEDATA_NAME and so logs
          // WARNING; only No logs FAILED.
          if (DialogResult.No == EditResult)
          {
            eResult = COperateHistoryLog.EResult.FAILED;
          }
          else if (CDataSourceExportFile.ERetOfRead.NONE != eRead)
          {
            eResult = COperateHistoryLog.EResult.WARNING;
          }
          sLog.Result = COperateHistoryLog.ConvertString(eResult);

          // ターゲットファイル
          sLog.TagInformation = ImportOpenDialog.FileName;

          // 追加情報
          sLog.AddInformation = AddInformation;

          // リンクファイルパス
          sLog.LinkFilePath = ImportResultFileName;

          // The entry links the result CSV, empty if building its path failed.
          COperateHistoryLog.Write(m_cDBASourceDataInfo.LogClient, sLog);
        }
      }
    }
  
    /// <summary>
    /// フォーム終了クリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msMainFileMenuFinish_Click(object sender, EventArgs e)
    {
      // Close raises FormClosing, which still prompts about unsaved changes and can cancel the
      // close.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// データソースを開くクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msMainFileMenuDataSource_Click(object sender, EventArgs e)
    {
      // null means no data source is preselected in the connect dialog.
      ConnectOtherDataSource(null);
    }

    /// <summary>
    /// 別のデータソースに接続する
    /// </summary>
    /// <param name="DsnName"></param>
    private void ConnectOtherDataSource(string DsnName)
    {
      //--------------------
      // フォーカスを変更
      //--------------------
      if (!tvDataSource.Focus()) { return; }
      // Commits the grid, offers to save, then shows the connect dialog in a loop until a
      // connection succeeds or the dialog is cancelled.
      SaveGridView();

      //--------------------
      // 変更がある場合
      //--------------------
      if (m_fUpdate)
      {
        //--------------------
        // 変更を保存してDSNを閉じるか
        //--------------------
        DialogResult ret = new CDBAException(ERR_IS_SAVE_SPEC_FILE, "別名設定") { ButtonType = MessageBoxButtons.YesNoCancel, IconType = MessageBoxIcon.None }.OutPutMessage();
        // Yes saves, No drops the unsaved names when the new source is loaded, Cancel stops before
        // the dialog.
        if (ret == DialogResult.Yes)
        {
          SaveSpecificFile();
        }
        else if (ret == DialogResult.Cancel)
        {
          return;
        }
      }

      // The dialog starts from the current connection info and is reused for each retry.
      using (CDatabaseConnectDlg frm = new CDatabaseConnectDlg(m_cSchemaMngr.GetConnectInfo()))
      {
        while (true)
        { 
          // 自動的にDSNをセット
          if( DsnName != null )
          {               
            // The preset name is reapplied before each showing of the dialog.
            frm.SetInitialDataSourceName(DsnName);
          }

          if (DialogResult.OK != frm.ShowDialog())
          {
            break;
          }
          // 正常処理として以下を実行し、異常時は処理をスキップ
          CSchemaMngr cNewDatabase = new CSchemaMngr(frm.GetConnectInfo());
          // Stays false if Connection throws, so the finally logs a failure.
          bool DBConnectResult = false;
          string AddInformation = "";
          try
          {
            //--------------------
            // フォームを開き、別データベースに接続して、フォームを再表示
            //--------------------
            using (CProgressDialog frmConncect = new CProgressDialog())
            {
              // Busy indicator shown while connecting, hidden in TASK_SCHEDULE mode like the load
              // dialogs.
              frmConncect.Style = ProgressBarStyle.Marquee;
              frmConncect.ProcessContents = "データベースに接続中です。";
              frmConncect.CancelButtonVisible = false;
              frmConncect.Visible = (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE) ? false : true;
              frmConncect.Show();

              //--------------------
              // スキーマ情報管理クラス作成
              //--------------------
              DBConnectResult = cNewDatabase.Connection(false);

              // A failed connection falls through without breaking, so the loop shows the dialog
              // again.
              if (DBConnectResult) //成功
              {
                //--------------------
                // 接続したデータベースを開く
                //--------------------
                SCDBAccessCommon.SaveConnectInfo(frm.GetConnectInfo());

                //--------------------
                // 新規接続データをクローン
                //--------------------
                m_cSchemaMngr.Clone(cNewDatabase);

                // The unnumbered lines above save the new connection info and clone the new
                // manager into the existing one, so this form keeps its manager object; the tree
                // is then rebuilt as in Connection.
                if (m_cSchemaMngr.IsExistTable())
                {
                  List<SCDBAccessCommon.STableName> STableNamesList = new List<SCDBAccessCommon.STableName>();

                  //--------------------
                  // テーブルタイプ毎にテーブル名称を取得しフォームに表示する
                  //--------------------
                  m_cSchemaMngr.GetSchemaTableNameList(STableNamesList);

                  //--------------------
                  // TreeViewにテーブル名称を展開
                  //--------------------
                  SetSchemaTableToTreeView(STableNamesList);
                }
                else
                {
                  //--------------------
                  // TreeViewにスキーマを登録
                  //--------------------
                  SetSchemaToTreeView(m_cSchemaMngr.GetSchemaList());
                }

                //--------------------
                // フォームの初期化
                //--------------------
                FormInitialize();

                // 通常時は最上位を開く
                if (tvDataSource.SelectedNode == null && 0 < tvDataSource.Nodes.Count)
                {
                  // 最上位のノードを開く
                  tvDataSource.SelectedNode = tvDataSource.Nodes[0];
                }
                
                // Leaves the retry loop only after success; the finally below still logs this
                // attempt.
                break;
              }
            }  
          }
          catch (Exception ex)
          {
            // After an error the loop shows the connect dialog again.
            AddInformation = ex.Message;
            CDBAException cException = new CDBAException(ex.Message, "別名設定");
            cException.Exception = ex;
            cException.OutPutMessage();
          }
          finally
          {
            //--------------------
            // 接続結果を操作履歴へ反映
            //--------------------
            COperateHistoryLog.SOperateHistoryLog sLog;
            sLog = new COperateHistoryLog.SOperateHistoryLog();

            // 機能名
            sLog.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);

            // 操作工程
            sLog.ActionProcess = "DBMS接続";

            // 結果
            COperateHistoryLog.EResult eResult = COperateHistoryLog.EResult.SUCCESS;
            // Each attempt, failed or not, adds one history entry named after the data source
            // chosen in the dialog.
            if (DBConnectResult == false)
            {
              eResult = COperateHistoryLog.EResult.FAILED;
            }
            sLog.Result = COperateHistoryLog.ConvertString(eResult); 
            
            // DataSource(ターゲットファイル)
            sLog.TagInformation = frm.GetConnectInfo().DataSourceName;

            // 異常メッセージ
            sLog.AddInformation = AddInformation;

            // A cancelled dialog leaves the loop before this try block and so logs nothing.
            COperateHistoryLog.Write(m_cDBASourceDataInfo.LogClient, sLog);
          }
        }
      }
    }

    /// <summary>
    /// 設定したすべての情報を破棄する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msMainFileAllClear_Click(object sender, EventArgs e) 
    {
      // The File menu entry only forwards to AllClear, which asks for confirmation itself.
      AllClear();
    }

    /// <summary>
    /// 仕様ファイル不一致
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msMainEditMenuDataSource_Click(object sender, EventArgs e)
    {
      //データベースとDSNファイルの参照フォームを起動
      List<string> SchemaNameLsit = new List<string>();
      // The root node texts are taken as the schema list offered by CDataSourceFileMngrFrm.
      foreach (TreeNode node in tvDataSource.Nodes)
      {
        SchemaNameLsit.Add(node.Text);
      }
      // Only an OK result reloads names from the chosen information file.
      using (CDataSourceFileMngrFrm frm = new CDataSourceFileMngrFrm( m_cDBASourceDataInfo,SchemaNameLsit) )
      {
        if (DialogResult.OK == frm.ShowDialog())
        {
          // Commits the grid edit and offers to save only after the user confirmed the dialog.
          if(!tvDataSource.Focus()) { return; }
          SaveGridView();

          // 変更がある場合
          if (m_fUpdate)
          {
            // 変更を保存して処理を行うか
            DialogResult ret = new CDBAException(ERR_IS_SAVE_SPEC_FILE, "別名設定") { ButtonType = MessageBoxButtons.YesNoCancel, IconType = MessageBoxIcon.None }.OutPutMessage();
            if (ret == DialogResult.Yes)
            {
              SaveSpecificFile();
            }
            else if (ret == DialogResult.Cancel)
            {
              return;
            }
          }
          // Pumps pending messages before schemas are cleared and reread.
          Application.DoEvents();

          m_cSchemaMngr.GetConnectInfo();

          // 選択されているスキーマ名称
          List<string> SelectSchemaName;
          // Only the schemas chosen in the dialog are replaced.
          frm.GetSelectSchemaNameList(out SelectSchemaName);

          CDataSourceInformationFile cDSIFile = new CDataSourceInformationFile();

          foreach (string SchemaName in SelectSchemaName)
          {
            // Each chosen schema is cleared and then reread from the file the dialog picked; other
            // schemas keep their names.
            m_cSchemaMngr.UserInfomationClearOfSchema(SchemaName);
            cDSIFile.ReadSchemaDataSourceInformationFile(frm.ReadSourceDataFilePath, SchemaName,m_cSchemaMngr);
            Application.DoEvents();
          }

          // The reread names aren't in the current save file, so they are marked unsaved.
          m_fUpdate = true;
          Application.DoEvents();
          //--------------------
          // 一覧を再表示
          //--------------------
          try
          {
            // Redraws the current node from the reloaded manager.
            LoadGridView(tvDataSource.SelectedNode);
          }
          catch (Exception ex)
          {
            CDBAException cException = new CDBAException(ex.Message, "別名設定");
            cException.Exception = ex;
            cException.OutPutMessage();
          }
        }
      }

    }

    private void msMainFileMenu_DropDownOpening(object sender, EventArgs e) {
      // Moves focus off the grid when a menu opens, ending any open cell edit before a menu
      // command runs.
      tvDataSource.Focus();
    }

    private void msMainEditMenu_DropDownOpening(object sender, EventArgs e) {
      // Name reset and search are enabled only when the grid has rows.
      tsmiButtonAllClear.Enabled = tsmiSearch.Enabled = CanSearch();
      tvDataSource.Focus();
    }

    private void msMainHelpMenu_DropDownOpening(object sender, EventArgs e) {
      tvDataSource.Focus();
    }

    /// <summary>
    /// 名称初期化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsmiButtonAllClear_Click(object sender, EventArgs e) {
      // Same confirmation path as the grid's reset button.
      ButtonAllClear();
    }

    /// <summary>
    /// ヘルプを表示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void msHelp_Click(object sender, EventArgs e) {
      // Help menu and toolbar button share ShowHelp.
      ShowHelp();
    }

    void ShowHelp() {
      // Opens the help context registered for the table/column name screen.
      SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_TableColNameChg);
    }

    /// <summary>
    /// パネルの大きさが変わった場合にデータソースタイプのコントロールを中心に配置する
    /// FormのResizeはまだ認識できていないため、Panel基準でサイズ変更を実施する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void plDataSourceType_Resize(object sender, EventArgs e) 
    {
      // ラベルをパネルのセンターに配置するように更新
      lblDataSourceType.Location = SCDBAccessCommon.GetCenterPosition(plDataSourceType.Size, lblDataSourceType.Size);
    }

    /// <summary>
    /// パネルの描画時にデータソースのラベルを中心に配置する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void plDataSource_Paint(object sender, PaintEventArgs e) 
    {
      //--------------------
      // ラベルをパネルのセンターに配置するように更新
      //--------------------
      lblDataSource.Location = SCDBAccessCommon.GetCenterPosition(plDataSource.Size, lblDataSource.Size);
    }

    /// <summary>
    /// 操作行の変更を検知する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvDataSourceList_RowEnter(object sender, DataGridViewCellEventArgs e) 
    {
      // 操作中のセルの行数を取得する
      if (null != dgvDataSourceList.CurrentCell)
      {
        // Records the row only while a cell is current, so the search start isn't changed while
        // LoadGridView clears CurrentCell.
        m_nCurrentCellRowIndex = e.RowIndex;
      }
    }
    
    #endregion

    #region 検索
      /// <summary>
      /// Search callback for CReplaceDlg: starts after or before m_nCurrentCellRowIndex in the
      /// editable column, by whole-text or substring match, selects the hit or reports the end and
      /// resets to -1. Returns 0 on every path.
      /// </summary>
      int DataGridSearch(SCSearchCommon.SReplaceInfo sReplaceInfo)
    {
      // 検索対象が見つからなかった場合はメッセージ
      if (!CanSearch())
      {
        //--------------------
        // 検索対象がありません。
        //--------------------
        new CDBAException(MSG_NOT_SEARCH_TARGET, "別名設定") { IconType = MessageBoxIcon.Information }.OutPutMessage();
        return 0;
      }

      // EMatch.All compares the whole cell text; other modes look for the word anywhere in the
      // cell.
      bool find = false;
      if (SCSearchCommon.EMatch.All == sReplaceInfo.eMatch)
      {
        // 大文字・小文字の違いを区別するかどうか
        bool ignoreCase = false;
        // The bool is string.Compare's ignoreCase argument.
        if (SCSearchCommon.EUpperLowerCase.IGNORE == sReplaceInfo.eUpperLowerCase)
        {
          ignoreCase = true;
        }
        else
        {
          ignoreCase = false;
        }

        // 方向によって比較の仕方を変更する
        if (SCSearchCommon.EDirect.DOWN == sReplaceInfo.eDirect)
        {
          // Pre-increment: -1 starts at row 0, and after a hit on row 3 the next search starts at
          // row 4.
          m_nCurrentCellRowIndex++;
          for (; m_nCurrentCellRowIndex < dgvDataSourceList.Rows.Count; m_nCurrentCellRowIndex++)
          {
            if ( 0 == string.Compare( dgvDataSourceList.Rows[m_nCurrentCellRowIndex].Cells[m_nEditTargetColumnNo].Value.ToString(), sReplaceInfo.SearchWord, ignoreCase ) )
            {
              find = true;
              break;
            }
          }
        }
        else
        {
          // Searching up from -1 first jumps to Count, so with 5 rows the scan starts at row 4.
          if (-1 == m_nCurrentCellRowIndex)
          {
            m_nCurrentCellRowIndex = dgvDataSourceList.Rows.Count;
          }
          m_nCurrentCellRowIndex--;
          for (; m_nCurrentCellRowIndex >= 0; m_nCurrentCellRowIndex--)
          {
            if ( 0 == string.Compare( dgvDataSourceList.Rows[m_nCurrentCellRowIndex].Cells[m_nEditTargetColumnNo].Value.ToString(), sReplaceInfo.SearchWord, ignoreCase ) )
            {
              find = true;
              break;
            }
          }
        }
      }
      else
      {
        // Substring matching uses the current culture's compare rules, so results follow that
        // culture.
        CompareInfo cCompare = System.Globalization.CultureInfo.CurrentCulture.CompareInfo;

        // 大文字・小文字の違いを区別するかどうか
        CompareOptions compareOption;
        if (SCSearchCommon.EUpperLowerCase.IGNORE == sReplaceInfo.eUpperLowerCase)
        {
          compareOption = CompareOptions.IgnoreCase;
        }
        else
        {
          compareOption = CompareOptions.None;
        }

        // 方向によって比較の仕方を変更する
        if (SCSearchCommon.EDirect.DOWN == sReplaceInfo.eDirect)
        {
          m_nCurrentCellRowIndex++;
          for (; m_nCurrentCellRowIndex < dgvDataSourceList.Rows.Count; m_nCurrentCellRowIndex++)
          {
            // IndexOf returns -1 when the word isn't found in the cell text.
            int indexA = cCompare.IndexOf(dgvDataSourceList.Rows[m_nCurrentCellRowIndex].Cells[m_nEditTargetColumnNo].Value.ToString(), sReplaceInfo.SearchWord, compareOption);
            if ( -1 != indexA )
            {
              find = true;
              break;
            }
          }
        }
        else
        {
          if (-1 == m_nCurrentCellRowIndex)
          {
            m_nCurrentCellRowIndex = dgvDataSourceList.Rows.Count;
          }
          m_nCurrentCellRowIndex--;
          for (; m_nCurrentCellRowIndex >= 0; m_nCurrentCellRowIndex--)
          {
            int indexA = cCompare.IndexOf(dgvDataSourceList.Rows[m_nCurrentCellRowIndex].Cells[m_nEditTargetColumnNo].Value.ToString(), sReplaceInfo.SearchWord, compareOption);
            if ( -1 != indexA )
            {
              find = true;
              break;
            }
          }
        }
      }


      //--------------------
      // 最後まで検索しました
      //--------------------
      if (!find)
      {
        // Shown whenever the scan reaches either end without a hit.
        new CDBAException("最後まで検索しました。", "別名設定") { IconType = MessageBoxIcon.Information }.OutPutMessage();

        // CurrentCellをnullに戻しておく
        dgvDataSourceList.CurrentCell = null;

        // With -1, the next search starts over from the first row going down, or the last going
        // up.
        m_nCurrentCellRowIndex = -1;
      }
      else
      {
        // Setting CurrentCell raises RowEnter, which overwrites m_nCurrentCellRowIndex, so the hit
        // row is saved here and restored below.
        int tmpIndex = m_nCurrentCellRowIndex;

        dgvDataSourceList.CurrentCell = dgvDataSourceList.Rows[m_nCurrentCellRowIndex].Cells[m_nEditTargetColumnNo];

        // rowEnterの影響で、m_nCurrentCellRowIndexが狂うので元に戻す
        m_nCurrentCellRowIndex = tmpIndex;
      }

      return 0;
    }

    /// <summary>
    /// 検索ダイアログを表示する
    /// </summary>
    public void SearchTarget()
    {
      //--------------------
      // 検索可能か
      //--------------------
      if (!CanSearch()) 
        return;

      //--------------------
      // 現在表示セル
      //--------------------
      if (dgvDataSourceList.CurrentCell == null)
      {
        // No current cell means the search starts from the top going down, or from the bottom
        // going up.
        m_nCurrentCellRowIndex = -1;
      }
      else
      {
	      // The search continues from the selected row, skipping the row itself.
	      m_nCurrentCellRowIndex = dgvDataSourceList.CurrentCell.RowIndex;
      }

      
      //--------------------
      // 検索ダイアログ表示
      //--------------------
      SCDBAccessCommon.ShowSearchDialog( this, new CReplaceDlg.Search(DataGridSearch) );
    }

    /// <summary>
    /// 検索ボタンを開くクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSearch_Click(object sender, EventArgs e)
    {
	    // Button and menu item share SearchTarget, which does nothing on an empty grid.
	    SearchTarget();
    }

    /// <summary>
    /// 検索ボタンを開くクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsmiSearch_Click(object sender, EventArgs e)
    {
      // The Ctrl+F shortcut of this item also lands here.
      SearchTarget();
    }
    #endregion

    //--------------------
    // フォームを閉じる際に保存するか聞く
    //--------------------
    private void CDataSourceMngrFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
      //--------------------
      // フォーカスを変更し、テキストボックスの値を格納
      //--------------------
      if (!tvDataSource.Focus()) { return; }
      // Commits the grid and offers to save; if focus can't move to the tree the form closes
      // without asking.
      SaveGridView();

      //--------------------
      // 変更がある場合
      //--------------------
      if (m_fUpdate)
      {
        //--------------------
        // 変更を保存して終了するか
        //--------------------
        DialogResult ret = new CDBAException(ERR_IS_SAVE_SPEC_FILE, "別名設定") { ButtonType = MessageBoxButtons.YesNoCancel, IconType = MessageBoxIcon.None }.OutPutMessage();
        if (ret == DialogResult.Yes)
        {
          SaveSpecificFile();
        }
        else if (ret == DialogResult.Cancel)
        {
          // Cancel keeps the form open; No closes it and the unsaved names are lost.
          e.Cancel = true;
          return;
        }
      }

    }

    private void tsbSourceDataConnect_Click(object sender, EventArgs e) {
      // Toolbar shortcut for the File menu's open-data-source command, without a preset name.
      ConnectOtherDataSource(null);
    }

    private void tsbSave_Click(object sender, EventArgs e) {
      // Toolbar save runs the same path as the menu command, including the grid commit.
      SaveSpecificFile();
    }

    private void tsbHelp_Click(object sender, EventArgs e) {
      // Shows the same help topic as the Help menu.
      ShowHelp();
    }
  }
}
