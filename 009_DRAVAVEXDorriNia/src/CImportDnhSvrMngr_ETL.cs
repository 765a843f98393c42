/*
 * Declares entry points of the native dnhSvrMngr.dll for calling from .NET; the class holds no
 * state of its own, so any state carried between calls, such as the file passed to SetJobListFile
 * and the records counted by GetRowCount, is kept inside the native library.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    public class CImportDnhSvrMngr_ETL
    {
        /// <summary>
        /// The path is converted to the ANSI code page, so characters that code page lacks are
        /// replaced before the native code sees them.
        /// </summary>
        [DllImport("dnhSvrMngr.dll",
                    CharSet = CharSet.Ansi)]
        public static extern void SetJobListFile(string strValue);

        //dnhSvrMngr.dllが吐き出したデータファイルを読み込む
        [DllImport("dnhSvrMngr.dll",
                    CharSet = CharSet.Ansi)]
        public static extern Boolean ReadJobListFile();

        //読み込んだレコードの数を取る
        [DllImport("dnhSvrMngr.dll",
                    CharSet = CharSet.Ansi)]
        public static extern UInt32 GetRowCount();

        /// <summary>
        /// Each getter writes into a caller-supplied StringBuilder that is marshaled as an ANSI
        /// buffer, with its size passed as ushSize, which caps out at 65535.
        /// </summary>
        [DllImport("dnhSvrMngr.dll",
                    CharSet = CharSet.Ansi)]
        public static extern Boolean GetID(UInt32 ulID, StringBuilder pszBuffer, UInt16 ushSize);

        [DllImport("dnhSvrMngr.dll",
                    CharSet = CharSet.Ansi)]
        public static extern Boolean GetJobPath(UInt32 unRecNo, StringBuilder pszBuffer, UInt16 ushSize);

        [DllImport("dnhSvrMngr.dll",
                    CharSet = CharSet.Ansi)]
        public static extern Boolean GetJobPathByID(UInt32 ulID, StringBuilder pszBuffer, UInt16 ushSize);

        [DllImport("dnhSvrMngr.dll",
                    CharSet = CharSet.Ansi)]
        public static extern Boolean GetDateTime(UInt32 unRecNo, StringBuilder pszBuffer, UInt16 ushSize);

        /// <summary>
        /// With no CharSet given, this import still uses the DllImport default of ANSI, so its
        /// strings are marshaled like the other imports.
        /// </summary>
        [DllImport("dnhSvrMngr.dll")]
        public static extern Boolean GetRepDir(string strPathSourceData, uint ulSearchColumnIndex, StringBuilder pszBuffer);




    }
}
