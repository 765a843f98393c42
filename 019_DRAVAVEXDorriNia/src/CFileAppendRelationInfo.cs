/*
 * Holds the link settings used when joining files: a list of new column names, plus an ordered
 * list of CFileAppendRelation entries that link the source file to the appended file. Callers fill
 * or reset the relation list with Add, Update, Delete and Init, and read it by index or by column
 * type. The IsUsed methods scan the list in order and return the 1-based row of the first matching
 * entry, or 0 when there is none. The new-column list is edited separately through AddNewColumn
 * and DeleteNewColumn, and IsUsedNewItemAtRelation ties the two lists together by name.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル連結設定情報の関連付け設定情報クラス
    /// </summary>
    [TypeConverter( typeof( CPropertyDisplayConverter ) )]
    public class CFileAppendRelationInfo
    {
        #region メンバ変数
        // 新規追加列リスト
        List<string> m_lstNewColumns;

        // 元ファイル、連結用ファイル間の関連付け設定リスト
        List<CFileAppendRelation> m_lstFileAppendRelation;
        #endregion

        #region プロパティ
        /// <summary>
        /// 関連付け設定の状態を[未設定]/[設定済]で返す（表示用）
        /// </summary>
        [ReadOnly( true ), Category( "関連付け" ), CPropertyDisplayName( "設定1" ), DefaultValue( "" )]
        public string RelationSetting
        {
            get
            {
                // Every entry counts here, valid or not, so a list whose entries all fail IsValid
                // still shows 設定済; GetValidRelationCount gives the valid count.
                if ( 0 >= m_lstFileAppendRelation.Count )
                {
                    return "未設定";
                }
                return "設定済";
            }
        }

        /// <summary>
        /// 新規追加列リスト
        /// </summary>
        [Browsable( false )]
        public List<string> NewColumns
        {
            get { return m_lstNewColumns; }
            set { m_lstNewColumns = value; }
        }

        // 元ファイル、連結用ファイル間の関連付け設定リスト
        [Browsable( false )]
        public List<CFileAppendRelation> FileAppendRelation
        {
            get { return m_lstFileAppendRelation; }
            // This replaces the list reference itself, so later Add, Delete and Init act on the
            // assigned list.
            set { m_lstFileAppendRelation = value; }
        }
        #endregion

        #region コンストラクタ
        public CFileAppendRelationInfo()
        {
            // Both lists start empty, so a fresh instance can read Count at once, as
            // RelationSetting does.
            m_lstNewColumns = new List<string>();
            m_lstFileAppendRelation = new List<CFileAppendRelation>();
        }

        // コピーコンストラクタ
        public CFileAppendRelationInfo( CFileAppendRelationInfo FileAppendRelationInfo )
        {
            // New List objects are made, so adding or removing entries here leaves the source's
            // lists unchanged; the elements are the same references as in the source.
            m_lstNewColumns = new List<string>( FileAppendRelationInfo.NewColumns );
            m_lstFileAppendRelation = new List<CFileAppendRelation>( FileAppendRelationInfo.FileAppendRelation );
        }
        #endregion

        #region 操作メソッド
        /// <summary>
        /// 関連付け設定を初期化
        /// </summary>
        public void Init()
        {
            // Only the relation list is cleared; names in NewColumns stay.
            m_lstFileAppendRelation.Clear();
        }

        /// <summary>
        /// 指定されたインデックスの関連付け情報を取得
        /// </summary>
        /// <param name="nIndex"></param>
        public CFileAppendRelation Get( int nIndex )
        {
            // An index at or past Count returns null instead of throwing, so callers must check
            // the result.
            if ( m_lstFileAppendRelation.Count > nIndex )
            {
                return m_lstFileAppendRelation[ nIndex ];
            }
            return null;
        }

        /// <summary>
        /// 関連付け設定を追加
        /// </summary>
        /// <param name="Value"></param>
        /// <remarks>新規レコード</remarks>
        public void Add( CFileAppendRelation Value )
        {
            // There is no duplicate check; the entry goes at the end and becomes the last row
            // counted by the IsUsed methods.
            m_lstFileAppendRelation.Add( Value );
        }

        /// <summary>
        /// 指定されたインデックスの関連付け設定を更新
        /// </summary>
        /// <param name="nIndex"></param>
        public void Update( int nIndex, CFileAppendRelation Value )
        {
            // An index at or past Count is ignored and nothing is added.
            if ( m_lstFileAppendRelation.Count > nIndex )
            {
                // The slot gets a new object built from Value, not Value itself.
                m_lstFileAppendRelation[ nIndex ] = new CFileAppendRelation( Value );
            }
        }

        /// <summary>
        /// 指定されたインデックスの関連付け設定を削除
        /// </summary>
        /// <param name="nIndex"></param>
        public void Delete( int nIndex )
        {
            if ( m_lstFileAppendRelation.Count > nIndex )
            {
                // Later entries shift down one place, so row numbers returned earlier by the
                // IsUsed methods no longer match after a deletion.
                m_lstFileAppendRelation.RemoveAt( nIndex );
            }
        }

        /// <summary>
        /// 有効な関連付け情報数を取得
        /// </summary>
        /// <returns>int:count</returns>
        /// <remarks>有効レコード数を見るときは必ずこの関数を使用。</remarks>
        public int GetValidRelationCount()
        {
            int nCount = 0;
            // Example: three entries whose IsValid gives true, false, true yield 2.
            foreach ( CFileAppendRelation FileAppendRelation in m_lstFileAppendRelation )
            {
                if ( FileAppendRelation.IsValid() )
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// 新規追加列を追加
        /// </summary>
        /// <param name="strColumn"></param>
        /// <returns></returns>
        public EAddNewColumnError AddNewColumn( string strColumn )
        {
            EAddNewColumnError ErrorRet = EAddNewColumnError.Success;

            try
            {
                // 指定された文字列が新規追加列内に存在していなかったら
                if ( !m_lstNewColumns.Contains( strColumn ) )
                {
                    // 列名を追加
                    m_lstNewColumns.Add( strColumn );
                    ErrorRet = EAddNewColumnError.Success;
                }
                else
                {
                    // A name already present is not added again; the caller gets Contains and the
                    // list keeps a single copy.
                    ErrorRet = EAddNewColumnError.Contains;
                }
            }
            catch ( System.Exception e )
            {
                e.ToString();
                // Any exception from the list operation comes back as the Exception code rather
                // than being thrown.
                ErrorRet = EAddNewColumnError.Exception;
            }

            return ErrorRet;
        }

        /// <summary>
        /// 新規追加列を削除
        /// </summary>
        /// <param name="strColumn"></param>
        /// <returns></returns>
        public EAddNewColumnError DeleteNewColumn( string strColumn )
        {
            EAddNewColumnError ErrorRet = EAddNewColumnError.Success;

            try
            {
                // IndexOf finds the first equal name, so only that one occurrence is removed.
                int nIndex = m_lstNewColumns.IndexOf( strColumn );
                // 指定された文字列が新規追加列内に存在していたら
                if ( -1 < nIndex )
                {
                    // 列名を削除
                    m_lstNewColumns.RemoveAt( nIndex );
                    ErrorRet = EAddNewColumnError.Success;
                }
                else
                {
                    // A name that is not in the list also yields Contains, so for deletion this
                    // code means the name was not found.
                    ErrorRet = EAddNewColumnError.Contains;
                }
            }
            catch ( System.Exception e )
            {
                e.ToString();
                ErrorRet = EAddNewColumnError.Exception;
            }

            return ErrorRet;
        }

        /// <summary>
        /// 指定されたカラムタイプの関連付け情報を取得
        /// </summary>
        /// <param name="eColumnType"></param>
        public List<CFileAppendRelation> GetFileAppendRelation( CFileAppendInfo.EColumnType eColumnType )
        {
            // The result is a new list holding new objects built from each matching entry, in
            // stored order; it is empty when nothing matches.
            List<CFileAppendRelation> FileAppendRelation = new List<CFileAppendRelation>();

            foreach ( CFileAppendRelation RelationItem in m_lstFileAppendRelation )
            {
                if ( eColumnType == RelationItem.ColumnType )
                {
                    FileAppendRelation.Add( new CFileAppendRelation( RelationItem ) );
                }
            }
            return FileAppendRelation;
        }


        /// <summary>
        /// 指定された関連付け情報の元ファイルが使用されているかの判定
        /// </summary>
        /// <param name="FileAppendRelationNew"></param>
        public int IsUsedSource( CFileAppendRelation FileAppendRelationNew )
        {
            // Rows are 1-based so that 0 can mean unused. Example: for entries [NEW_COLUMN, SOURCE
            // with source index 2, SOURCE with source index 5], a SOURCE argument with source
            // index 5 returns 3.
            int nRowCount = 1;
            foreach ( var FileAppendRelationCord in m_lstFileAppendRelation )
            {
                // Entries of another column type are skipped, but nRowCount still advances for
                // them, so the result stays the entry's position in the whole list.
                if ( FileAppendRelationNew.ColumnType == FileAppendRelationCord.ColumnType )
                {
                    if ( CFileAppendInfo.EColumnType.SOURCE == FileAppendRelationNew.ColumnType ) // ファイルは入力列かつ…
                    {
                        if ( FileAppendRelationNew.RelationalIndex_PathSource == FileAppendRelationCord.RelationalIndex_PathSource )
                        {
                            return nRowCount;
                        }
                    }
                    else if ( CFileAppendInfo.EColumnType.NEW_COLUMN == FileAppendRelationNew.ColumnType ) // 新規追加列かつ…
                    {
                        if ( FileAppendRelationNew.NewColumnName == FileAppendRelationCord.NewColumnName )
                        {
                            return nRowCount;
                        }
                    }
                }
                nRowCount++;
            }
            // This is also reached when the argument's type is neither SOURCE nor NEW_COLUMN,
            // since neither branch can match then.
            return 0;
        }

        /// <summary>
        /// 指定された関連付け情報の連結ファイルが使用されているかの判定
        /// </summary>
        /// <param name="FileAppendRelationNew"></param>
        public int IsUsedAppend( CFileAppendRelation FileAppendRelationNew )
        {
            int nRowCount = 1;
            foreach ( var FileAppendRelationCord in m_lstFileAppendRelation )
            {
                // Unlike IsUsedSource, the stored entry's ColumnType is not compared; for either
                // argument type, only RelationalIndex_PathAppend is matched.
                if ( CFileAppendInfo.EColumnType.SOURCE == FileAppendRelationNew.ColumnType ) // ファイルは入力列かつ…
                {
                    if ( FileAppendRelationNew.RelationalIndex_PathAppend == FileAppendRelationCord.RelationalIndex_PathAppend )
                    {
                        return nRowCount;
                    }
                }
                else if ( CFileAppendInfo.EColumnType.NEW_COLUMN == FileAppendRelationNew.ColumnType ) // 新規追加列かつ…
                {
                    if ( FileAppendRelationNew.RelationalIndex_PathAppend == FileAppendRelationCord.RelationalIndex_PathAppend )
                    {
                        return nRowCount;
                    }
                }
                nRowCount++;
            }
            // 0 also results when the argument's type is neither SOURCE nor NEW_COLUMN.
            return 0;
        }

        /// <summary>
        /// 指定された関連付け情報の新規追加列が使用されているかの判定
        /// </summary>
        /// <param name="strItemName"></param>
        public int IsUsedNewItemAtRelation( string strItemName )
        {
            int nUseRow = 0;
            int nIndex = -1;
            int nRowCount = 0;
            nIndex = m_lstNewColumns.IndexOf( strItemName );
            // A name not registered in NewColumns returns 0 without scanning the relations.
            if ( -1 < nIndex )
            {
                foreach ( var FileAppendRelationCord in m_lstFileAppendRelation )
                {
                    // The count rises before the test, so the first entry is row 1 and a match on
                    // the second entry returns 2.
                    nRowCount++;
                    if ( CFileAppendInfo.EColumnType.NEW_COLUMN == FileAppendRelationCord.ColumnType && FileAppendRelationCord.NewColumnName == strItemName )
                    {
                        nUseRow = nRowCount;
                        break;
                    }
                }
            }

            return nUseRow;

        }
        #endregion

        #region 列挙型

        /// <summary>
        /// 新規追加設定エラー
        /// </summary>
        public enum EAddNewColumnError
        {
            /// <summary>
            /// By implicit numbering, Contains is 1 and Exception is 2.
            /// </summary>
            Success = 0,    // 正常終了
            Contains,   // 指定された列名は既に存在した
            Exception       // 例外発生
        }
        #endregion

    }
}
