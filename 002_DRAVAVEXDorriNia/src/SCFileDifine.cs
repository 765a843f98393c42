/*
 * Collects shared constants and enums for reading and writing text files. It holds CR and LF as
 * bytes and chars, a buffer size, a ratio denominator, delimiter and quote characters, and enums
 * that choose the encoding, the line ending and the separator. Each enum has
 * EnumDisplayNameConverter as its TypeConverter and labels its members with EnumDisplayName.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    // ファイル関連の定義クラス
    public class SCFileDifine
    {
        #region 定数
        public const byte   BYTE_CR         = 13;
        public const byte   BYTE_LF         = 10;
        public const int    BUFF_SIZE       = 32000;    // バッファのサイズ
        /// <summary>
        /// Unlike the constants around it, this is a mutable static field. It can be reassigned at
        /// run time, and every reader then sees the new value.
        /// </summary>
        public static int RATION_DENOMINATOR    = 1000;     // 割合の分母
        public const char   CHAR_ZERO           = '0';
        public const char   CHAR_SPACE          = ' ';
        public const char   CHAR_FULL_SPACE     = '　';     //全角スペース
        public const char   CHAR_COMMA          = ',';      // カンマ
        public const char   CHAR_TAB            = '\t';
        public const char   CHAR_DOUBLE_QUOTE   = '\"';
        public const char   CHAR_CR_CODE        = '\r';
        public const char   CHAR_LF_CODE        = '\n';
        #endregion

        #region フィールド

        // EEncodeType : エンコードタイプ
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EEncodeType
        {
        	/// <summary>
        	/// The member values match the Windows code page numbers of these encodings, for
        	/// example 65001 for UTF-8 and 1200 for little-endian UTF-16.
        	/// </summary>
        	[EnumDisplayName("シフトJIS")]
            SHIFT_JIS = 932,
            [EnumDisplayName("JIS")]
            JIS = 50220,
            [EnumDisplayName("EUC")]
            EUC = 51932,
            [EnumDisplayName("UTF-8")]
            UTF8 = 65001,
            [EnumDisplayName("UTF-16BE(ビックエンディアン)")]
            UTF16_BE = 1201,
            [EnumDisplayName("UTF-16LE(リトルエンディアン)")]
            UTF16_LE = 1200,
        }

        // ENewLineCode : 改行概符種別
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ENewLineCode
        {
            [EnumDisplayName("CR+LF(Windows)")]
            CRLF = 0,
            [EnumDisplayName("CR(MAC)")]
            CR = 1,
            [EnumDisplayName("LF(UNIX)")]
            LF = 2,
            [EnumDisplayName("AUTO")]
            AUTO = 3,
        };

        // ESeparatorCode : 区切り文字
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESeparatorCode
        {
            [EnumDisplayName("カンマ")]
            COMMA = 0,
            [EnumDisplayName("タブ")]
            TAB = 1,
        };

        #endregion

        #region メソッド

        public SCFileDifine()
        {
        }

        #endregion

    }
}
