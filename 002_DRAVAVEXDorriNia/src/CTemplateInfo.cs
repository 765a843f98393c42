/*
 * Holds the settings of one template and answers two questions about its type. TypeString gives a
 * Japanese display label for the type. IsTargetTemplate tells whether a template type applies to a
 * given output mode. The constructor sets every property, so a new instance describes an exported
 * TEIKEI_BUTTON template with one row, one column and an empty item list. IsTargetTemplate
 * compares types by their underlying enum values, so its result depends on the declaration order
 * of CImportHelper.ETeikeiType.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データナチュラルのテンプレート情報
    /// </summary>
    public class CTemplateInfo
    {
        /// <summary>
        /// テンプレート保存先
        /// </summary>
        public enum EOutputMode
        {
            /// <summary>
            /// INVALID has no case in IsTargetTemplate, so every template type is rejected for it.
            /// </summary>
            INVALID,
            DATANATURE,
            EXCEL,
            CSV,
            PDF,
            HTML,
            WEBREPORT,
        }
        /// <summary>
        /// ダウンロードするかどうか
        /// </summary>
        public bool IsExport { get; set; }

        /// <summary>
        /// テンプレートID
        /// </summary>
        public UInt32 ID { get; set; }

        /// <summary>
        /// テンプレートのタイプ
        /// </summary>
        public CImportHelper.ETeikeiType Type { get; set; }

        /// <summary>
        /// テンプレート名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 作成日時
        /// </summary>
        public string CreateDatetime { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public string UpdateDatetime { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// 最大取得行数
        /// </summary>
        public int MaxRow { get; set; }

        /// <summary>
        /// 最大取得列数
        /// </summary>
        public int MaxCol { get; set; }

        /// <summary>
        /// Set to GRAPHDISP_NON by the constructor.
        /// </summary>
        public CImportHelper.EGraphDisp GraphDisp { get; set; }

        /// <summary>
        /// 項目設定
        /// </summary>
        private List<CDataSelectorInfo> m_listDataSelectorInfo;
        /// <summary>
        /// The setter accepts any list, including null; only the constructor guarantees a non-null
        /// empty list.
        /// </summary>
        public List<CDataSelectorInfo> DataSelectorInfo
        {
            get { return m_listDataSelectorInfo; }
            set { m_listDataSelectorInfo = value; }
        }

        public string TypeString{
            get{
                // Each listed type maps to one label; for example, TEIKEI_PDF_CHART_CROSS gives
                // "PDF(グラフ(クロス集計))", while any value without a case, such as a newly added type,
                // falls to the default and yields "未定義".
                string strMessage = "";
                switch(Type){
                case CImportHelper.ETeikeiType.TEIKEI_CROSS:
                    strMessage = "クロス集計";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_CROSS_SETTING:
                    strMessage = "クロス集計(表組み)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_LIST_TOTAL:
                    strMessage = "リスト集計";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS:
                    strMessage = "データリスト";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_LIST_SETTING:
                    strMessage = "リスト集計(表組み)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_BUTTON:
                    strMessage = "ボタン分析";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_CHART_CROSS:
                    strMessage = "グラフ(クロス集計)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TOTAL:
                    strMessage = "グラフ(リスト集計)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TRANS:
                    strMessage = "グラフ(データリスト)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_CROSS:
                    strMessage = "印刷(クロス集計)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_LIST_TOTAL:
                    strMessage = "印刷(リスト集計)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_LIST_TRANS:
                    strMessage = "印刷(データリスト)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_CHART_CROSS:
                    strMessage = "印刷(グラフ(クロス集計))";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_CHART_LIST_TOTAL:
                    strMessage = "印刷(グラフ(リスト集計))";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PRINT_CHART_LIST_TRANS:
                    strMessage = "印刷(グラフ(データリスト))";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PDF_CROSS:
                    strMessage = "PDF(クロス集計)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PDF_LIST_TOTAL:
                    strMessage = "PDF(リスト集計)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PDF_LIST_TRANS:
                    strMessage = "PDF(データリスト)";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PDF_CHART_CROSS:
                    strMessage = "PDF(グラフ(クロス集計))";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PDF_CHART_LIST_TOTAL:
                    strMessage = "PDF(グラフ(リスト集計))";
                    break;
                case CImportHelper.ETeikeiType.TEIKEI_PDF_CHART_LIST_TRANS:
                    strMessage = "PDF(グラフ(データリスト))";
                    break;
                default:
                    strMessage = "未定義";
                    break;
                }
                return strMessage;
            }
        }

        public CTemplateInfo()
        {
            // With these defaults, TypeString returns "ボタン分析" and
            // IsTargetTemplate(EOutputMode.DATANATURE, Type) returns true.
            IsExport = true;
            ID = 0;
            Type = CImportHelper.ETeikeiType.TEIKEI_BUTTON;
            Name = "";
            CreateDatetime = "";
            UpdateDatetime = "";
            Comment = "";
            // MaxRow and MaxCol start at 1, not 0.
            MaxRow = 1;
            MaxCol = 1;
            GraphDisp = CImportHelper.EGraphDisp.GRAPHDISP_NON;
            m_listDataSelectorInfo = new List<CDataSelectorInfo>();
        }

        public static bool IsTargetTemplate(EOutputMode eMode, CImportHelper.ETeikeiType eValue)
        {
            // The result starts false and only a matching branch sets it to true.
            bool bRet = false;

            switch (eMode)
            {
                case EOutputMode.DATANATURE:
                    //データナチュラルでは、ボタン分析を対象とする
                    if (eValue == CImportHelper.ETeikeiType.TEIKEI_BUTTON)
                    {
                        // Only this exact value matches; DATANATURE tests no range.
                        bRet = true;
                    }
                    break;
                // EXCEL and CSV test the same inclusive range, TEIKEI_CROSS through
                // TEIKEI_LIST_TRANS. A value matches when its underlying number lies between the
                // two ends, so a new ETeikeiType member declared between them is accepted here
                // without any change to this method.
                case EOutputMode.EXCEL:
                    //Excelでは、クロス集計、リスト集計、データリストを対象とする
                    if ((CImportHelper.ETeikeiType.TEIKEI_CROSS <= eValue)
                        && (eValue <= CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS))
                    {
                        bRet = true;
                    }
                    break;

                case EOutputMode.CSV:
                    //CSVでは、クロス集計、リスト集計、データリストを対象とする
                    if ((CImportHelper.ETeikeiType.TEIKEI_CROSS <= eValue)
                        && (eValue <= CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS))
                    {
                        bRet = true;
                    }
                    break;

                // PDF tests a single inclusive range, TEIKEI_PDF_CROSS through
                // TEIKEI_PDF_CHART_LIST_TRANS, and accepts none of the plain or chart ranges.
                case EOutputMode.PDF:
                    // PDFでは、クロス集計、リスト集計、データリストを対象とする
                    // グラフ(クロス集計)、グラフ(リスト集計)、グラフ(データリスト)を対象とする
                    if ((CImportHelper.ETeikeiType.TEIKEI_PDF_CROSS <= eValue)
                        && (eValue <= CImportHelper.ETeikeiType.TEIKEI_PDF_CHART_LIST_TRANS))
                    {
                        bRet = true;
                    }
                    break;

                // HTML accepts a value inside either of two ranges; the second check never resets
                // bRet, so a match in the first range stays true.
                case EOutputMode.HTML:
                    // HTMLでは、クロス集計、リスト集計、データリストとそのグラフを対象とする
                    if ((CImportHelper.ETeikeiType.TEIKEI_CROSS <= eValue)
                        && (eValue <= CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS))
                    {
                        bRet = true;
                    }
                    if ((CImportHelper.ETeikeiType.TEIKEI_CHART_CROSS <= eValue)
                        && (eValue <= CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TRANS))
                    {
                        bRet = true;
                    }
                    break;
                // Same two ranges as HTML, written separately, so editing one branch does not
                // change the other.
                case EOutputMode.WEBREPORT:
                    // クロス集計・リスト集計・データリスト
                    if ((CImportHelper.ETeikeiType.TEIKEI_CROSS <= eValue)
                        && (eValue <= CImportHelper.ETeikeiType.TEIKEI_LIST_TRANS))
                    {
                        bRet = true;
                    }
                    // グラフ(クロス集計・リスト集計・データリスト)
                    if ((CImportHelper.ETeikeiType.TEIKEI_CHART_CROSS <= eValue)
                        && (eValue <= CImportHelper.ETeikeiType.TEIKEI_CHART_LIST_TRANS))
                    {
                        bRet = true;
                    }
                    break;

                // INVALID and any mode without a case land here and return false.
                default:
                    break;
            }
            return bRet;
        }
    }

}
