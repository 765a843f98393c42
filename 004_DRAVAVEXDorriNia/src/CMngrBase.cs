/*
 * Lays out report pages either on a GDI+ Graphics surface for print and preview, in pixels, or on
 * a CnForm for PDF output, in hundredths of a millimetre, and keeps both unit systems side by side
 * in paired fields. UnitConvert, reached through CrossUnitConvert or ListUnitConvert, builds those
 * fields from the millimetre and pixel values in m_cPrintSettingInfo and from the paper size that
 * GetCnForm records, so GetCnForm has to run first for the page size to match the paper. The
 * drawing methods handle a page's header, title or chart, and footer; headers and footers choose
 * first-page, later-page or last-page text and split the width into three sections. In preview,
 * guide-line positions kept in the assist lists let the CanMove methods hit-test the mouse,
 * IsSetBlankAssistLineWidth vets a proposed drag, and SetCommonAssistLineWidth writes the result
 * back into the settings. Page breaks from the settings are merged into one sorted list that is
 * read either in row order or by lookup.
 */
namespace DRAVAVEX.DorriNia
{
    using Hos.CnDraw;
    using Hos.CnDraw.Constants;
    using Hos.CnDraw.Document;
    using Hos.CnDraw.Object;
    using static SCdnaHOSCommon;
    using static CImportHelper;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the layout state shared by derived managers. The m_n fields are Graphics pixels and
    /// the m_nPdf fields are hundredths of a millimetre, and UnitConvert refreshes each pair
    /// together, so after the settings change both stay stale until a UnitConvert path runs again.
    /// </summary>
    public abstract class CMngrBase
    {
        protected const int TITLE_BLANK = 0;
        protected const bool VISIBLE_TITLE_LINE = false;
        protected const bool VISIBLE_HEADER_FOOTER_LINE = false;
        protected const int DEFAULT_CELL_WIDTH = 100;
        /// <summary>
        /// Same value that IsSetCommonAssistLineWidth writes into a band height in the settings
        /// when that height is negative.
        /// </summary>
        protected const int DEFAULT_CELL_HEIGHT = 0x12;
        protected const int BLANK_LINE_RECTANGLE_SIZE = 6;
        protected const int BLANK_CHECK_RANGE = 20;
        protected const int ADJUST_AUTO_WIDTH = 15;
        protected const uint TOTAL_ITEM_ID = uint.MaxValue;
        protected const string ERROR_ZERO_DATA = "データが0件です";
        protected Color COL_BRUSH_DETAIL = Color.White;
        /// <summary>
        /// Source of every setting read here, and also written to: IsSetCommonAssistLineWidth
        /// replaces negative band heights, SetCommonAssistLineWidth stores dragged margins and
        /// heights, and SetDefaultWidth resets widths.
        /// </summary>
        protected CPrintSettingInfo m_cPrintSettingInfo;
        /// <summary>
        /// Portrait page size in pixels, filled by GetCnForm from the chosen paper form;
        /// UnitConvert swaps its sides for landscape. Until GetCnForm runs it holds what the
        /// default PaperSize constructor gives.
        /// </summary>
        protected PaperSize m_cPaperSize = new PaperSize();
        /// <summary>
        /// Page counts across and down; their product is ViewPageCount, which DrawFooter uses to
        /// recognise the last page.
        /// </summary>
        protected int m_nColPageCount;
        protected int m_nRowPageCount;
        /// <summary>
        /// Cursor into m_PageBreakList for IsPageBreakRow; InitialPageBreak resets it to 0.
        /// </summary>
        private int m_nPageBreakIndex;
        /// <summary>
        /// Sorted, duplicate-free row indexes after which a page break falls, built by
        /// InitialPageBreak.
        /// </summary>
        private List<uint> m_PageBreakList = new List<uint>();
        /// <summary>
        /// Print scale as a percentage: values are multiplied by it and divided by 100, and the PDF
        /// conversions also divide by it, so it must not be zero when they run.
        /// </summary>
        protected int m_nPrintScale;
        protected int m_nChartPage = -1;
        protected bool m_fIsShowChart;
        /// <summary>
        /// Offset added to the line order that CanMoveVirticalBlankLine reports for row and column
        /// guide lines.
        /// </summary>
        protected int m_nAssistStartIndex;
        /// <summary>
        /// Set by the Graphics DrawTitle to record whether title space was taken on the current
        /// page, whether the title was drawn or left blank.
        /// </summary>
        protected bool m_nIsShowTitle;
        /// <summary>
        /// Graphics page metrics in pixels, set by UnitConvert; the header height equals the top
        /// margin and the footer height equals the bottom margin.
        /// </summary>
        protected int m_nPageHeight;
        protected int m_nPageWidth;
        protected int m_nBlankTop;
        protected int m_nBlankLeft;
        protected int m_nBlankRight;
        protected int m_nBlankBottom;
        protected int m_nHeaderHeight;
        protected int m_nFooterHeight;
        protected int m_nTitleHeight;
        protected int m_nFirstColumnCellHeight;
        protected int m_nSecondColumnCellHeight;
        protected int m_nThirdColumnCellHeight;
        protected int m_nSumItemCellHeight;
        protected int m_nTotalItemCellHeight;
        protected int m_nColumnItemNameHeight;
        protected int m_nRowDataItemlHeight;
        protected int m_nCellHeight;
        /// <summary>
        /// PDF page metrics in hundredths of a millimetre, the unit that the CnForm drawing calls
        /// use here.
        /// </summary>
        protected int m_nPdfPageHeight;
        protected int m_nPdfPageWidth;
        protected int m_nPdfBlankTop;
        protected int m_nPdfBlankLeft;
        protected int m_nPdfBlankRight;
        protected int m_nPdfBlankBottom;
        protected int m_nPdfHeaderHeight;
        protected int m_nPdfFooterHeight;
        protected int m_nPdfTitleHeight;
        protected int m_nPdfFirstColumnCellHeight;
        protected int m_nPdfSecondColumnCellHeight;
        protected int m_nPdfThirdColumnCellHeight;
        protected int m_nPdfCellHeight;
        private Form m_OwnerForm;
        /// <summary>
        /// Pixel offset added to every band line position that IsSetBlankAssistLineWidth tests.
        /// </summary>
        protected int m_nVerticalCentering;
        protected int m_nPdfSumItemCellHeight;
        protected int m_nPdfTotalItemCellHeight;
        protected int m_nPdfColumnItemNamwHeight;
        protected int m_nPdfRowDataItemlHeight;
        /// <summary>
        /// Pixel positions of the current page's guide lines, grouped by kind. The CanMove methods
        /// hit-test against them, and the Graphics DrawChart clears all of them.
        /// </summary>
        protected List<int> m_HorizentalAssistLinePosition = new List<int>();
        protected List<int> m_VerticalAssistLinePosition = new List<int>();
        protected List<int> m_ColumnAssistLinePosition = new List<int>();
        protected List<int> m_RowAssistLinePosition = new List<int>();
        protected List<int> m_FloorItemAssistLinePosition = new List<int>();
        protected List<int> m_SumItemAssistLinePosition = new List<int>();
        protected List<int> m_DataItemAssistLinePosition = new List<int>();
        protected List<int> m_TotalItemAssistLinePosition = new List<int>();
        protected List<int> m_ColumnItemNameAssistLinePosition = new List<int>();
        protected List<int> m_RowDataItemAssistLinePosition = new List<int>();
        /// <summary>
        /// Column and row widths copied from the settings in pixels; the Pdf lists hold the same
        /// widths in hundredths of a millimetre.
        /// </summary>
        protected List<int> m_ColumnWidthList = new List<int>();
        protected List<int> m_RowWidthList = new List<int>();
        protected List<int> m_PdfColumnWidthList = new List<int>();
        protected List<int> m_PdfRowWidthList = new List<int>();
        /// <summary>
        /// Totals flags and positions, read again from CImportHelper on every UnitConvert.
        /// </summary>
        private bool m_fShowRowSum = true;
        private bool m_fShowColSum = true;
        private EPatList m_eRowTotalPosition;
        private EPatList m_eColTotalPosition;

        /// <summary>
        /// The progress dialog starts turned off.
        /// </summary>
        public CMngrBase()
        {
            this.ShowProgressDialog = false;
        }

        /// <summary>
        /// Refreshes the unit fields for a cross layout. After UnitConvert it copies the column and
        /// row widths, then converts those widths and the three column cell heights to PDF units.
        /// </summary>
        protected void CrossUnitConvert()
        {
            this.UnitConvert();
            this.m_ColumnWidthList.Clear();
            foreach (int nColumnWidth in this.m_cPrintSettingInfo.ColumnWidthList)
            {
                this.m_ColumnWidthList.Add(nColumnWidth);
            }
            this.m_RowWidthList.Clear();
            foreach (int nRowWidth in this.m_cPrintSettingInfo.RowWidthList)
            {
                this.m_RowWidthList.Add(nRowWidth);
            }
            int nScaledWidth = 0;
            this.m_PdfColumnWidthList.Clear();
            foreach (int nColumnWidth in this.m_cPrintSettingInfo.ColumnWidthList)
            {
                // Each PDF width goes through the print scale and back: it is scaled and truncated
                // to whole pixels, converted at 100 times its value to get hundredths of a
                // millimetre, then multiplied by 100 and divided by the scale. For width 101 at
                // scale 50 the scaled width is 50 (50.5 truncated), and the result is twice the
                // converted value of 50 pixels, so one of the 101 pixels is lost. At scale 100 no
                // pixel is lost.
                nScaledWidth = (nColumnWidth * this.m_nPrintScale) / 100;
                this.m_PdfColumnWidthList.Add((int) ((SCdnaHOSCommon.ConvertPixcelToMilimeter(nScaledWidth * 100) * 100M) / this.m_nPrintScale));
            }
            this.m_PdfRowWidthList.Clear();
            foreach (int nRowWidth in this.m_cPrintSettingInfo.RowWidthList)
            {
                nScaledWidth = (nRowWidth * this.m_nPrintScale) / 100;
                this.m_PdfRowWidthList.Add((int) ((SCdnaHOSCommon.ConvertPixcelToMilimeter(nScaledWidth * 100) * 100M) / this.m_nPrintScale));
            }
            // The three column header heights take the same scale-and-back route as the widths;
            // m_nPdfCellHeight is converted in UnitConvert instead.
            int nScaledFirstHeight = (this.m_nFirstColumnCellHeight * this.m_nPrintScale) / 100;
            int nScaledSecondHeight = (this.m_nSecondColumnCellHeight * this.m_nPrintScale) / 100;
            int nScaledThirdHeight = (this.m_nThirdColumnCellHeight * this.m_nPrintScale) / 100;
            this.m_nPdfFirstColumnCellHeight = (int) ((SCdnaHOSCommon.ConvertPixcelToMilimeter(nScaledFirstHeight * 100) * 100M) / this.m_nPrintScale);
            this.m_nPdfSecondColumnCellHeight = (int) ((SCdnaHOSCommon.ConvertPixcelToMilimeter(nScaledSecondHeight * 100) * 100M) / this.m_nPrintScale);
            this.m_nPdfThirdColumnCellHeight = (int) ((SCdnaHOSCommon.ConvertPixcelToMilimeter(nScaledThirdHeight * 100) * 100M) / this.m_nPrintScale);
        }

