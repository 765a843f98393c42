using System;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Opens the client's compiled help file at a numbered topic (the client twin of SCServerHelp).
    /// </summary>
    public class SCClientHelp : SCHelp
    {
        /// <summary>
        /// File name only; ShowHelp joins it to the client system folder, or to the executable's
        /// folder when that folder cannot be resolved.
        /// </summary>
        private const string HELP_NAME = "XDANAE.chm";

        /// <summary>
        /// nCommand and nData go to ShowHtmlHelp unchanged.
        /// </summary>
        public static bool ShowHelp( int nCommand, int nData )
        {
            string strSpecialFolder = "";
            string strHelpFileName = "";

            if ( CCommonFile.GetDneSpecialFolder(
                CCommonFile.EDneSpecialFolder.ClientSystem, out strSpecialFolder ) )
            {
                strHelpFileName = Path.Combine( strSpecialFolder, HELP_NAME );
            }
            else
            {
                strHelpFileName = Path.Combine(
                    Path.GetDirectoryName( Application.ExecutablePath ), HELP_NAME );
            }

            if ( !ShowHtmlHelp( IntPtr.Zero, strHelpFileName, nCommand, nData ) )
            {
                SCMessageBoxWrapper.ShowMsgBoxInformation(
                    string.Format( "Help Request ID {0}", nData ) );
            }

            return true;
        }
    }
}
