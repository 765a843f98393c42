// Stands in for the native analysis engine (the static functions of CImportHelper, which called into the
// engine DLL): plain stand-in. This file holds the store every other CImportHelper.Engine.*.cs uses:
// a value set is the value read back; nothing is answered that was not given.
//
// THE TABLE THE ENGINE HOLDS (one model for every part: 001 charts, 003 Excel, 004 PDF/print, 006 text/HTML,
// 007, 017). The engine aggregated the caller's source data into a cross table and a list; the stand-in keeps
// the records and answers every query (item names, spans, counts, values, totals, formats, list cells) from them.
//   Cross table: records with a header row. Some text columns are the row hierarchy (level 0 first), some the
//     column hierarchy, the numeric columns are the sum items (sum item ID = column number in the record).
//     A cell value is the sum of the records under its row and column headers; uint.MaxValue as a row or
//     column number means all of them (the totals). Views: the normal view shows the current drill floor
//     (hsmCrossDrillDown/Up), the export view (hsmCrossExp*) the hierarchy down to the depth given to
//     hsmCrossCreateExportView (all levels when none was given), each expanded header followed by its inner
//     total (a shorter header: the parent's names only; its cells sum the parent's records).
//   List: records with a header row; a column is numeric (HSM_ATRB_NUM, its ID the column number) when every
//     cell is a number, otherwise a button item (HSM_ATRB_BTN).
// Loading (examples and tests):
//   CImportHelper.EngineLoadCrossTable(csvPath, nRowLevels, nColLevels)   the first nRowLevels columns are the
//     row hierarchy, the next nColLevels the column hierarchy, numeric columns the sum items; or the same from
//     arrays: EngineLoadCrossTable(header, records, nRowLevels, nColLevels). Returns the table; its fields
//     Title, FontName/FontSize (display format), TotalName, RowTotalFirst/ColTotalFirst (totals first: HSM_PATLIST_TOP), ShowRowTotal/ShowColTotal and
//     SumItemsInRows (sum items side by side down the rows) set the layout. The cross loader also answers the
//     data item names (GetDataItemName: the header, ID = column number) and the button classes (the text columns).
//   CImportHelper.EngineLoadList(csvPath[, nLevels]) / EngineLoadList(header, records[, nLevels]); its fields Title and
//     FontName/FontSize. The first nLevels columns are the list's hierarchy: then the list shows its summary view
//     (HSM_MODE_SUMVIEW), the records grouped by the current floor's column among those of the drilled items (ListDrill*).
//   CImportHelper.EngineSetSumItemFormat(sumItemId, comma, decimals, minusMark): the display format of a sum item.
//     Without one, the Excel format (hsmGetSumItem*) is what the loaded data shows: commas, the decimals in use
//     (up to 2), a hyphen for minus.
//   Without a loaded table, the cross table is built from the source data file the caller opened
//   (SetPathSourceDataFile): text columns alternately row and column hierarchy; the list is then that file's records.
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>
        /// What the engine stand-in has been given, by name (and key).
        /// </summary>
        internal static class EngineStore
        {
            private static readonly object s_Lock = new object();
            private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

            private static string MakeKey(string strName, object[] keys)
            {
                if (keys == null || keys.Length == 0) return strName;
                return strName + "|" + string.Join("|", Array.ConvertAll(keys, k => Convert.ToString(k)));
            }

            /// <summary>値を保持する</summary>
            public static void Set(string strName, object value, params object[] keys)
            {
                lock (s_Lock) { s_Values[MakeKey(strName, keys)] = value; }
            }

            /// <summary>保持した値を取り出す。なければ false</summary>
            public static bool TryGet<T>(string strName, out T value, params object[] keys)
            {
                lock (s_Lock)
                {
                    object o;
                    if (s_Values.TryGetValue(MakeKey(strName, keys), out o) && o is T)
                    {
                        value = (T)o;
                        return true;
                    }
                }
                value = default(T);
                return false;
            }

            /// <summary>保持した値、なければ既定値</summary>
            public static T Get<T>(string strName, T defaultValue, params object[] keys)
            {
                T value;
                return TryGet(strName, out value, keys) ? value : defaultValue;
            }

            private static readonly Dictionary<string, IntPtr> s_NativeStrings = new Dictionary<string, IntPtr>();

            /// <summary>保持した文字列をネイティブ文字列 (ANSI) で返す。同じ文字列は同じポインタ (解放しない)</summary>
            public static IntPtr NativeString(object value)
            {
                string str = value as string;
                if (str == null) return IntPtr.Zero;
                lock (s_Lock)
                {
                    IntPtr ptr;
                    if (!s_NativeStrings.TryGetValue(str, out ptr))
                    {
                        ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str);
                        s_NativeStrings[str] = ptr;
                    }
                    return ptr;
                }
            }

            /// <summary>保持した配列を呼び出し元のバッファへ写す (収まる分だけ)。文字列はネイティブ文字列にする</summary>
            public static void CopyTo(object value, Array target)
            {
                Array source = value as Array;
                if (source == null || target == null) return;
                int n = Math.Min(source.Length, target.Length);
                for (int i = 0; i < n; i++)
                {
                    object o = source.GetValue(i);
                    if (target is IntPtr[] && o is string) o = NativeString(o);
                    target.SetValue(o, i);
                }
            }

            /// <summary>名前が strPrefix で始まる値を忘れる (印刷設定の初期化など)</summary>
            public static void RemoveByPrefix(string strPrefix)
            {
                lock (s_Lock)
                {
                    List<string> keys = new List<string>();
                    foreach (string key in s_Values.Keys)
                    {
                        if (key.StartsWith(strPrefix, StringComparison.Ordinal)) keys.Add(key);
                    }
                    foreach (string key in keys) s_Values.Remove(key);
                }
            }

            /// <summary>すべて忘れる (データの読み直し)</summary>
            public static void Clear()
            {
                lock (s_Lock) { s_Values.Clear(); }
            }
        }
    
        #region the table the engine holds (cross table and list)

        /// <summary>The cross table the engine holds: records, the columns of the row and column hierarchy, the sum items</summary>
        public sealed class CEngineCross
        {
            public List<string> Header = new List<string>();
            public List<List<string>> Rows = new List<List<string>>();
            public List<int> RowCols = new List<int>();
            public List<int> ColCols = new List<int>();
            public List<int> NumCols = new List<int>();
            /// <summary>集計表の表題</summary>
            public string Title = string.Empty;
            /// <summary>表示書式のフォント (見出しと値)</summary>
            public string FontName = "Meiryo UI";
            public double FontSize = 9.0;
            /// <summary>合計の名称</summary>
            public string TotalName = "合計";
            /// <summary>合計を先頭 (行: 上, 列: 左) に置く (HSM_PATLIST_TOP)</summary>
            public bool RowTotalFirst, ColTotalFirst;
            /// <summary>合計の行・列を表示する</summary>
            public bool ShowRowTotal = true, ShowColTotal = true;
            /// <summary>集計項目を行方向に並べる (既定は列方向に並べる)</summary>
            public bool SumItemsInRows;
            /// <summary>出力用ビュー (hsmCrossExp*) の階層の深さ。0 はすべて</summary>
            internal uint ExpRowDepth, ExpColDepth;

            internal List<int> Levels(ECrossDir eDir) { return eDir == ECrossDir.HSM_COL ? ColCols : RowCols; }
        }

        /// <summary>The list the engine holds: records with a header row</summary>
        public sealed class CEngineList
        {
            public List<string> Header = new List<string>();
            public List<List<string>> Rows = new List<List<string>>();
            public List<int> NumCols = new List<int>();
            /// <summary>階層 (集計表ビューでまとめる列, 最上位から)。あれば一覧表は集計表ビュー (HSM_MODE_SUMVIEW)</summary>
            public List<int> HierarchyCols = new List<int>();
            /// <summary>集計表の表題</summary>
            public string Title = string.Empty;
            /// <summary>表示書式のフォント</summary>
            public string FontName = "Meiryo UI";
            public double FontSize = 9.0;
        }

        private static bool IsEngineNumber(string str, out double d)
        {
            return double.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
        }

        /// <summary>数値だけの列 (空は数値に数える)</summary>
        private static List<int> EngineNumericColumns(List<string> header, List<List<string>> rows, int nFrom)
        {
            List<int> cols = new List<int>();
            for (int c = nFrom; c < header.Count; c++)
            {
                double d;
                if (rows.Count > 0 && rows.TrueForAll(r => r[c].Length == 0 || IsEngineNumber(r[c], out d))) cols.Add(c);
            }
            return cols;
        }

        private static List<List<string>> EngineRecords(string[] astrHeader, string[][] records, out List<string> header)
        {
            header = new List<string>(astrHeader);
            int n = header.Count;
            List<List<string>> rows = new List<List<string>>();
            foreach (string[] r in records) if (r != null && r.Length == n) rows.Add(new List<string>(r));
            return rows;
        }

        private static List<List<string>> EngineReadCsv(string strCsvPath)
        {
            List<List<string>> records = ReadDelimitedFile(strCsvPath.EndsWith(".tsv", StringComparison.OrdinalIgnoreCase) || strCsvPath.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? ESourceFileType.SRCFILE_TYPE_TABTXT : ESourceFileType.SRCFILE_TYPE_CSV, ',', '"', '"', strCsvPath);
            if (records == null || records.Count == 0) throw new System.IO.FileNotFoundException("表を読み込めません", strCsvPath);
            return records;
        }

        /// <summary>クロス集計表を読み込む (先頭 nRowLevels 列が行の階層, 次の nColLevels 列が列の階層, 数値の列が集計項目)</summary>
        public static CEngineCross EngineLoadCrossTable(string[] astrHeader, string[][] records, int nRowLevels, int nColLevels)
        {
            CEngineCross cross = new CEngineCross();
            cross.Rows = EngineRecords(astrHeader, records, out cross.Header);
            for (int c = 0; c < nRowLevels; c++) cross.RowCols.Add(c);
            for (int c = nRowLevels; c < nRowLevels + nColLevels; c++) cross.ColCols.Add(c);
            cross.NumCols = EngineNumericColumns(cross.Header, cross.Rows, nRowLevels + nColLevels);
            EngineStore.Set("Table.Cross", cross);
            EngineStore.Set("Cross.DrillPath", new List<uint>(), ECrossDir.HSM_ROW);
            EngineStore.Set("Cross.DrillPath", new List<uint>(), ECrossDir.HSM_COL);
            // データ項目 (ID = 列番号) の名前は見出し、ボタン項目は数値でない列
            List<uint> classes = new List<uint>();
            for (int c = 0; c < cross.Header.Count; c++)
            {
                EngineStore.Set("GetDataItemName", new object[] { (uint)c, cross.Header[c] }, (uint)c);
                if (!cross.NumCols.Contains(c)) classes.Add((uint)c);
            }
            EngineStore.Set("GetBtnClassCount", new object[] { (uint)classes.Count });
            EngineStore.Set("GetAllBtnClassIDList", new object[] { classes.ToArray(), (uint)classes.Count, (uint)classes.Count });
            EngineSetDataFormats(cross.Rows, cross.NumCols);
            return cross;
        }

        /// <summary>クロス集計表を CSV (1 行目は見出し, UTF-8 か Shift_JIS) から読み込む</summary>
        public static CEngineCross EngineLoadCrossTable(string strCsvPath, int nRowLevels, int nColLevels)
        {
            List<List<string>> records = EngineReadCsv(strCsvPath);
            return EngineLoadCrossTable(records[0].ToArray(), records.GetRange(1, records.Count - 1).ConvertAll(r => r.ToArray()).ToArray(), nRowLevels, nColLevels);
        }

        /// <summary>一覧表を読み込む</summary>
        public static CEngineList EngineLoadList(string[] astrHeader, string[][] records, int nLevels = 0)
        {
            CEngineList list = new CEngineList();
            list.Rows = EngineRecords(astrHeader, records, out list.Header);
            list.NumCols = EngineNumericColumns(list.Header, list.Rows, nLevels);
            for (int c = 0; c < nLevels; c++) list.HierarchyCols.Add(c);
            EngineStore.Set("Table.List", list);
            EngineStore.Set("List.DrillPath", new List<uint>());
            EngineSetDataFormats(list.Rows, list.NumCols);
            return list;
        }

        /// <summary>一覧表を CSV (1 行目は見出し) から読み込む (先頭 nLevels 列が階層)</summary>
        public static CEngineList EngineLoadList(string strCsvPath, int nLevels = 0)
        {
            List<List<string>> records = EngineReadCsv(strCsvPath);
            return EngineLoadList(records[0].ToArray(), records.GetRange(1, records.Count - 1).ConvertAll(r => r.ToArray()).ToArray(), nLevels);
        }

        /// <summary>集計項目 (ID) の表示書式</summary>
        public static void EngineSetSumItemFormat(uint unSumItemId, EDisplayCamma eCamma, EDecimalPoint eDecimal, EMinusMarkType eMinus)
        {
            EngineStore.Set("Table.SumFormat", new object[] { eCamma, eDecimal, eMinus }, unSumItemId);
        }

        private static T EngineSumFormat<T>(uint unSumItemId, int nIndex, T defaultValue)
        {
            object[] v;
            return EngineStore.TryGet("Table.SumFormat", out v, unSumItemId) ? (T)v[nIndex] : defaultValue;
        }

        /// <summary>
        /// 書式を与えられていない集計項目 (数値の列) の書式: データのとおり (桁区切り, 使われている小数点以下の桁 (表示文字列と同じく
        /// 2 桁まで), マイナスはハイフン)
        /// </summary>
        private static void EngineSetDataFormats(List<List<string>> rows, List<int> numCols)
        {
            foreach (int c in numCols)
            {
                int nDecimals = 0;
                foreach (List<string> r in rows)
                {
                    int nPoint = r[c].IndexOf('.');
                    if (nPoint >= 0) nDecimals = Math.Max(nDecimals, r[c].TrimEnd('0').Length - nPoint - 1);
                }
                EngineStore.Set("Table.DataFormat", new object[] { EDisplayCamma.DISPLAY_CAMMA_DO, (EDecimalPoint)Math.Min(nDecimals, 2), EMinusMarkType.MINUS_MARK_TYPE_NONE }, (uint)c);
            }
        }

        /// <summary>集計項目の書式 (与えられた書式, なければデータのとおり)</summary>
        private static T EngineSumFormatOrData<T>(uint unSumItemId, int nIndex, T defaultValue)
        {
            object[] v;
            return EngineSumFormat(unSumItemId, nIndex, EngineStore.TryGet("Table.DataFormat", out v, unSumItemId) ? (T)v[nIndex] : defaultValue);
        }

        /// <summary>保持しているクロス集計表。読み込まれていなければ開いた元データファイルから作る。なければ null</summary>
        private static CEngineCross EngineCross()
        {
            CEngineCross cross;
            if (EngineStore.TryGet("Table.Cross", out cross)) return cross;
            object[] v;
            if (!EngineStore.TryGet("SetPathSourceDataFile", out v)) return null;
            string strPath = v[0] as string;
            if (string.IsNullOrEmpty(strPath) || !System.IO.File.Exists(strPath)) return null;
            string strStamp = strPath + "|" + System.IO.File.GetLastWriteTimeUtc(strPath).Ticks;
            object[] cached;
            if (EngineStore.TryGet("Cross.FromSource", out cached) && (string)cached[0] == strStamp) return (CEngineCross)cached[1];
            List<List<string>> records = ReadDelimitedFile((ESourceFileType)v[1], ',', '"', '"', strPath);
            if (records == null || records.Count < 2) return null;
            cross = new CEngineCross();
            cross.Header = records[0];
            cross.Rows = records.GetRange(1, records.Count - 1).FindAll(r => r.Count == cross.Header.Count);
            cross.NumCols = EngineNumericColumns(cross.Header, cross.Rows, 0);
            List<int> textCols = new List<int>();
            for (int c = 0; c < cross.Header.Count; c++) if (!cross.NumCols.Contains(c)) textCols.Add(c);
            for (int i = 0; i < textCols.Count; i++) (i % 2 == 0 ? cross.RowCols : cross.ColCols).Add(textCols[i]);
            EngineStore.Set("Cross.FromSource", new object[] { strStamp, cross });
            return cross;
        }

        /// <summary>保持している一覧表。読み込まれていなければ開いた元データファイルのレコードそのまま。なければ null</summary>
        private static CEngineList EngineList()
        {
            CEngineList list;
            if (EngineStore.TryGet("Table.List", out list)) return list;
            CEngineCross cross = EngineCross();
            object[] cached;
            if (cross == null || !EngineStore.TryGet("Cross.FromSource", out cached) || cached[1] != cross) return null;
            if (EngineStore.TryGet("List.FromSource", out cached) && cached[0] == cross) return (CEngineList)cached[1];
            list = new CEngineList { Header = cross.Header, Rows = cross.Rows, NumCols = cross.NumCols };
            EngineStore.Set("List.FromSource", new object[] { cross, list });
            return list;
        }

        /// <summary>方向ごとのドリルダウンした見出しの並び (深さ = 現在の階層)</summary>
        private static List<uint> CrossDrillPath(ECrossDir eCrossDir)
        {
            List<uint> path;
            if (!EngineStore.TryGet("Cross.DrillPath", out path, eCrossDir))
            {
                path = new List<uint>();
                EngineStore.Set("Cross.DrillPath", path, eCrossDir);
            }
            return path;
        }

        /// <summary>
        /// 見出しの並び (上位の階層から、先に現れた順にまとめる)。prefix の長さ nDepth まで。
        /// fSubtotals: 展開した見出しの後にその内部合計の見出し (上位の段までの短い並び) を置く (出力用ビュー)
        /// </summary>
        private static List<string[]> EngineHeaders(List<List<string>> rows, List<int> levels, int nDepth, bool fSubtotals = false)
        {
            List<string[]> result = new List<string[]>();
            if (levels.Count == 0 || nDepth <= 0) { result.Add(new string[0]); return result; }
            EngineGroup(rows, levels, 0, Math.Min(nDepth, levels.Count), new List<string>(), result, fSubtotals);
            return result;
        }

        private static void EngineGroup(List<List<string>> rows, List<int> levels, int nLevel, int nDepth, List<string> prefix, List<string[]> result, bool fSubtotals)
        {
            List<string> labels = new List<string>();
            foreach (List<string> r in rows) if (!labels.Contains(r[levels[nLevel]])) labels.Add(r[levels[nLevel]]);
            foreach (string label in labels)
            {
                prefix.Add(label);
                if (nLevel + 1 >= nDepth) result.Add(prefix.ToArray());
                else
                {
                    EngineGroup(rows.FindAll(r => r[levels[nLevel]] == label), levels, nLevel + 1, nDepth, prefix, result, fSubtotals);
                    if (fSubtotals) result.Add(prefix.ToArray());
                }
                prefix.RemoveAt(prefix.Count - 1);
            }
        }

        /// <summary>ドリルダウンで絞り込んだレコード</summary>
        private static List<List<string>> CrossCurrentRows(CEngineCross cross)
        {
            List<List<string>> rows = cross.Rows;
            foreach (ECrossDir dir in new[] { ECrossDir.HSM_ROW, ECrossDir.HSM_COL })
            {
                List<int> cols = cross.Levels(dir);
                List<uint> path = CrossDrillPath(dir);
                for (int level = 0; level < path.Count && level < cols.Count; level++)
                {
                    List<string[]> labels = EngineHeaders(rows, new List<int> { cols[level] }, 1);
                    if (path[level] >= labels.Count) break;
                    string label = labels[(int)path[level]][0];
                    int c = cols[level];
                    rows = rows.FindAll(r => r[c] == label);
                }
            }
            return rows;
        }

        /// <summary>ビューの見出し (各見出しは最上位からの名前の並び)。fExp: 出力用ビュー</summary>
        private static List<string[]> CrossAxis(ECrossDir eDir, bool fExp)
        {
            CEngineCross cross = EngineCross();
            if (cross == null) return new List<string[]>();
            List<int> levels = cross.Levels(eDir);
            if (fExp)
            {
                uint unDepth = eDir == ECrossDir.HSM_COL ? cross.ExpColDepth : cross.ExpRowDepth;
                return EngineHeaders(cross.Rows, levels, unDepth == 0 ? levels.Count : (int)unDepth, true);
            }
            int nFloor = Math.Min(CrossDrillPath(eDir).Count, Math.Max(0, levels.Count - 1));
            return EngineHeaders(CrossCurrentRows(cross), levels, nFloor + 1);
        }

        /// <summary>n 番目の見出しの floor 段目の名前 (なければ null)</summary>
        private static string CrossHeaderName(ECrossDir eDir, bool fExp, uint unNum, uint unFloor)
        {
            List<string[]> axis = CrossAxis(eDir, fExp);
            if (unNum >= axis.Count) return null;
            string[] path = axis[(int)unNum];
            if (path.Length == 0) return unFloor == 0 ? EngineCross().TotalName : null;
            return unFloor < path.Length ? path[unFloor] : null;
        }

        /// <summary>見出しの結合: unNo を含み floor 段目までの名前が同じ見出しの並びの先頭と数</summary>
        private static uint CrossSpan(ECrossDir eDir, bool fExp, ref uint unNo, uint unFloor)
        {
            List<string[]> axis = CrossAxis(eDir, fExp);
            if (unNo >= axis.Count || unFloor >= axis[(int)unNo].Length) return 1;
            // 同じ結合: floor 段目までの名前がすべて同じ (内部合計の短い並びは、その段より下では結合しない)
            Func<int, int, bool> same = (a, b) =>
            {
                for (int f = 0; f <= unFloor; f++) if (f >= axis[a].Length || f >= axis[b].Length || axis[a][f] != axis[b][f]) return false;
                return true;
            };
            int nFirst = (int)unNo, nLast = (int)unNo;
            while (nFirst > 0 && same(nFirst - 1, (int)unNo)) nFirst--;
            while (nLast + 1 < axis.Count && same(nLast + 1, (int)unNo)) nLast++;
            unNo = (uint)nFirst;
            return (uint)(nLast - nFirst + 1);
        }

        /// <summary>セル (行, 列, 集計項目の行・列の並び) の集計値と集計項目ID。uint.MaxValue の行・列はすべて (合計)。該当がなければ NaN</summary>
        private static bool CrossValue(bool fExp, uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, out double dValue, out uint unSumID)
        {
            dValue = double.NaN;
            unSumID = 0;
            CEngineCross cross = EngineCross();
            if (cross == null || cross.NumCols.Count == 0) return false;
            int nSum = (int)(cross.SumItemsInRows ? unRowElem : unColElem);
            if (nSum >= cross.NumCols.Count) return false;
            unSumID = (uint)cross.NumCols[nSum];
            List<string[]> rowAxis = CrossAxis(ECrossDir.HSM_ROW, fExp), colAxis = CrossAxis(ECrossDir.HSM_COL, fExp);
            string[] rowPath = unRowNo == uint.MaxValue ? new string[0] : (unRowNo < rowAxis.Count ? rowAxis[(int)unRowNo] : null);
            string[] colPath = unColNo == uint.MaxValue ? new string[0] : (unColNo < colAxis.Count ? colAxis[(int)unColNo] : null);
            if (rowPath == null || colPath == null) return false;
            double dSum = 0;
            bool fFound = false;
            foreach (List<string> r in fExp ? cross.Rows : CrossCurrentRows(cross))
            {
                bool fMatch = true;
                for (int f = 0; f < rowPath.Length && fMatch; f++) fMatch = r[cross.RowCols[f]] == rowPath[f];
                for (int f = 0; f < colPath.Length && fMatch; f++) fMatch = r[cross.ColCols[f]] == colPath[f];
                if (!fMatch) continue;
                double d;
                if (IsEngineNumber(r[(int)unSumID], out d)) { dSum += d; fFound = true; }
            }
            if (fFound) dValue = dSum;
            return true;
        }

        /// <summary>集計値の表示文字列 (集計項目の書式: 桁区切り, 小数点以下の桁, マイナスの表し方)</summary>
        private static string EngineFormatValue(double dValue, uint unSumID)
        {
            if (double.IsNaN(dValue)) return string.Empty;
            EDisplayCamma eCamma = EngineSumFormat(unSumID, 0, EDisplayCamma.DISPLAY_CAMMA_DEFAULT);
            EDecimalPoint eDecimal = EngineSumFormat(unSumID, 1, EDecimalPoint.DECIMAL_POINT_DEFAULT);
            EMinusMarkType eMinus = EngineSumFormat(unSumID, 2, EMinusMarkType.MINUS_MARK_TYPE_DEFAULT);
            string strDigits = eDecimal == EDecimalPoint.DECIMAL_POINT_DEFAULT ? (dValue == Math.Floor(dValue) ? "" : ".##") : (eDecimal == EDecimalPoint.DECIMAL_POINT_ZERO ? "" : "." + new string('0', (int)eDecimal));
            string str = Math.Abs(dValue).ToString((eCamma == EDisplayCamma.DISPLAY_CAMMA_NONE ? "0" : "#,0") + strDigits, System.Globalization.CultureInfo.InvariantCulture);
            if (dValue >= 0) return str;
            switch (eMinus)
            {
                case EMinusMarkType.MINUS_MARK_TYPE_PARENTHESIS: return "(" + str + ")";
                case EMinusMarkType.MINUS_MARK_TYPE_TRIANGLE_WHITE: return "△" + str;
                case EMinusMarkType.MINUS_MARK_TYPE_TRIANGLE_BLACK: return "▲" + str;
                default: return "-" + str;
            }
        }

        /// <summary>セルの表示文字列 (右詰)</summary>
        private static bool CrossValueString(bool fExp, uint unRowNo, uint unColNo, uint unRowElem, uint unColElem, out IntPtr ptrCellData, ref EHorizontalAlign eHAlign, ref int iColorAttr)
        {
            double dValue;
            uint unSumID;
            ptrCellData = IntPtr.Zero;
            if (!CrossValue(fExp, unRowNo, unColNo, unRowElem, unColElem, out dValue, out unSumID)) return false;
            ptrCellData = EngineStore.NativeString(EngineFormatValue(dValue, unSumID));
            eHAlign = EHorizontalAlign.HSM_HALIGN_RIGHT;
            iColorAttr = System.Drawing.Color.Black.ToArgb();
            return true;
        }

        /// <summary>集計項目の名前: 集計項目を並べる方向はその数だけ、もう一方は一つ (すべての集計項目の名前)</summary>
        private static IntPtr CrossSumItemName(ECrossDir eDir, uint unCount)
        {
            CEngineCross cross = EngineCross();
            if (cross == null || cross.NumCols.Count == 0) return IntPtr.Zero;
            if ((eDir == ECrossDir.HSM_ROW) != cross.SumItemsInRows) return unCount == 0 ? EngineStore.NativeString(string.Join("・", cross.NumCols.ConvertAll(c => cross.Header[c]))) : IntPtr.Zero;
            return unCount < cross.NumCols.Count ? EngineStore.NativeString(cross.Header[cross.NumCols[(int)unCount]]) : IntPtr.Zero;
        }

        /// <summary>一覧表のセル (なければ null)</summary>
        private static string ListCell(uint unRowNo, uint unColNo)
        {
            CEngineList list = EngineList();
            if (list == null || unRowNo >= list.Rows.Count || unColNo >= list.Header.Count) return null;
            return list.Rows[(int)unRowNo][(int)unColNo];
        }

        #endregion
    }
}