        /// <summary>
        /// Draws a chart page on Graphics instead of table cells, and returns false without drawing
        /// when charts are off. The chart is fitted to the printable area with its aspect ratio
        /// kept. The caller's delegates render it into a PNG in the temp folder, and the PNG is
        /// loaded back and drawn between the header and footer.
        /// </summary>
        protected bool DrawChart(Graphics g, int nPage, bool fLastPage, int nHardMarginX, int nHardMarginY, dGetChartSize GetChartSizeMethod, dSetChartSize SetChartSizeMethod, dDrawChart DrawChartMethod, dSaveChartImageTo SaveChartImageToMethod)
        {
            if (!this.m_fIsShowChart)
            {
                return false;
            }
            // Chart pages carry no guide lines, so every assist list is emptied, and the CanMove
            // hit tests then find nothing on this page.
            this.m_HorizentalAssistLinePosition.Clear();
            this.m_VerticalAssistLinePosition.Clear();
            this.m_ColumnAssistLinePosition.Clear();
            this.m_RowAssistLinePosition.Clear();
            this.m_FloorItemAssistLinePosition.Clear();
            this.m_SumItemAssistLinePosition.Clear();
            this.m_DataItemAssistLinePosition.Clear();
            this.m_TotalItemAssistLinePosition.Clear();
            this.m_ColumnItemNameAssistLinePosition.Clear();
            this.m_RowDataItemAssistLinePosition.Clear();
            // The header starts at the hardware margin. Its height is the top margin less that
            // margin, and its width is the space between the side margins.
            this.DrawHeader(g, nPage, fLastPage, nHardMarginX, nHardMarginY, this.m_nHeaderHeight - nHardMarginY, (this.m_nPageWidth - this.m_nBlankLeft) - this.m_nBlankRight);
            int height = 0;
            string fileName = Path.Combine(this.GetTempFolderPath(), Path.GetRandomFileName());
            GetChartSizeMethod(out int nChartWidth, out int nChartHeight);
            int nAreaHeight = ((this.m_nPageHeight - this.m_nBlankTop) - this.m_nBlankBottom) - height;
            int nAreaWidth = (this.m_nPageWidth - this.m_nBlankLeft) - this.m_nBlankRight;
            int nDrawHeight = 0;
            int width = 0;
            // The chart first takes the full area height, with its width following the chart's
            // aspect ratio; if that is too wide, the width is capped and the height recomputed.
            // For an area 1000 by 700 and a chart 800 by 400, the width becomes 800*700/400 =
            // 1400, which exceeds 1000, so the drawn size becomes 1000 by 400*1000/800 = 500. A
            // zero chart height makes the first division throw, and a zero width makes the capped
            // branch throw.
            nDrawHeight = nAreaHeight;
            width = (nChartWidth * nAreaHeight) / nChartHeight;
            if (nAreaWidth < width)
            {
                width = nAreaWidth;
                nDrawHeight = (nChartHeight * nAreaWidth) / nChartWidth;
            }
            // The delegates are called in order: set the fitted size, render, then save; the file
            // is read back only after the save has written it.
            SetChartSizeMethod(width, nDrawHeight);
            DrawChartMethod();
            SaveChartImageToMethod(fileName, ImageFormat.Png);
            // Centering uses the loaded image's own Width and Height, while DrawImage draws at the
            // fitted width and nDrawHeight.
            using (Image image = Image.FromFile(fileName))
            {
                int nOffsetX = 0;
                if (this.m_cPrintSettingInfo.CenteringH)
                {
                    nOffsetX = (((this.m_nPageWidth - this.m_nBlankLeft) - this.m_nBlankRight) - image.Width) / 2;
                }
                int nOffsetY = 0;
                if (this.m_cPrintSettingInfo.CenteringV)
                {
                    nOffsetY = ((((this.m_nPageHeight - this.m_nBlankTop) - this.m_nBlankBottom) - height) - image.Height) / 2;
                }
                g.DrawImage(image, (float) (this.m_nBlankLeft + nOffsetX), (float) ((this.m_nBlankTop + nOffsetY) + height), (float) width, (float) nDrawHeight);
            }
            // The delete comes after the using block because an Image loaded with Image.FromFile
            // keeps its file locked until it is disposed.
            File.Delete(fileName);
            // The footer band starts at the page height minus the footer height and is shortened
            // by the hardware margin, mirroring the header.
            this.DrawFooter(g, nPage, this.m_nBlankLeft, this.m_nPageHeight - this.m_nFooterHeight, this.m_nFooterHeight - nHardMarginY, (this.m_nPageWidth - this.m_nBlankLeft) - this.m_nBlankRight);
            return true;
        }

        /// <summary>
        /// PDF counterpart of the chart page, in hundredths of a millimetre. It uses the same fit
        /// rule, converts the fitted size to pixels for the chart delegates, and places the saved
        /// PNG on the form as a CnImage at the fitted size. The image file is left in place and its
        /// path is returned through ChartPath, which is empty when charts are off.
        /// </summary>
        public bool DrawChart(CnForm cnForm, int nPage, bool fLastPage, out string ChartPath, dGetChartSize GetChartSizeMethod, dSetChartSize SetChartSizeMethod, dDrawChart DrawChartMethod, dSaveChartImageTo SaveChartImageToMethod)
        {
            ChartPath = string.Empty;
            if (!this.m_fIsShowChart)
            {
                return false;
            }
            // The PDF header starts at the page corner and spans the full page width at the PDF
            // header height.
            this.DrawHeader(cnForm, nPage, fLastPage, 0, 0, this.m_nPdfHeaderHeight, this.m_nPdfPageWidth);
            int height = 0;
            ChartPath = Path.Combine(this.GetTempFolderPath(), Path.GetRandomFileName());
            // In this overload the first out value goes into nChartWidth and the second into nChartHeight.
            GetChartSizeMethod(out int nChartWidth, out int nChartHeight);
            int nAreaHeight = ((this.m_nPdfPageHeight - this.m_nPdfBlankTop) - this.m_nPdfBlankBottom) - height;
            int nAreaWidth = (this.m_nPdfPageWidth - this.m_nPdfBlankLeft) - this.m_nPdfBlankRight;
            int nDrawHeight = 0;
            int nDrawWidth = 0;
            nDrawHeight = nAreaHeight;
            nDrawWidth = (nChartWidth * nAreaHeight) / nChartHeight;
            if (nAreaWidth < nDrawWidth)
            {
                nDrawWidth = nAreaWidth;
                nDrawHeight = (nChartHeight * nAreaWidth) / nChartWidth;
            }
            // nDrawWidth / 100 is integer division, so parts of a millimetre are dropped before the
            // pixel conversion. For example, 12345 becomes 123 mm.
            SetChartSizeMethod(SCdnaHOSCommon.ConvertMilimeterToPixcel((decimal) (nDrawWidth / 100)), SCdnaHOSCommon.ConvertMilimeterToPixcel((decimal) (nDrawHeight / 100)));
            DrawChartMethod();
            SaveChartImageToMethod(ChartPath, ImageFormat.Png);
            // Centering here uses the fitted size rather than the image file, so the PNG is never
            // opened by this method.
            Size size = new Size(nDrawWidth, nDrawHeight);
            int nOffsetX = 0;
            if (this.m_cPrintSettingInfo.CenteringH)
            {
                nOffsetX = (((this.m_nPdfPageWidth - this.m_nPdfBlankLeft) - this.m_nPdfBlankRight) - size.Width) / 2;
            }
            int nOffsetY = 0;
            if (this.m_cPrintSettingInfo.CenteringV)
            {
                nOffsetY = ((((this.m_nPdfPageHeight - this.m_nPdfBlankTop) - this.m_nPdfBlankBottom) - height) - size.Height) / 2;
            }
            Point point = new Point(this.m_nPdfBlankLeft + nOffsetX, (this.m_nPdfBlankTop + height) + nOffsetY);
            cnForm.Draw(new CnImage(ChartPath, point, size));
            // The footer spans the full page width and starts at the page height minus the PDF
            // footer height.
            this.DrawFooter(cnForm, nPage, 0, this.m_nPdfPageHeight - this.m_nPdfFooterHeight, this.m_nPdfFooterHeight, this.m_nPdfPageWidth);
            return true;
        }

