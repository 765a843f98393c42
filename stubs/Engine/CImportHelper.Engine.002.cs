// Stands in for the native analysis engine: the CImportHelper static functions that 002 (dnaCommon) calls.
// Plain stand-in: keeps what it is given (EngineStore) and answers from it; nothing given, nothing found.
using System;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>セルデータの最大長 (バイト)</summary>
        public const int CELLDATA_MAXLEN = 1024;

        /// <summary>レコード数の初期値 (まだ読み込んでいない)</summary>
        public const uint INIT_RECNO = 0xFFFFFFFF;

        /// <summary>プライベートフォルダ (ネイティブ文字列)。設定がなければ IntPtr.Zero</summary>
        public static IntPtr GetPrivateFolder()
        {
            return EngineStore.Get("PrivateFolder", IntPtr.Zero);
        }
    }
}
