// Stands in for the enumerations of Hos.CnDraw.Constants (Hos.CnDraw form/PDF engine), with only
// the members that dnaHOS uses.
using System;

namespace Hos.CnDraw.Constants
{
    /// <summary>Horizontal text alignment in a CnText box.</summary>
    public enum ConAlignment
    {
        caLeft,
        caCenter,
        caRight,
    }

    /// <summary>Vertical text alignment in a CnText box.</summary>
    public enum ConVerticalAlignment
    {
        vaTop,
        vaCenter,
        vaBottom,
    }

    /// <summary>Frame line style of a CnText box.</summary>
    public enum ConLineStyle
    {
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
    }

    /// <summary>Fill of a CnText box: fpNoneColor fills with BackColor, without a hatch pattern.</summary>
    public enum ConFillPattern
    {
        fpNoneColor,
    }

    /// <summary>The kind of file a CnFileOutJob writes.</summary>
    public enum ConFileType
    {
        PDF,
    }

    /// <summary>What a reader of an encrypted PDF may do; combined with |.</summary>
    [Flags]
    public enum ConPdfAccess
    {
        NONE = 0,
        PRINT = 1,
        EDIT = 2,
        EXTRACT = 4,
        /// <summary>Printing in low resolution only (with PRINT).</summary>
        PRINT_LOW = 8,
    }

    /// <summary>Encryption of a protected PDF: AES (128 bit) or the original RC4 (128 bit).</summary>
    public enum ConPdfCryptoType
    {
        ORIGINAL,
        AES,
    }
}
