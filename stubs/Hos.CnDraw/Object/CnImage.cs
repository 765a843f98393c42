// Stands in for Hos.CnDraw.Object.CnImage of the Hos.CnDraw form/PDF engine: an image file placed on
// a form. Position and size are in 1/100 mm.
using System.Drawing;
using System.IO;
using PdfSharp.Drawing;

namespace Hos.CnDraw.Object
{
    public class CnImage
    {
        public CnImage(string path, Point point, Size size)
        {
            Path = path;
            Point = point;
            Size = size;
        }

        public string Path { get; }
        public Point Point { get; }
        public Size Size { get; }

        /// <summary>Reads the file when the page is output (the caller may delete it after PrintOut).</summary>
        internal void Render(XGraphics g)
        {
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(Path)))
            using (XImage image = XImage.FromStream(stream))
            {
                g.DrawImage(image, CnUnit.ToPoint(Point.X), CnUnit.ToPoint(Point.Y),
                            CnUnit.ToPoint(Size.Width), CnUnit.ToPoint(Size.Height));
            }
        }
    }
}
