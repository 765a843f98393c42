/*
 * Writes values into a binary part file and reads them back. Strings are Shift_JIS text behind a
 * 4-byte byte-count prefix, and numbers, booleans and colours are BitConverter bytes. Writers take
 * a FileStream and return byte counts; readers take a byte array and advance a shared ref cursor,
 * nReadLen, by each field's width, so reads must follow the write order exactly. On top of these
 * sit a lookup that scans an index block of fixed-size entries by row and column hierarchy and
 * hands the match to a delegate, a builder for item labels with up to two reference strings, and a
 * chart-spec round trip.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 部品Fileのスキーマ用クラス
    /// EncodeTypeをUTF-8にすると特殊文字(①②・髙⊗∮∟など欄に挙げているもの、改行、タブ)が正常に入らない印字されない。
    /// </summary>
    public class SCPartFile
    {
        #region 定数

        /// <summary>  SCPartFile、SCBaseListDataFileで使用するエンコードタイプ </summary>
        public const string STR_ENCODE_TYPE = "shift_jis";          // encoding type to save to file

        /// <summary>  Int型のバイト数 </summary>
        public const int INT_SIZE = 4;

        /// <summary>  Long型のバイト数 </summary>
        public const int LONG_SIZE = 8;

        /// <summary>  Double型のバイト数 </summary>
        public const int DOUBLE_SIZE = 8;

        /// <summary>  Bool型のバイト数 </summary>
        public const int BOOL_SIZE = 1;

        /// <summary>  タブ文字 </summary>
        public const char STR_TAB = '\t';

        /// <summary>  CRLF文字 </summary>
        public const string STR_CRLF = "\r\n";

        /// <summary>  スペース文字 </summary>
        public const string STR_SPACE = " ";

        /// <summary> 表示定義のインデックスの最大階層数 </summary>
        public const int MAX_HIERARCHY = 8;

        /// <summary> 挿入集計設定の最大行 </summary>
        public const int MAX_SUM_COUNT = 8;

        /// <summary> 互換性のためにSCChartFileBuilder.cs、BinaryReader.csで必要 </summary>
        public const int BUFFER_SIZE = 32000;
        #endregion

        /// <summary>
        /// 文字列のByte数取得
        /// </summary>
        /// <param name="value">Byte数を取得したい文字列</param>
        /// <returns>文字列のByte数</returns>
        public static int GetSize(string Value)
        {
            // The result is the encoded byte count plus the 4-byte length prefix, the same number
            // the string overload of WriteBinary returns and ReadString consumes. For example,
            // "AB" gives 2 + 4 = 6, two full-width kana give 4 + 4 = 8 because each takes 2 bytes
            // in Shift_JIS, and an empty string gives 4. A null Value makes GetBytes throw
            // ArgumentNullException.
            return System.Text.Encoding.GetEncoding(STR_ENCODE_TYPE).GetBytes(Value).Length + INT_SIZE;           // 文字列の最初にInt分(文字列のバイト数)を足す
        }

        /// <summary>
        /// byte[]型のデータをファイルに書き込みます
        /// </summary>
        /// <param name="cFileStream">書き込むファイルストリーム</param>
        /// <param name="bytes">書き込むデータ</param>
        /// <returns>書き込んだバイト数</returns>
        public static int WriteBinary(FileStream cFileStream, byte[] bytes)
        {
            // Writes the raw bytes at the stream's current position with no length prefix, and the
            // stream position moves past them. An empty array writes nothing and returns 0.
            cFileStream.Write(bytes, 0, bytes.Length);

            // Returns the number of bytes written, not the stream position, so callers such as
            // WriteIDList add these returns up to get the length of a section.
            return bytes.Length;
        }

        /// <summary>
        /// 文字列型のデータをファイルに書き込みます
        /// </summary>
        /// <param name="cFileStream">書き込むファイルストリーム</param>
        /// <param name="value">文字列データ</param>
        /// <returns>書き込んだバイト数</returns>
        public static int WriteBinary(FileStream cFileStream, string Value)
        {
            // The encoding is looked up on every call. Characters that Shift_JIS cannot represent
            // are replaced by the encoding's fallback, so they do not come back unchanged from
            // ReadString.
            byte[] cVaribles = Encoding.GetEncoding(STR_ENCODE_TYPE).GetBytes(Value);
            // The prefix counts encoded bytes, not characters: one full-width character gives a
            // prefix of 2. BitConverter writes the 4 bytes in the machine's byte order, and the
            // BitConverter reads in this class decode them the same way.
            byte[] cLength = BitConverter.GetBytes(cVaribles.Length);

            // The length goes before the text because ReadString reads the 4-byte count first and
            // then decodes exactly that many bytes. Swapping these two writes would break every
            // later field.
            WriteBinary(cFileStream, cLength);      //文字列データサイズ
            WriteBinary(cFileStream, cVaribles);    //文字列データ
            // Returns 4 + encoded length, which equals GetSize(Value). An empty string writes just
            // a zero prefix and returns 4.
            return cLength.Length + cVaribles.Length;
        }

        /// <summary>
        /// 文字列リストをTabで区切った文字列としてファイルに書き込みます
        /// 注意１．１つのTab区切り文字列の前にInt型で文字列サイズを入力します。
        /// (Tabを含めた文字列のサイズで、内包するStringListの項目数ではない点に注意してください)
        /// </summary>
        /// <param name="cFileStream">書き込むファイルストリーム</param>
        /// <param name="StringList">文字列リストデータ</param>
        /// <returns>書き込んだバイト数</returns>
        public static int WriteBinary(FileStream cFileStream, List<string> StringList)
        {
            // The list is joined into one string, so it is stored as one length-prefixed string
            // and not as a count followed by items.
            StringBuilder SetString = new StringBuilder();

            // A tab goes only between items: ["A","B","C"] becomes "A\tB\tC", a single item gets
            // no tab, and an empty list becomes "", which is stored as a bare zero prefix.
            for (int i = 0; i < StringList.Count; i++)
            {
                if (i != 0)
                {
                    SetString.Append(STR_TAB);
                }
                SetString.Append(StringList[i]);
            }

            // The prefix written here counts the bytes of the whole joined text, tabs included, so
            // "A\tB" gets a prefix of 3 and not the item count 2. The tab is the only item
            // boundary, so an item that itself contains a tab cannot be told apart from two items.
            return WriteBinary(cFileStream, SetString.ToString());
        }

        /// <summary>
        ///  リスト構造に入っている多次元キーをファイルに出力する
        /// </summary>
        /// <param name="cFileStream"></param>
        /// <param name="IdList"></param>
        /// <returns></returns>
        public static int WriteIDList(System.IO.FileStream cFileStream, System.Collections.Generic.List<uint> IdList)
        {
            // Running total of the bytes written, including the 4-byte count prefix.
            int nLen = 0;

            // リスト数
            nLen += WriteBinary(cFileStream, BitConverter.GetBytes(IdList.Count));

            // Each ID takes 4 bytes after the 4-byte count, so three IDs give 4 + 3 × 4 = 16
            // bytes. This is the layout ReadIDList expects.
            foreach (uint nID in IdList)
            {
                // ID
                nLen += WriteBinary(cFileStream, BitConverter.GetBytes(nID));
            }

            // An empty list still writes its zero count and returns 4.
            return nLen;
        }

        /// <summary>
        ///  リスト構造に入っているLong型多次元キーをファイルに出力する
        /// </summary>
        /// <param name="cFileStream"></param>
        /// <param name="LongList"></param>
        /// <returns></returns>
        public static int WriteLongList(System.IO.FileStream cFileStream, System.Collections.Generic.List<long> LongList)
        {
            // Running total of the bytes written; the count prefix stays 4 bytes even though the
            // items are 8 bytes wide.
            int nLen = 0;

            // リスト数
            nLen += WriteBinary(cFileStream, BitConverter.GetBytes(LongList.Count));

            // Each long takes 8 bytes, so two values give 4 + 2 × 8 = 20 bytes.
            foreach (long value in LongList)
            {
                // ID
                nLen += WriteBinary(cFileStream, BitConverter.GetBytes(value));
            }

            // An empty list writes only the zero count and returns 4.
            return nLen;
        }

        /// <summary>
        /// bytesにファイルから読み込んだバイト配列を渡すと、
        /// UInt32型のListのデータが順番で格納されている状態のデータを整形し
        /// UInt32型のListに入れて戻します。
        /// この過程でUInt32型のListは初期化されます。
        /// </summary>
        /// <param name="bytes">読み込んだデータのbyte配列を指定</param>
        /// <param name="IdList">読み込む前のUInt32型のリストデータ</param>
        /// <param name="nReadLen">読み取り済みのバイト数</param>
        /// <returns>無し</returns>
        public static void ReadIDList(byte[] bytes, List<uint> IdList, ref int nReadLen)
        {
            // The list is cleared before decoding, so anything the caller put in it is discarded
            // and the list ends up holding only the stored IDs.
            IdList.Clear();
            // A stored count of zero or a negative count leaves the loop unrun and the list empty,
            // with the cursor moved only past the 4-byte count.
            int nReadCount = 0;

            // リストの数を取得
            nReadCount = SCPartFile.ReadInt32(bytes, ref nReadLen);

            // Each pass moves the cursor 4 bytes, so it ends at start + 4 + 4 × count. For three
            // IDs read from offset 0, that is 16.
            for (int i = 0; i < nReadCount; i++)
            {
                // ID を取得
                int nID = SCPartFile.ReadInt32(bytes, ref nReadLen);
                // In the default unchecked context the cast keeps the bit pattern, so an ID
                // written as 4294967295 is read as -1 and comes back as 4294967295.
                IdList.Add((uint)nID);
            }
        }

        /// <summary>
        /// Bytes配列にInteger型の配列が順番でつまった状態から
        /// Double型のデータを一つだけ読み取る。
        /// </summary>
        /// <param name="bytes">Bytes配列</param>
        /// <param name="nReadLen">読み取り済みのデータ長</param>
        /// <returns>読み取り結果のDouble型</returns>
        public static double ReadDouble(byte[] bytes, ref int nReadLen)
        {
            // Reads 8 bytes at the cursor in the machine's byte order. If fewer than 8 bytes
            // remain, BitConverter throws before the cursor moves.
            double dRet = BitConverter.ToDouble(bytes, nReadLen);
            // The cursor moves only after a successful read, so a throwing read leaves nReadLen
            // where it was.
            nReadLen += SCPartFile.DOUBLE_SIZE;

            return dRet;
        }

        /// <summary>
        /// Bytes配列にInt型の配列が順番でつまった状態から
        /// Int64型のデータを一つだけ読み取る。
        /// </summary>
        /// <param name="bytes">Bytes配列</param>
        /// <param name="nReadLen">読み取り済みのデータ長</param>
        /// <returns>読み取り結果のInt64型</returns>
        public static long ReadLong(byte[] bytes, ref int nReadLen)
        {
            // Reads 8 bytes at the cursor. Fields written from a long, such as RowID and ColumnID
            // in WriteChartSpec, must be read back through this method to stay aligned.
            Int64 nRet = BitConverter.ToInt64(bytes, nReadLen);
            // Moves the cursor by the 8-byte width only after the read succeeds.
            nReadLen += SCPartFile.LONG_SIZE;

            return nRet;
        }

        /// <summary>
        /// Bytes配列にInteger型の配列が順番でつまった状態から
        /// Int32型のデータを一つだけ読み取る。
        /// </summary>
        /// <param name="bytes">Bytes配列</param>
        /// <param name="nReadLen">読み取り済みのデータ長</param>
        /// <returns>読み取り結果のInt32型</returns>
        public static int ReadInt32(byte[] bytes, ref int nReadLen)
        {
            // This is the main reader in the chart-spec round trip: counts, IDs, enum values, ARGB
            // colours and rotation angles all go through it. It throws if fewer than 4 bytes
            // remain at the cursor.
            int nRet = BitConverter.ToInt32(bytes, nReadLen);
            // Moves the cursor 4 bytes only after a successful read, so the offset never points
            // into the middle of a value.
            nReadLen += SCPartFile.INT_SIZE;

            return nRet;
        }


        /// <summary>
        /// Bytes配列にInteger型の配列が順番でつまった状態から
        /// Boolean型のデータを一つだけ読み取る。
        /// </summary>
        /// <param name="bytes">Bytes配列</param>
        /// <param name="nReadLen">読み取り済みのデータ長</param>
        /// <returns>読み取り結果のBoolean型</returns>
        public static bool ReadBoolean(byte[] bytes, ref int nReadLen)
        {
            // Any nonzero byte reads as true. BitConverter.GetBytes(bool) on the write side
            // produces one byte, 1 or 0.
            bool bRet = BitConverter.ToBoolean(bytes, nReadLen);
            // A boolean takes exactly one byte, so the fields after it can start at an odd offset.
            nReadLen += SCPartFile.BOOL_SIZE;

            return bRet;
        }

        /// <summary>
        /// Bytes配列にString型の配列が順番でつまった状態から
        /// String型のデータを一つだけ読み取る。
        /// </summary>
        /// <param name="bytes">Bytes配列</param>
        /// <param name="nReadLen">読み取り済みのデータ長</param>
        /// <returns>読み取り結果のString型</returns>
        public static string ReadString(byte[] bytes, ref int nReadLen)
        {
            // The encoding must match the one WriteBinary used, or multi-byte characters decode
            // wrongly.
            System.Text.Encoding cEncoding = System.Text.Encoding.GetEncoding(SCPartFile.STR_ENCODE_TYPE);
            // Reads the byte-count prefix directly; this is the same as calling ReadInt32.
            int nSize = BitConverter.ToInt32(bytes, nReadLen);
            nReadLen += SCPartFile.INT_SIZE;

            // Decodes exactly nSize bytes; a zero size gives an empty string. A negative size or
            // one that runs past the array throws ArgumentOutOfRangeException, and by then
            // nReadLen has already moved past the prefix.
            string sRet = cEncoding.GetString(bytes, nReadLen, nSize);
            // Example: "AB" stored at offset 10 has its prefix in bytes 10–13 and its text in
            // bytes 14–15, so the cursor ends at 16, where the next field starts.
            nReadLen += nSize;

            return sRet;
        }

        /// <summary>
        /// Bytes配列にString型の配列が順番でつまった状態から
        /// String型のデータを一つだけ読み取る。
        /// </summary>
        /// <param name="bytes">Bytes配列</param>
        /// <param name="nReadLen">読み取り済みのデータ長</param>
        /// <param name="fIsRead">文字列を読み取るか。ユーザー文字数を増やさないようの制御用
        /// trueの場合は文字列を読み取り、falseは戻り値はstring.Emptyになる
        /// </param>
        /// <returns>読み取り結果のString型</returns>
        public static string ReadString(byte[] bytes, ref int nReadLen, bool fIsRead)
        {
            // Same layout as the two-argument ReadString; only the decoding step is optional.
            System.Text.Encoding cEncoding = System.Text.Encoding.GetEncoding(SCPartFile.STR_ENCODE_TYPE);
            int nSize = BitConverter.ToInt32(bytes, nReadLen);
            nReadLen += SCPartFile.INT_SIZE;

            // When decoding is skipped, the caller gets an empty string, not null.
            string sRet = string.Empty;
            // Skipping only the GetString call avoids building the text when the caller does not
            // need it.
            if (fIsRead)
            {
                sRet = cEncoding.GetString(bytes, nReadLen, nSize);
            }
            // The cursor always moves past the text, decoded or not, so the fields after it stay
            // aligned whatever fIsRead is.
            nReadLen += nSize;

            return sRet;
        }
        /// <summary>
        /// 上書きされる可能性がある部品が上書練りされているかどうかを判定します
        /// </summary>
        /// <param name="PartFilePath">部品Fileの場所</param>
        /// <param name="cIndexPosition">IndexSpaceの範囲</param>
        /// <param name="TargetRowHierarchy">クリック元の行の明細階層</param>
        /// <param name="TargetColHierarchy">クリック元の列の明細階層</param>
        /// <param name="DataStartPos">部品ファイル内のDataの開始位置</param>
        /// <param name="ReadViewDataMethod">ViewDataがFile上に存在した時に行う読み取り動作　True：Part部品上書き　前回上書きしていなかったらFalse</param>
        /// <returns>True：上書き　False：上書きしていない</returns>
        public static bool ReadViewData(string PartFilePath, CLinearPosition cIndexPosition, int[] TargetRowHierarchy, int[] TargetColHierarchy, long DataStartPos, dReadViewData ReadViewDataMethod)
        {
            // Stays false when no index entry matches; in that case the delegate is never called.
            bool fIsRet = false;
            CLinearPosition cViewDataPosition;

            // The lookup opens the part file itself and reads only the index range in
            // cIndexPosition.
            if (GetViewDataPosition(PartFilePath, cIndexPosition, TargetRowHierarchy, TargetColHierarchy, out cViewDataPosition) == true)
            {
                // Index entries hold offsets relative to the data area, so DataStartPos is added
                // to make the offset absolute. An entry offset of 120 with DataStartPos 4096
                // becomes 4216 before it reaches the delegate.
                cViewDataPosition.StartPosition += DataStartPos;
                // The delegate's result becomes this method's result, so the meaning of true comes
                // from what the delegate returns.
                fIsRet = ReadViewDataMethod(cViewDataPosition);
            }
            return fIsRet;
        }

        /// <summary>
        /// IndexSpaceから、ViewDataのPositionを取得する
        /// </summary>
        /// <param name="PartFilePath">部品Fileの場所</param>
        /// <param name="cIndexPosition">IndexSpaceの範囲</param>
        /// <param name="TargetRowHierarchy">クリック元の行の明細階層</param>
        /// <param name="TargetColHierarchy">クリック元の列の明細階層</param>
        /// <param name="cViewDataPosition">戻り値：ViewDataのPositionを受け取る</param>
        /// <returns>True：見つけた False：見つからなかった</returns>
        private static bool GetViewDataPosition(string PartFilePath, CLinearPosition cIndexPosition, int[] TargetRowHierarchy, int[] TargetColHierarchy, out CLinearPosition cViewDataPosition)
        {
            // Set to true only when an entry matches every hierarchy level.
            bool fIsFind = false;

            // Created up front so the out parameter is always assigned. On a miss it ends up
            // holding the last entry scanned, or its default state if no entry fit.
            cViewDataPosition = new CLinearPosition();

            // The buffer is exactly as large as the index block, so all parsing offsets below are
            // relative to the block start, not the file start.
            int size = cIndexPosition.Size;

            byte[] bufferSpace = new byte[size];                        // 読み込んだサイズのbyte配列の作成
            int StartIndex;

            int nReadLen;                                               // 読み取り済みのデータ長
            int[] RowHierarchy = new int[MAX_HIERARCHY];                // 行の明細署階層
            int[] ColHierarchy = new int[MAX_HIERARCHY];                // 列の明細署階層
            int IndexSpaceSize;

            // The file is opened read-only and closed by the using block before any parsing, so
            // the file is held only while the index bytes are copied.
            using (System.IO.FileStream cFileStream = System.IO.File.OpenRead(PartFilePath))
            {
                // Seeks from the beginning of the file, so StartPosition must be an absolute file
                // offset.
                cFileStream.Seek(cIndexPosition.StartPosition, System.IO.SeekOrigin.Begin);
                cFileStream.Read(bufferSpace, 0, size);
            }

            // The cursor starts at the beginning of the buffer.
            nReadLen = 0;
            RowHierarchy = new int[MAX_HIERARCHY];                                  // Read用に行の明細署配列を定義する
            ColHierarchy = new int[MAX_HIERARCHY];                                  // Read用に列の明細署配列を定義する
            // Each index entry is 8 × 4 row levels + 8 × 4 column levels + an 8-byte start
            // position + a 4-byte size, which is 76 bytes.
            IndexSpaceSize = MAX_HIERARCHY * INT_SIZE + MAX_HIERARCHY * INT_SIZE + LONG_SIZE + INT_SIZE;            // 明細署Int4*Max8*2　開始位置Long　データ数Int

            // An entry is parsed only when all 76 of its bytes fit. A block of 160 bytes gives two
            // entries and 8 ignored trailing bytes. A block under 76 bytes gives none, and the
            // method returns false.
            while (nReadLen + IndexSpaceSize <= size)
            {
                bool fIsEqual;

                for (int i = 0; i < MAX_HIERARCHY; i++)
                {
                    // All eight row levels come first, then all eight column levels; this order
                    // has to match the way the index block was written.
                    RowHierarchy[i] = SCPartFile.ReadInt32(bufferSpace, ref nReadLen);
                }
                for (int i = 0; i < MAX_HIERARCHY; i++)
                {
                    // The same arrays are refilled for each entry, so they always hold only the
                    // entry currently being compared.
                    ColHierarchy[i] = SCPartFile.ReadInt32(bufferSpace, ref nReadLen);
                }
                // Written straight into the out parameter before the comparison, which is why a
                // miss leaves the last entry's position there.
                cViewDataPosition.StartPosition = SCPartFile.ReadLong(bufferSpace, ref nReadLen);
                // The size is a 4-byte int, which finishes the 76-byte entry; the cursor now
                // points at the next entry.
                cViewDataPosition.Size = SCPartFile.ReadInt32(bufferSpace, ref nReadLen);
                // 全項目が等しいことを調べる
                fIsEqual = true;
                // Every one of the eight levels must match on both axes, including unused trailing
                // levels. TargetRowHierarchy and TargetColHierarchy need at least MAX_HIERARCHY
                // elements, or indexing throws IndexOutOfRangeException.
                for (int i = 0; i < MAX_HIERARCHY; i++)
                {
                    if (RowHierarchy[i] != TargetRowHierarchy[i] || ColHierarchy[i] != TargetColHierarchy[i])
                    {
                        // The first differing level ends the comparison for this entry; the next
                        // entry is then parsed.
                        fIsEqual = false;
                        break;
                    }
                }

                // 等しい場合は、定義が見つかったことを指示し、ループを抜ける
                if (fIsEqual == true)
                {
                    // The first matching entry wins, so any later duplicate with the same
                    // hierarchy is never reached.
                    fIsFind = true;
                    break;
                }
            }

            // True means cViewDataPosition holds the matching entry's relative start and size;
            // DataStartPos has not been added yet.
            return fIsFind;
        }

        #region クロス表でのデータ項目名を参照データ付きの文字列を作成する
        /// <summary>
        /// クロス表でのデータ項目名を参照データ付きの文字列を作成する
        /// </summary>
        /// <param name="ItemName">表示項目の値</param>
        /// <param name="RefDataString1">参照データ項目名１</param>
        /// <param name="RefDataString2">参照データ項目名２</param>
        /// <param name="EJoin1">参照データ項目名１の位置</param>
        /// <param name="EJoin2">参照データ項目名２の位置</param>
        /// <returns>出力用データ項目名</returns>
        public static string GetReferAddString(string ItemName, string RefDataString1, string RefDataString2, EPosition EJoin1, EPosition EJoin2)
        {
            // Starts as the bare item name, which is also the result when both reference strings
            // are null or empty.
            string returnString = ItemName;

            // 参照項目が入っています
            if (!String.IsNullOrEmpty(RefDataString1) && !String.IsNullOrEmpty(RefDataString2))
            {
                // どちらとも同じ位置に配置する場合
                if (EJoin1 == EJoin2)
                {
                    // どの位置かで文字列を作る
                    switch (EJoin1)
                    {
                        // For Item "Sales", R1 "A" and R2 "B", this gives "A\r\nB\r\nSales": both
                        // references stacked above the item.
                        case EPosition.TOP:
                            returnString = string.Format("{0}{2}{1}{2}{3}", RefDataString1, RefDataString2, STR_CRLF, ItemName);
                            break;
                        // Gives "Sales\r\nA\r\nB": the item first, then reference 1 and reference
                        // 2 below it.
                        case EPosition.BOTTOM:
                            returnString = string.Format("{0}{2}{1}{2}{3}", ItemName, RefDataString1, STR_CRLF, RefDataString2);
                            break;
                        // Gives "A / B / Sales", joined with " / " on one line.
                        case EPosition.LEFT:
                            returnString = string.Format("{0} / {1} / {2}", RefDataString1, RefDataString2, ItemName);
                            break;
                        // Gives "Sales / A / B". Any EPosition value outside these four cases
                        // leaves the bare item name.
                        case EPosition.RIGHT:
                            returnString = string.Format("{0} / {1} / {2}", ItemName, RefDataString1, RefDataString2);
                            break;
                    }
                }
                // 異なる位置に配置する場合
                else
                {
                    // With different positions, the horizontal joins run first (reference 1, then
                    // reference 2) and the vertical joins after, so a vertical reference sits on
                    // its own line around the whole joined line. Example: EJoin1 LEFT, EJoin2 TOP
                    // gives "A / Sales", then "B\r\nA / Sales".
                    switch (EJoin1)
                    {
                        // 参照項目1が横
                        case EPosition.LEFT:
                            // Builds on returnString, not ItemName, so the later joins wrap this
                            // result.
                            returnString = string.Format("{0} / {1}", RefDataString1, returnString);
                            break;
                        case EPosition.RIGHT:
                            returnString = string.Format("{0} / {1}", returnString, RefDataString1);
                            break;
                    }
                    // With EJoin1 LEFT and EJoin2 RIGHT, the result becomes "A / Sales / B".
                    switch (EJoin2)
                    {
                        // 参照項目２が横
                        case EPosition.LEFT:
                            returnString = string.Format("{0} / {1}", RefDataString2, returnString);
                            break;
                        case EPosition.RIGHT:
                            // Example: EJoin1 TOP, EJoin2 RIGHT first gives "Sales / B" here, and
                            // the TOP case below then gives "A\r\nSales / B".
                            returnString = string.Format("{0} / {1}", returnString, RefDataString2);
                            break;
                    }
                    // Vertical placement of reference 1. It runs after both horizontal joins, so
                    // it goes above or below everything built so far.
                    switch (EJoin1)
                    {
                        case EPosition.TOP:
                            returnString = string.Format("{0}{1}{2}", RefDataString1, STR_CRLF, returnString);
                            break;
                        case EPosition.BOTTOM:
                            returnString = string.Format("{0}{1}{2}", returnString, STR_CRLF, RefDataString1);
                            break;
                    }
                    // Reference 2's vertical join runs last, so with EJoin1 TOP and EJoin2 BOTTOM
                    // the result is "A\r\nSales\r\nB".
                    switch (EJoin2)
                    {
                        // 参照項目２が縦
                        case EPosition.TOP:
                            returnString = string.Format("{0}{1}{2}", RefDataString2, STR_CRLF, returnString);
                            break;
                        case EPosition.BOTTOM:
                            returnString = string.Format("{0}{1}{2}", returnString, STR_CRLF, RefDataString2);
                            break;
                    }
                }
            }
            // 参照項目がどちらかだけの場合
            else if (!String.IsNullOrEmpty(RefDataString1) || !String.IsNullOrEmpty(RefDataString2))
            {
                // どちらかによって横並びにするか、縦並びにするかを変える
                if (!String.IsNullOrEmpty(RefDataString1))
                {
                    // Only reference 1 is non-empty here. TOP gives "A\r\nSales", and RIGHT gives
                    // "Sales / A".
                    switch (EJoin1)
                    {
                        case EPosition.TOP:
                            returnString = string.Format("{0}{2}{1}", RefDataString1, ItemName, STR_CRLF);
                            break;
                        case EPosition.BOTTOM:
                            returnString = string.Format("{0}{2}{1}", ItemName, RefDataString1, STR_CRLF);
                            break;
                        case EPosition.LEFT:
                            returnString = string.Format("{0} / {1}", RefDataString1, ItemName);
                            break;
                        case EPosition.RIGHT:
                            returnString = string.Format("{0} / {1}", ItemName, RefDataString1);
                            break;
                    }
                }
                // Both blocks start from ItemName, and since this branch has exactly one non-empty
                // reference, only one of them runs. R2 "B" with BOTTOM gives "Sales\r\nB".
                if (!String.IsNullOrEmpty(RefDataString2))
                {
                    switch (EJoin2)
                    {
                        case EPosition.TOP:
                            returnString = string.Format("{0}{2}{1}", RefDataString2, ItemName, STR_CRLF);
                            break;
                        case EPosition.BOTTOM:
                            returnString = string.Format("{0}{2}{1}", ItemName, RefDataString2, STR_CRLF);
                            break;
                        case EPosition.LEFT:
                            returnString = string.Format("{0} / {1}", RefDataString2, ItemName);
                            break;
                        case EPosition.RIGHT:
                            returnString = string.Format("{0} / {1}", ItemName, RefDataString2);
                            break;
                    }
                }
            }
            // With one reference and an EPosition value outside the four cases, the bare item name
            // comes back.
            return returnString;
        }
        #endregion

        #region グラフ定義をファイルに出力
        /// <summary>
        ///  グラフ定義をファイルに出力
        /// </summary>
        /// <param name="cFileStream"></param>
        /// <param name="cChartSpec"></param>
        /// <returns></returns>
        public static long WriteChartSpec(System.IO.FileStream cFileStream, DRAVAVEX.DorriNia.CChartSpec cChartSpec)
        {
            // The chart spec is written as a flat run of fields in a fixed order, with no tags or
            // section lengths. ReadChartSpec consumes them in exactly this order, so any field
            // added, removed or moved must change both methods together. Lists are written as an
            // Int32 count followed by their items.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumSelection.NumericIDs.Count));
            foreach (UInt32 val in cChartSpec.NumSelection.NumericIDs)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes(val));
            }
            // The selected IDs are stored separately from the full ID list; ReadChartSpec rebuilds
            // the selection from them after construction.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumSelection.SelectedNumIds.Count));
            foreach (UInt32 val in cChartSpec.NumSelection.SelectedNumIds)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes(val));
            }
            // ReadChartSpec reads RowID and ColumnID with ReadLong, so these must stay 8-byte
            // values.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.DataUnitInfo.RowID));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.DataUnitInfo.ColumnID));
            // Enum values are stored as Int32 and cast back on read; an undefined value is not
            // rejected.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.DataUnitInfo.SumTableType));

            // 行明細
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.DataUnitInfo.RowDataList.Count));
            // Each row entry is Id (4 bytes), OrderId (4 bytes) and a length-prefixed name. On
            // read both numbers go through ReadInt32, so both must be 4 bytes wide.
            foreach (CDataUnit value in cChartSpec.DataUnitInfo.RowDataList)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes(value.Id));
                WriteBinary(cFileStream, BitConverter.GetBytes(value.OrderId));
                WriteBinary(cFileStream, value.Name);
            }
            // 列明細
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.DataUnitInfo.ColumnDataList.Count));
            // Column entries use the same three-field layout as row entries.
            foreach (CDataUnit value in cChartSpec.DataUnitInfo.ColumnDataList)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes(value.Id));
                WriteBinary(cFileStream, BitConverter.GetBytes(value.OrderId));
                WriteBinary(cFileStream, value.Name);
            }
            // 集計項目
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.DataUnitInfo.NumericDataList.Count));
            // Numeric items use the same Id, OrderId, name layout but are rebuilt as CNumDataItem
            // on read.
            foreach (CNumDataItem value in cChartSpec.DataUnitInfo.NumericDataList)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes(value.Id));
                WriteBinary(cFileStream, BitConverter.GetBytes(value.OrderId));
                WriteBinary(cFileStream, value.Name);
            }

            // The chart type is an Int32, RowColSwitched a 1-byte bool, and CategorySpec an Int32.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ChartType));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.RowColSwitched));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.CategorySpec));

            // タイトル関連
            WriteBinary(cFileStream, cChartSpec.Maintitle.AutoTitle);
            // The auto title comes first, then the manual one; both are length-prefixed strings.
            WriteBinary(cFileStream, cChartSpec.Maintitle.ManualTitle);
            // Both flags are single bytes.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.Maintitle.AutoDetermine));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.Maintitle.Visible));
            // A font is stored as its name and size only, so other Font properties such as style
            // are not saved. On read, new Font(name, size) gives the constructor's defaults.
            WriteBinary(cFileStream, cChartSpec.Maintitle.Font.Name);
            // The float size is widened to an 8-byte double. ReadChartSpec narrows it back to
            // float, and that float-to-double-to-float round trip is exact.
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.Maintitle.Font.Size));

            // The subtitle repeats the main title's six-field layout.
            WriteBinary(cFileStream, cChartSpec.Subtitle.AutoTitle);
            WriteBinary(cFileStream, cChartSpec.Subtitle.ManualTitle);
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.Subtitle.AutoDetermine));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.Subtitle.Visible));
            WriteBinary(cFileStream, cChartSpec.Subtitle.Font.Name);
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.Subtitle.Font.Size));

            // 凡例関連
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.Legend.Visible));
            // The legend location is an Int32 enum; SizeRate that follows is read back with
            // ReadInt32.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.Legend.Location));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.Legend.VisibleFrame));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.Legend.SizeRate));
            WriteBinary(cFileStream, cChartSpec.Legend.Font.Name);
            // The legend font is stored as name and size, like the title fonts.
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.Legend.Font.Size));

            // Both selection IDs are read back as 4-byte values and cast to uint.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ItemSelectionID));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ChartSwitchSelectionID));

            // 要素－色の設定
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ElementColorSetting.ElementColors.Length));
            // The array length is written, but ReadChartSpec stores the entries by index into the
            // new spec's existing array. That array must therefore have at least this many slots.
            foreach (CSpecColor value in cChartSpec.ElementColorSetting.ElementColors)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes((Int32)value.PaintType));
                // ToArgb packs alpha, red, green and blue into one int, and Color.FromArgb(int)
                // restores all four channels. A named colour comes back as an unnamed one with the
                // same channels.
                WriteBinary(cFileStream, BitConverter.GetBytes(value.MainColor.ToArgb()));
                WriteBinary(cFileStream, BitConverter.GetBytes(value.SubColor.ToArgb()));
                WriteBinary(cFileStream, BitConverter.GetBytes(value.IntFillGradientStyle));
                // Gradient style and hatch are stored as their int forms.
                WriteBinary(cFileStream, BitConverter.GetBytes(value.IntHatch));
            }
            // The transparency is written as a 4-byte Int32 and cast back to byte on read.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ElementColorSetting.TransparentPercent));

            // 項目軸の設定
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ItemAxis.OrientationType));
            // The orientation angle and the grid thickness and style are 4-byte values.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ItemAxis.OrientationAngle));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ItemAxis.Grid.Thickness));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ItemAxis.Grid.IntDrawStyle));
            // The axis visibility flag is one byte, followed by the axis font's name and size.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ItemAxis.AxisVisible));
            WriteBinary(cFileStream, cChartSpec.ItemAxis.Font.Name);
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.ItemAxis.Font.Size));

            // 数値軸の設定
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.AutoMinMaxRange));
            // RangeMin and RangeMax are read back as 8-byte doubles.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.RangeMin));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.RangeMax));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.Grid.Thickness));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.Grid.IntDrawStyle));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.AxisVisible));
            // The target-line flag is one byte; the target value after it is an 8-byte double.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.ShowTargetLine));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.TargetValue));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.TargetLine.Thickness));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.TargetLine.IntDrawStyle));
            // The target-line colour is packed with ToArgb, like the element colours.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.TargetLine.LineColor.ToArgb()));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.NumAxis.ShowValueType));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.NumAxis.ValuePosition));
            // Three single-byte tooltip flags come before the numeric-axis font.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.VisibleTooltipValue));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.VisibleTooltipName));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.VisibleTooltipRank));
            WriteBinary(cFileStream, cChartSpec.NumAxis.Font.Name);
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.NumAxis.Font.Size));

            // Each angle is cast to Int32, so fractional degrees are truncated toward zero: 12.7
            // is stored as 12 and read back as 12.0f. Each 3D variant takes 12 bytes.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle.Z));

            // The variants follow a fixed order: standard vertical, standard horizontal, stacked
            // vertical, stacked horizontal, then composite horizontal before composite vertical.
            // ReadChartSpec uses the same order.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle.Z));

            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle.Z));

            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle.Z));

            // The composite horizontal angles come before the composite vertical ones, which
            // reverses the vertical-first order of the two pairs above.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle.Z));

            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle.Z));
            
            // 線の定義
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForLineChart.LineSpecs.Length));
            // Each line spec is three 4-byte ints (thickness, draw style, icon). ReadChartSpec
            // stores them by index into the existing LineSpecs array.
            foreach (CSpecLine spec in cChartSpec.ForOwnChartTypes.ForLineChart.LineSpecs)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes(spec.Thickness));
                WriteBinary(cFileStream, BitConverter.GetBytes(spec.IntDrawStyle));
                WriteBinary(cFileStream, BitConverter.GetBytes(spec.IntIcon));
            }
            // 線の定義
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DLineChart.RotationAngle.X));
            // The 3D line chart angles are truncated to whole degrees like the other rotation
            // angles.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DLineChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DLineChart.RotationAngle.Z));
            
            // 棒と線複合グラフ
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs.Length));
            // Each bar-line entry is a 1-byte IsBar flag followed by three 4-byte ints, 13 bytes
            // in all.
            foreach (CSpecForBarLineChart.CSpecBarLine spec in cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs)
            {
                WriteBinary(cFileStream, BitConverter.GetBytes(spec.IsBar));
                WriteBinary(cFileStream, BitConverter.GetBytes(spec.Thickness));
                WriteBinary(cFileStream, BitConverter.GetBytes(spec.IntDrawStyle));
                WriteBinary(cFileStream, BitConverter.GetBytes(spec.IntIcon));
            }
            // The axis type is an Int32, followed by two 8-byte range bounds.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForBarLineChart.RangeMin));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForBarLineChart.RangeMax));
            
            // 円
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForPieChart.DisplayBySingle));

            // Only the pie's single-display flag comes before these angles.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DPieChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DPieChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DPieChart.RotationAngle.Z));
            
            // The doughnut stores two flags and an int inner radius, then its 3D angles.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForDoughnutChart.DisplayCenterInf));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForDoughnutChart.InnerRadius));

            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DDoughnutChart.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DDoughnutChart.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ForOwnChartTypes.For3DDoughnutChart.RotationAngle.Z));
            
            // レーダーチャート
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForRadarChart.DivorcedChart));
            // The radar chart stores two single-byte flags.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForRadarChart.Spline));
            
            // 散布図
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForScatterChart.ForX));
            // ForX, ForY and IntIcon for the scatter chart are read back as 4-byte ints.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForScatterChart.ForY));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForScatterChart.IntIcon));

            // アノテーションの定義
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.AnnotationList.Annotations.Count));
            // Annotations vary in length because the text and font name carry their own prefixes,
            // so the count is the only way to know where the list ends.
            foreach (CAnnotation annotation in cChartSpec.AnnotationList.Annotations)
            {
                WriteBinary(cFileStream, annotation.Text);
                WriteBinary(cFileStream, BitConverter.GetBytes(annotation.X));
                WriteBinary(cFileStream, BitConverter.GetBytes(annotation.Y));
                WriteBinary(cFileStream, annotation.Font.Name);
                WriteBinary(cFileStream, BitConverter.GetBytes((double)annotation.Font.Size));
                WriteBinary(cFileStream, BitConverter.GetBytes(annotation.FillColor.ToArgb()));
                // Transparency is an int here and the border flag one byte, unlike the byte-typed
                // element transparency above.
                WriteBinary(cFileStream, BitConverter.GetBytes(annotation.TransparentPercent));
                WriteBinary(cFileStream, BitConverter.GetBytes(annotation.VisibleBorder));
            }

            // The chart's own rotation comes after the per-type angles and is truncated to whole
            // degrees in the same way.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.RotationAngle.X));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.RotationAngle.Y));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.RotationAngle.Z));
            
            // Each limit is stored as a 1-byte unlimited flag followed by a 4-byte count, for
            // cross rows, cross columns and the list.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.MaxDataCountCrossRow.IsUnlimited));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.MaxDataCountCrossRow.MaxCount));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.MaxDataCountCrossColumn.IsUnlimited));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.MaxDataCountCrossColumn.MaxCount));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.MaxDataCountList.IsUnlimited));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.MaxDataCountList.MaxCount));
            // The null handling mode is an Int32 enum.
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.NullHandling));
           
            // The two background colours are packed ARGB ints.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.MainBackColor.ToArgb()));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ChartBackColor.ToArgb()));

            // The item-axis scale font is stored separately from the item-axis font written
            // earlier.
            WriteBinary(cFileStream, cChartSpec.ItemAxis.ScaleFont.Name);
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.ItemAxis.ScaleFont.Size));
           
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ItemAxis.AxisVisibleTop));
            WriteBinary(cFileStream, BitConverter.GetBytes((Int32)cChartSpec.ItemAxis.LabelKind));

            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.AxisVisibleTop));
            // The scale interval is written as an 8-byte double.
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.NumAxis.ScaleInterval));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.ScaleComma));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.VisibleTooltipRate));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.AxisNameTop));

            // Scale, value and tooltip fonts follow in this order, each as name then double size.
            WriteBinary(cFileStream, cChartSpec.NumAxis.ScaleFont.Name);
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.NumAxis.ScaleFont.Size));
            WriteBinary(cFileStream, cChartSpec.NumAxis.ValueFont.Name);
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.NumAxis.ValueFont.Size));
            WriteBinary(cFileStream, cChartSpec.NumAxis.TooltipFont.Name);
            WriteBinary(cFileStream, BitConverter.GetBytes((double)cChartSpec.NumAxis.TooltipFont.Size));

            // The rounding digit count is an int; the rounding flag after it is one byte.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.RoundDigits));
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.NumAxis.RoundDigitRound));

            // This is the last field written. ReadChartSpec reads it only when the version it is
            // given is above 1000000, so data written here has to be read with such a version to
            // consume this byte.
            WriteBinary(cFileStream, BitConverter.GetBytes(cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma));

            // Seeking by zero from the current position returns the absolute stream position after
            // the last write. That is a position, not the length of this spec, unless writing
            // began at offset 0.
            return cFileStream.Seek(0, System.IO.SeekOrigin.Current);
        }
        #endregion

        #region グラフ定義をファイルから読み込み
        /// <summary>
        /// グラフ定義をファイルから読み込み
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="nReadLen"></param>
        /// <param name="nVersion"></param>
        /// <returns></returns>
        public static CChartSpec ReadChartSpec(byte[] bytes, ref int nReadLen, int nVersion)
        {
            // One count variable serves every list in turn.
            int nSize;

            List<UInt32> NumericIDs;
            // Each stored ID is read as an int and cast back to uint with its bit pattern kept.
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            NumericIDs = new List<uint>();
            for (int i = 0; i < nSize; i++)
            {
                NumericIDs.Add((uint)SCPartFile.ReadInt32(bytes, ref nReadLen));
            }

            List<UInt32> SelectedNumIds;
            // The selected IDs are held until the spec exists, because the selection lives on the
            // constructed CChartSpec.
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            SelectedNumIds = new List<uint>();
            for (int i = 0; i < nSize; i++)
            {
                SelectedNumIds.Add((uint)SCPartFile.ReadInt32(bytes, ref nReadLen));
            }

            // The data-unit info is filled first because the CChartSpec constructor takes it
            // together with NumericIDs.
            CDataUnitInfo cDataUnitInfo = new CDataUnitInfo();
            // Both IDs take 8 bytes, matching the long writes in WriteChartSpec.
            cDataUnitInfo.RowID = SCPartFile.ReadLong(bytes, ref nReadLen);
            cDataUnitInfo.ColumnID = SCPartFile.ReadLong(bytes, ref nReadLen);
            cDataUnitInfo.SumTableType = (ESumTableType)SCPartFile.ReadInt32(bytes, ref nReadLen);
            // 行明細
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // The file order is Id, OrderId, Name, while the CDataUnit constructor takes OrderId,
            // Name, Id; the reads are reordered into the constructor call.
            for (int i = 0; i < nSize; i++)
            {
                uint cId = (uint)SCPartFile.ReadInt32(bytes, ref nReadLen);
                int nOrderId = SCPartFile.ReadInt32(bytes, ref nReadLen);
                string sName = SCPartFile.ReadString(bytes, ref nReadLen);
                cDataUnitInfo.RowDataList.Add(new CDataUnit(nOrderId, sName, cId));
            }
            // 列明細
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // Column entries are parsed the same way and appended in file order.
            for (int i = 0; i < nSize; i++)
            {
                uint cId = (uint)SCPartFile.ReadInt32(bytes, ref nReadLen);
                int nOrderId = SCPartFile.ReadInt32(bytes, ref nReadLen);
                string sName = SCPartFile.ReadString(bytes, ref nReadLen);
                cDataUnitInfo.ColumnDataList.Add(new CDataUnit(nOrderId, sName, cId));
            }
            // 集計項目
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // Numeric items share the layout but become CNumDataItem.
            for (int i = 0; i < nSize; i++)
            {
                uint cId = (uint)SCPartFile.ReadInt32(bytes, ref nReadLen);
                int nOrderId = SCPartFile.ReadInt32(bytes, ref nReadLen);
                string sName = SCPartFile.ReadString(bytes, ref nReadLen);
                cDataUnitInfo.NumericDataList.Add(new CNumDataItem(nOrderId, sName, cId));
            }

            // Construction needs the full ID list and the data-unit info, so it can only happen
            // after both blocks above are read.
            CChartSpec cChartSpec = new CChartSpec(NumericIDs, cDataUnitInfo);
            // The selection is cleared before the saved IDs are added, so the result holds exactly
            // the stored selection and nothing left by construction.
            cChartSpec.NumSelection.ClearSelection();
            cChartSpec.NumSelection.AddSelectedId(SelectedNumIds);

            // Enum casts from the stored int are not range-checked, so an undefined value passes
            // through as it is.
            cChartSpec.ChartType = (EChartType)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.RowColSwitched = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.CategorySpec = (EChartCategoryFromSpec)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // タイトル関連
            cChartSpec.Maintitle.AutoTitle = SCPartFile.ReadString(bytes, ref nReadLen);
            // Fields are read in the same order WriteChartSpec writes them; each call advances the
            // shared cursor.
            cChartSpec.Maintitle.ManualTitle = SCPartFile.ReadString(bytes, ref nReadLen);
            cChartSpec.Maintitle.AutoDetermine = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.Maintitle.Visible = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            // sFontName and dFontSize are scratch variables reused for every font below.
            string sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            double dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            // The Font constructor throws ArgumentException when the size is zero or negative, so
            // a corrupt size stops the whole read here.
            cChartSpec.Maintitle.Font = new Font(sFontName, (float)dFontSize);

            cChartSpec.Subtitle.AutoTitle = SCPartFile.ReadString(bytes, ref nReadLen);
            cChartSpec.Subtitle.ManualTitle = SCPartFile.ReadString(bytes, ref nReadLen);
            cChartSpec.Subtitle.AutoDetermine = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.Subtitle.Visible = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            // The subtitle font is rebuilt from its stored name and size the same way.
            cChartSpec.Subtitle.Font = new Font(sFontName, (float)dFontSize);

            // 凡例関連
            cChartSpec.Legend.Visible = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            // The legend location is cast from the stored int without validation.
            cChartSpec.Legend.Location = (CSpecLegend.ELegendLocation)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.Legend.VisibleFrame = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            // SizeRate is read as a 4-byte int, matching the write.
            cChartSpec.Legend.SizeRate = SCPartFile.ReadInt32(bytes, ref nReadLen);
            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.Legend.Font = new Font(sFontName, (float)dFontSize);

            // Both selection IDs are stored as 4 bytes and cast to uint with their bit pattern
            // kept.
            cChartSpec.ItemSelectionID = (uint)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ChartSwitchSelectionID = (uint)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // 要素－色の設定
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // Entries are stored by index into the array the constructor created. A count larger
            // than that array throws IndexOutOfRangeException, and a smaller count leaves the
            // remaining slots as they were.
            for (int i = 0; i < nSize; i++)
            {
                CSpecColor spec = new CSpecColor();
                spec.PaintType = (CSpecColor.EPaintType)SCPartFile.ReadInt32(bytes, ref nReadLen);
                // Color.FromArgb(int) unpacks alpha, red, green and blue from the stored ToArgb
                // value.
                spec.MainColor = Color.FromArgb(SCPartFile.ReadInt32(bytes, ref nReadLen));
                spec.SubColor = Color.FromArgb(SCPartFile.ReadInt32(bytes, ref nReadLen));
                spec.IntFillGradientStyle = SCPartFile.ReadInt32(bytes, ref nReadLen);
                spec.IntHatch = SCPartFile.ReadInt32(bytes, ref nReadLen);

                // Each decoded entry replaces the slot at the same index.
                cChartSpec.ElementColorSetting.ElementColors[i] = spec;
            }
            // The 4-byte stored value is narrowed to byte, which is the form TransparentPercent
            // takes here.
            cChartSpec.ElementColorSetting.TransparentPercent = (byte)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // 項目軸の設定
            cChartSpec.ItemAxis.OrientationType = (CSpecItemAxis.ETextOrientation)SCPartFile.ReadInt32(bytes, ref nReadLen);
            // The item-axis fields follow the write order: orientation, angle, grid, visibility,
            // then font.
            cChartSpec.ItemAxis.OrientationAngle = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ItemAxis.Grid.Thickness = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ItemAxis.Grid.IntDrawStyle = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ItemAxis.AxisVisible = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.ItemAxis.Font = new Font(sFontName, (float)dFontSize);

            // The numeric-axis block starts with a 1-byte flag followed by two 8-byte range
            // bounds.
            cChartSpec.NumAxis.AutoMinMaxRange = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.NumAxis.RangeMin = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.RangeMax = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.Grid.Thickness = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.NumAxis.Grid.IntDrawStyle = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.NumAxis.AxisVisible = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.NumAxis.ShowTargetLine = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.NumAxis.TargetValue = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.TargetLine.Thickness = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.NumAxis.TargetLine.IntDrawStyle = SCPartFile.ReadInt32(bytes, ref nReadLen);
			// The target-line colour is unpacked from the stored ARGB int.
			cChartSpec.NumAxis.TargetLine.LineColor = Color.FromArgb( SCPartFile.ReadInt32(bytes, ref nReadLen));
            cChartSpec.NumAxis.ShowValueType = (CSpecNumAxis.EShowValueType)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.NumAxis.ValuePosition = (CSpecNumAxis.EValuePosition)SCPartFile.ReadInt32(bytes, ref nReadLen);
            // Three single-byte tooltip flags come before the numeric-axis font.
            cChartSpec.NumAxis.VisibleTooltipValue = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.NumAxis.VisibleTooltipName = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.NumAxis.VisibleTooltipRank = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.Font = new Font(sFontName, (float)dFontSize);


            // Angles were stored as whole-degree ints and are widened back to float, so 12 comes
            // back as 12.0f.
            cChartSpec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStdVerChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // Each variant is read in the same fixed order WriteChartSpec used; swapping two
            // variants would exchange their angles without any error.
            cChartSpec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStdHorChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            cChartSpec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStackVerChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            cChartSpec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarStackHorChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // The composite horizontal angles are read before the composite vertical ones,
            // matching the write order.
            cChartSpec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            cChartSpec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // 線の定義
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // Like the colour entries, line specs go into existing slots by index, so the stored
            // count must not exceed the LineSpecs array length.
            for (int i = 0; i < nSize; i++)
            {
                CSpecLine spec = new CSpecLine();
                spec.Thickness = SCPartFile.ReadInt32(bytes, ref nReadLen);
                spec.IntDrawStyle = SCPartFile.ReadInt32(bytes, ref nReadLen);
                spec.IntIcon = SCPartFile.ReadInt32(bytes, ref nReadLen);

                cChartSpec.ForOwnChartTypes.ForLineChart.LineSpecs[i] = spec;
            }

            // The 3D line angles sit between the line specs and the bar-line specs in the stream.
            cChartSpec.ForOwnChartTypes.For3DLineChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DLineChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DLineChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // 棒と線複合グラフ
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // Each bar-line entry takes 13 bytes: one bool and three ints.
            for (int i = 0; i < nSize; i++)
            {
                CSpecForBarLineChart.CSpecBarLine spec = new CSpecForBarLineChart.CSpecBarLine();
                spec.IsBar = SCPartFile.ReadBoolean(bytes, ref nReadLen);
                spec.Thickness = SCPartFile.ReadInt32(bytes, ref nReadLen);
                spec.IntDrawStyle = SCPartFile.ReadInt32(bytes, ref nReadLen);
                spec.IntIcon = SCPartFile.ReadInt32(bytes, ref nReadLen);
                // Stored by index into the existing BarLineSpecs array.
                cChartSpec.ForOwnChartTypes.ForBarLineChart.BarLineSpecs[i] = spec;
            }
            // The axis type and the two range bounds close the bar-line block.
            cChartSpec.ForOwnChartTypes.ForBarLineChart.LineNumAxisType = (CSpecForBarLineChart.ELineNumAxisType)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.ForBarLineChart.RangeMin = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.ForBarLineChart.RangeMax = SCPartFile.ReadDouble(bytes, ref nReadLen);

            // 円
            cChartSpec.ForOwnChartTypes.ForPieChart.DisplayBySingle = SCPartFile.ReadBoolean(bytes, ref nReadLen);

            // The pie flag is one byte; these three angles follow it.
            cChartSpec.ForOwnChartTypes.For3DPieChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DPieChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DPieChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // The doughnut flags and the int radius come before its 3D angles.
            cChartSpec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.ForDoughnutChart.DisplayCenterInf = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.ForDoughnutChart.InnerRadius = SCPartFile.ReadInt32(bytes, ref nReadLen);

            cChartSpec.ForOwnChartTypes.For3DDoughnutChart.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DDoughnutChart.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.For3DDoughnutChart.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // レーダーチャート
            cChartSpec.ForOwnChartTypes.ForRadarChart.DivorcedChart = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            // Both radar flags are single bytes.
            cChartSpec.ForOwnChartTypes.ForRadarChart.Spline = SCPartFile.ReadBoolean(bytes, ref nReadLen);

            // 散布図
            cChartSpec.ForOwnChartTypes.ForScatterChart.ForX = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // The scatter settings are three 4-byte ints.
            cChartSpec.ForOwnChartTypes.ForScatterChart.ForY = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.ForOwnChartTypes.ForScatterChart.IntIcon = SCPartFile.ReadInt32(bytes, ref nReadLen);

            // アノテーションの定義
            nSize = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // Annotations are appended with Add, unlike the fixed arrays above, so any annotations
            // the new spec already holds stay in front of the stored ones.
            for (int i = 0; i < nSize; i++)
            {
                CAnnotation annotation = new CAnnotation();
                annotation.Text = SCPartFile.ReadString(bytes, ref nReadLen);
                annotation.X = SCPartFile.ReadDouble(bytes, ref nReadLen);
                annotation.Y = SCPartFile.ReadDouble(bytes, ref nReadLen);
                sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
                dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
                // Each annotation gets its own Font built from the stored name and size.
                annotation.Font = new Font(sFontName, (float)dFontSize);
                annotation.FillColor = Color.FromArgb(SCPartFile.ReadInt32(bytes, ref nReadLen));
                annotation.TransparentPercent = SCPartFile.ReadInt32(bytes, ref nReadLen);
                annotation.VisibleBorder = SCPartFile.ReadBoolean(bytes, ref nReadLen);
                cChartSpec.AnnotationList.Annotations.Add(annotation);
            }

            // The chart-level rotation, stored as whole degrees.
            cChartSpec.RotationAngle.X = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.RotationAngle.Y = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.RotationAngle.Z = (float)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // Each limit is read as a 1-byte flag and then a 4-byte count, for cross rows, cross
            // columns and the list.
            cChartSpec.MaxDataCountCrossRow.IsUnlimited = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.MaxDataCountCrossRow.MaxCount = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.MaxDataCountCrossColumn.IsUnlimited = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.MaxDataCountCrossColumn.MaxCount = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.MaxDataCountList.IsUnlimited = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.MaxDataCountList.MaxCount = SCPartFile.ReadInt32(bytes, ref nReadLen);
            // The null handling mode is cast back from its stored int.
            cChartSpec.NullHandling = (ENullHandling)SCPartFile.ReadInt32(bytes, ref nReadLen);

            // Both background colours are unpacked from ARGB ints.
            cChartSpec.MainBackColor = Color.FromArgb(SCPartFile.ReadInt32(bytes, ref nReadLen));
            cChartSpec.ChartBackColor = Color.FromArgb(SCPartFile.ReadInt32(bytes, ref nReadLen));

            // The item-axis scale font is rebuilt separately from the item-axis font read earlier.
            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.ItemAxis.ScaleFont = new Font(sFontName, (float)dFontSize);
            
            // A single-byte flag followed by the label kind as an Int32.
            cChartSpec.ItemAxis.AxisVisibleTop = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.ItemAxis.LabelKind = (CSpecItemAxis.ELabelKind)SCPartFile.ReadInt32(bytes, ref nReadLen);

            cChartSpec.NumAxis.AxisVisibleTop = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            // dFontSize is reused as a scratch variable here: these 8 bytes are the numeric-axis
            // scale interval, not a font size.
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.ScaleInterval = dFontSize;
            // Three single-byte flags follow the interval.
            cChartSpec.NumAxis.ScaleComma = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.NumAxis.VisibleTooltipRate = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            cChartSpec.NumAxis.AxisNameTop = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            
            // Scale, value and tooltip fonts are read in the order they were written.
            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.ScaleFont = new Font(sFontName, (float)dFontSize);

            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.ValueFont = new Font(sFontName, (float)dFontSize);
            
            sFontName = SCPartFile.ReadString(bytes, ref nReadLen);
            dFontSize = SCPartFile.ReadDouble(bytes, ref nReadLen);
            cChartSpec.NumAxis.TooltipFont = new Font(sFontName, (float)dFontSize);

            // The rounding digit count is an int and the rounding flag one byte.
            cChartSpec.NumAxis.RoundDigits = SCPartFile.ReadInt32(bytes, ref nReadLen);
            cChartSpec.NumAxis.RoundDigitRound = SCPartFile.ReadBoolean(bytes, ref nReadLen);

            // The last field is read only when nVersion is above 1000000. For lower versions the
            // byte is not consumed and Comma keeps whatever value construction gave it.
            if (nVersion > 1000000)
            {
                cChartSpec.ForOwnChartTypes.ForBarLineChart.Comma = SCPartFile.ReadBoolean(bytes, ref nReadLen);
            }

            // nReadLen now points at the first byte after the spec, so the caller can carry on
            // reading the next section from the same buffer.
            return cChartSpec;
        }
        #endregion

    #region • 共通ヘッダの情報

        /// <summary>
        /// 共通ヘッダの情報に使用するEnumのString
        /// </summary>
        public enum ECommonHeaderKind
        {
            /// <summary>  バージョン情報  </summary>
            VERSION = 0,

            /// <summary>  表示最終更新日時  </summary>
            UPDATE_TIME,

            /// <summary>  表示種類  </summary>
            VIEW_TYPE,

            /// <summary>  グラフ種類  </summary>
            EXPRESS_GRAPH_TYPE,

            /// <summary>  コメント情報  </summary>
            COMMENT,

            /// <summary>  表示ヘッダ情報  </summary>
            VIEW_HEADER,

            /// <summary>  一覧ヘッダ情報  </summary>
            LIST_HEADER,

            /// <summary>  グラフヘッダ情報  </summary>
            GRAPH_HEADER
        };

        #endregion

        #region • 表示ヘッダの情報
        /// <summary>
        /// 表示ヘッダの情報に使用するEnumのString
        /// </summary>
        public enum EViewHeaderKind
        {
            /// <summary>  バージョン情報  </summary>
            VERSION = 0,

            /// <summary>  タイトル情報 </summary>
            TITLE,

            /// <summary>  項目情報  </summary>
            ITEM_NAME,

            /// <summary>  挿入集計設定情報  </summary>
            SUM_ITEM,

            /// <summary>  総和項目情報  </summary>
            TOTAL_ITEM,

            /// <summary>  表示設定情報  </summary>
            SETTING,

            /// <summary>  条件付き書式設定情報  </summary>
            CONDITION_FORMAT,

            /// <summary>  スライスダイスリストボックス表示情報 </summary>
            SLICING,

            /// <summary>  明細項目表示設定情報  </summary>
            SHOW_SETTING
        };

        #endregion

        #region • 一覧ヘッダの情報

        /// <summary>
        /// 一覧ヘッダの情報に使用するEnumの種類
        /// </summary>
        public enum EListHeaderKind
        {
            /// <summary>  バージョン情報  </summary>
            VERSION = 0,

            /// <summary>  タイトル情報 </summary>
            TITLE,

            /// <summary>  項目情報  </summary>
            ITEM_NAME,

            /// <summary>  一覧表示設定情報  </summary>
            SETTING,

            /// <summary>  条件付き書式設定情報  </summary>
            CONDITION_FORMAT,

            /// <summary>  明細項目表示設定情報  </summary>
            SHOW_SETTING
        };

        #endregion

        #region • 表示種類
        /// <summary>
        /// 表示種類の情報を分別するのに使用するEnumの種類
        /// </summary>
        public enum EViewType
        {
            /// <summary>  クロス表表示  </summary>
            CROSS = 0,

            /// <summary>  一覧表表示  </summary>
            LIST
        };
        #endregion

        #region • 桁揃え

        /// <summary>
        /// 一覧表の項目で桁揃えの種類に使用するEnum
        /// </summary>
        public enum EHorizontalAlign
        {
            /// <summary>  左揃え  </summary>
            LEFT = 0,

            /// <summary>  中央揃え  </summary>
            CENTER,

            /// <summary>  右揃え  </summary>
            RIGHT
        };

        #endregion

        #region • 縦幅調節の表示
        /// <summary>
        /// 縦幅調節の種類に使用するEnum
        /// </summary>
        public enum EVerticalAlign
        {
            /// <summary>  上寄せ  </summary>
            TOP = 0,

            /// <summary>  中央 </summary>
            CENTER,

            /// <summary>  下寄せ  </summary>
            BOTTOM
        };
        #endregion

        #region • 項目の選択種類
        /// <summary>
        /// 項目の選択種類に使用するEnum
        /// </summary>
        public enum EItemAttr
        {
            /// <summary>  ボタン項目  </summary>
            BUTTON = 0,

            /// <summary>  数値項目  </summary>
            NUMERIC,

            /// <summary>  摘要欄項目  </summary>
            RIFFER,

            /// <summary>  無効項目  </summary>
            INVALID
        };
        #endregion

        #region • タイトル位置
        /// <summary>
        /// タイトルの位置に使用するEnum
        /// </summary>
        public enum EPosition
        {
            /// <summary>  報告表中央上を基準に表示 </summary>
            TOP = 0,
            /// <summary>  報告表中央下を基準に表示 </summary>
            BOTTOM,
            /// <summary>  報告表左を基準に表示 </summary>
            LEFT,
            /// <summary>  報告表右を基準に表示 </summary>
            RIGHT
        };
        #endregion

        #region • マイナス符号の種類
        /// <summary>
        /// マイナス符号の種類に使用するEnum
        /// </summary>
        public enum EMinusMarkType
        {
            /// <summary>  無記号  </summary>
            NONE = 1,

            /// <summary>  赤字  </summary>
            RED,

            /// <summary>  括弧で表す  </summary>
            PARENTHESIS,

            /// <summary>  白色の三角で表す  </summary>
            TRIANGLE_WHITE,

            /// <summary>  黒色の三角で表す  </summary>
            TRIANGLE_BLACK
        };
        #endregion

        #region • 画像イメージ表示
        /// <summary>
        /// 画像イメージ表示に使用するEnum
        /// </summary>
        public enum EExpressGraphType
        {
            /// <summary>  表示なし</summary>
            NONE = 0,

            /// <summary>  全体表示</summary>
            ONLY,

            /// <summary>  上部表示</summary>
            TOP,

            /// <summary>  下部表示</summary>
            BOTTOM,

            /// <summary>  右のみ表示</summary>
            RIGHT,

            /// <summary>  左のみ表示</summary>
            LEFT
        };
        #endregion

        #region • 改行制御
        /// <summary>
        /// 改行制御に使用するEnum
        /// </summary>
        public enum EDataOmission
        {
            /// <summary> 改行なし </summary>
            NONE = 1,

            /// <summary> 省略 </summary>
            OMISSION
        };

        #endregion

        #region • 項目選択タブの情報

        /// <summary>
        /// 項目選択タブの情報に使用するEnumの種類
        /// </summary>
        public enum EViewDataKind
        {
            /// <summary>  行項目名  </summary>
            ROW_ITEM_NAME = 1,

            /// <summary>  列項目名  </summary>
            COLUMN_ITEM_NAME,

            /// <summary>  参照項目 </summary>
            REFER_ITEM,

            /// <summary>  クロス表のデータ部分  </summary>
            DATA,

            /// <summary>  条件付き書式情報  </summary>
            CONDITION_FORMAT,

            /// <summary>  マイナス値記号情報  </summary>
            MINUS_FORMAT
        };

        #endregion

        #region • 一覧表の項目選択タブの情報

        /// <summary>
        /// 一覧表の項目選択タブの情報に使用するEnumの種類
        /// </summary>
        public enum EListDataKind
        {
            /// <summary>  データ  </summary>
            DATA = 1,

            /// <summary>  行ごとの小計表示  </summary>
            ROW_TOTAL,

            /// <summary> 総和項目表示  </summary>
            TOTAL_SUM,

            /// <summary>  参照項目 </summary>
            REFER_ITEM,

            /// <summary>  条件付き書式情報  </summary>
            CONDITION_FORMAT,

            /// <summary>  マイナス値記号情報  </summary>
            MINUS_FORMAT
        };

        #endregion

        #region • 合計の表示位置
        /// <summary>
        /// 合計の表示位置に使用するEnum
        /// </summary>
        public enum ETotalPosition
        {
            /// <summary>  下を基準に表示する  </summary>
            BOTTOM = 1,

            /// <summary>  上を基準に表示する  </summary>
            TOP
        };

        #endregion

        #region • 行列調節に使用するEnum
        /// <summary>
        /// 行列調節に使用するEnum　
        /// the enumerated type for row and column setting
        /// </summary>
        public enum EMatrix
        {
            /// <summary>  行  </summary>
            ROW = 1,

            /// <summary>  列  </summary>
            COLUMN
        };

        #endregion

        #region • 幅の調整方法
        /// <summary>
        /// 幅の調整方法に使用するEnum
        /// </summary>
        public enum EWidthAdjust
        {
            /// <summary>  自動調整  </summary>
            AUTO = 1,

            /// <summary>  固定イメージ  </summary>
            FIX
        };

        #endregion
        /// <summary>
        /// CViewDelegateDataを用いとした`ReadViewDataの処理の委任
        /// </summary>
        /// <param name="cLinearPosition">入り口： PartFileから読み込んだViewDataの先頭位置　出口：もう一回部品Fileに追記する開始位置</param>
        /// <returns>True：valueの上書きをしたかどうか。前回Visitし上書きしていなかったらFalse</returns>
        public delegate bool dReadViewData(CLinearPosition cLinearPosition);

        /// <summary>
        /// PartFileのViewDataでやりたかった処理をDeligateでメソッドを書き起こすための型
        /// </summary>
        public class CViewDelegateData
        {
            /// <summary>
            /// Plain public fields with no logic of their own; the counts are unsigned, so a
            /// negative value cannot be stored.
            /// </summary>
            public uint RowCount;
            public uint ColCount;
            /// <summary>
            /// A separate unsigned count kept next to RowCount and ColCount; nothing in this class
            /// reads or checks it.
            /// </summary>
            public uint RowSumCount;
            public uint ColSumCount;
            /// <summary>
            /// Unsigned counts for each axis, with no relation to the other counts enforced here.
            /// </summary>
            public uint RowTotalSumCount;
            public uint ColTotalSumCount;
            /// <summary>
            /// Both ID lists are created with the object, so a new instance never holds null lists,
            /// only empty ones.
            /// </summary>
            public List<uint> RowItemID = new List<uint>();
            /// <summary>
            /// Filled in by whatever code uses the holder; this class only creates the empty list.
            /// </summary>
            public List<uint> ColumnItemID = new List<uint>();
        }
    }
}
