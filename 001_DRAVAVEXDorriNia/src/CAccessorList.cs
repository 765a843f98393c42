/*
 * Reads the current list-style sum table through CImportHelper's native calls and turns it into
 * chart data. The data has two parts: a list of CNumDataItem series, one per non-ranking sum item,
 * and a list of CListTableRecord rows that hold each row's values, value strings and ranks. One
 * shared instance from GetInstance keeps these results in fields. NumDataItems must build the
 * column maps (m_sumItemColNos, m_rankingColNos, m_sumItemIndex2rankIndex) before Records reads
 * any values, and Records reads NumDataItems itself to make sure of that. SetDirty throws away
 * cached parts by flag, and the setters, DrillDown and DrillUp call it so the next read asks the
 * native side again. Type, SumLevelCount, ChartPosMode and AutoSubTitle are not cached and query
 * the native side on every read.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 合計テーブル・表示アイテム情報を取得する処理をまとめたクラス
    /// </summary>
    public class CAccessorList
    {
        /// <summary>
        /// NumDataItems XORs a ranking item's ID with this to get the ID of the sum item it ranks;
        /// for example, ranking ID 0x13 gives 0x03.
        /// </summary>
        const UInt32 KINDSUM_RANKING = 0x10;

        //データ変更に伴う |m_type| |m_dataCount| |m_currentItemName| |m_lRecords| の初期化処理
        public enum EDirtyFlag
        {
            /// <summary>
            /// These values are only used as switch labels in SetDirty; a value that matches none
            /// of the four cases discards nothing.
            /// </summary>
            DF_ALL = 0,
            DF_IDS = 1 + 2,
            DF_IDS_NUMITEMS = 100,//表示データ数・表示する合計項目の数に値に依存
            DF_IDS_NUMVALUES = 1000//表示する合計項目の値に依存　合計テーブル彙の数・表示するアイテム数に依存しない
        }

        /// <summary>
        /// Set on the first GetInstance call and never replaced there, so all callers share one set
        /// of caches.
        /// </summary>
        private static CAccessorList m_instance = null;

        /// <summary>
        /// Overwritten on every read of Type, so it only holds the last mode that was read.
        /// </summary>
        private CImportHelper.EViewMode m_type = CImportHelper.EViewMode.HSM_MODE_SUMVIEW;//表示形式

        /// <summary>
        /// null means not yet read; CurrentItemName fills it, and SetDirty(DF_ALL) or DF_ALL-level
        /// resets clear it.
        /// </summary>
        private string m_currentItemName = null;//表示名

        private List<CListTableRecord> m_lRecords = null;//表示内容（テーブルカラム数はLayerCountと同じ）
        /// <summary>
        /// Built by NumDataItems in the same order as m_sumItemColNos, so m_sumItemIds[i] is the ID
        /// of series i; no SetDirty case clears it.
        /// </summary>
        private UInt32[] m_sumItemIds = null;//集計アイテムID列
        /// <summary>
        /// For each non-ranking SUM or NUM item, its column index in the native item list; position
        /// i here is the series index used by Records and NumDataItems.
        /// </summary>
        private List<int> m_sumItemColNos = null;//合計アイテムのカラム番号
        /// <summary>
        /// Column index of each ranking item, in column order; m_sumItemIndex2rankIndex points into
        /// this list.
        /// </summary>
        private List<int> m_rankingColNos = null;//ランキングのカラム番号

        //編集ライブラリでは合計アイテム毎の表示/非表示　配置非配置の概念が無く全ての合計アイテムが対称となる
        //dnaChartFrm内ではm_sumItemIds, m_sumItemColNos, m_numDataItemsには配置非配置の全ての合計アイテムのIdを格納する
        //一方CNumDataItemに格納する時点で配置非配置情報が必要になるため　配置された合計アイテムのみ格納している
        //集計アイテムレンジ範囲計算時はLayerCountに基づいて計算することで対称であることを保障している
        //グラフ描画時は必ずNumDataItem[n]._no == nとなるように整合性を取る
        private List<CNumDataItem> m_numDataItems = null;//集計アイテム

        /// <summary>
        /// Filled while NumDataItems runs and used there to match each ranking column to the series
        /// it ranks.
        /// </summary>
        private Dictionary<UInt32, int> m_sumItemId2sumItemsIndex = null;//合計アイテムIDから合計アイテム列番号を得る(m_sumItems.Indexと同じ要素数)

        /// <summary>
        /// Indexed by series index; holds that series' index into m_rankingColNos, or -1 when the
        /// series has no ranking column.
        /// </summary>
        private int[] m_sumItemIndex2rankIndex = null;//現状のEditLib実装では合計アイテムは表示順位を持てないため m_numDataItemsの持つ関係番号をキーにして
                                                      // m_sumItemsにアクセスできるよう合計アイテムと表示順位の組み合わせ情報記録

        private string m_mainTitleAuto = null;//自動メインタイトル変更(未実装)

        /// <summary>
        /// Written only when ChartPosMode is set to EC_FULL; until then it holds the enum's default
        /// value.
        /// </summary>
        private CImportHelper.EArrangeChart m_posModeBeforeMaximize;//最大化前の表示モード記録

        //--------------------------------------------------------------
        /// <summary>
        /// インスタンス取得
        /// </summary>
        /// <returns>グラフデータ</returns>
        public static CAccessorList GetInstance()
        {
            // Created on first use; every later call returns the same object.
            if (m_instance == null)
            {
                m_instance = new CAccessorList();
            }
            return m_instance;
        }

        //--------------------------------------------------------------
        private CAccessorList()
        {
            //パラメーターを初期化
            m_sumLevelCount = 1;
            // Every cache starts at its empty marker (null or -1), so the first read of each
            // property queries the native side.
            m_currentItemName = null;
            m_currentLayer = -1;
            m_lRecords = null;
            m_dataCount = -1;
            m_sumItemColNos = null;
            m_rankingColNos = null;
            m_sumItemIndex2rankIndex = null;
            m_numDataItems = null;
        }

        //---------------------------------------------------
        /// <summary>
        /// 現在の表示形式を取得します
        /// </summary>
        /// <returns></returns>
        public CImportHelper.EViewMode Type
        {
            get
            {
                // Asks the native side on each read, so a mode change made elsewhere is seen at
                // once; DataCount, CurrentItemName and Records branch on this value.
                m_type = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST);
                return m_type;
            }
        }

        //---------------------------------------------------
        /// <summary>
        /// 無効要素変更フラグを立てます
        /// </summary>
        /// <param name="df">要素変更箇所種別</param>
        public void SetDirty(EDirtyFlag df)
        {
            // Each case resets only the caches that depend on the changed state, and the next read
            // of each property rebuilds what was cleared.
            switch (df)
            {
                // Clears every cache, including the drill-down layer and the auto title;
                // DrillDown, DrillUp and the MaxCount setter use this case.
                case EDirtyFlag.DF_ALL:
                    m_currentItemName = null;
                    m_currentLayer = -1;
                    m_dataCount = -1;
                    m_lRecords = null;
                    m_sumItemColNos = null;
                    m_sumItemId2sumItemsIndex = null;
                    m_rankingColNos = null;
                    m_sumItemIndex2rankIndex = null;
                    m_numDataItems = null;
                    m_mainTitleAuto = null;
                    break;
                // Only the row count is reset here; the series, column maps and records are kept.
                case EDirtyFlag.DF_IDS:
                    m_dataCount = -1;
                    break;
                // Drops the series list and the column maps, together with the records that index
                // into them; NumDataItems rebuilds the maps and a new rank map on its next read.
                case EDirtyFlag.DF_IDS_NUMITEMS:
                    m_lRecords = null;
                    m_sumItemColNos = null;
                    m_sumItemId2sumItemsIndex = null;
                    m_rankingColNos = null;
                    m_numDataItems = null;
                    break;
                // Only the rows are rebuilt, for example after NullToZero changes; the series and
                // column maps stay.
                case EDirtyFlag.DF_IDS_NUMVALUES:
                    m_lRecords = null;
                    break;
            }
        }

        //----------------------------------
        /// <summary>
        /// 表示合計アイテムのID列を取得します　配置された合計アイテムのみのIDを返します
        /// </summary>
        public List<UInt32> SumItemID
        {
            get
            {
                // Returns a new list on each call, so callers can change it without touching
                // m_sumItemIds; it is empty until NumDataItems has run once.
                List<UInt32> retItemIDs = new List<UInt32>();
                if (m_sumItemIds != null)
                {
                    retItemIDs.AddRange(m_sumItemIds);
                }
                return retItemIDs;
            }
        }

        //-----------------
        //空白項目をゼロとみなすか
        private bool nullToZero = true;
        public bool NullToZero
        {
            get
            {
                return nullToZero;
            }
            set
            {
                // Setting the same value does nothing. A change drops only the records, because
                // Records applies the NaN-to-zero rule while it builds rows.
                if (nullToZero == value) return;
                nullToZero = value;
                SetDirty(EDirtyFlag.DF_IDS_NUMVALUES);
            }
        }

        //決められたより多くのレコードがある場合の最大値。-1で無限
        long m_maxCount = -1;
        public long MaxCount
        {
            set
            {
                // The same value is ignored. A new cap resets all caches so that DataCount applies
                // it, and -1 turns the cap off.
                if (m_maxCount == value) return;
                m_maxCount = value;
                SetDirty(EDirtyFlag.DF_ALL);
            }
        }

        //ドリルダウン段数
        private uint m_sumLevelCount = 1;
        public uint SumLevelCount
        {
            get
            {
                // Re-read from the native side on every access; the field only keeps the last
                // answer.
                m_sumLevelCount = CImportHelper.ListGetHierarchyCount();
                return m_sumLevelCount;
            }
        }

        //----------------
        //現在いるドリルダウン階層
        private long m_currentLayer = -1;
        public uint CurrentLayer
        {
            get
            {
                // -1 marks the cache empty; the native floor number is stored on the first read
                // and kept until SetDirty(DF_ALL).
                if (m_currentLayer == -1)
                {
                    UInt32 currentLayer = 0;
                    CImportHelper.ListGetCurrentFloor(ref currentLayer);
                    m_currentLayer = currentLayer;
                }
                return (uint)m_currentLayer;
            }
        }

        //---------------
        //表示データ数
        private long m_dataCount = -1;

        public uint DataCount
        {
            get
            {
                if (m_dataCount == -1)
                {
                    UInt32 dataCount = 0;

                    // In the sum (block) view this counts the cells on the current floor; any
                    // other view counts the displayed list rows.
                    if (Type == CImportHelper.EViewMode.HSM_MODE_SUMVIEW)//ブロック型のDataCount取得
                    {
                        CImportHelper.ListGetCurrentFloorCellCount(ref dataCount);
                        m_dataCount = dataCount;
                    }
                    else//リスト型のDataCount取得
                    {
                        CImportHelper.ListGetDisplayRowCount(ref dataCount);
                        m_dataCount = dataCount;
                    }

                    //最大カウント設定がされているとき、m_dataCount が m_maxCount を超えるときは m_maxCount を使用する
                    if (m_maxCount != -1)
                    {
                        // Keeps the smaller of the two: 120 rows with MaxCount 50 gives 50, while
                        // 30 rows gives 30. Records sizes its arrays and loops from this count.
                        m_dataCount = (m_maxCount < m_dataCount) ? m_maxCount : m_dataCount;
                    }
                }
                return (uint)m_dataCount;
            }
        }

        //-------------------------
        //表示対象の集計アイテム名
        public string CurrentItemName
        {
            get
            {
                // Once set, the name stays cached, including the fallback "不明" stored when a
                // native call fails.
                if (m_currentItemName == null)
                {
                    if (Type == CImportHelper.EViewMode.HSM_MODE_SUMVIEW)//ブロック型のItemName取得
                    {
                        IntPtr pItemName;
                        if (!CImportHelper.ListGetCurrentFloorsName(out pItemName))
                        {
                            m_currentItemName = "不明";
                            return m_currentItemName;
                        }

                        // If the call succeeds but returns a zero pointer, the name stays null and
                        // the next read queries again.
                        if (pItemName != IntPtr.Zero)
                        {
                            m_currentItemName = Marshal.PtrToStringAnsi(pItemName);
                        }
                    }
                    else//リスト型のItemName取得
                    {
                        // In list view the name comes from the first displayed column whose
                        // attribute is HSM_ATRB_BTN. If no column has it, the name stays null and
                        // is queried again on the next read.
                        UInt32 columnCount = 0;
                        CImportHelper.ListGetDisplayItemsCount(ref columnCount);

                        for (UInt32 i = 0; i < columnCount; i++)
                        {
                            IntPtr pItemName;
                            CImportHelper.EItemAtrb itemAtrib = CImportHelper.EItemAtrb.HSM_ATRB_NUM;

                            // Any failed column lookup ends the scan with "不明", even when a later
                            // column would have matched.
                            if (!CImportHelper.ListGetColItemName(i, out pItemName, ref itemAtrib))
                            {
                                m_currentItemName = "不明";
                                return m_currentItemName;
                            }

                            if (itemAtrib == CImportHelper.EItemAtrb.HSM_ATRB_BTN)
                            {
                                if (pItemName != IntPtr.Zero)
                                {
                                    m_currentItemName = Marshal.PtrToStringAnsi(pItemName);
                                }
                                break;
                            }
                        }
                    }
                }

                return m_currentItemName;
            }
        }

        //--------------------
        //グラフ表示CListTableRecordのリスト
        public List<CListTableRecord> Records
        {
            get
            {
                // Rebuilt when missing or empty, so a table with zero rows is queried again on
                // every read.
                if ((m_lRecords == null) || m_lRecords.Count == 0)
                {
                    //m_type等は内部で適宜不正値をチェックして値を更新する
                    if (Type == CImportHelper.EViewMode.HSM_MODE_SUMVIEW)
                    {
                        m_lRecords = new List<CListTableRecord>();

                        // DataCount is read before NumDataItems. The NumDataItems read also fills
                        // m_sumItemColNos and m_sumItemIndex2rankIndex, which the loop below
                        // indexes, so it must come before the loop.
                        UInt32 dataCount = DataCount;

                        UInt32 sumItemCount = (UInt32)NumDataItems.Count;

                        //アイテムのIndexはCNumDataIndexのIndexとは同一ではないことに注意
                        List<double[]> value = new List<double[]>();//表示する集計アイテム毎のListTableRecord上での値array
                        List<string[]> valueString = new List<string[]>();//同文字列
                        List<int[]> ranking = new List<int[]>();//同ランキング
                        IntPtr pTmp = IntPtr.Zero;

                        //すべての集計アイテムID列のうち配置された関係番号で処理
                        for (int i = 0; i < sumItemCount; i++)
                        {
                            double[] values = new double[dataCount];
                            string[] valuesString = new string[dataCount];
                            int unit = 0;
                            // The formatted numbers for series i, one per row, go into value;
                            // these become the record values.
                            CImportHelper.ListGetSumValueFormatted((uint)m_sumItemColNos[i], values, dataCount, ref unit);
                            value.Add(values);
                            double[] valuesTmp1 = new double[dataCount];
                            // The raw numbers are fetched separately and each one is turned into
                            // display text below. So valueString is built from raw values, while
                            // value holds the formatted ones.
                            CImportHelper.ListGetSumValue((uint)m_sumItemColNos[i], valuesTmp1, dataCount);
                            for (int j = 0; j < values.Length; j++)
                            {
                                CImportHelper.ListGetSumValueString((uint)m_sumItemColNos[i], valuesTmp1[j], out pTmp);
                                valuesString[j] = Marshal.PtrToStringAnsi(pTmp);
                            }
                            valueString.Add(valuesString);

                            // A rank index of -1 means this series has no ranking column, and a
                            // null entry gives every row rank -1. Otherwise the ranking column's
                            // numbers are read and truncated to int ranks.
                            int rankingSumItemNo = m_sumItemIndex2rankIndex[i];
                            if (rankingSumItemNo == -1)
                            {
                                ranking.Add(null);
                            }
                            else
                            {
                                double[] valuesArray = new double[dataCount];
                                CImportHelper.ListGetSumValue((uint)m_rankingColNos[rankingSumItemNo], valuesArray, dataCount);

                                int[] rankings = new int[dataCount];
                                for (int j = 0; j < dataCount; j++)
                                {
                                    rankings[j] = (int)valuesArray[j];
                                }
                                ranking.Add(rankings);
                            }
                        }

                        //CListTableRecord生成
                        for (uint i = 0; i < dataCount; i++)
                        {
                            // The row name comes from the native side; a zero pointer or an empty
                            // string becomes a single space, so every unit has a non-empty name.
                            IntPtr itemDataString = IntPtr.Zero;
                            CImportHelper.ListGetItemDataString(i, out itemDataString);
                            UInt32 itemDataId = CImportHelper.ListGetItemDataID(i);

                            string dataUnitName = "";
                            if (itemDataString != IntPtr.Zero)
                            {
                                dataUnitName = Marshal.PtrToStringAnsi(itemDataString);
                            }

                            if (string.IsNullOrEmpty(dataUnitName))
                            {
                                dataUnitName = " ";
                            }

                            //CDataUnitの名称が重複でも構わないが、文字列の後ろにスペースを足して違う文字列にする
                            bool isSame;
                            // Row names must be unique. On a clash a space is appended and the
                            // check restarts, so three rows named "A" become "A", "A " and "A  ".
                            // Each check scans all earlier rows.
                            do
                            {
                                isSame = false;
                                foreach (CListTableRecord l in m_lRecords)
                                {
                                    if (l.DataUnit.Name == dataUnitName)
                                    {
                                        isSame = true;
                                        dataUnitName += " ";
                                        break;
                                    }
                                }
                            }
                            while (isSame);


                            // The row index i doubles as the unit's number; the sum view also
                            // passes the item data ID.
                            CDataUnit dataUnit = new CDataUnit((int)i, dataUnitName, itemDataId);
                            List<double> v = new List<double>();
                            List<string> s = new List<string>();

                            for (int j = 0; j < sumItemCount; j++)
                            {
                                //NaN
                                double tmpDouble = value[j][i];

                                // When NullToZero is on, a NaN becomes 0 both in the record and
                                // back in the value array; when it is off, NaN passes through.
                                if (System.Double.IsNaN(tmpDouble) && NullToZero)
                                {
                                    tmpDouble = 0;
                                    value[j][i] = tmpDouble;
                                }

                                v.Add(value[j][i]);
                                s.Add(valueString[j][i]);
                            }

                            List<int> r = new List<int>();
                            for (int j = 0; j < sumItemCount; j++)
                            {
                                // Series without a ranking column give -1 for every row.
                                int rankingNo = -1;
                                if (ranking[j] != null)
                                {
                                    rankingNo = ranking[j][i];
                                }
                                r.Add(rankingNo);
                            }

                            CListTableRecord record = new CListTableRecord(dataUnit, v, r, s);
                            m_lRecords.Add(record);
                        }
                    }
                    else
                    {
                        // In list view the values come from ListGetNumValue and no value strings
                        // are made, so each record gets an empty string list and all ranks are -1.
                        m_lRecords = new List<CListTableRecord>();
                        UInt32 dataCount = DataCount;
                        UInt32 sumItemCount = (UInt32)NumDataItems.Count;
                        List<double[]> values = new List<double[]>();
                        List<int[]> existing = new List<int[]>();

                        for (int i = 0; i < sumItemCount; i++)
                        {
                            double[] tmpValues = new double[dataCount];
                            CImportHelper.ListGetNumValue((uint)m_sumItemColNos[i], tmpValues, dataCount);
                            values.Add(tmpValues);
                            existing.Add(null);
                        }

                        //CListTableRecord生成
                        for (uint i = 0; i < dataCount; i++)
                        {
                            IntPtr pTmp = IntPtr.Zero;
                            //pattern1 ブロック型と pattern2 マルチブロック型に対する処理
                            CImportHelper.EHorizontalAlign valueAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT | CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;

                            //表示行リストの項目i　列項目の0列　アイテム名を得る
                            CImportHelper.ListGetColDataString(i, 0, out pTmp, ref valueAlign);
                            // The row name is column 0 of the displayed row. An empty name becomes
                            // a space, and duplicates get spaces appended, as in the sum view.
                            string dataUnitName = "";
                            if (pTmp != IntPtr.Zero)
                            {
                                dataUnitName = Marshal.PtrToStringAnsi(pTmp);
                            }

                            if (string.IsNullOrEmpty(dataUnitName))
                            {
                                dataUnitName = " ";
                            }

                            //CDataUnitの名称が重複でも構わないが、文字列の後ろにスペースを足して違う文字列にする
                            bool isSame;
                            do
                            {
                                isSame = false;
                                foreach (CListTableRecord l in m_lRecords)
                                {
                                    if (l.DataUnit.Name == dataUnitName)
                                    {
                                        isSame = true;
                                        dataUnitName += " ";
                                        break;
                                    }
                                }
                            }
                            while (isSame);

                            // Unlike the sum view, no item data ID is passed here.
                            CDataUnit dataUnit = new CDataUnit((int)i, dataUnitName);
                            List<double> v = new List<double>();
                            for (int j = 0; j < sumItemCount; j++)
                            {
                                v.Add(values[j][i]);
                            }

                            List<int> r = new List<int>();
                            for (int j = 0; j < sumItemCount; j++)
                            {
                                r.Add(-1);
                            }
                            List<string> s = new List<string>();

                            //ランキング値を設定する場合は外部で計算を行い設定
                            CListTableRecord record = new CListTableRecord(dataUnit, v, r, s);
                            m_lRecords.Add(record);
                        }
                    }
                }
                return m_lRecords;
            }
        }

        //------------
        //表示アイテム
        public List<CNumDataItem> NumDataItems
        {
            get
            {
                if (m_numDataItems == null)
                {
                    // All three lists are rebuilt together so that their indexes stay in step.
                    m_numDataItems = new List<CNumDataItem>();
                    m_sumItemColNos = new List<int>();
                    m_rankingColNos = new List<int>();
                    UInt32 itemCount = 0;//集計項目及びリストモードの場合0列目のリスト項目の数
                    // The item list is always read as laid out for the sum view, whatever Type
                    // reports, and m_sumItemColNos holds positions in this list.
                    itemCount = CImportHelper.ListGetCountItemsListOnMode(CImportHelper.EViewMode.HSM_MODE_SUMVIEW);
                    UInt32[] pSumItemIds = new UInt32[itemCount];
                    CImportHelper.EItemAtrb[] pSumItemAtr = new CImportHelper.EItemAtrb[itemCount];
                    CImportHelper.ListGetItemsListOnMode(CImportHelper.EViewMode.HSM_MODE_SUMVIEW, pSumItemIds, pSumItemAtr, ref itemCount);

                    int rankingNum = 0;
                    for (int i = 0; i < itemCount; ++i)
                    {
                        // Only SUM and NUM columns count. Ranking columns are left for the second
                        // pass, and the rest become series in column order. For example, columns
                        // [sum A id 0x03, rank A id 0x13, sum B id 0x05] give m_sumItemColNos [0,
                        // 2].
                        if (pSumItemAtr[i] == CImportHelper.EItemAtrb.HSM_ATRB_SUM || pSumItemAtr[i] == CImportHelper.EItemAtrb.HSM_ATRB_NUM)
                        {
                            if (CImportHelper.hsmIsRanking(pSumItemIds[i]))
                            {
                                rankingNum++;//ランキング項目もリスト追加はされる
                            }
                            else
                            {
                                m_sumItemColNos.Add(i);
                            }
                        }
                    }
                    //コピー処理
                    m_sumItemIds = new UInt32[m_sumItemColNos.Count];
                    // m_sumItemIds[i] is the ID of column m_sumItemColNos[i]; for the example
                    // above that gives [0x03, 0x05].
                    for (int i = 0; i < m_sumItemColNos.Count; i++)
                    {
                        m_sumItemIds[i] = pSumItemIds[m_sumItemColNos[i]];
                    }

                    m_sumItemId2sumItemsIndex = new Dictionary<uint, int>();
                    int sumItemsCount = m_sumItemColNos.Count;
                    m_sumItemIndex2rankIndex = new int[sumItemsCount];
                    for (int i = 0; i < sumItemsCount; i++)
                    {
                        //表示名称
                        IntPtr summaryItemNameIntPtr = IntPtr.Zero;
                        // The display name comes from the native side. A null pointer gives "不明"
                        // and an empty string a single space, then duplicates among earlier series
                        // get spaces appended until the name is unique.
                        summaryItemNameIntPtr = CImportHelper.hsmGetExtSumItemName(CImportHelper.ESumTable.SUMTABLE_LIST, pSumItemIds[m_sumItemColNos[i]]);
                        string summaryItemName = "";
                        if (summaryItemNameIntPtr != IntPtr.Zero)
                        {
                            summaryItemName = Marshal.PtrToStringAnsi(summaryItemNameIntPtr);
                        }
                        else
                        {
                            summaryItemName = "不明";
                        }

                        if (string.IsNullOrEmpty(summaryItemName))
                        {
                            summaryItemName = " ";
                        }

                        bool isSame;
                        do
                        {
                            isSame = false;
                            foreach (CNumDataItem n in m_numDataItems)
                            {
                                if (n.Name == summaryItemName)
                                {
                                    isSame = true;
                                    summaryItemName += " ";
                                    break;
                                }
                            }
                        } while (isSame);

                        //生成
                        CNumDataItem item = new CNumDataItem(i, summaryItemName, m_sumItemIds[i]);
                        // The series number i equals its position in m_numDataItems. Its rank
                        // index starts at -1 until the second pass finds a ranking column for it.
                        m_numDataItems.Add(item);

                        m_sumItemId2sumItemsIndex[pSumItemIds[m_sumItemColNos[i]]] = i;
                        m_sumItemIndex2rankIndex[i] = -1;
                    }

                    // In the second pass, each ranking column, in column order, gets the next rank
                    // index and is linked to the series it ranks.
                    int rankIndex = 0;
                    //注：合計アイテム毎に、ランキング項目が存在する必然性はない
                    for (int i = 0; i < itemCount; ++i)
                    {
                        if (pSumItemAtr[i] == CImportHelper.EItemAtrb.HSM_ATRB_SUM || pSumItemAtr[i] == CImportHelper.EItemAtrb.HSM_ATRB_NUM)
                        {
                            if (CImportHelper.hsmIsRanking(pSumItemIds[i]))
                            {
                                m_rankingColNos.Add(i);//stdSumItemID列にindex式を記録
                                // XOR with KINDSUM_RANKING maps the ranking ID to its sum item ID.
                                // In the example, 0x13 gives 0x03, which is series 0, so
                                // m_sumItemIndex2rankIndex becomes [0, -1] and m_rankingColNos
                                // becomes [1].
                                UInt32 sumItemID = pSumItemIds[i] ^ KINDSUM_RANKING;//ランキング項目→容g差項目を得る
                                // If the derived ID is not a series key in
                                // m_sumItemId2sumItemsIndex, the dictionary indexer throws
                                // KeyNotFoundException.
                                m_sumItemIndex2rankIndex[m_sumItemId2sumItemsIndex[sumItemID]] = rankIndex;//合計項目の記録のインデックスにど素項目のインデックスを指し示す
                                rankIndex++;
                            }
                        }
                    }
                }
                return m_numDataItems;
            }
        }

        //アイテムごとにランキング表示するか
        public List<bool> RankingEnabled
        {
            get
            {
                // Reading NumDataItems builds m_sumItemIndex2rankIndex if it is missing. The
                // result has one flag per series, true where a ranking column was linked.
                if (m_sumItemIndex2rankIndex == null) { var ni = NumDataItems; }
                List<bool> ret = new List<bool>();
                for (int i = 0; i < m_sumItemIndex2rankIndex.Length; ++i)
                {
                    ret.Add(!(m_sumItemIndex2rankIndex[i] == -1));
                }
                return ret;
            }
        }

        //-------------
        //メインタイトル
        public string AutoMainTitle
        {
            get
            {
                // While no auto title is cached, the current item name is used, so the title
                // follows SetDirty and drill moves.
                if (m_mainTitleAuto == null)
                {
                    //ブロック型、リスト型の場合ともにm_currentItemNameを使用する
                    return CurrentItemName;
                }
                return m_mainTitleAuto;
            }
        }

        //サブタイトル
        public string AutoSubTitle
        {
            get
            {
                string subTitle = string.Empty;
                IntPtr pDrilldownStr = IntPtr.Zero;
                Int32 strLen = 0;
                // Uses the drill-down route text from the native side; a failed call or empty text
                // gives "全件".
                if (CImportHelper.hsmListGetDrillDownRouteString(out pDrilldownStr, ref strLen))
                {
                    subTitle = Marshal.PtrToStringAnsi(pDrilldownStr);
                }
                if (string.IsNullOrEmpty(subTitle))
                {
                    subTitle = "全件";
                }
                return subTitle;
            }
        }

        //チャート表示位置
        public CImportHelper.EArrangeChart ChartPosMode
        {
            get
            {
                // Not cached: every read and write goes straight to the native chart arrangement
                // for the list table.
                return CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_LIST);
            }
            set
            {
                CImportHelper.EArrangeChart currentMode = CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_LIST);
                // The mode in force just before maximizing is saved first, so
                // ChartPosModeBeforeMaximize can return it. Setting EC_FULL while already in
                // EC_FULL saves EC_FULL itself.
                if (value == CImportHelper.EArrangeChart.EC_FULL)
                {
                    //最大化前の表示モードを記憶しておく
                    m_posModeBeforeMaximize = currentMode;
                }
                CImportHelper.hsmSetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_LIST, value);
            }
        }

        //最大化前のチャート配置
        public CImportHelper.EArrangeChart ChartPosModeBeforeMaximize
        {
            get
            {
                // Returns the mode saved by the last ChartPosMode set to EC_FULL.
                return m_posModeBeforeMaximize;
            }
        }

        //ドリルダウン(階層を掘り下げる)
        public void DrillDown(int order)
        {
            // order is cast to UInt32 for the native call, so a negative int becomes a large
            // unsigned value. Afterwards every cache is reset, since the floor, rows and names
            // change.
            CImportHelper.ListDrillDown((UInt32)order);
            SetDirty(EDirtyFlag.DF_ALL);
        }

        //ドリルアップ(1階層上がる)
        public void DrillUp()
        {
            // After moving up one floor, DF_ALL makes the next reads query everything again.
            CImportHelper.ListDrillUp();
            SetDirty(EDirtyFlag.DF_ALL);
        }
    }
}
