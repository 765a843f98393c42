/*
 * Lists the printer drivers reported by EnumPrinterDrivers, each with its name, driver file path
 * and the file's product version. GetPrinterDriveInfo calls the function at level 3 twice: the
 * first call learns the buffer size and the second fills an unmanaged buffer. It then walks that
 * buffer as a run of DRIVER_INFO_3 records.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace DRAVAVEX.DorriNia
{
    public static class SCSupportPrinterInfo
    {
        /// <summary>
        /// Mirrors the level 3 record, with ANSI string pointers to match the Ansi import. Field
        /// order must not change, because PtrToStructure maps the fields by their position.
        /// </summary>
        public struct DRIVER_INFO_3
        {
            public UInt32 cVersion;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pName;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pEnvironment;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pDriverPath;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pDataFile;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pConfigFile;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pHelpFile;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pDependentFiles;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pMonitorName;
            [MarshalAs( UnmanagedType.LPStr )]
            public string pDefaultDataType;
        }

        public struct SPrinterInfo
        {
            public string PrinterName;
            public string DriverPath;
            public string PrinterVersion;
        }

        [DllImport( "winspool.drv", CharSet = CharSet.Ansi )]
        private static extern bool EnumPrinterDrivers( string strName, string strEnvironment,
                                                        UInt32 unLevel,
                                                        IntPtr pDriverInfo,
                                                        UInt32 unBuf,
                                                        out UInt32 unNeeded,
                                                        out UInt32 unReturned );

        public static void GetPrinterDriveInfo( out List<SPrinterInfo> PrinterInfoList )
        {
            PrinterInfoList = new List<SPrinterInfo>();

            UInt32 unReturned = 0;
            UInt32 unBufNeeded = 0;

            DRIVER_INFO_3 di3 = new DRIVER_INFO_3();

            // The first call passes no buffer, so it only reports the size it needs. Work
            // continues if that call succeeds outright or reports a non-zero size.
            if ( EnumPrinterDrivers( "", "", 3, IntPtr.Zero, 0, out unBufNeeded, out unReturned ) ||
                 0 != unBufNeeded )
            {
                IntPtr pDriverInfo = IntPtr.Zero;
                // The records' string pointers may lead into this block. PtrToStructure copies
                // each string into managed memory before the block is freed below.
                pDriverInfo = Marshal.AllocHGlobal( (int)unBufNeeded );

                if ( EnumPrinterDrivers( "", "", 3, pDriverInfo, unBufNeeded, out unBufNeeded,
                                          out unReturned ) )
                {
                    int nStructSize = Marshal.SizeOf( typeof( DRIVER_INFO_3 ) );
                    IntPtr pItem = IntPtr.Zero;

                    // ドライバの取得
                    for ( int nCount = 0; nCount < unReturned; nCount++ )
                    {
                        // Records sit back to back. With a 4-byte cVersion and nine pointers, a
                        // record is 40 bytes in a 32-bit process and 80 bytes in a 64-bit one
                        // after padding. Record 2 therefore starts at offset 80 or 160.
                        pItem = new IntPtr( pDriverInfo.ToInt64() + ( nStructSize * nCount ) );

                        try
                        {
                            di3 = (DRIVER_INFO_3)Marshal.PtrToStructure(
                            pItem, di3.GetType() );
                        }
                        catch
                        {
                            // A record that cannot be marshaled is skipped, so the list can hold
                            // fewer entries than unReturned.
                            continue;
                        }

                        string strVersion = string.Empty;
                        try
                        {
                            strVersion =
                                FileVersionInfo.GetVersionInfo( di3.pDriverPath ).ProductVersion;
                        }
                        catch
                        {
                            // A missing or unreadable driver file does not drop the entry. It is
                            // listed with the fixed failure text as its version.
                            strVersion = "取得に失敗しました。";
                        }

                        SPrinterInfo printerInfo = new SPrinterInfo();
                        printerInfo.PrinterName = di3.pName;
                        printerInfo.DriverPath = di3.pDriverPath;
                        printerInfo.PrinterVersion = strVersion;

                        // 印刷情報追加
                        PrinterInfoList.Add( printerInfo );
                    }
                }

                // The block is freed whether or not the second call succeeded. The entries already
                // added hold managed copies and stay valid.
                Marshal.FreeHGlobal( pDriverInfo );
            }
        }
    }
}
