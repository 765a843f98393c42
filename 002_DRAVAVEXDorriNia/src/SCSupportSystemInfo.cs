/*
 * Gathers facts about the machine and the running process for a support report: network addresses,
 * session, OS kind, .NET, memory, MDAC, Office versions and drives. Most getters catch their own
 * exceptions and return a fallback instead of throwing. The fallbacks are an empty string, 0,
 * DateTime.MinValue, zeros or STR_UNKNOWN. This lets GetSupportSystemInfoInstance call them one
 * after another and fill a CSupportSystemInfo without guarding each call. Registry reads go
 * through two private helpers that return STR_UNKNOWN when a key or value is absent.
 * GetOfficeVersion reuses the string reader and maps the CurVer suffix onto a coarse enum. No
 * state is kept between calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// システム情報の取得 (static; the members the parts call)
    /// </summary>
    public static class SCSupportSystemInfo
    {
        /// <summary>
        /// Fallback returned by both registry helpers. ConvertCurVer2OfficeVersion maps it to
        /// EXCEL_NONE because it contains no dot.
        /// </summary>
        private const string STR_UNKNOWN = "不明";

        /// <summary>稼働中のネットワークアダプターの物理アドレス (MAC)。見つからないときは false</summary>
        public static bool GetPhysicalAddress(out string strPhysicalAddress)
        {
            // The out value must be assigned before the try, so a failure still leaves the caller
            // an empty string alongside false.
            strPhysicalAddress = string.Empty;
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback and interfaces that are not Up are skipped, so only a working
                    // external adapter can supply the address.
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.OperationalStatus != OperationalStatus.Up)
                    {
                        continue;
                    }
                    // PhysicalAddress.ToString gives the bytes as uppercase hex with no
                    // separators. An empty result (for example, an adapter with no hardware
                    // address) moves on to the next interface.
                    string strAddress = nic.GetPhysicalAddress().ToString();
                    if (!string.IsNullOrEmpty(strAddress))
                    {
                        strPhysicalAddress = strAddress;
                        // The first qualifying interface in enumeration order wins, so on a
                        // multi-adapter machine the result depends on that order.
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached both when no interface qualified and when enumeration threw, so false does
            // not tell the two apart.
            return false;
        }

        /// <summary>稼働中のネットワークアダプターの IPv4 アドレス。見つからないときは空文字列</summary>
        public static string GetIPv4Address()
        {
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.OperationalStatus != OperationalStatus.Up)
                    {
                        continue;
                    }
                    // Only the first up, non-loopback adapter that has an IPv4 unicast address
                    // counts. IPv6 addresses are passed over.
                    foreach (UnicastIPAddressInformation ip in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            return ip.Address.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Empty string, not STR_UNKNOWN, is the "none found" value here.
            // GetSupportSystemInfoInstance stores it as is.
            return string.Empty;
        }

        /// <summary>このプロセスのセッション ID</summary>
        public static int GetSessionID()
        {
            try
            {
                return Process.GetCurrentProcess().SessionId;
            }
            catch (Exception)
            {
                // 0 doubles as the failure value, so a caller cannot tell it from a real session
                // 0.
                return 0;
            }
        }

        /// <summary>このプロセスの開始時刻</summary>
        public static DateTime GetSessionStartTime()
        {
            try
            {
                return Process.GetCurrentProcess().StartTime;
            }
            catch (Exception)
            {
                // DateTime.MinValue marks a start time that could not be read.
                return DateTime.MinValue;
            }
        }

        /// <summary>OS のバージョン文字列</summary>
        public static string GetOSVersionString()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>Windows の種類 (GetOSVersionKind)</summary>
        public enum EWindowsKind
        {
            Unknown,    // 不明 (Windows 以外を含む)
            XP,         // XP 以前
            Vista,
            Win7,
            Win8,
            Win8_1,
            Win10,
            Win11,
        }

        /// <summary>OS のバージョンから Windows の種類を返す。Windows でなければ Unknown</summary>
        public static EWindowsKind GetOSVersionKind()
        {
            OperatingSystem os = Environment.OSVersion;
            // Anything other than the NT platform reports Unknown before the version numbers are
            // looked at.
            if (os.Platform != PlatformID.Win32NT) return EWindowsKind.Unknown;
            Version v = os.Version;
            // Major below 6 (for example 5.1) is reported as XP.
            if (v.Major < 6) return EWindowsKind.XP;
            if (v.Major == 6)
            {
                switch (v.Minor)
                {
                    case 0: return EWindowsKind.Vista;
                    case 1: return EWindowsKind.Win7;
                    case 2: return EWindowsKind.Win8;
                    // Any 6.x minor other than 0 to 2 (for example 6.3) falls through to Win8_1.
                    default: return EWindowsKind.Win8_1;
                }
            }
            // Major 7 and above share one test on the build number: 10.0.22631 gives Win11,
            // 10.0.19045 gives Win10.
            return (v.Build >= 22000) ? EWindowsKind.Win11 : EWindowsKind.Win10;
        }

        /// <summary>.NET Framework 4 (Client) のバージョン。レジストリになければ「未インストール」</summary>
        public static string GetDotNetFramewordkVersion40ClientString()
        {
            string strVersion;
            // When CRegistry.GetLocalMachineValue reports false, the out value is replaced with
            // the 「未インストール」 text.
            if (!CRegistry.GetLocalMachineValue(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Client", "Version", out strVersion))
            {
                strVersion = "未インストール";
            }
            return strVersion;
        }

        /// <summary>
        /// メモリ容量 (MB): 物理、空き物理、仮想、空き仮想、ページファイル、空きページファイル。
        /// 読めない値は 0
        /// </summary>
        public static void GetMemorySize(out int nPhysicalMemorySize, out int nFreePhysicalMemorySize,
            out int nVirtualMemorySize, out int nFreeVirtualMemorySize, out int nPagingFileSize, out int nFreePagingFileSize)
        {
            // Every output starts at 0, so values never reached, or left unset when an exception
            // stops the read part way, stay 0.
            nPhysicalMemorySize = nFreePhysicalMemorySize = nVirtualMemorySize = nFreeVirtualMemorySize = nPagingFileSize = nFreePagingFileSize = 0;
            try
            {
                // Linux (Mono): /proc/meminfo (kB)
                if (File.Exists("/proc/meminfo"))
                {
                    foreach (string strLine in File.ReadAllLines("/proc/meminfo"))
                    {
                        // A line such as "MemTotal:   16318480 kB" splits on ':' and spaces,
                        // dropping empties, into ["MemTotal", "16318480", "kB"].
                        string[] astr = strLine.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        long lKb;
                        // Lines with no second field or a non-numeric one are ignored rather than
                        // failing the whole read.
                        if (astr.Length < 2 || !long.TryParse(astr[1], out lKb)) continue;
                        // Integer kB-to-MB division truncates: 16318480 / 1024 gives 15936.
                        int nMb = (int)(lKb / 1024);
                        switch (astr[0])
                        {
                            case "MemTotal": nPhysicalMemorySize = nMb; break;
                            case "MemAvailable": nFreePhysicalMemorySize = nMb; break;
                            case "SwapTotal": nPagingFileSize = nMb; break;
                            case "SwapFree": nFreePagingFileSize = nMb; break;
                            // VmallocTotal can be very large, so it is clamped to int.MaxValue
                            // before the cast.
                            case "VmallocTotal": nVirtualMemorySize = (int)Math.Min(int.MaxValue, lKb / 1024); break;
                        }
                    }
                    // Linux has no separate free-virtual figure here, so it is reported equal to
                    // the total.
                    nFreeVirtualMemorySize = nVirtualMemorySize;
                }
                else
                {
                    // On the non-/proc branch the paging-file outputs are never set and stay 0.
                    Microsoft.VisualBasic.Devices.ComputerInfo ci = new Microsoft.VisualBasic.Devices.ComputerInfo();
                    nPhysicalMemorySize = (int)(ci.TotalPhysicalMemory / (1024 * 1024));
                    nFreePhysicalMemorySize = (int)(ci.AvailablePhysicalMemory / (1024 * 1024));
                    // Total and available virtual memory can exceed int range in MB on 64-bit
                    // processes, hence the clamp; the physical figures are cast directly.
                    nVirtualMemorySize = (int)Math.Min(int.MaxValue, ci.TotalVirtualMemory / (1024 * 1024));
                    nFreeVirtualMemorySize = (int)Math.Min(int.MaxValue, ci.AvailableVirtualMemory / (1024 * 1024));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>MDAC のバージョン (HKLM\SOFTWARE\Microsoft\DataAccess\FullInstallVer)。なければ「不明」</summary>
        public static string GetMDACVersion()
        {
            return ReadLocalMachineString(@"SOFTWARE\Microsoft\DataAccess", "FullInstallVer");
        }

        /// <summary>MDAC のファイルバージョン (HKLM\SOFTWARE\Microsoft\DataAccess\Version)。なければ「不明」</summary>
        public static string GetMDACFileVersion()
        {
            return ReadLocalMachineString(@"SOFTWARE\Microsoft\DataAccess", "Version");
        }

        /// <summary>Word, Excel, Access のバージョン (HKCR\&lt;App&gt;.Application\CurVer)。なければ「不明」</summary>
        public static void GetOfficeVersionString(out string strWordVersion, out string strExcelVersion, out string strAccessVersion)
        {
            strWordVersion = ReadClassesRootCurVer("Word.Application");
            strExcelVersion = ReadClassesRootCurVer("Excel.Application");
            strAccessVersion = ReadClassesRootCurVer("Access.Application");
        }

        /// <summary>Office のバージョン (CurVer の末尾番号: 11 以下は 2003 まで、12 以上は 2007 以降)</summary>
        public enum EOfficeVersion
        {
            EXCEL_NONE,     // インストールされていない
            EXCEL2003,      // 2003 まで
            EXCEL2007,      // 2007 以降
        }

        /// <summary>Word, Excel, Access のバージョン (HKCR\&lt;App&gt;.Application\CurVer)。なければ EXCEL_NONE</summary>
        public static void GetOfficeVersion(out EOfficeVersion eWordVersion, out EOfficeVersion eExcelVersion, out EOfficeVersion eAccessVersion)
        {
            string strWord, strExcel, strAccess;
            // Reuses the string reader, so a missing key arrives as STR_UNKNOWN and becomes
            // EXCEL_NONE below.
            GetOfficeVersionString(out strWord, out strExcel, out strAccess);
            eWordVersion = ConvertCurVer2OfficeVersion(strWord);
            eExcelVersion = ConvertCurVer2OfficeVersion(strExcel);
            eAccessVersion = ConvertCurVer2OfficeVersion(strAccess);
        }

        private static EOfficeVersion ConvertCurVer2OfficeVersion(string strCurVer)
        {
            int nVersion;
            // Only the text after the last dot is parsed: "Excel.Application.16" gives 16.
            int nDot = strCurVer.LastIndexOf('.');
            if (nDot < 0 || !int.TryParse(strCurVer.Substring(nDot + 1), out nVersion))
            {
                return EOfficeVersion.EXCEL_NONE;
            }
            // 11 and below map to EXCEL2003, 12 and above to EXCEL2007. For example, 16 gives
            // EXCEL2007 and 11 gives EXCEL2003.
            return nVersion <= 11 ? EOfficeVersion.EXCEL2003 : EOfficeVersion.EXCEL2007;
        }

        /// <summary>サポート情報 (システム) を集めたインスタンス (ホスト、IP、ユーザー、セッション、OS、.NET、メモリ、MDAC、Office、ドライブ)</summary>
        public static CSupportSystemInfo GetSupportSystemInfoInstance(bool fOutputLog)
        {
            CSupportSystemInfo info = new CSupportSystemInfo();
            info.HostName = Environment.MachineName;
            info.IPv4Address = GetIPv4Address();
            info.UserName = Environment.UserName;
            info.DomainName = Environment.UserDomainName;
            info.SessionID = GetSessionID();
            info.OSVersion = Environment.OSVersion.ToString();
            info.FreameworkExecuting = Environment.Version.ToString();
            info.Freamework40Client = GetDotNetFramewordkVersion40ClientString();
            int nPhysical, nFreePhysical, nVirtual, nFreeVirtual, nPaging, nFreePaging;
            GetMemorySize(out nPhysical, out nFreePhysical, out nVirtual, out nFreeVirtual, out nPaging, out nFreePaging);
            // N0 adds group separators for the current culture: 15936 becomes "15,936 MB" under an
            // English culture.
            info.PhysicalMemorySize = string.Format("{0:N0} MB", nPhysical);
            info.FreePhysicalMemorySize = string.Format("{0:N0} MB", nFreePhysical);
            info.VirtualMemorySize = string.Format("{0:N0} MB", nVirtual);
            info.FreeVirtualMemorySize = string.Format("{0:N0} MB", nFreeVirtual);
            info.PagingFileSize = string.Format("{0:N0} MB", nPaging);
            info.FreePagingFileSize = string.Format("{0:N0} MB", nFreePaging);
            info.MDACVersion = GetMDACVersion();
            info.MDACFileVersion = GetMDACFileVersion();
            info.TempFolderInfo = Path.GetTempPath();
            string strWord, strExcel, strAccess;
            // Office versions are stored as raw CurVer strings (or STR_UNKNOWN), not as the enum.
            GetOfficeVersionString(out strWord, out strExcel, out strAccess);
            info.WordVersion = strWord;
            info.ExcelVersion = strExcel;
            info.AccessVersion = strAccess;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // The try sits inside the loop, so one drive that throws (for example, a
                // disconnected network drive) skips only that drive.
                try
                {
                    // Drives that are not ready are left out, and a repeated name is added only
                    // once so Add cannot throw on a duplicate key.
                    if (drive.IsReady && !info.DriveInfo.ContainsKey(drive.Name))
                    {
                        // The text is free space and then total size in bytes, separated by " / ".
                        info.DriveInfo.Add(drive.Name, string.Format("{0:N0} / {1:N0}", drive.AvailableFreeSpace, drive.TotalSize));
                    }
                }
                catch (Exception)
                {
                }
            }
            return info;
        }

        private static string ReadLocalMachineString(string strKey, string strName)
        {
            try
            {
                // OpenSubKey returns null for a missing key; using accepts null, and the null test
                // below turns it into STR_UNKNOWN.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(strKey))
                {
                    object value = (key != null) ? key.GetValue(strName) : null;
                    if (value != null) return value.ToString();
                }
            }
            catch (Exception)
            {
            }
            return STR_UNKNOWN;
        }

        private static string ReadClassesRootCurVer(string strProgId)
        {
            try
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(strProgId + @"\CurVer"))
                {
                    // string.Empty as the value name reads the key's default value, which holds
                    // text like "Word.Application.16".
                    object value = (key != null) ? key.GetValue(string.Empty) : null;
                    if (value != null) return value.ToString();
                }
            }
            catch (Exception)
            {
            }
            return STR_UNKNOWN;
        }
    }
}
