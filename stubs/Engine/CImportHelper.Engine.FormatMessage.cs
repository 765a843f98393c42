// Stand-in for the native analysis engine functions of CImportHelper that 010/016 call
// (the engine's FormatMessage pass-through and its server temporary folder setting).
using System;
using System.ComponentModel;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>The folder the engine makes its lock files in (kept as given).</summary>
        private static string s_strServerTmpDirPath;

        public static void SetServerTmpDirPath(string strTmpDirPath)
        {
            s_strServerTmpDirPath = strTmpDirPath;
        }

        /// <summary>
        /// FormatMessage (FORMAT_MESSAGE_FROM_SYSTEM): writes the system's text for the code into
        /// lpBuffer (at most nSize characters) and returns the number of characters written.
        /// </summary>
        public static uint FormatMessage(uint dwFlags, IntPtr lpSource, uint dwMessageId, uint dwLanguageId, StringBuilder lpBuffer, int nSize, IntPtr Arguments)
        {
            string strText = new Win32Exception((int)dwMessageId).Message;
            if (strText.Length > nSize - 1)
            {
                strText = strText.Substring(0, Math.Max(0, nSize - 1));
            }
            lpBuffer.Length = 0;
            lpBuffer.Append(strText);
            return (uint)strText.Length;
        }
    }
}