        /// <summary>
        /// Chooses the footer set for the page and draws its left, center and right parts. Page 0
        /// always uses FooterInfo[0]. For later pages, SAME_ALL keeps [0], SAME_SECOND uses [1],
        /// and EVERY_PAGE uses [2] on the last page and [1] otherwise, while any other kind keeps
        /// [0]. The last page is nPage == ViewPageCount - 1, so with 3 by 2 pages, page 5 gets [2].
        /// </summary>
        protected void DrawFooter(Graphics g, int nPage, int nStartX, int nStartY, int nHeight, int nWidth)
        {
            CPrintHeaderPageInfo cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[0];
            if (0 < nPage)
            {
                switch (this.m_cPrintSettingInfo.FooterKind)
                {
                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL:
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_SECOND:
                        cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[1];
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE:
                        if (nPage == (this.ViewPageCount - 1))
                        {
                            cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[2];
                        }
                        else
                        {
                            cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[1];
                        }
                        break;
                }
            }
            // Integer division splits the width into three equal sections: with nWidth 1000 each
            // section is 333 wide, starting at nStartX, +333 and +666, and up to two units at the
            // right stay unused. A section whose HeaderList is empty is skipped and its space left
            // blank.
            int width = nWidth / 3;
            if (0 < cPrintHeaderPageInfo.Left.HeaderList.Count)
            {
                CRectangle cRectangle = new CRectangle();
                cRectangle.X = nStartX;
                cRectangle.Y = nStartY;
                cRectangle.Height = nHeight;
                cRectangle.Width = width;
                this.DrawHeader(g, cPrintHeaderPageInfo.Left, cRectangle, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Center.HeaderList.Count)
            {
                CRectangle cRectangle2 = new CRectangle();
                cRectangle2.X = nStartX + width;
                cRectangle2.Y = nStartY;
                cRectangle2.Height = nHeight;
                cRectangle2.Width = width;
                this.DrawHeader(g, cPrintHeaderPageInfo.Center, cRectangle2, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Right.HeaderList.Count)
            {
                CRectangle cRectangle3 = new CRectangle();
                cRectangle3.X = nStartX + (width * 2);
                cRectangle3.Y = nStartY;
                cRectangle3.Height = nHeight;
                cRectangle3.Width = width;
                this.DrawHeader(g, cPrintHeaderPageInfo.Right, cRectangle3, EVerticalAlignment.TOP);
            }
        }

        /// <summary>
        /// Uses the same selection and three-way split as the Graphics footer, drawn onto the PDF
        /// form through the CnForm cell overload of DrawHeader.
        /// </summary>
        protected void DrawFooter(CnForm cnForm, int nPage, int nStartX, int nStartY, int nHeight, int nWidth)
        {
            CPrintHeaderPageInfo cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[0];
            if (0 < nPage)
            {
                switch (this.m_cPrintSettingInfo.FooterKind)
                {
                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL:
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_SECOND:
                        cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[1];
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE:
                        if (nPage == (this.ViewPageCount - 1))
                        {
                            cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[2];
                        }
                        else
                        {
                            cPrintHeaderPageInfo = this.m_cPrintSettingInfo.FooterInfo[1];
                        }
                        break;
                }
            }
            int width = nWidth / 3;
            if (0 < cPrintHeaderPageInfo.Left.HeaderList.Count)
            {
                CRectangle cRectangle = new CRectangle();
                cRectangle.X = nStartX;
                cRectangle.Y = nStartY;
                cRectangle.Height = nHeight;
                cRectangle.Width = width;
                this.DrawHeader(cnForm, cPrintHeaderPageInfo.Left, cRectangle, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Center.HeaderList.Count)
            {
                CRectangle cRectangle2 = new CRectangle();
                cRectangle2.X = nStartX + width;
                cRectangle2.Y = nStartY;
                cRectangle2.Height = nHeight;
                cRectangle2.Width = width;
                this.DrawHeader(cnForm, cPrintHeaderPageInfo.Center, cRectangle2, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Right.HeaderList.Count)
            {
                CRectangle cRectangle3 = new CRectangle();
                cRectangle3.X = nStartX + (width * 2);
                cRectangle3.Y = nStartY;
                cRectangle3.Height = nHeight;
                cRectangle3.Width = width;
                this.DrawHeader(cnForm, cPrintHeaderPageInfo.Right, cRectangle3, EVerticalAlignment.TOP);
            }
        }

        /// <summary>
        /// Header counterpart of DrawFooter, with one difference under EVERY_PAGE: the last page
        /// comes from fLastPage rather than from ViewPageCount, so the caller decides which page
        /// counts as last.
        /// </summary>
        protected void DrawHeader(Graphics g, int nPage, bool fLastPage, int nStartX, int nStartY, int nHeight, int nWidth)
        {
            CPrintHeaderPageInfo cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[0];
            if (0 < nPage)
            {
                switch (this.m_cPrintSettingInfo.HeaderKind)
                {
                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL:
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_SECOND:
                        cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[1];
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE:
                        if (!fLastPage)
                        {
                            cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[1];
                            break;
                        }
                        cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[2];
                        break;
                }
            }
            // Same three-way split as the footer; empty sections are skipped.
            int width = nWidth / 3;
            if (0 < cPrintHeaderPageInfo.Left.HeaderList.Count)
            {
                CRectangle cRectangle = new CRectangle();
                cRectangle.X = nStartX;
                cRectangle.Y = nStartY;
                cRectangle.Height = nHeight;
                cRectangle.Width = width;
                this.DrawHeader(g, cPrintHeaderPageInfo.Left, cRectangle, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Center.HeaderList.Count)
            {
                CRectangle cRectangle2 = new CRectangle();
                cRectangle2.X = nStartX + width;
                cRectangle2.Y = nStartY;
                cRectangle2.Height = nHeight;
                cRectangle2.Width = width;
                this.DrawHeader(g, cPrintHeaderPageInfo.Center, cRectangle2, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Right.HeaderList.Count)
            {
                CRectangle cRectangle3 = new CRectangle();
                cRectangle3.X = nStartX + (width * 2);
                cRectangle3.Y = nStartY;
                cRectangle3.Height = nHeight;
                cRectangle3.Width = width;
                this.DrawHeader(g, cPrintHeaderPageInfo.Right, cRectangle3, EVerticalAlignment.TOP);
            }
        }

        /// <summary>
        /// Draws one header or footer section as a single cell. The section's HeaderListConverted
        /// strings are joined with CRLF into one text, so three strings become three lines in the
        /// rectangle.
        /// </summary>
        protected void DrawHeader(Graphics g, CPrintHeaderInfo cPrintHeaderInfo, CRectangle cRectangle, EVerticalAlignment eVerticalAlignment)
        {
            CDrawCellOfNET cDrawCellOfNET = new CDrawCellOfNET();
            // A new Font is built from the section's font name and size each time a section is
            // drawn.
            cDrawCellOfNET.CellFont = new System.Drawing.Font(cPrintHeaderInfo.FontName, (float) cPrintHeaderInfo.FontSize);
            cDrawCellOfNET.Rectangle = cRectangle;
            // Only left alignment turns on automatic line feed, so left text wraps while centered
            // and right text keep their lines. An alignment not listed becomes left without
            // wrapping.
            switch (cPrintHeaderInfo.TextAlign)
            {
                case ETextAlign.TEXT_ALIGN_CENTER:
                    cDrawCellOfNET.Alignment = EAlignment.CENTER;
                    break;

                case ETextAlign.TEXT_ALIGN_LEFT:
                    cDrawCellOfNET.Alignment = EAlignment.LEFT;
                    cDrawCellOfNET.AutoLineFeed = EAutoLineFeed.TRUE;
                    break;

                case ETextAlign.TEXT_ALIGN_RIGHT:
                    cDrawCellOfNET.Alignment = EAlignment.RIGHT;
                    break;

                default:
                    cDrawCellOfNET.Alignment = EAlignment.LEFT;
                    break;
            }
            cDrawCellOfNET.VerticalAlignment = eVerticalAlignment;
            foreach (string str in cPrintHeaderInfo.HeaderListConverted)
            {
                if (cDrawCellOfNET.CellText.Length == 0)
                {
                    cDrawCellOfNET.CellText = str;
                }
                else
                {
                    cDrawCellOfNET.CellText = cDrawCellOfNET.CellText + "\r\n" + str;
                }
            }
            cDrawCellOfNET.DrawFront(g);
        }

        /// <summary>
        /// PDF version of the page-header selection; like the Graphics one, it uses fLastPage to
        /// pick HeaderInfo[2] under EVERY_PAGE.
        /// </summary>
        protected void DrawHeader(CnForm cnForm, int nPage, bool fLastPage, int nStartX, int nStartY, int nHeight, int nWidth)
        {
            CPrintHeaderPageInfo cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[0];
            if (0 < nPage)
            {
                switch (this.m_cPrintSettingInfo.HeaderKind)
                {
                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL:
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_SAME_SECOND:
                        cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[1];
                        break;

                    case EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE:
                        if (!fLastPage)
                        {
                            cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[1];
                            break;
                        }
                        cPrintHeaderPageInfo = this.m_cPrintSettingInfo.HeaderInfo[2];
                        break;
                }
            }
            int width = nWidth / 3;
            if (0 < cPrintHeaderPageInfo.Left.HeaderList.Count)
            {
                CRectangle cRectangle = new CRectangle();
                cRectangle.X = nStartX;
                cRectangle.Y = nStartY;
                cRectangle.Height = nHeight;
                cRectangle.Width = width;
                this.DrawHeader(cnForm, cPrintHeaderPageInfo.Left, cRectangle, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Center.HeaderList.Count)
            {
                CRectangle cRectangle2 = new CRectangle();
                cRectangle2.X = nStartX + width;
                cRectangle2.Y = nStartY;
                cRectangle2.Height = nHeight;
                cRectangle2.Width = width;
                this.DrawHeader(cnForm, cPrintHeaderPageInfo.Center, cRectangle2, EVerticalAlignment.TOP);
            }
            if (0 < cPrintHeaderPageInfo.Right.HeaderList.Count)
            {
                CRectangle cRectangle3 = new CRectangle();
                cRectangle3.X = nStartX + (width * 2);
                cRectangle3.Y = nStartY;
                cRectangle3.Height = nHeight;
                cRectangle3.Width = width;
                this.DrawHeader(cnForm, cPrintHeaderPageInfo.Right, cRectangle3, EVerticalAlignment.TOP);
            }
        }

        /// <summary>
        /// Same cell setup as the Graphics overload, but drawn onto the PDF form by CDrawCellOfHOS.
        /// </summary>
        protected void DrawHeader(CnForm cnForm, CPrintHeaderInfo cPrintHeaderInfo, CRectangle cRectangle, EVerticalAlignment eVerticalAlignment)
        {
            CDrawCellOfHOS cDrawCellOfHOS = new CDrawCellOfHOS();
            cDrawCellOfHOS.CellFont = new System.Drawing.Font(cPrintHeaderInfo.FontName, (float) cPrintHeaderInfo.FontSize);
            cDrawCellOfHOS.Rectangle = cRectangle;
            switch (cPrintHeaderInfo.TextAlign)
            {
                case ETextAlign.TEXT_ALIGN_CENTER:
                    cDrawCellOfHOS.Alignment = EAlignment.CENTER;
                    break;

                case ETextAlign.TEXT_ALIGN_LEFT:
                    cDrawCellOfHOS.Alignment = EAlignment.LEFT;
                    cDrawCellOfHOS.AutoLineFeed = EAutoLineFeed.TRUE;
                    break;

                case ETextAlign.TEXT_ALIGN_RIGHT:
                    cDrawCellOfHOS.Alignment = EAlignment.RIGHT;
                    break;

                default:
                    cDrawCellOfHOS.Alignment = EAlignment.LEFT;
                    break;
            }
            cDrawCellOfHOS.VerticalAlignment = eVerticalAlignment;
            foreach (string str in cPrintHeaderInfo.HeaderListConverted)
            {
                if (cDrawCellOfHOS.CellText.Length == 0)
                {
                    cDrawCellOfHOS.CellText = str;
                }
                else
                {
                    cDrawCellOfHOS.CellText = cDrawCellOfHOS.CellText + "\r\n" + str;
                }
            }
            cDrawCellOfHOS.DrawFront(cnForm);
        }

        protected void DrawHardMargin(Graphics g, int nHardMarginX, int nHardMarginY)
        {
        }

        /// <summary>
        /// Draws the title and then the subtitle, each only when it is requested and its text is
        /// not empty. Both calls receive the cRectangle passed in, and after drawing,
        /// DrawTitleDrawCellOfNET moves that rectangle's top down past the text it drew.
        /// </summary>
        protected void DrawTitle(Graphics g, CRectangle cRectangle, bool fIsShowTitle, bool fIsShowSubTitle)
        {
            if (fIsShowTitle && !string.IsNullOrEmpty(this.m_cPrintSettingInfo.TitleInfo.Title))
            {
                this.DrawTitleDrawCellOfNET(g, this.m_cPrintSettingInfo.TitleInfo, cRectangle);
            }
            if (fIsShowSubTitle && !string.IsNullOrEmpty(this.m_cPrintSettingInfo.SubTitleInfo.Title))
            {
                this.DrawTitleDrawCellOfNET(g, this.m_cPrintSettingInfo.SubTitleInfo, cRectangle);
            }
        }

        /// <summary>
        /// PDF version of the same rule, drawn through DrawTitleDrawCellOfHOS.
        /// </summary>
        protected void DrawTitle(CnForm cnForm, CRectangle cRectangle, bool fIsShowTitle, bool fIsShowSubTitle)
        {
            if (fIsShowTitle && !string.IsNullOrEmpty(this.m_cPrintSettingInfo.TitleInfo.Title))
            {
                this.DrawTitleDrawCellOfHOS(cnForm, this.m_cPrintSettingInfo.TitleInfo, cRectangle);
            }
            if (fIsShowSubTitle && !string.IsNullOrEmpty(this.m_cPrintSettingInfo.SubTitleInfo.Title))
            {
                this.DrawTitleDrawCellOfHOS(cnForm, this.m_cPrintSettingInfo.SubTitleInfo, cRectangle);
            }
        }

        /// <summary>
        /// Decides whether the title and subtitle appear on a PDF page, draws them, and returns the
        /// height taken, in hundredths of a millimetre. When neither is drawn but some title kind
        /// is not NONE, the title height is still returned on row-start pages or when PrintPosition
        /// is set, giving the same offset as a page that shows a title. For example, START_ONLY
        /// with fIsRowStart true and fIsColumnStart false draws nothing but returns
        /// m_nPdfTitleHeight as blank space.
        /// </summary>
        protected int DrawTitle(CnForm cnForm, bool fIsRowStart, bool fIsColumnStart)
        {
            int nTitleHeight = 0;
            bool fIsShowTitle = false;
            bool fIsShowSubTitle = false;
            // SAME_ALL draws on every page. START_ONLY draws only on the page that starts
            // both a row and a column. The & is used on bools and gives the same result as &&.
            if ((this.m_cPrintSettingInfo.TitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL) || ((this.m_cPrintSettingInfo.TitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY) & (fIsRowStart && fIsColumnStart)))
            {
                fIsShowTitle = true;
            }
            if ((this.m_cPrintSettingInfo.SubTitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL) || ((this.m_cPrintSettingInfo.SubTitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY) & (fIsRowStart && fIsColumnStart)))
            {
                fIsShowSubTitle = true;
            }
            if (fIsShowTitle || fIsShowSubTitle)
            {
                CRectangle cRectangle = new CRectangle();
                cRectangle.X = this.m_nPdfBlankLeft;
                cRectangle.Y = this.m_nPdfBlankTop;
                cRectangle.Height = this.m_nPdfTitleHeight;
                cRectangle.Width = (this.m_nPdfPageWidth - this.m_nPdfBlankLeft) - this.m_nPdfBlankRight;
                this.DrawTitle(cnForm, cRectangle, fIsShowTitle, fIsShowSubTitle);
                nTitleHeight = this.m_nPdfTitleHeight;
            }
            else if ((this.m_cPrintSettingInfo.TitleInfo.TitleKind != EPrintTitleKind.PRINT_TITLE_KIND_NONE) || (this.m_cPrintSettingInfo.SubTitleInfo.TitleKind != EPrintTitleKind.PRINT_TITLE_KIND_NONE))
            {
                if (fIsRowStart || this.m_cPrintSettingInfo.PrintPosition)
                {
                    nTitleHeight = this.m_nPdfTitleHeight;
                }
            }
            nTitleHeight += (int) SCdnaHOSCommon.ConvertPixcelToMilimeter(0f);
            return nTitleHeight;
        }

        /// <summary>
        /// Graphics version of the same rule, in pixels. It also sets m_nIsShowTitle to record
        /// whether title space was taken on this page, drawn or blank.
        /// </summary>
        protected int DrawTitle(Graphics g, bool fIsRowStart, bool fIsColumnStart)
        {
            int nTitleHeight = 0;
            bool fIsShowTitle = false;
            bool fIsShowSubTitle = false;
            if ((this.m_cPrintSettingInfo.TitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL) || ((this.m_cPrintSettingInfo.TitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY) & (fIsRowStart && fIsColumnStart)))
            {
                fIsShowTitle = true;
            }
            if ((this.m_cPrintSettingInfo.SubTitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL) || ((this.m_cPrintSettingInfo.SubTitleInfo.TitleKind == EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY) & (fIsRowStart && fIsColumnStart)))
            {
                fIsShowSubTitle = true;
            }
            // The flag is cleared first, so a value from the previous page does not carry over
            // when no title space is taken.
            this.m_nIsShowTitle = false;
            if (fIsShowTitle || fIsShowSubTitle)
            {
                CRectangle cRectangle = new CRectangle();
                cRectangle.X = this.m_nBlankLeft;
                cRectangle.Y = this.m_nBlankTop;
                cRectangle.Height = this.m_nTitleHeight;
                cRectangle.Width = (this.m_nPageWidth - this.m_nBlankLeft) - this.m_nBlankRight;
                this.DrawTitle(g, cRectangle, fIsShowTitle, fIsShowSubTitle);
                nTitleHeight = this.m_nTitleHeight;
                this.m_nIsShowTitle = true;
            }
            else if ((this.m_cPrintSettingInfo.TitleInfo.TitleKind != EPrintTitleKind.PRINT_TITLE_KIND_NONE) || (this.m_cPrintSettingInfo.SubTitleInfo.TitleKind != EPrintTitleKind.PRINT_TITLE_KIND_NONE))
            {
                if (fIsRowStart || this.m_cPrintSettingInfo.PrintPosition)
                {
                    nTitleHeight = this.m_nTitleHeight;
                    this.m_nIsShowTitle = true;
                }
            }
            return nTitleHeight;
        }

        /// <summary>
        /// Draws a title or subtitle cell, then moves cRectangle down by the height the text took
        /// and shrinks it by the same amount. Alignments other than the three listed keep the
        /// cell's default. REDUCES shrinks the text to fit, RETURN wraps it, and OMIT_REAR sets
        /// neither.
        /// </summary>
        protected void DrawTitleDrawCellOfNET(Graphics g, CPrintTitleInfo cPrintTitleInfo, CRectangle cRectangle)
        {
            CDrawCellOfNET cDrawCellOfNET = new CDrawCellOfNET();
            cDrawCellOfNET.CellFont = new System.Drawing.Font(cPrintTitleInfo.FontName, (float) cPrintTitleInfo.FontSize);
            switch (cPrintTitleInfo.TextAlign)
            {
                case ETextAlign.TEXT_ALIGN_CENTER:
                    cDrawCellOfNET.Alignment = EAlignment.CENTER;
                    break;

                case ETextAlign.TEXT_ALIGN_LEFT:
                    cDrawCellOfNET.Alignment = EAlignment.LEFT;
                    break;

                case ETextAlign.TEXT_ALIGN_RIGHT:
                    cDrawCellOfNET.Alignment = EAlignment.RIGHT;
                    break;
            }
            switch (cPrintTitleInfo.TitleFormat)
            {
                case EPrintTitleFormat.PRINT_TITLE_FORMAT_REDUCES:
                    cDrawCellOfNET.ShrinkToFit = EShrinkToFit.TRUE;
                    break;

                case EPrintTitleFormat.PRINT_TITLE_FORMAT_RETURN:
                    cDrawCellOfNET.AutoLineFeed = EAutoLineFeed.TRUE;
                    break;

                case EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR:
                    break;
            }
            cDrawCellOfNET.CellText = cPrintTitleInfo.TitleConverted;
            cDrawCellOfNET.Rectangle = cRectangle;
            cDrawCellOfNET.CellLineVisible = false;
            cDrawCellOfNET.DrawFront(g);
            // The height is estimated by measuring Title (not TitleConverted) as a single line.
            // With wrapping, the line count is the measured width divided by the rectangle width,
            // plus one; otherwise it is one. Then 3 + 3 pixels of padding are added. A
            // 450-pixel-wide, 16-pixel-high text in a 200-wide rectangle with wrapping gives
            // 450/200 + 1 = 3 lines and 16*3 + 6 = 54. A zero rectangle width with wrapping makes
            // the division throw.
            Size size = TextRenderer.MeasureText(g, cPrintTitleInfo.Title, cDrawCellOfNET.CellFont);
            int nLineCount = (cDrawCellOfNET.AutoLineFeed == EAutoLineFeed.TRUE) ? ((size.Width / cRectangle.Width) + 1) : 1;
            int nTitleHeight = ((size.Height * nLineCount) + 3) + 3;
            cRectangle.Y += nTitleHeight;
            cRectangle.Height -= nTitleHeight;
            // The height is clamped at zero, so text drawn after a tall title gets an empty
            // rectangle rather than a negative one.
            if (cRectangle.Height < 0)
            {
                cRectangle.Height = 0;
            }
        }

        /// <summary>
        /// PDF version of the title cell. The form offers no text measuring here, so the text width
        /// is estimated by treating every character of Title as one font height wide, in hundredths
        /// of a millimetre.
        /// </summary>
        protected void DrawTitleDrawCellOfHOS(CnForm cnForm, CPrintTitleInfo cPrintTitleInfo, CRectangle cRectangle)
        {
            CDrawCellOfHOS cDrawCellOfHOS = new CDrawCellOfHOS();
            cDrawCellOfHOS.CellFont = new System.Drawing.Font(cPrintTitleInfo.FontName, (float) cPrintTitleInfo.FontSize);
            switch (cPrintTitleInfo.TextAlign)
            {
                case ETextAlign.TEXT_ALIGN_CENTER:
                    cDrawCellOfHOS.Alignment = EAlignment.CENTER;
                    break;

                case ETextAlign.TEXT_ALIGN_LEFT:
                    cDrawCellOfHOS.Alignment = EAlignment.LEFT;
                    break;

                case ETextAlign.TEXT_ALIGN_RIGHT:
                    cDrawCellOfHOS.Alignment = EAlignment.RIGHT;
                    break;
            }
            switch (cPrintTitleInfo.TitleFormat)
            {
                case EPrintTitleFormat.PRINT_TITLE_FORMAT_REDUCES:
                    cDrawCellOfHOS.ShrinkToFit = EShrinkToFit.TRUE;
                    break;

                case EPrintTitleFormat.PRINT_TITLE_FORMAT_RETURN:
                    cDrawCellOfHOS.AutoLineFeed = EAutoLineFeed.TRUE;
                    break;

                case EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR:
                    break;
            }
            cDrawCellOfHOS.CellText = cPrintTitleInfo.TitleConverted;
            cDrawCellOfHOS.Rectangle = cRectangle;
            cDrawCellOfHOS.CellLineVisible = false;
            cDrawCellOfHOS.DrawFront(cnForm);
            // Font.Height is in pixels, and multiplying it by 100 before conversion gives
            // hundredths of a millimetre. The padding term converts 600, which is 6 pixels at the
            // same factor of 100, matching the 3 + 3 of the Graphics version. A 10-character title
            // with wrapping is estimated at 10 font heights wide, so in a rectangle 4 font heights
            // wide it takes 10/4 + 1 = 3 lines.
            int nTextWidth = (int) (cPrintTitleInfo.Title.Length * SCdnaHOSCommon.ConvertPixcelToMilimeter(cDrawCellOfHOS.CellFont.Height * 100));
            int nLineCount = (cDrawCellOfHOS.AutoLineFeed == EAutoLineFeed.TRUE) ? ((nTextWidth / cRectangle.Width) + 1) : 1;
            int nTitleHeight = ((int) (SCdnaHOSCommon.ConvertPixcelToMilimeter(cDrawCellOfHOS.CellFont.Height * 100) * nLineCount)) + ((int) SCdnaHOSCommon.ConvertPixcelToMilimeter(600f));
            cRectangle.Y += nTitleHeight;
            cRectangle.Height -= nTitleHeight;
            if (cRectangle.Height < 0)
            {
                cRectangle.Height = 0;
            }
        }

        /// <summary>
        /// Draws a vertical guide line with a 6 by 6 square at each end. The start square is
        /// centered on the line and hangs down from StartPoint, and the end square ends at
        /// EndPoint, so with StartPoint above EndPoint both squares stay within the line's span.
        /// </summary>
        protected void DrawVirticalBlankLine(Graphics g, Pen BlankLinePen, Brush BlackBrush, Point StartPoint, Point EndPoint)
        {
            g.DrawLine(BlankLinePen, StartPoint, EndPoint);
            g.FillRectangle(BlackBrush, StartPoint.X - 3, StartPoint.Y, 6, 6);
            g.FillRectangle(BlackBrush, EndPoint.X - 3, EndPoint.Y - 6, 6, 6);
        }

        /// <summary>
        /// Horizontal counterpart: the squares are centered vertically on the line, the left one
        /// starting at StartPoint and the right one ending at EndPoint.
        /// </summary>
        protected void DrawHorizontalBlankLine(Graphics g, Pen BlankLinePen, Brush BlackBrush, Point StartPoint, Point EndPoint)
        {
            g.DrawLine(BlankLinePen, StartPoint, EndPoint);
            g.FillRectangle(BlackBrush, StartPoint.X, StartPoint.Y - 3, 6, 6);
            g.FillRectangle(BlackBrush, EndPoint.X - 6, EndPoint.Y - 3, 6, 6);
        }

        /// <summary>
        /// Opens the form template for the chosen paper and orientation from the Hos subfolder of
        /// the system folder, and records the paper size in pixels in m_cPaperSize. Unknown paper
        /// forms fall back to the A4 template and size. Height is always stored as the longer side,
        /// and UnitConvert swaps the sides for landscape. This class sets m_cPaperSize only here,
        /// so this has to run before UnitConvert for the page metrics to match the form.
        /// </summary>
        protected CnForm GetCnForm(CnDraw cnDraw)
        {
            CCommonFile.EDneSpecialFolder eSpecialFolder = CCommonFile.EDneSpecialFolder.ClientSystem;
            // Execute mode 0 (the server) reads templates from the server system folder. Every other
            // mode uses the client system folder.
            if (CImportHelper.GetExecuteMode() == 0)
            {
                eSpecialFolder = CCommonFile.EDneSpecialFolder.ServerSystem;
            }
            CCommonFile.GetDneSpecialFolder(eSpecialFolder, out string specialFolderPath);
            cnDraw.FormPath = Path.Combine(specialFolderPath, "Hos");
            string fileName = string.Empty;
            switch (this.m_cPrintSettingInfo.PaperForm)
            {
                case SCPrintCommon.EPaperForm.A3:
                    if (this.m_cPrintSettingInfo.Landscape)
                    {
                        fileName = "FormA3Horizontal.cfx";
                    }
                    else
                    {
                        fileName = "FormA3Vertical.cfx";
                    }
                    this.m_cPaperSize.Height = 0x675;
                    this.m_cPaperSize.Width = 0x491;
                    break;

                case SCPrintCommon.EPaperForm.A4:
                    if (this.m_cPrintSettingInfo.Landscape)
                    {
                        fileName = "FormA4Horizontal.cfx";
                    }
                    else
                    {
                        fileName = "FormA4Vertical.cfx";
                    }
                    this.m_cPaperSize.Height = 0x491;
                    this.m_cPaperSize.Width = 0x33b;
                    break;

                case SCPrintCommon.EPaperForm.A5:
                    if (this.m_cPrintSettingInfo.Landscape)
                    {
                        fileName = "FormA5Horizontal.cfx";
                    }
                    else
                    {
                        fileName = "FormA5Vertical.cfx";
                    }
                    this.m_cPaperSize.Height = 0x33b;
                    this.m_cPaperSize.Width = 0x246;
                    break;

                case SCPrintCommon.EPaperForm.B4:
                    if (this.m_cPrintSettingInfo.Landscape)
                    {
                        fileName = "FormB4Horizontal.cfx";
                    }
                    else
                    {
                        fileName = "FormB4Vertical.cfx";
                    }
                    this.m_cPaperSize.Height = 0x599;
                    this.m_cPaperSize.Width = 0x3f4;
                    break;

                case SCPrintCommon.EPaperForm.B5:
                    if (this.m_cPrintSettingInfo.Landscape)
                    {
                        fileName = "FormB5Horizontal.cfx";
                    }
                    else
                    {
                        fileName = "FormB5Vertical.cfx";
                    }
                    this.m_cPaperSize.Height = 0x3f4;
                    this.m_cPaperSize.Width = 0x2cc;
                    break;

                default:
                    if (this.m_cPrintSettingInfo.Landscape)
                    {
                        fileName = "FormA4Horizontal.cfx";
                    }
                    else
                    {
                        fileName = "FormA4Vertical.cfx";
                    }
                    this.m_cPaperSize.Height = 0x491;
                    this.m_cPaperSize.Width = 0x33b;
                    break;
            }
            CnForm form = cnDraw.OpenForm(fileName);
            form.Initialize();
            return form;
        }

        /// <summary>
        /// Creates a PDF file output job for OutPutFilePath, with the title, author, keywords and
        /// subject taken from the settings and a fixed creator string. Without security the access
        /// stays NONE. With security, the owner and user passwords are set, AES or the library's
        /// original cipher is chosen, and the permissions are combined with OR.
        /// </summary>
        protected CnJob GetCnJob(string OutPutFilePath)
        {
            CnFileOutJob job = new CnFileOutJob(ConFileType.PDF, OutPutFilePath);
            CnPdfDocument document = (CnPdfDocument) job.Document;
            job.OutputName = this.m_cPrintSettingInfo.Title;
            document.Author = this.m_cPrintSettingInfo.Creator;
            document.Creator = "(株) サンプル商会";
            document.Keywords = this.m_cPrintSettingInfo.Keyword;
            document.Subject = this.m_cPrintSettingInfo.Subject;
            document.Access = ConPdfAccess.NONE;
            if (this.m_cPrintSettingInfo.IsEnableSecurity)
            {
                document.SecurityPassword = this.m_cPrintSettingInfo.OwnerPassword;
                document.OpenPassword = this.m_cPrintSettingInfo.UserPassword;
                if (this.m_cPrintSettingInfo.IsAdvanceCryptography)
                {
                    document.CryptoType = ConPdfCryptoType.AES;
                }
                else
                {
                    document.CryptoType = ConPdfCryptoType.ORIGINAL;
                }
                // Each permission starts as NONE and is switched on by its own setting, and
                // low-resolution printing is granted only when printing is. With CanCopy and
                // CanPrint on and the rest off, EXTRACT and PRINT are granted.
                ConPdfAccess eAccessExtract = ConPdfAccess.NONE;
                ConPdfAccess eAccessEdit = ConPdfAccess.NONE;
                ConPdfAccess eAccessPrint = ConPdfAccess.NONE;
                ConPdfAccess eAccessPrintLow = ConPdfAccess.NONE;
                if (this.m_cPrintSettingInfo.CanCopy)
                {
                    eAccessExtract = ConPdfAccess.EXTRACT;
                }
                if (this.m_cPrintSettingInfo.CanEdit)
                {
                    eAccessEdit = ConPdfAccess.EDIT;
                }
                if (this.m_cPrintSettingInfo.CanPrint)
                {
                    eAccessPrint = ConPdfAccess.PRINT;
                    if (this.m_cPrintSettingInfo.CanLowResolutionPrint)
                    {
                        eAccessPrintLow = ConPdfAccess.PRINT_LOW;
                    }
                }
                document.Access = ((eAccessExtract | eAccessEdit) | eAccessPrint) | eAccessPrintLow;
            }
            job.NullBlank = false;
            return job;
        }

        /// <summary>
        /// Returns a working folder under the server temporary folder in execute mode 0, or under
        /// the client one otherwise. It creates the folder on every call, which
        /// Directory.CreateDirectory treats as a no-op when the folder already exists. Both
        /// DrawChart overloads write their chart images here.
        /// </summary>
        protected string GetTempFolderPath()
        {
            string serverTemporaryFolder;
            if (CImportHelper.GetExecuteMode() == 0)
            {
                serverTemporaryFolder = CCommonFile.GetServerTemporaryFolder();
            }
            else
            {
                serverTemporaryFolder = CCommonFile.GetClientTemporaryFolder();
            }
            string path = Path.Combine(serverTemporaryFolder, @"App\elteNor");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Rebuilds the page-break list from every entry of the settings' PageBreakList, sorted
        /// ascending with duplicates removed, and rewinds the cursor that IsPageBreakRow uses. Call
        /// it before walking rows with IsPageBreakRow.
        /// </summary>
        protected void InitialPageBreak()
        {
            this.m_nPageBreakIndex = 0;
            this.m_PageBreakList.Clear();
            foreach (uint unKey in this.m_cPrintSettingInfo.PageBreakList.Keys)
            {
                this.m_PageBreakList.AddRange(this.m_cPrintSettingInfo.PageBreakList[unKey]);
            }
            this.m_PageBreakList.Sort();
            // After sorting, duplicates sit next to each other. Scanning backwards means RemoveAt
            // only shifts entries already checked. Breaks {5, 2, 5, 9} sort to 2, 5, 5, 9 and then
            // become 2, 5, 9.
            for (int i = this.m_PageBreakList.Count - 2; 0 <= i; i--)
            {
                if (this.m_PageBreakList[i] == this.m_PageBreakList[i + 1])
                {
                    this.m_PageBreakList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Guide lines are only drawn in the preview (not when printing), and only when margin lines
        /// are turned on.
        /// </summary>
        public bool IsDrawBlankLine
        {
            get
            {
                bool fRet = false;
                if (this.m_cPrintSettingInfo.MarginLineVisible && (this.m_cPrintSettingInfo.ProcessKind == SCPrintCommon.EProcessKind.PREVIEW))
                {
                    fRet = true;
                }
                return fRet;
            }
        }

        /// <summary>
        /// Sequential check: it returns true when the row just before unRowIndex is the next
        /// pending break, then moves the cursor on. Rows must be asked in ascending order, because
        /// only the entry at the cursor is compared, and if a break's row is never asked, later
        /// entries are never reached. With breaks {2, 5}, row 3 returns true and then row 6 returns
        /// true. Row 0 is excluded first, which also keeps unRowIndex - 1 from wrapping around as
        /// an unsigned value.
        /// </summary>
        protected bool IsPageBreakRow(uint unRowIndex)
        {
            bool fRet = false;
            if (((0 < unRowIndex) && (this.m_nPageBreakIndex < this.m_PageBreakList.Count)) && (this.m_PageBreakList[this.m_nPageBreakIndex] == (unRowIndex - 1)))
            {
                this.m_nPageBreakIndex++;
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// Order-free check: it looks the previous row up in the whole list, so rows can be asked
        /// in any order, and the cursor is left untouched. As in the sequential check, row 0 never
        /// breaks.
        /// </summary>
        protected bool IsPageBreakRowOfRandom(uint unRowIndex)
        {
            bool fRet = false;
            if ((0 < unRowIndex) && this.m_PageBreakList.Contains(unRowIndex - 1))
            {
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// Checks whether dragging guide line eAssistType by nDifference pixels keeps the layout on
        /// the page, and if so passes the decision to IsSetCommonAssistLineWidth. Sizes from the
        /// settings are in millimetres, band heights are scaled by PrintScale with negative heights
        /// taken as 0, and the paper sides are swapped for landscape. Types without a case here,
        /// such as ROW and COLUMN, give false.
        /// </summary>
        protected bool IsSetBlankAssistLineWidth(SCdnaHOSCommon.EAssistType eAssistType, int nAssistLineOrder, int nDifference)
        {
            bool fRet = false;
            decimal paperHeight = SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_cPrintSettingInfo.PaperSize.Height);
            decimal paperWidth = SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_cPrintSettingInfo.PaperSize.Width);
            decimal blankTop = this.m_cPrintSettingInfo.BlankTop;
            decimal blankBottom = this.m_cPrintSettingInfo.BlankBottom;
            decimal heightFirst = (this.m_cPrintSettingInfo.HeightFirst < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightFirst * this.m_cPrintSettingInfo.PrintScale) / 100M);
            decimal heightSecond = (this.m_cPrintSettingInfo.HeightSecond < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightSecond * this.m_cPrintSettingInfo.PrintScale) / 100M);
            decimal heightThird = (this.m_cPrintSettingInfo.HeightThird < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightThird * this.m_cPrintSettingInfo.PrintScale) / 100M);
            decimal heightSum = (this.m_cPrintSettingInfo.HeightSum < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightSum * this.m_cPrintSettingInfo.PrintScale) / 100M);
            decimal heightCell = (this.m_cPrintSettingInfo.HeightCell < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightCell * this.m_cPrintSettingInfo.PrintScale) / 100M);
            decimal heightTotal = (this.m_cPrintSettingInfo.HeightTotal < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightTotal * this.m_cPrintSettingInfo.PrintScale) / 100M);
            decimal heightColumnItemName = (this.m_cPrintSettingInfo.HeightColumnItemName < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightColumnItemName * this.m_cPrintSettingInfo.PrintScale) / 100M);
            decimal heightRowDataItemCell = (this.m_cPrintSettingInfo.HeightRowDataItemCell < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightRowDataItemCell * this.m_cPrintSettingInfo.PrintScale) / 100M);
            if (this.m_cPrintSettingInfo.Landscape)
            {
                decimal paperSide = paperHeight;
                paperHeight = paperWidth;
                paperWidth = paperSide;
            }
            decimal titleHeight = 0M;
            // Title space is reserved only when the title or the subtitle is something other than
            // NONE. This mirrors the reservation rule in DrawTitle.
            if ((this.m_cPrintSettingInfo.TitleInfo.TitleKind != EPrintTitleKind.PRINT_TITLE_KIND_NONE) || (this.m_cPrintSettingInfo.SubTitleInfo.TitleKind != EPrintTitleKind.PRINT_TITLE_KIND_NONE))
            {
                titleHeight += this.m_cPrintSettingInfo.TitleHeight;
            }
            switch (eAssistType)
            {
                case SCdnaHOSCommon.EAssistType.TOP:
                case SCdnaHOSCommon.EAssistType.TITLE:
                    // Top and title lines: the scaled tallest column header plus the tallest cell,
                    // moved by the difference and converted to millimetres, plus the title height,
                    // must stay below the paper height minus the top and bottom margins. For 297
                    // mm paper with 20 mm margins, that sum must stay under 257 mm.
                    if ((SCdnaHOSCommon.ConvertPixcelToMilimeter((((this.m_cPrintSettingInfo.MaxColumnItemHeight + this.m_cPrintSettingInfo.MaxCellHeight) * this.m_cPrintSettingInfo.PrintScale) / 100) + nDifference) + titleHeight) >= (paperHeight - (this.m_cPrintSettingInfo.BlankTop + this.m_cPrintSettingInfo.BlankBottom)))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;

                case SCdnaHOSCommon.EAssistType.BOTTOM:
                    // Same height test as the top line, with the difference subtracted instead of
                    // added.
                    if ((SCdnaHOSCommon.ConvertPixcelToMilimeter((((this.m_cPrintSettingInfo.MaxColumnItemHeight + this.m_cPrintSettingInfo.MaxCellHeight) * this.m_cPrintSettingInfo.PrintScale) / 100) - nDifference) + titleHeight) >= (paperHeight - (this.m_cPrintSettingInfo.BlankTop + this.m_cPrintSettingInfo.BlankBottom)))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;

                case SCdnaHOSCommon.EAssistType.LEFT:
                    // Left and right lines test the width instead. The scaled widest column plus
                    // the widest row, moved by the difference, plus the right margin, must stay
                    // below the paper width minus the left margin. The right line subtracts the
                    // difference.
                    if ((SCdnaHOSCommon.ConvertPixcelToMilimeter((((this.m_cPrintSettingInfo.MaxColumnWidth + this.m_cPrintSettingInfo.MaxRowWidth) * this.m_cPrintSettingInfo.PrintScale) / 100) + nDifference) + this.m_cPrintSettingInfo.BlankRight) >= (paperWidth - this.m_cPrintSettingInfo.BlankLeft))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;

                case SCdnaHOSCommon.EAssistType.RIGHT:
                    if ((SCdnaHOSCommon.ConvertPixcelToMilimeter((((this.m_cPrintSettingInfo.MaxColumnWidth + this.m_cPrintSettingInfo.MaxRowWidth) * this.m_cPrintSettingInfo.PrintScale) / 100) - nDifference) + this.m_cPrintSettingInfo.BlankRight) >= (paperWidth - this.m_cPrintSettingInfo.BlankLeft))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;

                case SCdnaHOSCommon.EAssistType.FIRST:
                {
                    // For each row band, linePos is the pixel position of the line after the drag
                    // and lineLimit is the lowest position it may take, which is the page height minus
                    // every band below it and the bottom margin. Only growth is checked against
                    // this limit; shrinking always goes on to the common check.
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel((blankTop + titleHeight) + heightFirst) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel((paperHeight - ((heightSecond + heightThird) + heightSum)) - ((heightCell + heightTotal) + blankBottom));
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
                case SCdnaHOSCommon.EAssistType.SECOND:
                {
                    // Same test one band lower: the line sits below the first and second bands,
                    // and the limit keeps room for the third, sum, cell and total bands and the
                    // bottom margin.
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel(((blankTop + titleHeight) + heightFirst) + heightSecond) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel((paperHeight - (heightThird + heightSum)) - ((heightCell + heightTotal) + blankBottom));
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
                case SCdnaHOSCommon.EAssistType.THIRD:
                {
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel((((blankTop + titleHeight) + heightFirst) + heightSecond) + heightThird) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel((paperHeight - (heightSum + (heightCell + heightTotal))) - blankBottom);
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
                case SCdnaHOSCommon.EAssistType.SUM:
                {
                    // The sum band line is tested against a limit that leaves room only for the
                    // cell and total bands and the bottom margin.
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel(((((blankTop + titleHeight) + heightFirst) + heightSecond) + heightThird) + heightSum) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel((paperHeight - (heightCell + heightTotal)) - blankBottom);
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
                case SCdnaHOSCommon.EAssistType.CELL:
                {
                    // This recomputes the same value as heightCell.
                    decimal heightCellRecomputed = (this.m_cPrintSettingInfo.HeightCell < 0M) ? 0M : ((this.m_cPrintSettingInfo.HeightCell * this.m_cPrintSettingInfo.PrintScale) / 100M);
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel((((((blankTop + titleHeight) + heightFirst) + heightSecond) + heightThird) + heightSum) + heightCellRecomputed) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel(paperHeight - (heightTotal + blankBottom));
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
                case SCdnaHOSCommon.EAssistType.TOTAL:
                {
                    // The total band repeats once per row sum item, so the item count comes from
                    // asking GetRowSumItemName for indexes 0, 1, 2 and so on until it returns an
                    // empty string, with a minimum of 1. If names exist only for indexes 0 and 1,
                    // the count is 2 and the line sits two total heights below the cell band.
                    uint sumItemCount = 0;
                    while (string.Empty != SCOutputCommon.GetRowSumItemName(sumItemCount))
                    {
                        sumItemCount += 1;
                    }
                    if (sumItemCount == 0)
                    {
                        sumItemCount = 1;
                    }
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel(((((((blankTop + titleHeight) + heightFirst) + heightSecond) + heightThird) + heightSum) + heightCell) + (heightTotal * sumItemCount)) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel(paperHeight - blankBottom);
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
                case SCdnaHOSCommon.EAssistType.COLUMN_ITEM_NAME:
                {
                    // The column item name and row data item bands form their own stack under the
                    // title, separate from the first-to-total bands.
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel((blankTop + titleHeight) + heightColumnItemName) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel((paperHeight - heightRowDataItemCell) - blankBottom);
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
                case SCdnaHOSCommon.EAssistType.ROW_DATA_ITEM:
                {
                    int linePos = SCdnaHOSCommon.ConvertMilimeterToPixcel(((blankTop + titleHeight) + heightColumnItemName) + heightRowDataItemCell) + this.m_nVerticalCentering;
                    int lineLimit = SCdnaHOSCommon.ConvertMilimeterToPixcel(paperHeight - blankBottom);
                    if ((nDifference >= 0) && ((linePos + nDifference) >= lineLimit))
                    {
                        break;
                    }
                    fRet = this.IsSetCommonAssistLineWidth(eAssistType, nAssistLineOrder, nDifference);
                    break;
                }
            }
            return fRet;
        }

        /// <summary>
        /// Final limits for a guide-line drag, in pixels. Margins must stay above the printer's
        /// hard margin and at most 100 mm, and the title height must stay above 0 and at most 100
        /// mm. Band heights must stay above 5 pixels, except the cell band, which only needs to
        /// stay above 0. The hard margins are compared directly with these pixel values.
        /// </summary>
        protected bool IsSetCommonAssistLineWidth(SCdnaHOSCommon.EAssistType eAssistType, int nAssistLineOrder, int nDifference)
        {
            bool fRet = false;
            // nMaxPixels is 100 mm in pixels. It is the upper limit for any margin or title height that a
            // drag may produce.
            int nMaxPixels = SCdnaHOSCommon.ConvertMilimeterToPixcel(100M);
            switch (eAssistType)
            {
                case SCdnaHOSCommon.EAssistType.TOP:
                {
                    int nCurrent = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankTop);
                    // Top and left margins grow with a positive difference. Bottom and right
                    // margins are measured from the far edge, so they shrink by it: a 100-pixel
                    // bottom margin dragged by +20 becomes 80, which must still exceed
                    // HardMarginY.
                    if ((this.m_cPrintSettingInfo.HardMarginY < (nCurrent + nDifference)) && ((nCurrent + nDifference) <= nMaxPixels))
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.BOTTOM:
                {
                    int nCurrent = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankBottom);
                    if ((this.m_cPrintSettingInfo.HardMarginY < (nCurrent - nDifference)) && ((nCurrent - nDifference) <= nMaxPixels))
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.LEFT:
                {
                    int nCurrent = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankLeft);
                    if ((this.m_cPrintSettingInfo.HardMarginX < (nCurrent + nDifference)) && ((nCurrent + nDifference) <= nMaxPixels))
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.RIGHT:
                {
                    int nCurrent = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankRight);
                    if ((this.m_cPrintSettingInfo.HardMarginX < (nCurrent - nDifference)) && ((nCurrent - nDifference) <= nMaxPixels))
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.TITLE:
                {
                    int nCurrent = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.TitleHeight);
                    if ((0 < (nCurrent + nDifference)) && ((nCurrent + nDifference) <= nMaxPixels))
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.FIRST:
                {
                    // A negative band height is written back into the settings as 0x12 before the
                    // check, so this check changes the settings even when it returns false.
                    if (this.m_cPrintSettingInfo.HeightFirst < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightFirst = 0x12;
                    }
                    // The new height is the scaled band height in pixels plus the difference. With
                    // HeightFirst 10 mm at scale 50, this is the pixel size of 5 mm plus
                    // nDifference, and the drag is allowed only if that exceeds 5.
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightFirst * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    if (5 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.SECOND:
                {
                    if (this.m_cPrintSettingInfo.HeightSecond < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightSecond = 0x12;
                    }
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightSecond * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    if (5 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.THIRD:
                {
                    if (this.m_cPrintSettingInfo.HeightThird < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightThird = 0x12;
                    }
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightThird * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    if (5 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.SUM:
                {
                    if (this.m_cPrintSettingInfo.HeightSum < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightSum = 0x12;
                    }
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightSum * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    if (5 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.CELL:
                {
                    if (this.m_cPrintSettingInfo.HeightCell < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightCell = 0x12;
                    }
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightCell * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    // The cell band accepts any positive height, unlike the other bands, which
                    // need more than 5 pixels.
                    if (0 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.TOTAL:
                {
                    if (this.m_cPrintSettingInfo.HeightTotal < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightTotal = 0x12;
                    }
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightTotal * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    if (5 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.COLUMN_ITEM_NAME:
                {
                    if (this.m_cPrintSettingInfo.HeightColumnItemName < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightColumnItemName = 0x12;
                    }
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightColumnItemName * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    if (5 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
                case SCdnaHOSCommon.EAssistType.ROW_DATA_ITEM:
                {
                    if (this.m_cPrintSettingInfo.HeightRowDataItemCell < 0M)
                    {
                        this.m_cPrintSettingInfo.HeightRowDataItemCell = 0x12;
                    }
                    int nNewHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel((this.m_cPrintSettingInfo.HeightRowDataItemCell * this.m_cPrintSettingInfo.PrintScale) / 100M) + nDifference;
                    if (5 < nNewHeight)
                    {
                        fRet = true;
                    }
                    break;
                }
            }
            return fRet;
        }

        /// <summary>
        /// List-layout variant of CrossUnitConvert: after UnitConvert it copies and converts only
        /// the column widths, leaving the row width lists and the column header heights unchanged.
        /// </summary>
        protected void ListUnitConvert()
        {
            this.UnitConvert();
            this.m_ColumnWidthList.Clear();
            foreach (int nColumnWidth in this.m_cPrintSettingInfo.ColumnWidthList)
            {
                this.m_ColumnWidthList.Add(nColumnWidth);
            }
            int nScaledWidth = 0;
            this.m_PdfColumnWidthList.Clear();
            foreach (int nColumnWidth in this.m_cPrintSettingInfo.ColumnWidthList)
            {
                nScaledWidth = (nColumnWidth * this.m_nPrintScale) / 100;
                this.m_PdfColumnWidthList.Add((int) ((SCdnaHOSCommon.ConvertPixcelToMilimeter(nScaledWidth * 100) * 100M) / this.m_nPrintScale));
            }
        }

        /// <summary>
        /// Hit-tests a mouse Y position against the horizontal guide lines, allowing ±10 pixels. It
        /// only reports hits while blank lines are being drawn, which is in the preview with margin
        /// lines visible.
        /// </summary>
        public bool CanMoveHorizontalBlankLine(int nYpoint, out SCdnaHOSCommon.EAssistType eOutAssistType, out int nOutLineOrder, out int nOutPosition)
        {
            bool fHit = false;
            eOutAssistType = SCdnaHOSCommon.EAssistType.NONE;
            nOutPosition = nOutLineOrder = 0;
            if (this.IsDrawBlankLine)
            {
                // Lines in this first list get orders 0, 1, 2 and onward, as TOP, BOTTOM and
                // TITLE. A hit stops this loop with nOutLineOrder at the hit's index.
                foreach (int nLinePos in this.m_HorizentalAssistLinePosition)
                {
                    if (((nLinePos - 10) <= nYpoint) && (nYpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        switch (nOutLineOrder)
                        {
                            case 0:
                                eOutAssistType = SCdnaHOSCommon.EAssistType.TOP;
                                break;

                            case 1:
                                eOutAssistType = SCdnaHOSCommon.EAssistType.BOTTOM;
                                break;

                            default:
                                eOutAssistType = SCdnaHOSCommon.EAssistType.TITLE;
                                break;
                        }
                        break;
                    }
                    nOutLineOrder++;
                }
                // This loop keeps counting from where the first loop stopped, so with three lines
                // before it, its lines are 3, 4 and 5 for FIRST, SECOND and THIRD. After a hit in
                // the first list, the count still rises here for each floor line checked, and a
                // floor hit whose order is outside 3 to 5 keeps the type already set.
                foreach (int nLinePos in this.m_FloorItemAssistLinePosition)
                {
                    if (((nLinePos - 10) <= nYpoint) && (nYpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        switch (nOutLineOrder)
                        {
                            case 3:
                                eOutAssistType = SCdnaHOSCommon.EAssistType.FIRST;
                                break;

                            case 4:
                                eOutAssistType = SCdnaHOSCommon.EAssistType.SECOND;
                                break;

                            case 5:
                                eOutAssistType = SCdnaHOSCommon.EAssistType.THIRD;
                                break;
                        }
                        break;
                    }
                    nOutLineOrder++;
                }
                // The remaining lists neither stop on a hit nor change nOutLineOrder. Within each
                // list the last matching line wins, and a hit in a later list replaces the type
                // and position from an earlier one, so when a sum line and a total line are both
                // within 10 pixels, TOTAL is reported.
                foreach (int nLinePos in this.m_SumItemAssistLinePosition)
                {
                    if (((nLinePos - 10) <= nYpoint) && (nYpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        eOutAssistType = SCdnaHOSCommon.EAssistType.SUM;
                    }
                }
                // Only the first data item line is tested, and it maps to CELL.
                if (this.m_DataItemAssistLinePosition.Count > 0)
                {
                    int nLinePos = this.m_DataItemAssistLinePosition[0];
                    if (((nLinePos - 10) <= nYpoint) && (nYpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        eOutAssistType = SCdnaHOSCommon.EAssistType.CELL;
                    }
                }
                foreach (int nLinePos in this.m_TotalItemAssistLinePosition)
                {
                    if (((nLinePos - 10) <= nYpoint) && (nYpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        eOutAssistType = SCdnaHOSCommon.EAssistType.TOTAL;
                    }
                }
                foreach (int nLinePos in this.m_ColumnItemNameAssistLinePosition)
                {
                    if (((nLinePos - 10) <= nYpoint) && (nYpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        eOutAssistType = SCdnaHOSCommon.EAssistType.COLUMN_ITEM_NAME;
                    }
                }
                foreach (int nLinePos in this.m_RowDataItemAssistLinePosition)
                {
                    if (((nLinePos - 10) <= nYpoint) && (nYpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        eOutAssistType = SCdnaHOSCommon.EAssistType.ROW_DATA_ITEM;
                    }
                }
            }
            return fHit;
        }

        /// <summary>
        /// Hit-tests a mouse X position against the vertical guide lines within ±10 pixels, in the
        /// same preview-only mode. The margin list is checked first and returns at once, with order
        /// 0 as LEFT and any other order as RIGHT. Otherwise row lines and then column lines are
        /// checked, each counted from 0, and the reported order is the index plus
        /// m_nAssistStartIndex; with m_nAssistStartIndex 4, a hit on the second row line reports 5.
        /// </summary>
        public bool CanMoveVirticalBlankLine(int nXpoint, out SCdnaHOSCommon.EAssistType eOutAssistType, out int nOutLineOrder, out int nOutPosition)
        {
            bool fHit = false;
            eOutAssistType = SCdnaHOSCommon.EAssistType.NONE;
            nOutPosition = nOutLineOrder = 0;
            if (this.IsDrawBlankLine)
            {
                foreach (int nLinePos in this.m_VerticalAssistLinePosition)
                {
                    if (((nLinePos - 10) <= nXpoint) && (nXpoint <= (nLinePos + 10)))
                    {
                        fHit = true;
                        nOutPosition = nLinePos;
                        if (nOutLineOrder == 0)
                        {
                            eOutAssistType = SCdnaHOSCommon.EAssistType.LEFT;
                            return fHit;
                        }
                        eOutAssistType = SCdnaHOSCommon.EAssistType.RIGHT;
                        return fHit;
                    }
                    nOutLineOrder++;
                }
                if (!fHit)
                {
                    nOutLineOrder = 0;
                    foreach (int nLinePos in this.m_RowAssistLinePosition)
                    {
                        if (((nLinePos - 10) <= nXpoint) && (nXpoint <= (nLinePos + 10)))
                        {
                            fHit = true;
                            nOutPosition = nLinePos;
                            nOutLineOrder += this.m_nAssistStartIndex;
                            eOutAssistType = SCdnaHOSCommon.EAssistType.ROW;
                            break;
                        }
                        nOutLineOrder++;
                    }
                }
                if (!fHit)
                {
                    nOutLineOrder = 0;
                    foreach (int nLinePos in this.m_ColumnAssistLinePosition)
                    {
                        if (((nLinePos - 10) <= nXpoint) && (nXpoint <= (nLinePos + 10)))
                        {
                            fHit = true;
                            nOutPosition = nLinePos;
                            nOutLineOrder += this.m_nAssistStartIndex;
                            eOutAssistType = SCdnaHOSCommon.EAssistType.COLUMN;
                            break;
                        }
                        nOutLineOrder++;
                    }
                }
            }
            return fHit;
        }

        /// <summary>
        /// Applies a drag that has passed the checks. Margins and the title height come from the
        /// pointer position converted to millimetres; bottom and right are measured from the page's
        /// far edge, and the title height from the top margin. Band heights are increased in the
        /// settings by the drag in unscaled millimetres, and the pixel field is refreshed from the
        /// new value. Types with no case, such as ROW and COLUMN, change nothing.
        /// </summary>
        protected void SetCommonAssistLineWidth(SCdnaHOSCommon.EAssistType eAssistType, int nAssistLineOrder, int nXPoint, int nYPoint, int nDifference)
        {
            // The pixel difference is converted to millimetres and divided by the scale
            // percentage, so stored heights are at 100%: a drag worth 5 mm on a page printed at
            // 50% adds 10 mm.
            decimal dcDifference = (SCdnaHOSCommon.ConvertPixcelToMilimeter(nDifference) * 100M) / this.m_cPrintSettingInfo.PrintScale;
            switch (eAssistType)
            {
                case SCdnaHOSCommon.EAssistType.TOP:
                    this.m_cPrintSettingInfo.BlankTop = SCdnaHOSCommon.ConvertPixcelToMilimeter(nYPoint);
                    return;

                case SCdnaHOSCommon.EAssistType.BOTTOM:
                    this.m_cPrintSettingInfo.BlankBottom = SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_nPageHeight - nYPoint);
                    return;

                case SCdnaHOSCommon.EAssistType.LEFT:
                    this.m_cPrintSettingInfo.BlankLeft = SCdnaHOSCommon.ConvertPixcelToMilimeter(nXPoint);
                    return;

                case SCdnaHOSCommon.EAssistType.RIGHT:
                    this.m_cPrintSettingInfo.BlankRight = SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_nPageWidth - nXPoint);
                    return;

                case SCdnaHOSCommon.EAssistType.TITLE:
                    this.m_cPrintSettingInfo.TitleHeight = SCdnaHOSCommon.ConvertPixcelToMilimeter(nYPoint) - this.m_cPrintSettingInfo.BlankTop;
                    return;

                case SCdnaHOSCommon.EAssistType.FIRST:
                    // The compound assignment updates the setting first. The new value is then
                    // converted into the pixel field, with no print scale applied.
                    this.m_nFirstColumnCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightFirst += dcDifference);
                    return;

                case SCdnaHOSCommon.EAssistType.SECOND:
                    this.m_nSecondColumnCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightSecond += dcDifference);
                    return;

                case SCdnaHOSCommon.EAssistType.THIRD:
                    this.m_nThirdColumnCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightThird += dcDifference);
                    return;

                case SCdnaHOSCommon.EAssistType.SUM:
                    this.m_nSumItemCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightSum += dcDifference);
                    return;

                case SCdnaHOSCommon.EAssistType.CELL:
                    this.m_nCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightCell += dcDifference);
                    return;

                case SCdnaHOSCommon.EAssistType.TOTAL:
                    this.m_nTotalItemCellHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightTotal += dcDifference);
                    return;

                case SCdnaHOSCommon.EAssistType.COLUMN_ITEM_NAME:
                    this.m_nColumnItemNameHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightColumnItemName += dcDifference);
                    return;

                case SCdnaHOSCommon.EAssistType.ROW_DATA_ITEM:
                    this.m_nRowDataItemlHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.HeightRowDataItemCell += dcDifference);
                    return;
            }
        }

        /// <summary>
        /// Resets every row, sum item, cross column and list column width in the settings to
        /// DEFAULT_CELL_WIDTH.
        /// </summary>
        public void SetDefaultWidth()
        {
            for (int i = 0; i < this.m_cPrintSettingInfo.CrossRowWidthMngr.WidthList.Count; i++)
            {
                this.m_cPrintSettingInfo.CrossRowWidthMngr.WidthList[i] = DEFAULT_CELL_WIDTH;
            }
            for (int j = 0; j < this.m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth.Count; j++)
            {
                this.m_cPrintSettingInfo.CrossRowWidthMngr.SumItemWidth[j] = DEFAULT_CELL_WIDTH;
            }
            for (int k = 0; k < this.m_cPrintSettingInfo.CrossColumnWidthMngr.Count; k++)
            {
                this.m_cPrintSettingInfo.CrossColumnWidthMngr.WidthList[k].Width = DEFAULT_CELL_WIDTH;
            }
            for (int m = 0; m < this.m_cPrintSettingInfo.ListWidthMngr.Count; m++)
            {
                this.m_cPrintSettingInfo.ListWidthMngr.ListWidth[m].Width = DEFAULT_CELL_WIDTH;
            }
        }

        /// <summary>
        /// Fills both unit systems from the settings and m_cPaperSize. Graphics values are
        /// converted to pixels with ConvertMilimeterToPixcel, and PDF values are millimetres times
        /// 100 truncated to int, so a 12.345 mm margin becomes 1234. It also refreshes the totals
        /// flags and positions from CImportHelper.
        /// </summary>
        private void UnitConvert()
        {
            this.m_nPageHeight = this.m_cPaperSize.Height;
            this.m_nPageWidth = this.m_cPaperSize.Width;
            if (this.m_cPrintSettingInfo.Landscape)
            {
                this.m_nPageHeight = this.m_cPaperSize.Width;
                this.m_nPageWidth = this.m_cPaperSize.Height;
            }
            this.m_nBlankTop = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankTop);
            this.m_nBlankLeft = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankLeft);
            this.m_nBlankRight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankRight);
            this.m_nBlankBottom = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.BlankBottom);
            this.m_nHeaderHeight = this.m_nBlankTop;
            this.m_nFooterHeight = this.m_nBlankBottom;
            this.m_nTitleHeight = SCdnaHOSCommon.ConvertMilimeterToPixcel(this.m_cPrintSettingInfo.TitleHeight);
            this.m_nPdfBlankTop = (int) (this.m_cPrintSettingInfo.BlankTop * 100M);
            this.m_nPdfBlankLeft = (int) (this.m_cPrintSettingInfo.BlankLeft * 100M);
            this.m_nPdfBlankRight = (int) (this.m_cPrintSettingInfo.BlankRight * 100M);
            this.m_nPdfBlankBottom = (int) (this.m_cPrintSettingInfo.BlankBottom * 100M);
            this.m_nPdfHeaderHeight = this.m_nPdfBlankTop;
            this.m_nPdfFooterHeight = this.m_nPdfBlankBottom;
            this.m_nPdfTitleHeight = (int) (this.m_cPrintSettingInfo.TitleHeight * 100M);
            // The cell height takes the same scale-and-back route as the column widths, while the
            // sum and total item heights are converted without the scale.
            int nScaledCellHeight = (this.m_cPrintSettingInfo.CellHeight * this.m_nPrintScale) / 100;
            this.m_nPdfCellHeight = (int) ((SCdnaHOSCommon.ConvertPixcelToMilimeter(nScaledCellHeight * 100) * 100M) / this.m_nPrintScale);
            this.m_nPdfSumItemCellHeight = (int) SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_cPrintSettingInfo.SumItemCellHeight * 100);
            this.m_nPdfTotalItemCellHeight = (int) SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_cPrintSettingInfo.TotalItemCellHeight * 100);
            // These two read the pixel fields m_nColumnItemNameHeight and m_nRowDataItemlHeight
            // rather than the settings. In this class only SetCommonAssistLineWidth writes those
            // fields, so the PDF values reflect the last drag.
            this.m_nPdfColumnItemNamwHeight = (int) SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_nColumnItemNameHeight * 100);
            this.m_nPdfRowDataItemlHeight = (int) SCdnaHOSCommon.ConvertPixcelToMilimeter(this.m_nRowDataItemlHeight * 100);
            this.m_fShowColSum = CImportHelper.hsmCrossGetFlagShowTotal(ECrossDir.HSM_COL);
            this.m_fShowRowSum = CImportHelper.hsmCrossGetFlagShowTotal(ECrossDir.HSM_ROW);
            this.m_eRowTotalPosition = CImportHelper.CrossGetTotalPosition(ECrossDir.HSM_ROW);
            this.m_eColTotalPosition = CImportHelper.CrossGetTotalPosition(ECrossDir.HSM_COL);
        }

        public Form OwnerForm
        {
            get
            {
                return this.m_OwnerForm;
            }
            set
            {
                this.m_OwnerForm = value;
            }
        }

        public bool ShowProgressDialog { get; set; }

        /// <summary>
        /// Total pages, as column pages times row pages: 3 across and 2 down give 6, and DrawFooter
        /// then treats page 5 as the last.
        /// </summary>
        public int ViewPageCount
        {
            get
            {
                return (this.m_nColPageCount * this.m_nRowPageCount);
            }
        }

        /// <summary>
        /// Chart callbacks, used by both DrawChart overloads in this order: get the natural size,
        /// set the fitted size, draw, then save as an image file.
        /// </summary>
        public delegate void dDrawChart();

        /// <summary>
        /// Gives the chart's natural width and height. DrawChart divides by them, so a zero value
        /// makes the fit calculation throw.
        /// </summary>
        public delegate void dGetChartSize(out int nwidth, out int nheight);

        public delegate void dSaveChartImageTo(string FileName, ImageFormat format);

        public delegate void dSetChartSize(int width, int nHeiht);
    }
}
