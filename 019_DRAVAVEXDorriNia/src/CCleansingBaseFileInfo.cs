/*
 * Holds the format settings of a cleansing job's base file, shown in a property grid through the
 * display-name and order attributes. The constructor assigns the same values that the DefaultValue
 * attributes name, so a new instance shows no property as changed from its default.
 */
using System;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ加工の基ファイル情報（区切り文字・文字コード・改行コード・項目名行）
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CCleansingBaseFileInfo
    {
        [CPropertyDisplayName("区切り文字"), CPropertyOrder(1)]
        [DefaultValue(SCFileDifine.ESeparatorCode.COMMA)]
        public SCFileDifine.ESeparatorCode SeparatorCode { get; set; }

        [CPropertyDisplayName("文字コード"), CPropertyOrder(2)]
        [DefaultValue(SCFileDifine.EEncodeType.SHIFT_JIS)]
        public SCFileDifine.EEncodeType EncodeType { get; set; }

        [CPropertyDisplayName("改行コード"), CPropertyOrder(3)]
        [DefaultValue(SCFileDifine.ENewLineCode.CRLF)]
        public SCFileDifine.ENewLineCode NewLineCode { get; set; }

        [CPropertyDisplayName("項目名"), CPropertyOrder(4)]
        [DefaultValue(SCDefine.EItemHeaderType.NONE)]
        public SCDefine.EItemHeaderType ItemHeaderType { get; set; }

        /// <summary>項目名の行番号（1から）</summary>
        [CPropertyDisplayName("項目名の行"), CPropertyOrder(5)]
        [DefaultValue(1u)]
        public uint ItemHeaderRowNo { get; set; }

        /// <summary>区切り文字の文字</summary>
        [Browsable(false)]
        public char SeparatorCodeChar
        {
            // Only TAB maps to a tab character; every other separator code yields a comma.
            get { return SeparatorCode == SCFileDifine.ESeparatorCode.TAB ? '\t' : ','; }
        }

        public CCleansingBaseFileInfo()
        {
            SeparatorCode = SCFileDifine.ESeparatorCode.COMMA;
            EncodeType = SCFileDifine.EEncodeType.SHIFT_JIS;
            NewLineCode = SCFileDifine.ENewLineCode.CRLF;
            ItemHeaderType = SCDefine.EItemHeaderType.NONE;
            ItemHeaderRowNo = 1;
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly. Every property here is an enum or an integer,
        /// so the copy shares no state with the original. A derived class adding reference fields
        /// would need to override this.
        /// </summary>
        public virtual object DeepCopy()
        {
            return MemberwiseClone();
        }
    }
}
