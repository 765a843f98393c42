// Stands in for Hos.CnDraw.CnForm of the Hos.CnDraw form/PDF engine: one page form that objects are
// drawn on and that is printed out as a page of the running job. Lengths are in 1/100 mm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Hos.CnDraw.Object;
using PdfSharp.Drawing;

namespace Hos.CnDraw
{
    public class CnForm
    {
        private readonly CnDraw m_cnDraw;
        private readonly List<object> m_objects = new List<object>();

        internal CnForm(CnDraw cnDraw, long paperWidth, long paperLength, bool landscape)
        {
            m_cnDraw = cnDraw;
            PaperWidth = paperWidth;
            PaperLength = paperLength;
            Landscape = landscape;
        }

        /// <summary>Width of the paper (its short side), 1/100 mm, whatever the orientation.</summary>
        public long PaperWidth { get; }

        /// <summary>Length of the paper (its long side), 1/100 mm, whatever the orientation.</summary>
        public long PaperLength { get; }

        /// <summary>The page lies on its long side.</summary>
        internal bool Landscape { get; }

        /// <summary>Makes the form of the paper named by a template name such as FormA4Horizontal.cfx.</summary>
        internal static CnForm FromName(CnDraw cnDraw, string fileName)
        {
            Match m = Regex.Match(Path.GetFileNameWithoutExtension(fileName ?? string.Empty),
                                  @"^Form(A3|A4|A5|B4|B5)(Horizontal|Vertical)$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                throw new FileNotFoundException("Unknown form: " + fileName, fileName);
            }
            long width, length;
            switch (m.Groups[1].Value.ToUpperInvariant())
            {
                case "A3": width = 29700; length = 42000; break;
                case "A5": width = 14800; length = 21000; break;
                case "B4": width = 25700; length = 36400; break;  // JIS B4
                case "B5": width = 18200; length = 25700; break;  // JIS B5
                default: width = 21000; length = 29700; break;    // A4
            }
            bool landscape = string.Equals(m.Groups[2].Value, "Horizontal", StringComparison.OrdinalIgnoreCase);
            return new CnForm(cnDraw, width, length, landscape);
        }

        /// <summary>Clears what was drawn.</summary>
        public void Initialize()
        {
            m_objects.Clear();
        }

        public void Draw(CnText cnText)
        {
            m_objects.Add(cnText.Clone());
        }

        public void Draw(CnImage cnImage)
        {
            m_objects.Add(cnImage);
        }

        /// <summary>Outputs what was drawn as a page of the running job, then starts a blank page.</summary>
        public void PrintOut()
        {
            CnJob job = m_cnDraw.CurrentJob;
            if (job == null)
            {
                throw new InvalidOperationException("No job has been started.");
            }
            job.AddPage(this);
            m_objects.Clear();
        }

        internal void Render(XGraphics g)
        {
            foreach (object o in m_objects)
            {
                if (o is CnText text)
                {
                    text.Render(g);
                }
                else if (o is CnImage image)
                {
                    image.Render(g);
                }
            }
        }
    }
}
