// Stands in for Hos.CnDraw.CnJob and Hos.CnDraw.CnFileOutJob of the Hos.CnDraw form/PDF engine: an
// output job and the job that writes its pages to a file (PDF, through PDFsharp).
using System;
using Hos.CnDraw.Constants;
using Hos.CnDraw.Document;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Hos.CnDraw
{
    public abstract class CnJob
    {
        public CnPrinter CnPrinter { get; } = new CnPrinter();

        internal abstract void Start();

        internal abstract void AddPage(CnForm cnForm);

        /// <summary>Ends the job and writes its output.</summary>
        public abstract void End();

        /// <summary>Drops a job still running, writing nothing; a job already ended is left as it is.</summary>
        public abstract void Abort();
    }

    public class CnFileOutJob : CnJob
    {
        private PdfDocument m_pdf;
        private bool m_ended;

        public CnFileOutJob(ConFileType fileType, string filePath)
        {
            FileType = fileType;
            FilePath = filePath;
            Document = new CnPdfDocument();
        }

        public ConFileType FileType { get; }

        public string FilePath { get; }

        /// <summary>Document settings of the file type (a CnPdfDocument for ConFileType.PDF).</summary>
        public object Document { get; }

        /// <summary>Name of the output; it becomes the document title.</summary>
        public string OutputName { get; set; }

        /// <summary>Kept as given: the forms here have no template fields for it to act on.</summary>
        public bool NullBlank { get; set; }

        internal override void Start()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                throw new InvalidOperationException("No output file.");
            }
            m_pdf = new PdfDocument();
            m_ended = false;
        }

        internal override void AddPage(CnForm cnForm)
        {
            if (m_pdf == null)
            {
                throw new InvalidOperationException("The job is not running.");
            }
            CnPrinter.GetPageSize(cnForm, out long width, out long height);
            PdfPage page = m_pdf.AddPage();
            page.Width = XUnit.FromPoint(CnUnit.ToPoint(width));
            page.Height = XUnit.FromPoint(CnUnit.ToPoint(height));
            using (XGraphics g = XGraphics.FromPdfPage(page))
            {
                cnForm.Render(g);
            }
        }

        public override void End()
        {
            if (m_pdf == null)
            {
                throw new InvalidOperationException("The job is not running.");
            }
            m_pdf.Info.Title = OutputName ?? string.Empty;
            ((CnPdfDocument)Document).ApplyTo(m_pdf);
            m_pdf.Save(FilePath);
            m_pdf.Dispose();
            m_pdf = null;
            m_ended = true;
        }

        public override void Abort()
        {
            if (m_pdf != null && !m_ended)
            {
                m_pdf.Dispose();
                m_pdf = null;
            }
        }
    }
}
