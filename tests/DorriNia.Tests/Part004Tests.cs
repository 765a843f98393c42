using System;
using System.IO;
using DRAVAVEX.DorriNia;
using Hos.CnDraw;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>004 (dnaHOS): the PDF page made through CMngrBase (form, job, title) and the rules it rests on.</summary>
    public class Part004Tests : IDisposable
    {
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "p004_" + Guid.NewGuid().ToString("N"));

        public Part004Tests()
        {
            Directory.CreateDirectory(m_strDir);
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        /// <summary>A manager with no table: only the form, job and title drawing of CMngrBase.</summary>
        private class CTitleOnlyMngr : CMngrBase
        {
            public CTitleOnlyMngr(CPrintSettingInfo cInfo)
            {
                m_cPrintSettingInfo = cInfo;
            }

            public System.Drawing.Printing.PaperSize PaperSize { get { return m_cPaperSize; } }

            /// <summary>One page with the title band, as OutputPdf makes each page.</summary>
            public CnForm WriteTitlePage(string strPdf)
            {
                using (CnDraw cnDraw = new CnDraw())
                {
                    cnDraw.Initialize();
                    cnDraw.DocumentPath = Path.GetDirectoryName(strPdf);
                    CnForm cnForm = GetCnForm(cnDraw);
                    CnJob cnJob = GetCnJob(strPdf);
                    m_nPdfPageHeight = (int)(m_cPrintSettingInfo.Landscape ? cnForm.PaperWidth : cnForm.PaperLength);
                    m_nPdfPageWidth = (int)(m_cPrintSettingInfo.Landscape ? cnForm.PaperLength : cnForm.PaperWidth);
                    m_nPdfBlankLeft = m_nPdfBlankRight = m_nPdfBlankTop = 1500;
                    m_nPdfTitleHeight = 2000;
                    cnDraw.StartJob(cnJob);
                    cnJob.CnPrinter.SetFormSize(cnForm);
                    DrawTitle(cnForm, true, true);
                    cnForm.PrintOut();
                    cnJob.End();
                    return cnForm;
                }
            }
        }

        private static CPrintSettingInfo Settings(SCPrintCommon.EPaperForm ePaper, bool fLandscape)
        {
            CPrintSettingInfo cInfo = new CPrintSettingInfo();
            cInfo.PaperForm = ePaper;
            cInfo.Landscape = fLandscape;
            cInfo.Title = "売上集計表";
            cInfo.TitleInfo.Title = "売上集計表 <印刷日付>";
            cInfo.TitleInfo.TitleConverted = "売上集計表 2024年";
            cInfo.TitleInfo.FontName = "MS ゴシック";
            cInfo.TitleInfo.FontSize = 14;
            return cInfo;
        }

        [Fact]
        public void PdfPage_IsWrittenWithPasswordAndPermissions()
        {
            CPrintSettingInfo cInfo = Settings(SCPrintCommon.EPaperForm.A4, true);
            cInfo.IsEnableSecurity = true;
            cInfo.UserPassword = "user";
            cInfo.OwnerPassword = "owner";
            cInfo.CanPrint = true;
            cInfo.CanLowResolutionPrint = true;
            string strPdf = Path.Combine(m_strDir, "title.pdf");

            new CTitleOnlyMngr(cInfo).WriteTitlePage(strPdf);

            Assert.ThrowsAny<Exception>(() => PdfReader.Open(strPdf, PdfDocumentOpenMode.Import).Dispose());
            using (PdfDocument pdf = PdfReader.Open(strPdf, "owner", PdfDocumentOpenMode.Import))
            {
                Assert.Equal(1, pdf.PageCount);
                Assert.Equal("売上集計表", pdf.Info.Title);
                // A4 landscape: 297 x 210 mm
                Assert.Equal(297.0, pdf.Pages[0].Width.Millimeter, 0);
                Assert.Equal(210.0, pdf.Pages[0].Height.Millimeter, 0);
            }
            // Printing allowed in low resolution only; copying and editing not allowed.
            string strHead = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(strPdf));
            Assert.Contains("/FontFile2", strHead);   // the title text was set in an embedded TrueType font
            Assert.Matches(@"/P -\d+", strHead);
            int nP = int.Parse(System.Text.RegularExpressions.Regex.Match(strHead, @"/P (-\d+)").Groups[1].Value);
            Assert.True((nP & 4) != 0, "print");
            Assert.True((nP & 2048) == 0, "high resolution print");
            Assert.True((nP & 16) == 0, "copy");
            Assert.True((nP & 8) == 0, "edit");
        }

        [Theory]
        [InlineData(SCPrintCommon.EPaperForm.A3, false, 29700, 42000, 1169, 1653)]
        [InlineData(SCPrintCommon.EPaperForm.B5, true, 18200, 25700, 716, 1012)]
        public void Form_TakesThePaperSizeAsked(SCPrintCommon.EPaperForm ePaper, bool fLandscape, int nWidth, int nLength, int nPaperWidth, int nPaperHeight)
        {
            CTitleOnlyMngr cMngr = new CTitleOnlyMngr(Settings(ePaper, fLandscape));
            string strPdf = Path.Combine(m_strDir, "paper.pdf");

            CnForm cnForm = cMngr.WriteTitlePage(strPdf);

            Assert.Equal(nWidth, cnForm.PaperWidth);
            Assert.Equal(nLength, cnForm.PaperLength);
            Assert.Equal(nPaperWidth, cMngr.PaperSize.Width);
            Assert.Equal(nPaperHeight, cMngr.PaperSize.Height);
            using (PdfDocument pdf = PdfReader.Open(strPdf, PdfDocumentOpenMode.Import))
            {
                Assert.Equal(fLandscape, pdf.Pages[0].Width.Millimeter > pdf.Pages[0].Height.Millimeter);
            }
        }
    }
}
