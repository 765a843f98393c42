/*
 * Excel output target settings shown in the property grid. IsAddProperty lets the output file
 * field show only for the Mono choice. RefreshProperties.All on ExportBook makes the grid rebuild
 * its rows when the choice changes, so the field appears or vanishes at once. The file path may be
 * relative and is resolved against the Excel folder of the CSystemInfo given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Excelファイル出力の出力ファイル設定（テンプレートごとのブックか、1つのブックにまとめるか）
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportExcelBookInfo
    {
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportBook
        {
            [EnumDisplayName("テンプレート毎のブックに出力する")]
            NOT_EXPORT = 0,
            [EnumDisplayName("1つのブックに出力する")]
            Mono,
        }

        public const string PROP_NAME_ExcelBook = "ExcelBook";

        private CSystemInfo m_cSystemInfo;

        [CPropertyDisplayName("出力タイプ"), CPropertyOrder(1)]
        [DefaultValue(EExportBook.NOT_EXPORT)]
        [RefreshProperties(RefreshProperties.All)]
        public EExportBook ExportBook { get; set; }

        [CPropertyDisplayName("利用形態"), CPropertyOrder(2)]
        [DefaultValue(CExportExcelDetailedInfo.EExportKind.EXCEL)]
        public CExportExcelDetailedInfo.EExportKind ExportKind { get; set; }

        /// <summary>出力ブック（Excelフォルダーからの相対パス可）</summary>
        [CPropertyDisplayName("出力ファイル"), CPropertyOrder(3)]
        [Editor(typeof(CFileNameEditorExcel), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string ExcelBook { get; set; }

        /// <summary>出力ブックの絶対パス（Excelフォルダー基準）</summary>
        [Browsable(false)]
        public string ExcelBook_Absolute
        {
            // Needs the non-null system info passed to the constructor; ExcelBook and that info's
            // Excel folder are handed to CCommonFile.MakeAbsolutePath.
            get { return CCommonFile.MakeAbsolutePath(ExcelBook, m_cSystemInfo.FolderEXCEL); }
        }

        [Browsable(false)]
        public CSystemInfo SystemInfo
        {
            get { return m_cSystemInfo; }
        }

        public CExportExcelBookInfo(CSystemInfo cSystemInfo)
        {
            m_cSystemInfo = cSystemInfo;
            ExportBook = EExportBook.NOT_EXPORT;
            ExportKind = CExportExcelDetailedInfo.EExportKind.EXCEL;
            ExcelBook = "";
        }

        public virtual object DeepCopy()
        {
            // Memberwise copy: the copy shares the same CSystemInfo object, while its enums and
            // immutable string can change on either side independently.
            return MemberwiseClone();
        }

        /// <summary>
        /// 出力ファイルは1つのブックに出力するときだけ見せる
        /// </summary>
        public bool IsAddProperty(PropertyDescriptor desc)
        {
            // Matched by name against the descriptor, so renaming ExcelBook without updating
            // PROP_NAME_ExcelBook would leave the field always visible.
            if (desc.Name == PROP_NAME_ExcelBook)
            {
                return ExportBook == EExportBook.Mono;
            }
            return true;
        }
    }
}
