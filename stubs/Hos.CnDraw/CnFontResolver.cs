// Part of the stand-in for the Hos.CnDraw form/PDF engine: gives PDFsharp the font files for the
// font names the forms use (Japanese Windows fonts such as "MS ゴシック" are not on Linux). Every name
// maps to a Japanese font found on the machine: a Mincho face for names saying 明朝/Mincho, a Gothic
// face otherwise (Debian: fonts-ipafont-gothic, fonts-ipafont-mincho; fonts-droid-fallback, and DejaVu Sans
// for Latin text only, as last resorts).
using System;
using System.IO;
using PdfSharp.Fonts;

namespace Hos.CnDraw
{
    internal class CnFontResolver : IFontResolver
    {
        private static readonly object s_lock = new object();

        private static readonly string[] s_gothic =
        {
            "/usr/share/fonts/opentype/ipafont-gothic/ipag.ttf",
            "/usr/share/fonts/truetype/fonts-japanese-gothic.ttf",
            "/usr/share/fonts/truetype/ipafont-gothic/ipag.ttf",
            "/usr/share/fonts/truetype/droid/DroidSansFallbackFull.ttf",
            // Last resort, Latin only (Japanese characters then have no glyphs).
            "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf",
        };

        private static readonly string[] s_mincho =
        {
            "/usr/share/fonts/opentype/ipafont-mincho/ipam.ttf",
            "/usr/share/fonts/truetype/fonts-japanese-mincho.ttf",
            "/usr/share/fonts/truetype/ipafont-mincho/ipam.ttf",
        };

        /// <summary>Sets this resolver for PDFsharp unless one is set already.</summary>
        public static void Install()
        {
            lock (s_lock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new CnFontResolver();
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string name = familyName ?? string.Empty;
            bool mincho = name.IndexOf("明朝", StringComparison.Ordinal) >= 0
                          || name.IndexOf("mincho", StringComparison.OrdinalIgnoreCase) >= 0;
            string face = (mincho && Find(s_mincho) != null) ? "mincho" : "gothic";
            // One face per family: bold and italic are simulated.
            return new FontResolverInfo(face, isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            string path = (faceName == "mincho" ? Find(s_mincho) : null) ?? Find(s_gothic);
            if (path == null)
            {
                throw new FileNotFoundException("No Japanese font found (install fonts-ipafont-gothic).");
            }
            return File.ReadAllBytes(path);
        }

        private static string Find(string[] paths)
        {
            foreach (string path in paths)
            {
                if (File.Exists(path))
                {
                    return path;
                }
            }
            return null;
        }
    }
}
