// Stands in for Hos.CnDraw.Document.CnPdfDocument of the Hos.CnDraw form/PDF engine: the properties
// and protection of the PDF a file job writes (applied to the PDFsharp document).
using Hos.CnDraw.Constants;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Security;

namespace Hos.CnDraw.Document
{
    public class CnPdfDocument
    {
        public string Author { get; set; }
        public string Creator { get; set; }
        public string Keywords { get; set; }
        public string Subject { get; set; }

        /// <summary>What a reader may do when the PDF is protected by a password.</summary>
        public ConPdfAccess Access { get; set; }

        /// <summary>Owner password (for changing the protection).</summary>
        public string SecurityPassword { get; set; }

        /// <summary>User password (to open the document).</summary>
        public string OpenPassword { get; set; }

        public ConPdfCryptoType CryptoType { get; set; }

        internal void ApplyTo(PdfDocument pdf)
        {
            pdf.Info.Author = Author ?? string.Empty;
            pdf.Info.Creator = Creator ?? string.Empty;
            pdf.Info.Keywords = Keywords ?? string.Empty;
            pdf.Info.Subject = Subject ?? string.Empty;

            // Without a password the PDF is not encrypted and the access flags have nothing to act on.
            if (string.IsNullOrEmpty(SecurityPassword) && string.IsNullOrEmpty(OpenPassword))
            {
                return;
            }
            PdfSecuritySettings security = pdf.SecuritySettings;
            if (!string.IsNullOrEmpty(OpenPassword))
            {
                security.UserPassword = OpenPassword;
            }
            if (!string.IsNullOrEmpty(SecurityPassword))
            {
                security.OwnerPassword = SecurityPassword;
            }
            if (CryptoType == ConPdfCryptoType.AES)
            {
                pdf.SecurityHandler.SetEncryptionToV4UsingAES(true);
            }
            else
            {
                pdf.SecurityHandler.SetEncryptionToV2With128Bits();
            }
            bool print = (Access & ConPdfAccess.PRINT) != 0;
            bool edit = (Access & ConPdfAccess.EDIT) != 0;
            security.PermitPrint = print;
            security.PermitFullQualityPrint = print && (Access & ConPdfAccess.PRINT_LOW) == 0;
            security.PermitModifyDocument = edit;
            security.PermitAnnotations = edit;
            security.PermitFormsFill = edit;
            security.PermitAssembleDocument = edit;
            security.PermitExtractContent = (Access & ConPdfAccess.EXTRACT) != 0;
        }
    }
}
