/*
 * Three kinds of file header (CViewHeaderInfo, CListHeaderInfo, CGraphHeaderInfo) are each stored
 * as an untagged sequence of binary fields at a caller-chosen file offset and parsed back from a
 * byte block of known length. Write opens the file without truncating, seeks to the start offset
 * and emits each field through SCPartFile helpers in a fixed order. Read loads the whole block
 * named by a CLinearPosition into memory and walks it with one cursor passed by ref to every
 * SCPartFile reader. Because no field carries a tag or length of its own beyond what the helpers
 * write, Read must consume fields in exactly the order Write produced them. GetHeaderSize, on the
 * view and list headers, has to follow that same order to compute the byte length in advance. A
 * CSlicingInfo block is written last in every header and parses itself from the shared buffer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 帳票情報HEADER情報
    /// </summary>
    public class CViewHeaderInfo
    {
        /// <summary>
        /// バージョン
        /// </summary>
        public int Version;
        /// <summary>
        /// 行レイヤ項目名
        /// </summary>
        public string RowLayerItemName;
        /// <summary>
        /// 列レイヤ項目名
        /// </summary>
        public string ColumnLayerItemName;
        /// <summary>
        /// 行サマリ項目名
        /// </summary>
        public string RowSumItemName;
        /// <summary>
        /// 列サマリ項目名
        /// </summary>
        public string ColumnSumItemName;
        /// <summary>
        /// サマリー値フォント名
        /// </summary>
        public string SumValueFontName;
        /// <summary>
        /// サマリー値フォントサイズ
        /// </summary>
        public int SumValueFontSize;
        /// <summary>
        /// 行サマリ表示有無
        /// </summary>
        public bool RowTotalVisible;
        /// <summary>
        /// 行サマリ表示位置
        /// </summary>
        public CImportHelper.EPatList RowTotalPosition;
        /// <summary>
        /// 行サマリ項目名
        /// </summary>
        public string RowTotalSumItemName;
        /// <summary>
        /// 列サマリ表示有無
        /// </summary>
        public bool ColumnTotalVisible;
        /// <summary>
        /// 列サマリ表示位置
        /// </summary>
        public CImportHelper.EPatList ColumnTotalPosition;
        /// <summary>
        /// 列サマリ項目名
        /// </summary>
        public string ColumnTotalSumItemName;
        /// <summary>
        /// フィットモード
        /// </summary>
        public bool AutoWidth;

        /// <summary>
        /// データ格納位置(Start)
        /// </summary>
        public long DataStartPos;

        /// <summary>
        /// タイトル
        /// </summary>
        public CTitle cTitle = new CTitle();
        /// <summary>
        /// 単位
        /// </summary>
        public string UnitName = string.Empty;
        /// <summary>
        /// コメント
        /// </summary>
        public string Comment = string.Empty;
        /// <summary>
        /// 行レイヤアイテム
        /// </summary>
        public CItemFormat RowItemFormat = new CItemFormat();
        /// <summary>
        /// 列レイヤアイテム
        /// </summary>
        public CItemFormat ColumnItemFormat = new CItemFormat();
        /// <summary>
        /// サマリー項目名
        /// </summary>
        public CItemFormat SumItemFormat = new CItemFormat();
        /// <summary>
        /// 条件付書式情報
        /// </summary>
        public List<CConditionFormat> ConditionFormatList = new List<CConditionFormat>();
        /// <summary>
        /// スライシング情報
        /// </summary>
        public CSlicingInfo SlicingInfo = new CSlicingInfo();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CViewHeaderInfo()
        {
        }
        /// <summary>
        /// ヘッダサイズの算出
        /// </summary>
        /// <returns></returns>
        public int GetHeaderSize()
        {
            // Adds up the bytes Write emits, in Write's order: 4 per int or enum, 1 per bool, 8
            // per long, and SCPartFile.GetSize for each string. A field added to Write and Read
            // without a matching term here makes the computed size differ from what is actually
            // written.
            int iTotalByte = 4;                 //バージョン

            // Title block: name string and font name string, then the two 4-byte terms below for
            // font size and horizontal alignment, the same four fields Write puts after Version.
            iTotalByte += SCPartFile.GetSize(cTitle.Name);
            iTotalByte += SCPartFile.GetSize(cTitle.FontName);
            iTotalByte += 4;
            iTotalByte += 4;        //水平軸
            iTotalByte += SCPartFile.GetSize(UnitName);
            iTotalByte += SCPartFile.GetSize(Comment);
            // Row layer block: item name and font name strings, then four ints for font size,
            // horizontal alignment, vertical alignment and ARGB back colour, 16 bytes in all.
            iTotalByte += SCPartFile.GetSize(RowLayerItemName);
            iTotalByte += SCPartFile.GetSize(RowItemFormat.FontName);
            iTotalByte += 4;
            iTotalByte += 4;               //水平
            iTotalByte += 4;               //垂直
            iTotalByte += 4;
            // Column layer block, laid out exactly like the row layer block: two strings followed
            // by 16 bytes of ints.
            iTotalByte += SCPartFile.GetSize(ColumnLayerItemName);
            iTotalByte += SCPartFile.GetSize(ColumnItemFormat.FontName);
            iTotalByte += 4;
            iTotalByte += 4;               //水平
            iTotalByte += 4;               //垂直
            iTotalByte += 4;
            // Both sum item names come before the sum format's font name, matching the order Write
            // uses, followed by the same 16 bytes of ints.
            iTotalByte += SCPartFile.GetSize(RowSumItemName);
            iTotalByte += SCPartFile.GetSize(ColumnSumItemName);
            iTotalByte += SCPartFile.GetSize(SumItemFormat.FontName);
            iTotalByte += 4;
            iTotalByte += 4;               //水平
            iTotalByte += 4;               //垂直
            iTotalByte += 4;
            // Sum value font name, then its 4-byte font size.
            iTotalByte += SCPartFile.GetSize(this.SumValueFontName);
            iTotalByte += 4;
            // Bools count 1 byte because BitConverter.GetBytes(bool) returns a single byte; this
            // is RowTotalVisible, followed by the 4-byte RowTotalPosition and the row total name
            // string.
            iTotalByte += 1;
            iTotalByte += 4;
            iTotalByte += SCPartFile.GetSize(this.RowTotalSumItemName);
            // Column total group mirrors the row total group: 1-byte flag, 4-byte position, name
            // string.
            iTotalByte += 1;
            iTotalByte += 4;
            iTotalByte += SCPartFile.GetSize(this.ColumnTotalSumItemName);
            // AutoWidth flag, then the 4-byte count that Write puts ahead of the condition format
            // entries.
            iTotalByte += 1;
            iTotalByte += 4;
            // Each condition format adds 11 bytes: 4 for No, 1 each for Italic, Bold and
            // BackColorEnable, and 4 for the ARGB back colour; three entries add 33, an empty list
            // adds nothing beyond the count.
            foreach (CConditionFormat cCondFmt in this.ConditionFormatList)
            {
                iTotalByte += 4;
                iTotalByte += 1;   //1バイト単位の情報2つあり
                iTotalByte += 1;   // 書体
                iTotalByte += 1;   //背景色
                iTotalByte += 4;   //背景色
            }
            // DataStartPos is a long, so BitConverter writes 8 bytes.
            iTotalByte += 8;    //データ格納位置

            // The slicing block's length comes from CSlicingInfo itself, so it must agree with
            // what SlicingInfo.Write emits.
            iTotalByte += SlicingInfo.GetSize();

            return iTotalByte;
        }

        /// <summary>
        /// ファイルインデックスヘッダ情報の書込み
        /// </summary>
        /// <param name="FilePath">ファイル名</param>
        /// <param name="lStartPos">開始位置</param>
        /// <returns>ヘッダサイズ</returns>
        public long Write(String FilePath, long lStartPos)
        {
            // ファイルオープン
            long lEndPos = lStartPos;
            // File.OpenWrite opens an existing file without truncating it, or creates it, so only
            // the bytes from lStartPos to the end of this header are replaced and later bytes stay
            // in place; a header longer than the space reserved for it overwrites whatever
            // follows.
            using (FileStream InputFs = File.OpenWrite(FilePath))
            {
                // Positions the stream at the header start; every WriteBinary call below advances
                // from here in sequence.
                InputFs.Seek(lStartPos, SeekOrigin.Begin);

                // Version is first on disk and first in Read; everything after it forms the fixed
                // layout that Read and GetHeaderSize follow.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.Version));
                SCPartFile.WriteBinary(InputFs, cTitle.Name);
                SCPartFile.WriteBinary(InputFs, cTitle.FontName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cTitle.FontSize));
                // Alignment enums are cast to int so each takes 4 bytes; Read turns them back with
                // ToHorizontalAlign and ToVerticalAlign.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)cTitle.Horizotal));
                SCPartFile.WriteBinary(InputFs, UnitName);
                SCPartFile.WriteBinary(InputFs, Comment);
                InputFs.Seek(0, SeekOrigin.Current);

                // Row layer name and its format follow the title, unit and comment strings, in the
                // same order Read expects.
                SCPartFile.WriteBinary(InputFs, this.RowLayerItemName);
                SCPartFile.WriteBinary(InputFs, this.RowItemFormat.FontName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.RowItemFormat.FontSize));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.RowItemFormat.Horizotal));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.RowItemFormat.Vertical));
                // Colours are stored as a 4-byte ARGB int and rebuilt with Color.FromArgb, so a
                // named colour such as Color.Red returns with the same ARGB value but no longer
                // compares equal to Color.Red itself.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.RowItemFormat.BackColor.ToArgb()));

                SCPartFile.WriteBinary(InputFs, this.ColumnLayerItemName);
                SCPartFile.WriteBinary(InputFs, this.ColumnItemFormat.FontName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.ColumnItemFormat.FontSize));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.ColumnItemFormat.Horizotal));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.ColumnItemFormat.Vertical));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.ColumnItemFormat.BackColor.ToArgb()));
                // Row and column sum names are written before the sum format's font name, which is
                // the order Read follows.
                SCPartFile.WriteBinary(InputFs, this.RowSumItemName);
                SCPartFile.WriteBinary(InputFs, this.ColumnSumItemName);
                SCPartFile.WriteBinary(InputFs, this.SumItemFormat.FontName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.SumItemFormat.FontSize));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.SumItemFormat.Horizotal));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.SumItemFormat.Vertical));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.SumItemFormat.BackColor.ToArgb()));
                SCPartFile.WriteBinary(InputFs, this.SumValueFontName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.SumValueFontSize));
                // A bool goes out as one byte; the 4-byte position enum and the total's name
                // string follow it.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.RowTotalVisible));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.RowTotalPosition));
                SCPartFile.WriteBinary(InputFs, this.RowTotalSumItemName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.ColumnTotalVisible));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.ColumnTotalPosition));
                SCPartFile.WriteBinary(InputFs, this.ColumnTotalSumItemName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.AutoWidth));
                // The count is written first so Read knows how many 11-byte entries to parse; with
                // an empty list only the 4-byte zero is written.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.ConditionFormatList.Count));
                foreach (CConditionFormat cCondFmt in this.ConditionFormatList)
                {
                    // Per entry: 4-byte No, three 1-byte flags, then the 4-byte ARGB back colour.
                    SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.No));
                    SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.Italic));
                    SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.Bold));
                    SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.BackColorEnable));
                    SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.BackColor.ToArgb()));
                }

                // DataStartPos is stored exactly as the caller set it; Write does not compute it.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.DataStartPos));

                // The slicing block writes itself straight to the open stream, directly after
                // DataStartPos.
                SlicingInfo.Write(InputFs);

                //最終位置の算出
                lEndPos = InputFs.Seek(0, SeekOrigin.Current);
            }

            // Returns the number of bytes written rather than an end offset: starting at 100 and
            // ending at 420 gives 320.
            return lEndPos - lStartPos;
        }

        /// <summary>
        /// ファイル情報ヘッダ情報の読込み
        /// </summary>
        /// <param name="FilePath">ファイル名</param>
        /// <param name="cStartPosition">開始位置</param>
        public void Read(String FilePath, CLinearPosition cStartPosition)
        {
            // The whole header is read into one buffer of cStartPosition.Size bytes and parsed
            // from memory, so Size has to cover every field through the end of the slicing block.
            Byte[] AllByteInfo = new Byte[cStartPosition.Size];
            using (FileStream InputFs = File.OpenRead(FilePath))
            {
                //ヘッダ位置へ
                InputFs.Seek(cStartPosition.StartPosition, SeekOrigin.Begin);
                //バイナリーデータの取得
                InputFs.Read(AllByteInfo, 0, cStartPosition.Size);
            }
            // iStepPos is the shared cursor; each SCPartFile reader advances it by the bytes it
            // consumed, so each call starts where the previous one ended.
            int iStepPos = 0;
            // Version is parsed first, matching the first field Write emits.
            this.Version = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);

            this.cTitle.Name = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.cTitle.FontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.cTitle.FontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // The stored int is turned back into an alignment with ToHorizontalAlign, the
            // counterpart of the int cast in Write.
            this.cTitle.Horizotal = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToHorizontalAlign();

            this.UnitName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.Comment = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.RowLayerItemName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.RowItemFormat.FontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.RowItemFormat.FontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            this.RowItemFormat.Horizotal = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToHorizontalAlign();
            this.RowItemFormat.Vertical = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToVerticalAlign();
            // Back colour is rebuilt from its ARGB int.
            this.RowItemFormat.BackColor = Color.FromArgb(SCPartFile.ReadInt32(AllByteInfo, ref iStepPos));

            this.ColumnLayerItemName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.ColumnItemFormat.FontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.ColumnItemFormat.FontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            this.ColumnItemFormat.Horizotal = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToHorizontalAlign();
            this.ColumnItemFormat.Vertical = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToVerticalAlign();
            this.ColumnItemFormat.BackColor = Color.FromArgb(SCPartFile.ReadInt32(AllByteInfo, ref iStepPos));
            this.RowSumItemName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.ColumnSumItemName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.SumItemFormat.FontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.SumItemFormat.FontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            this.SumItemFormat.Horizotal = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToHorizontalAlign();
            this.SumItemFormat.Vertical = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToVerticalAlign();
            this.SumItemFormat.BackColor = Color.FromArgb(SCPartFile.ReadInt32(AllByteInfo, ref iStepPos));
            this.SumValueFontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.SumValueFontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            this.RowTotalVisible = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
            // The int is cast directly to EPatList; a C# enum cast does no range check, so any
            // stored int becomes an EPatList value.
            this.RowTotalPosition = (CImportHelper.EPatList)SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            this.RowTotalSumItemName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.ColumnTotalVisible = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
            this.ColumnTotalPosition = (CImportHelper.EPatList)SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            this.ColumnTotalSumItemName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.AutoWidth = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
            // Number of condition format entries that follow; 0 skips the loop.
            int iCondFmtMax = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // Each parsed entry is appended to whatever ConditionFormatList already holds; the
            // list is not emptied first here.
            for (int i = 0; i < iCondFmtMax; i++)
            {
                //条件付き書式設定任意格納
                CConditionFormat cCondFmt = new CConditionFormat();
                // Reads No, the three flags and the colour in the order Write put them down.
                cCondFmt.No = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
                cCondFmt.Italic = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
                cCondFmt.Bold = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
                cCondFmt.BackColorEnable = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
                cCondFmt.BackColor = Color.FromArgb(SCPartFile.ReadInt32(AllByteInfo, ref iStepPos));
                this.ConditionFormatList.Add(cCondFmt);
            }
            // DataStartPos is read as an 8-byte long, matching the BitConverter long written by
            // Write.
            this.DataStartPos = SCPartFile.ReadLong(AllByteInfo, ref iStepPos);

            // The slicing block is always parsed here, so the buffer must contain it.
            SlicingInfo.Read(AllByteInfo, ref iStepPos);
        }

    }

    /// <summary>
    /// ファイル情報リストHEADER情報
    /// </summary>
    public class CListHeaderInfo
    {
        /// <summary>
        /// バージョン
        /// </summary>
        public int Version;
        /// <summary>
        /// フォルディング有無
        /// </summary>
        public bool Folding;
        /// <summary>
        /// データリスト表示有無
        /// </summary>
        public bool ShowDataList;
        /// <summary>
        /// 明細表示有無
        /// </summary>
        public bool DetailDisplay;
        /// <summary>
        /// アイテム数
        /// </summary>
        public int ItemCount;
        /// <summary>
        /// アイテム名リスト
        /// </summary>
        public List<UInt32> ItemNameID = new List<uint>();
        /// <summary>
        /// アイテム名
        /// </summary>
        public string ItemName;
        /// <summary>
        /// フィットモード
        /// </summary>
        public bool AutoWidth;

        /// <summary>
        /// タイトル
        /// </summary>
        public CTitle cTitle = new CTitle();
        /// <summary>
        /// 単位
        /// </summary>
        public string UnitName = String.Empty;
        /// <summary>
        /// データ格納ディレクトリ
        /// </summary>
        public string TargetData = String.Empty;
        /// <summary>
        /// コメント
        /// </summary>
        public string Comment = String.Empty;
        /// <summary>
        /// アイテムフォーマット情報
        /// </summary>
        public List<CListItemFormat> ListItemFormatList = new List<CListItemFormat>();
        /// <summary>
        /// 条件付書式情報
        /// </summary>
        public List<CConditionFormat> ConditionFormatList = new List<CConditionFormat>();
        /// <summary>
        /// データ格納位置
        /// </summary>
        public CLinearPosition DataStartPosition = new CLinearPosition();
        /// <summary>
        /// スライシング情報
        /// </summary>
        public CSlicingInfo SlicingInfo = new CSlicingInfo();
        /// <summary>
        /// ヘッダサイズの算出
        /// </summary>
        /// <returns></returns>
        public int GetHeaderSize()
        {
            // Sizes the list header in Write's order. The item ID term is computed from ItemCount
            // rather than from ItemNameID, so the two must agree: 5 items add 20 bytes.
            int iTotalByte = 4;                 //バージョン

            // タイトル
            iTotalByte += SCPartFile.GetSize(this.cTitle.Name);
            // Title: name and font name strings, then 4 bytes for font size and 4 for horizontal
            // alignment.
            iTotalByte += SCPartFile.GetSize(this.cTitle.FontName);
            // Font size of the title, an int.
            iTotalByte += 4;
            iTotalByte += 4;             //水平軸
            // 単位
            iTotalByte += SCPartFile.GetSize(this.UnitName);
            // 指定データ名
            iTotalByte += SCPartFile.GetSize(this.TargetData);
            // 説明文
            iTotalByte += SCPartFile.GetSize(this.Comment);
            // フォルディング有無
            iTotalByte += 1;
            // データリスト表示有無
            iTotalByte += 1;
            // 明細表示有無
            iTotalByte += 1;
            // アイテム数
            iTotalByte += 4;
            // アイテム数
            iTotalByte += 4;
            // アイテム名ID
            iTotalByte += 4 * ItemCount;    //アイテム数
            // アイテム名部分
            iTotalByte += SCPartFile.GetSize(this.ItemName);

            // アイテムフォーマット情報
            foreach (CListItemFormat cListItemFmt in ListItemFormatList)
            {
                // Each list item format costs 20 bytes plus its font name string: 4 for the
                // attribute, 4 for font size, 4 each for horizontal and vertical alignment, and 4
                // for ARGB back colour.
                iTotalByte += 4;                //項目属性
                iTotalByte += SCPartFile.GetSize(cListItemFmt.FontName);
                iTotalByte += 4;
                iTotalByte += 4;             //水平軸
                iTotalByte += 4;             //垂直軸
                iTotalByte += 4;
            }

            // フィットモード
            iTotalByte += 1;
            // 条件付書式数
            iTotalByte += 4;
            // 条件付書式情報
            foreach (CConditionFormat cCondFmt in this.ConditionFormatList)
            {
                // Each condition format entry is 11 bytes, as in the view header: 4 + 1 + 1 + 1 +
                // 4.
                iTotalByte += 4;
                iTotalByte += 1;   //1バイト単位の情報2つあり
                iTotalByte += 1;   // 書体
                iTotalByte += 1;   //背景色
                iTotalByte += 4;   //背景色
            }
            //データ格納位置
            iTotalByte += 8;    //開始位置
            // DataStartPosition takes 12 bytes on disk: an 8-byte long start plus a 4-byte int
            // size.
            iTotalByte += 4;    //サイズ
            //スライシング
            iTotalByte += SlicingInfo.GetSize();
            // Total in bytes; it includes the slicing block even though Read on this header
            // tolerates its absence.
            return iTotalByte;
        }

        /// <summary>
        /// ファイルインデックスヘッダ情報の書込み
        /// </summary>
        /// <param name="FilePath">ファイル名</param>
        /// <param name="lStartPos">開始位置</param>
        /// <returns>ヘッダサイズ</returns>
        public long Write(String FilePath, long lStartPos)
        {
            // Opened without truncation, so only the header's own byte range at lStartPos is
            // overwritten.
            using (FileStream InputFs = File.OpenWrite(FilePath))
            {
                InputFs.Seek(lStartPos, SeekOrigin.Begin);
                int iHeaderSize = 0;
                // Field order from here down is the on-disk layout that Read and GetHeaderSize
                // mirror.
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.Version));
                iHeaderSize += SCPartFile.WriteBinary(InputFs, cTitle.Name);
                iHeaderSize += SCPartFile.WriteBinary(InputFs, cTitle.FontName);
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cTitle.FontSize));
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)cTitle.Horizotal));
                iHeaderSize += SCPartFile.WriteBinary(InputFs, UnitName);
                iHeaderSize += SCPartFile.WriteBinary(InputFs, TargetData);
                iHeaderSize += SCPartFile.WriteBinary(InputFs, Comment);
                // Folding, ShowDataList and DetailDisplay are single bytes each.
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(Folding));
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(ShowDataList));
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(DetailDisplay));
                // ItemCount is written as its own field, and Read uses it as the number of format
                // entries to parse, so it must equal ListItemFormatList.Count or every field after
                // the formats is misread.
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(ItemCount));
                // The ID list goes out through WriteIDList, and Read brings it back with
                // ReadIDList into ItemNameID.
                iHeaderSize += SCPartFile.WriteIDList(InputFs, ItemNameID);
                iHeaderSize += SCPartFile.WriteBinary(InputFs, this.ItemName);

                // One entry per list item format, in list order; Read rebuilds them in the same
                // order.
                foreach (CListItemFormat cListItemFmt in ListItemFormatList)
                {
                    // ItemAttr is cast to int for 4 bytes and restored in Read with ToItemAttr.
                    iHeaderSize += SCPartFile.WriteBinary(InputFs,BitConverter.GetBytes((int)cListItemFmt.ItemAttr));
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, cListItemFmt.FontName);
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cListItemFmt.FontSize));
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)cListItemFmt.Horizotal));
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)cListItemFmt.Vertical));
                    // Back colour stored as its 4-byte ARGB int.
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cListItemFmt.BackColor.ToArgb()));
                }
                
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.AutoWidth));
                // Condition count ahead of its 11-byte entries.
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.ConditionFormatList.Count));
                foreach (CConditionFormat cCondFmt in this.ConditionFormatList)
                {
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.No));
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.Italic));
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.Bold));
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.BackColorEnable));
                    iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(cCondFmt.BackColor.ToArgb()));
                }
                // The data position is written as start (long, 8 bytes) then size (int, 4 bytes);
                // Read takes them back in that order.
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(DataStartPosition.StartPosition));
                iHeaderSize += SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(DataStartPosition.Size));

                // Slicing block written last, straight to the stream.
                SlicingInfo.Write(InputFs);

                //最終位置の算出
                long lEndPos = InputFs.Seek(0, SeekOrigin.Current);

                // Returns the absolute stream position after the header, not its length: with
                // lStartPos 100 and a 320-byte header it returns 420.
                return lEndPos;
            }
        }

        /// <summary>
        /// ファイル情報ヘッダ情報の読込み
        /// </summary>
        /// <param name="FilePath">ファイル名</param>
        /// <param name="cStartPosition">開始位置</param>
        public void Read(String FilePath, CLinearPosition cStartPosition)
        {
            // The header is read whole into a buffer of cStartPosition.Size bytes, and every field
            // is then parsed from memory.
            Byte[] AllByteInfo = new Byte[cStartPosition.Size];
            using (FileStream InputFs = File.OpenRead(FilePath))
            {
                //ヘッダ位置へ
                InputFs.Seek(cStartPosition.StartPosition, SeekOrigin.Begin);
                //バイナリーデータの取得
                InputFs.Read(AllByteInfo, 0, cStartPosition.Size);
            }
            // Shared cursor into the buffer, advanced by each SCPartFile reader.
            int iStepPos = 0;

            this.Version = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);

            this.cTitle.Name = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.cTitle.FontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.cTitle.FontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // Stored int converted back to a horizontal alignment.
            this.cTitle.Horizotal = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToHorizontalAlign();
            this.UnitName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.TargetData = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.Comment = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            // Three 1-byte flags in Write's order: Folding, ShowDataList, DetailDisplay.
            this.Folding = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
            this.ShowDataList = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
            this.DetailDisplay = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
            // ItemCount is read before the ID list and later drives the format loop.
            this.ItemCount = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // ReadIDList fills ItemNameID and moves the cursor past the ID list.
            SCPartFile.ReadIDList(AllByteInfo, this.ItemNameID, ref iStepPos);
            // ItemName comes after the IDs and before the format entries.
            this.ItemName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);

            // The loop runs ItemCount times because no separate format count is stored; ItemCount
            // 0 reads no formats.
            for (int i = 0; i < this.ItemCount; i++)
            {
                // Each format is read as attribute, font name, font size, two alignments and ARGB
                // colour, then appended to ListItemFormatList.
                CListItemFormat cListItemFmt = new CListItemFormat();
                cListItemFmt.ItemAttr = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToItemAttr();
                cListItemFmt.FontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
                cListItemFmt.FontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
                cListItemFmt.Horizotal = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToHorizontalAlign();
                cListItemFmt.Vertical = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToVerticalAlign();
                cListItemFmt.BackColor = Color.FromArgb(SCPartFile.ReadInt32(AllByteInfo, ref iStepPos));
                this.ListItemFormatList.Add(cListItemFmt);
            }
            // AutoWidth is a single byte following the format entries.
            this.AutoWidth = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
            //条件付書式
            int iCondFmtMax = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // Emptied first so a repeated Read replaces the condition entries instead of adding to
            // them.
            this.ConditionFormatList.Clear();
            for (int i = 0; i < iCondFmtMax; i++)
            {
                //条件付き書式設定任意格納
                CConditionFormat cCondFmt = new CConditionFormat();
                // Each entry is read as No, Italic, Bold, BackColorEnable, then the ARGB colour.
                cCondFmt.No = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
                cCondFmt.Italic = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
                cCondFmt.Bold = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
                cCondFmt.BackColorEnable = SCPartFile.ReadBoolean(AllByteInfo, ref iStepPos);
                cCondFmt.BackColor = Color.FromArgb(SCPartFile.ReadInt32(AllByteInfo, ref iStepPos));
                this.ConditionFormatList.Add(cCondFmt);
            }
            // Data position: 8-byte start then 4-byte size, as Write stored them.
            this.DataStartPosition.StartPosition = SCPartFile.ReadLong(AllByteInfo, ref iStepPos);
            this.DataStartPosition.Size = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);

            //2.0.0.0以降からスライディング情報がある
            if (cStartPosition.Size == iStepPos)
                return;
            // Reached only when bytes remain after the data position; if the cursor has consumed
            // exactly Size bytes, for example 300 of 300, the method returns before this line and
            // SlicingInfo keeps the instance it was created with.
            SlicingInfo.Read(AllByteInfo, ref iStepPos);
        }
    }
    /// <summary>
    /// ファイルインデックスヘッダ情報
    /// </summary>
    public class CGraphHeaderInfo
    {
        /// <summary>
        /// バージョン
        /// </summary>
        public int Version;
        /// <summary>
        /// 帳票タイプ
        /// </summary>
        public SCPartFile.EViewType ViewType;
        /// <summary>
        /// グラフ情報
        /// </summary>
        public CChartSpec ChartSpec;
        /// <summary>
        /// タイトル
        /// </summary>
        public CTitle cTitle = new CTitle();
        /// <summary>
        /// 単位
        /// </summary>
        public string UnitName = String.Empty;
        /// <summary>
        /// 対象データ
        /// </summary>
        public string TargetName = String.Empty;
        /// <summary>
        /// 行階層リスト
        /// </summary>
        public List<CHieItem> RowHierarchyName = new List<CHieItem>();
        /// <summary>
        /// 列階層リスト
        /// </summary>
        public List<CHieItem> ColumnHierarchyName = new List<CHieItem>();
        /// <summary>
        /// 数値出力方向
        /// </summary>
        public CCrossTableSpec.ENumDirection NumDirection;
        /// <summary>
        /// 列名、行名、JSONデータ格納位置
        /// </summary>
        public CLinearPosition IndexStartPosition = new CLinearPosition();

        /// <summary>
        /// データ格納位置(Start)
        /// </summary>
        public long DataStartPos;
        /// <summary>
        /// スライシング情報
        /// </summary>
        public CSlicingInfo SlicingInfo = new CSlicingInfo();
        /// <summary>
        /// ファイルインデックスヘッダ情報の書込み
        /// </summary>
        /// <param name="FilePath">ファイル名</param>
        /// <param name="lStartPos">開始位置</param>
        /// <returns>ヘッダサイズ</returns>
        public long Write(String FilePath, long lStartPos, CChartSpec cChartSpec)
        {
            // Serializes the graph header in the same order Read parses it. The chart block comes
            // from the cChartSpec argument, not from the ChartSpec field, which only Read fills.
            long lEndPos = 0;
            // ファイルオープン
            using (FileStream InputFs = File.OpenWrite(FilePath))
            {
                // Opened without truncation; writing starts at lStartPos and overwrites only the
                // header's own range.
                InputFs.Seek(lStartPos, SeekOrigin.Begin);

                // バージョン+データ種類
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.Version));
                // View type is stored as a 4-byte int directly after Version.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.ViewType));
                // タイトル情報
                SCPartFile.WriteBinary(InputFs, this.cTitle.Name);
                // Title font name, then 4-byte font size and 4-byte horizontal alignment.
                SCPartFile.WriteBinary(InputFs, this.cTitle.FontName);
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.cTitle.FontSize));
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.cTitle.Horizotal));
                // 単位情報
                SCPartFile.WriteBinary(InputFs, this.UnitName);
                // ターゲット情報
                SCPartFile.WriteBinary(InputFs, this.TargetName);
                // グラフ情報
                SCPartFile.WriteChartSpec(InputFs, cChartSpec);
                // 行階層ヘッダ項目名
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.RowHierarchyName.Count));
                // Each hierarchy entry is ItemId followed by its name string, after the entry
                // count; Read takes the ID back as an 8-byte long, so ItemId has to serialize to 8
                // bytes for the following name to line up.
                foreach (CHieItem item in this.RowHierarchyName)
                {
                    SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(item.ItemId));
                    SCPartFile.WriteBinary(InputFs, item.Name);
                }
                // 列階層ヘッダ項目名
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.ColumnHierarchyName.Count));
                // Column hierarchy uses the same count-then-pairs layout as the row hierarchy.
                foreach (CHieItem item in this.ColumnHierarchyName)
                {
                    SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(item.ItemId));
                    SCPartFile.WriteBinary(InputFs, item.Name);
                }
                // NumDirection stored as a 4-byte int and cast back to ENumDirection in Read.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes((int)this.NumDirection));
                // 列名・行名・Json格納位置
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.IndexStartPosition.StartPosition));
                // Index position: 8-byte start written above, then this 4-byte size.
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.IndexStartPosition.Size));

                // データ格納位置
                SCPartFile.WriteBinary(InputFs, BitConverter.GetBytes(this.DataStartPos));

                // Slicing block written last, after DataStartPos.
                SlicingInfo.Write(InputFs);
                //最終位置の算出
                lEndPos = InputFs.Seek(0, SeekOrigin.Current);
            }

            // Returns the absolute end position of the header in the file, not the number of bytes
            // written.
            return lEndPos;
        }

        /// <summary>
        /// ファイル情報ヘッダ情報の読込み
        /// </summary>
        /// <param name="FilePath">ファイル名</param>
        /// <param name="cStartPosition">開始位置</param>
        public void Read(String FilePath, CLinearPosition cStartPosition)
        {
            // Whole header read into a buffer of cStartPosition.Size bytes, which has to include
            // the trailing slicing block.
            Byte[] AllByteInfo = new Byte[cStartPosition.Size];
            using (FileStream InputFs = File.OpenRead(FilePath))
            {
                //ヘッダ位置へ
                InputFs.Seek(cStartPosition.StartPosition, SeekOrigin.Begin);
                //バイナリーデータの取得
                InputFs.Read(AllByteInfo, 0, cStartPosition.Size);
            }
            // Cursor shared by every SCPartFile reader below.
            int iStepPos = 0;

            this.Version = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // Version, read first, is later passed to ReadChartSpec, so the chart block is parsed
            // according to the header's own version.
            this.ViewType = (SCPartFile.EViewType)SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // タイトル情報
            this.cTitle.Name = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            // Title block: font name, then font size and horizontal alignment as ints.
            this.cTitle.FontName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            this.cTitle.FontSize = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            this.cTitle.Horizotal = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos).ToHorizontalAlign();

            // 単位情報
            this.UnitName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            // ターゲット情報
            this.TargetName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
            // グラフ情報
            this.ChartSpec = SCPartFile.ReadChartSpec(AllByteInfo, ref iStepPos, this.Version);
            // 行階層ヘッダ項目名
            this.RowHierarchyName.Clear();
            // RowHierarchyName is emptied above, so Read replaces rather than appends; the count
            // says how many ID/name pairs follow, and 0 leaves the list empty.
            int iRowCount = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            for (int i = 0; i < iRowCount; i++)
            {
                // The ID is read as a long and paired with its name in a new CHieItem.
                long lID = SCPartFile.ReadLong(AllByteInfo, ref iStepPos);
                String sName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
                CHieItem cItem = new CHieItem(lID, sName);
                this.RowHierarchyName.Add(cItem);
            }
            // 列階層ヘッダ項目名
            this.ColumnHierarchyName.Clear();
            // Column hierarchy read with the same count-then-pairs layout, into a list emptied
            // just before.
            int iColumnCount = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            for (int i = 0; i < iColumnCount; i++)
            {
                long lID = SCPartFile.ReadLong(AllByteInfo, ref iStepPos);
                String sName = SCPartFile.ReadString(AllByteInfo, ref iStepPos);
                CHieItem cItem = new CHieItem(lID, sName);
                this.ColumnHierarchyName.Add(cItem);
            }
            // The int is cast to ENumDirection without a range check.
            this.NumDirection = (CCrossTableSpec.ENumDirection)SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);
            // 列名・行名・Json格納位置
            this.IndexStartPosition.StartPosition = SCPartFile.ReadLong(AllByteInfo, ref iStepPos);
            // Index position size, the 4-byte int after the 8-byte start.
            this.IndexStartPosition.Size = SCPartFile.ReadInt32(AllByteInfo, ref iStepPos);

            // データ格納位置
            this.DataStartPos = SCPartFile.ReadLong(AllByteInfo, ref iStepPos);
            // The slicing block is always parsed here; unlike CListHeaderInfo.Read, there is no
            // check for a header that ends early.
            SlicingInfo.Read(AllByteInfo, ref iStepPos);
        }
    }
}
