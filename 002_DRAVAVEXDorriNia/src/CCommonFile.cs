using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Net;
using System.Diagnostics;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Only static members, readonly fields and constants are declared here, so every helper can be
    /// called without creating an instance.
    /// </summary>
    public class CCommonFile
    {
        #region ■定数

        #region ■不正文字関連

        /// <summary>
        /// Both separators are accepted when the GetPublicFile* methods split a "group\rest" path
        /// at its first separator, so "g/a.xml" and "g\a.xml" are treated alike.
        /// </summary>
        public static readonly char[] PUBLICPATH_DELIMITER = new char[] { '\\', '/' };

        /// <summary>
        /// Character form of the double quote, compared against the first and last characters in
        /// CutDoubleQuotation and RemoveDoubleQuotation.
        /// </summary>
        public static readonly char CHAR_DOUBLE_QUATATION = '\"';

        /// <summary>
        /// String form of the double quote, placed on both sides of a value by
        /// BundleDoubleQuotation.
        /// </summary>
        public static readonly string STR_DOUBLE_QUATATION = "\"";

        /// <summary>
        /// Encoding name passed to Encoding.GetEncoding by WriteExportFile; WriteAppendAllText and
        /// GetCutByteUnite pass their own spellings of the same encoding.
        /// </summary>
        public static readonly string SHIFT_JIS_ENCODING = "shift-jis";

        #endregion ■不正文字関連

        #region ■dnaiClientOperation

        /// <summary>
        /// Zero-pads a user ID to at least six digits before it is encrypted into a registry value
        /// name, e.g. 42 becomes "000042" while 1234567 stays "1234567".
        /// </summary>
        public static readonly string     FORMAT_VALUE_PASSWORD = @"{0:D6}";

        /// <summary>
        /// Key handed to EncryptStringOfAES by SavePassword, both for the encrypted value name and
        /// for the encrypted password data.
        /// </summary>
        public static readonly string     ENCRYPTION_KEY_CUserInfo = "<ENCRYPTION_KEY>";

        #endregion ■dnaiClientOperation

        #region ■Logging関連

        /// <summary>
        /// Scheme written at the front of the TCP logging URI built by GetLoggingTcpURI().
        /// </summary>
        public static readonly string TCP_NAME = "tcp";

        /// <summary>
        /// Scheme written at the front of the IPC logging URI built by GetLoggingIpcURI().
        /// </summary>
        public static readonly string IPC_NAME = "ipc";

        /// <summary>
        /// Object name used in the TCP URI when the "URI" value is missing under
        /// REG_KEY_LOGGING_TCP.
        /// </summary>
        public static readonly string TCP_URI_NAMELOGING = "DnTcpLogMngrV4";

        /// <summary>
        /// Object name used in the IPC URI when the "URI" value is missing under
        /// REG_KEY_LOGGING_IPC.
        /// </summary>
        public static readonly string IPC_URI_NAMELOGING = "DnIpcLogMngrV4";

        /// <summary>
        /// IPC port name; unlike the object name it is never read from the registry, so the IPC URI
        /// always uses this value.
        /// </summary>
        public static readonly string IPC_PORT_NAME = "DnIpcLogdV4";

        #endregion ■Logging関連

        #region ■レジストリ

        /// <summary>
        /// Local-machine key under which SavePassword stores one value per user, with both the
        /// value name and the data encrypted.
        /// </summary>
        public static readonly string REG_KEY_PASSWORD = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0\Security\User\PW";
        /// <summary>
        /// Local-machine key holding the "Port" and "URI" values read by GetLoggingTcpPort and
        /// GetLoggingTcpURI(out).
        /// </summary>
        public static readonly string REG_KEY_LOGGING_TCP = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0\Logging\TCP\";
        /// <summary>
        /// Local-machine key holding the "URI" value read by GetLoggingIpcURI(out).
        /// </summary>
        public static readonly string REG_KEY_LOGGING_IPC = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0\Logging\IPC\";

        #endregion ■レジストリ

        #region ■正規表現

        /// <summary>
        /// Anchored with ^ and $ and using +, so a password matches only when it is non-empty and
        /// every character is an ASCII letter, digit or one of the listed symbols; a space or any
        /// non-ASCII character makes the match fail.
        /// </summary>
        public static readonly string VALID_PASSWORD_CHAR = @"^[A-Za-z0-9!#$%\'()\*\+\-\.:;=?@\[\\\]_`{}~^&|\""<>,/]+$";

        #endregion ■正規表現

        #region ■EventSource

        /// <summary>
        /// Event-log source under which GetLoggingTcpURI records the URI it built or the exception
        /// it caught.
        /// </summary>
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CCommonFile;

        #endregion ■EventSource

        #endregion ■定数

        #region ■列挙体

        /// <summary>
        /// Flag bits for the native AssocQueryString call; GetAssociation passes VERIFY.
        /// INIT_BYEXENAME and OPEN_BYEXENAME share the value 2, which [Flags] allows.
        /// </summary>
        [Flags]
        private enum EAssocf
        {
            INIT_NOREMAPCLSID = 0x00000001,           // Do not remap CLSIDs to progIDs.
            INIT_BYEXENAME = 0x00000002,              // Executable is being passed in.
            OPEN_BYEXENAME = 0x00000002,              // Executable is being passed in.
            INIT_DEFAULTTOSTAR = 0x00000004,          // Treat "*" as the BaseClass.
            INIT_DEFAULTTOFOLDER = 0x00000008,        // Treat "Folder" as the BaseClass.
            NOUSERSETTINGS = 0x00000010,              // Do not use per user settings.
            NOTRUNCATE = 0x00000020,                  // Do not truncate the return string.
            VERIFY = 0x00000040,                      // Verify data is accurate.
            REMAPRUNDLL = 0x00000080,                 // If rundll.exe, bypass and get the assoc from the .dll itself.
            NOFIXUPS = 0x00000100,                    // Do not fixup things (like stripping EXE to make progID).
            IGNOREBASECLASS = 0x00000200,             // Do not recurse through BaseClass keys.
            INIT_IGNOREUNKNOWN = 0x00000400,          // Pre-init the seen array to stop some failure paths.
        }

        /// <summary>
        /// Values match the native ASSOCSTR numbering, which starts at 1, so EXECUTABLE is passed
        /// as 2; GetAssociation uses it to ask for the program registered for a document type.
        /// </summary>
        private enum EAssocStr
        {
            COMMAND = 1,
            EXECUTABLE,
            FRIENDLYDOCNAME,
            FRIENDLYAPPNAME,
            NOOPEN,
            SHELLNEWVALUE,
            DDECOMMAND,
            DDEIFEXEC,
            DDEAPPLICATION,
            DDETOPIC,
            INFOTIP,
            QUICKTIP,
            TILEINFO,
            CONTENTTYPE,
            DEFAULTICON,
            SHELLEXTENSION,
            DROPTARGET,
            DELEGATEEXECUTE,
            MAX,
        }

        /// <summary>
        /// Selector for GetDneSpecialFolder. The *System, *Info and *Root* members are resolved
        /// from an install path in the registry and can fail; the AppData, LocalAppData, PublicDoc
        /// and WorkDirectory members are built from environment folders.
        /// </summary>
        public enum EDneSpecialFolder
        {
            ServerSystem = 0,         //■サーバー環境フォルダ(実行時に指定される)
            ServerInfo,               //■サーバー環境フォルダ\Info(実行時に指定される)
            ClientSystem,             //■クライアント環境フォルダ(実行時に指定される)
            AppDataFENTEREX,               //■DataNature専用環境フォルダ
            AppDataDataNature,        //■DataNature専用環境フォルダ\DataNature Smart
            ServerAppData,            //■DataNature専用環境フォルダ\DataNature Smart\Server
            ClientAppData,            //■DataNature専用環境フォルダ\DataNature Smart\Client
            LocalAppDataFENTEREX,          //■ユーザー環境フォルダ
            LocalAppDataDataNature,   //■ユーザー環境フォルダ\DataNature Smart
            ServerLocalAppData,       //■ユーザー環境フォルダ\DataNature Smart\Server
            ClientLocalAppData,       //■ユーザー環境フォルダ\DataNature Smart\Client
            ServerRootFENTEREX,            //■ドライブ\DataNature専用環境フォルダ
            ClientRootFENTEREX,            //■ドライブ\DataNature専用環境フォルダ
            DNE3ServerSystem,         //■Enterprise:サーバー環境フォルダ(実行時に指定される)
            DNE3ServerInfo,           //■Enterprise:サーバー環境フォルダ\Info(実行時に指定される)
            DNE3ClientSystem,         //■Enterprise:クライアント環境フォルダ(実行時に指定される)
            ClientUserLog,            //■クライアントユーザーログフォルダ
            PublicDoc,                //■パブリックドキュメント\DataNature専用環境フォルダ
            WorkDirectory,            //■作業用フォルダ(一時フォルダ)
        }

        /// <summary>
        /// Chooses when CheckExtension replaces an extension: only when there is none, always, or
        /// only when the current one differs.
        /// </summary>
        public enum ECheckExtensionKind
        {
            EMPTY = 0,                //■拡張子が無い場合のみ設定
            ALWAYS,                   //■常に設定
            NOT_EQUAL,                //■拡張子が違う場合に設定
        }

        /// <summary>
        /// Picks the client or server registry root in GetRootKeyValue and GetDataNatureOptionKey,
        /// which decides where the record and field lengths are read.
        /// </summary>
        public enum EExecuteType
        {
            Client,
            Server,
        }

        /// <summary>
        /// Result of GetPathKind; EXCEPTION is returned for null or empty input, not only when a
        /// call throws.
        /// </summary>
        public enum EPathKind
        {
            ABSOLUTE = 0,             //■絶対パス
            RELATIVE,                 //■相対パス
            EXCEPTION,                //■例外発生
        }

        /// <summary>
        /// Selector for GetSpecialFolder; System follows the process and OS bitness, while
        /// SystemX86 and SystemX64 name fixed subfolders of windir.
        /// </summary>
        public enum ESpecialFolder
        {
            WinDir = 0,               //■WinDirフォルダ(C:\Windows or C:\WinNT)
            System,                   //■Systemフォルダ (C:\Windows\System32 or C:\Windows\SysWOW64 or C:\WinNT\System32)
            SystemX86,                //■SystemWow64Folderフォルダ(C:\Windows\SysWOW64)
            SystemX64,                //■System32Folderフォルダ (C:\Windows\System32)
        }

        #endregion ■列挙体

        #region ■構造体

        /// <summary>
        /// Managed layout of the shell's SHFILEINFO structure filled by SHGetFileInfo; its size is
        /// measured with Marshal.SizeOf and passed as cbSizeFileInfo, so the fixed lengths of 260
        /// and 80 characters have to stay as declared.
        /// </summary>
        public struct SHFILEINFO
        {
            public IntPtr hIcon;

            public IntPtr iIcon;

            public uint dwAttributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        #endregion ■構造体

        #region ■相対パス&絶対パス

        /// <summary>
        /// 拡張子の設定確認
        /// </summary>
        /// <param name="strValue">検索パス</param>
        /// <param name="strExtension">拡張子</param>
        /// <param name="eCheckExtensionKind">拡張子設定確認区分</param>
        /// <returns></returns>
        public static string CheckExtension(string strValue,
                                            string strExtension,
                                            ECheckExtensionKind eCheckExtensionKind = ECheckExtensionKind.EMPTY)
        {
            // The input is returned unchanged when it is null or empty, when no case applies, or
            // when Path throws.
            string strBuffer = strValue;

            try
            {
                if (!string.IsNullOrEmpty(strValue))
                {
                    // GetExtension includes the leading dot, e.g. "report.txt" gives ".txt" and
                    // "report" gives "".
                    string strResult = Path.GetExtension(strValue);

                    switch (eCheckExtensionKind)
                    {
                        //■ブランクのみ設定
                        case ECheckExtensionKind.EMPTY:
                            // EMPTY example: ("report", ".csv") gives "report.csv", while
                            // ("report.txt", ".csv") stays "report.txt".
                            if (string.IsNullOrEmpty(strResult))
                            {
                                strBuffer = Path.ChangeExtension(strValue, strExtension);
                            }
                            break;

                        //■常に設定
                        case ECheckExtensionKind.ALWAYS:
                            strBuffer = Path.ChangeExtension(strValue, strExtension);
                            break;

                        //■違う場合に設定
                        case ECheckExtensionKind.NOT_EQUAL:
                            // The comparison includes the dot and is case-sensitive, so "a.CSV"
                            // checked against ".csv" is rewritten to "a.csv"; an argument without
                            // a dot ("csv") never equals ".csv", but ChangeExtension then produces
                            // the same name anyway.
                            if (strResult.CompareTo(strExtension) != 0)
                            {
                                strBuffer = Path.ChangeExtension(strValue, strExtension);
                            }
                            break;
                    }
                }
            }
            catch
            {
                // Path methods throw on illegal path characters; the original string is then
                // handed back instead of an error.
                strBuffer = strValue;
            }

            return strBuffer;
        }

        /// <summary>
        /// クライアント環境フォルダ取得
        /// </summary>
        /// <returns></returns>
        public static string GetClientTemporaryFolder()
        {
            // GetTempPath already ends with a separator and the relative part ends with one too,
            // so the result is a folder path with a trailing backslash; nothing is created on
            // disk.
            return Path.Combine(Path.GetTempPath(), @"fenterex\DataNature Smart v4\Client\");
        }

        /// <summary>
        /// サーバー環境フォルダ取得
        /// </summary>
        /// <returns></returns>
        public static string GetServerTemporaryFolder()
        {
            // Same as the client variant but ends in the Server subfolder; the folder is not
            // created.
            return Path.Combine(Path.GetTempPath(), @"fenterex\DataNature Smart v4\Server\");
        }

        /// <summary>
        /// 各種システムフォルダ取得
        /// ＜補足＞
        ///   Windows x86 システムでは、この列挙型は
        ///   SystemFolder しか返さない。
        ///   ANY CPU でコンパイルすると、32bit OS では 
        ///   SystemFolder が返り、
        ///   64 bit OS では SystemX64Folder が返る。 
        /// </summary>
        /// <param name="eValue"></param>
        /// <param name="strBuffer"></param>
        /// <returns></returns>
        public static bool GetSpecialFolder(ESpecialFolder eValue,
                                            out string strBuffer)
        {
            // The out value stays set even when false is returned because the folder does not
            // exist, so callers should check the result before using the path.
            strBuffer = "";

            switch (eValue)
            {
                //■WinDirフォルダ(C:\Windows or C:\WinNT)
                case ESpecialFolder.WinDir:
                    strBuffer = Environment.GetEnvironmentVariable("windir");
                    break;

                //■Systemフォルダ  
                //   ANY CPU では 
                //   OSが x64 (32 bit プロセスで実行) の場合、C:\Windows\SysWOW64
                //   OSが x64 (64 bit プロセスで実行) の場合、C:\Windows\System32
                //   OSが x64 以外の場合、C:\Windows\System32
                case ESpecialFolder.System:
                    // When CCommon.Is64BitOS and CCommon.IsWow64 both return true the path is
                    // windir\SysWOW64; every other combination gives windir\system32.
                    if (CCommon.Is64BitOS() == true)
                    {
                        if (CCommon.IsWow64() == true)
                        {
                            strBuffer = Path.Combine(Environment.GetEnvironmentVariable("windir"), "SysWOW64");
                        }
                        else
                        {
                            strBuffer = Path.Combine(Environment.GetEnvironmentVariable("windir"), "system32");
                        }
                    }
                    else
                    {
                        strBuffer = Path.Combine(Environment.GetEnvironmentVariable("windir"), "system32");
                    }
                    break;

                //■SystemWow64Folderフォルダ(C:\Windows\SysWOW64)
                //   既定では、64 ビット アプリケーションは、*64 ビット システム フォルダを取得します。
                //   64 ビット プロセスでは、WOW64 リダイレクトに対して、
                //   このメンバーを使用して *32 ビットフォルダを取得することを推奨する。 
                case ESpecialFolder.SystemX86:
                    strBuffer = Path.Combine(Environment.GetEnvironmentVariable("windir"), "SysWOW64");
                    break;

                //■System32Folderフォルダ(C:\Windows\System32)
                //   既定では、64 ビット アプリケーションは、*64 ビット システム フォルダを取得します。
                //   64 ビット プロセスでは、WOW64 リダイレクトに対して
                //   このメンバーを使用して *64 ビットフォルダを取得することを推奨する。 
                case ESpecialFolder.SystemX64:
                    strBuffer = Path.Combine(Environment.GetEnvironmentVariable("windir"), "system32");
                    break;

                // A value outside the enum returns false before any directory check, with the out
                // value left empty.
                default:
                    return false;
            }

            // Each case only builds a path, so this existence check is what makes the method fail
            // on a machine lacking, for example, SysWOW64.
            if (!Directory.Exists(strBuffer))
            {
                return false;
            }

            return true;
        }

        
        /// <summary>
        /// DNE専用特殊フォルダの取得。
        /// </summary>
        /// <remarks>
        /// EDneSpecialFolder.ServerLocalAppData, EDneSpecialFolder.ClientLocalAppData を使用すると、権限が無い場合は InvalidOperationException が発生する可能性があるので注意。
        /// ※ セキュリティー レベルが「通常ユーザー」の場合など。
        /// </remarks>
        /// <param name="eValue">
        /// DNE専用特殊フォルダ区分
        /// </param>
        /// <param name="strBuffer">
        /// 取得フォルダ
        /// </param>
        /// <returns>
        /// true:取得成功
        /// false:取得失敗
        /// </returns>
        public static bool GetDneSpecialFolder(EDneSpecialFolder eValue,
                                               out string strBuffer)
        {
            // fResult starts false so that registry-based cases whose AppPath value cannot be read
            // return false with strBuffer still "".
            bool fResult = false;
            string strKeyPath = "";
            string strValueName = "";
            string strValue = "";
            strBuffer = "";

            switch (eValue)
            {
                //■サーバー環境フォルダ(実行時に指定される)
                case EDneSpecialFolder.ServerSystem:
                    strKeyPath = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0\";
                    strValueName = "AppPath";
                    // AppPath is read from the local-machine key; CheckYenMark adds a trailing
                    // separator, e.g. "D:\App" becomes "D:\App\Server\".
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        strBuffer = CheckYenMark(Path.Combine(strValue, "Server"));
                        fResult = true;
                    }
                    break;

                //■サーバー環境フォルダ\Info(実行時に指定される)
                case EDneSpecialFolder.ServerInfo:
                    strKeyPath = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0\";
                    strValueName = "AppPath";
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        strBuffer = Path.Combine(strValue, "Server");
                        // Info is appended under Server before the separator check, e.g. "D:\App"
                        // gives "D:\App\Server\Info\".
                        strBuffer = CheckYenMark(Path.Combine(strBuffer, "Info"));
                        fResult = true;
                    }
                    break;

                //■クライアント環境フォルダ(実行時に指定される)
                case EDneSpecialFolder.ClientSystem:
                    strKeyPath = @"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\";
                    strValueName = "AppPath";
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        strBuffer = CheckYenMark(Path.Combine(strValue, "Client"));
                        fResult = true;
                    }
                    break;

                //■DataNature専用環境フォルダ
                case EDneSpecialFolder.AppDataFENTEREX:
                    // Environment-folder cases always succeed; the relative part already ends with
                    // a backslash, so no CheckYenMark call is needed and nothing is created.
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                                        Environment.SpecialFolder.CommonApplicationData
                                                                     ),
                                            @"FENTEREX\"
                                   );
                    fResult = true;
                    break;

                //■DataNature専用環境フォルダ\DataNature Smart
                case EDneSpecialFolder.AppDataDataNature:
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                Environment.SpecialFolder.CommonApplicationData
                                            ),
                                            @"FENTEREX\DataNature Smart v4\"
                                   );
                    fResult = true;
                    break;

                //■DataNature専用環境フォルダ\DataNature Smart\Server
                case EDneSpecialFolder.ServerAppData:
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                Environment.SpecialFolder.CommonApplicationData
                                            ),
                                            @"FENTEREX\DataNature Smart v4\Server\"
                                   );
                    fResult = true;
                    break;

                //■DataNature専用環境フォルダ\DataNature\Client
                case EDneSpecialFolder.ClientAppData:
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                Environment.SpecialFolder.CommonApplicationData
                                            ),
                                            @"FENTEREX\DataNature Smart v4\Client\"
                                   );
                    fResult = true;
                    break;

                //■ユーザー環境フォルダ
                case EDneSpecialFolder.LocalAppDataFENTEREX:
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                Environment.SpecialFolder.LocalApplicationData
                                            ),
                                            @"FENTEREX\"
                                   );
                    fResult = true;
                    break;

                //■ユーザー環境フォルダ\DataNature Smart
                case EDneSpecialFolder.LocalAppDataDataNature:
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                Environment.SpecialFolder.LocalApplicationData
                                            ),
                                            @"FENTEREX\DataNature Smart v4\"
                                   );
                    fResult = true;
                    break;

                //■ユーザー環境フォルダ\DataNature Smart\Server
                case EDneSpecialFolder.ServerLocalAppData:
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                Environment.SpecialFolder.LocalApplicationData
                                            ),
                                            @"FENTEREX\DataNature Smart v4\Server\"
                                   );
                    fResult = true;
                    break;

                //■ユーザー環境フォルダ\DataNature\Client
                case EDneSpecialFolder.ClientLocalAppData:
                    strBuffer = Path.Combine(
                                            Environment.GetFolderPath(
                                                Environment.SpecialFolder.LocalApplicationData
                                            ),
                                            @"FENTEREX\DataNature Smart v4\Client\"
                                   );
                    fResult = true;
                    break;

                //■ドライブ\DataNature専用環境フォルダ
                case EDneSpecialFolder.ServerRootFENTEREX:
                    strKeyPath = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0\";
                    strValueName = "AppPath";
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        // Only the drive root of the install path is kept, e.g. an AppPath of
                        // "D:\Apps\Server" gives "D:\" followed by the fixed vendor subfolder
                        // path.
                        strBuffer = Path.Combine(
                                                  Path.GetPathRoot(strValue), 
                                                  @"FENTEREX\DataNature Smart v4\Server\"
                                    );
                        fResult = true;
                    }
                    break;

                //■ドライブ\DataNature\Client
                case EDneSpecialFolder.ClientRootFENTEREX:
                    strKeyPath = @"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\";
                    strValueName = "AppPath";
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        strBuffer = Path.Combine(
                                                   Path.GetPathRoot(strValue),
                                                   @"FENTEREX\DataNature Smart v4\Client\"
                                    );
                        fResult = true;
                    }
                    break;

                //■サーバー環境フォルダ(実行時に指定される)
                case EDneSpecialFolder.DNE3ServerSystem:
                    // When CCommon.IsX64Process returns true the older product's key is looked up
                    // under Wow6432Node, where 32-bit installers write on a 64-bit system.
                    if (CCommon.IsX64Process() == false)
                    {
                        strKeyPath = @"SOFTWARE\FENTEREX\DataNature Enterprise Server\3.0.0\";
                    }
                    else
                    {
                        strKeyPath = @"SOFTWARE\Wow6432Node\FENTEREX\DataNature Enterprise Server\3.0.0\";
                    }
                    strValueName = "AppPath";
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        strBuffer = CheckYenMark(Path.Combine(strValue, "Server"));
                        fResult = true;
                    }
                    break;

                //■サーバー環境フォルダ\Info(実行時に指定される)
                case EDneSpecialFolder.DNE3ServerInfo:
                    if (CCommon.IsX64Process() == false) 
                    {
                        strKeyPath = @"SOFTWARE\FENTEREX\DataNature Enterprise Server\3.0.0\";
                    }
                    else
                    {
                        strKeyPath = @"SOFTWARE\Wow6432Node\FENTEREX\DataNature Enterprise Server\3.0.0\";
                    }
                    strValueName = "AppPath";
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        strBuffer = Path.Combine(strValue, "Server");
                        strBuffer = CheckYenMark(Path.Combine(strBuffer, "Info"));
                        fResult = true;
                    }
                    break;

                //■クライアント環境フォルダ(実行時に指定される)
                case EDneSpecialFolder.DNE3ClientSystem:
                    if (CCommon.IsX64Process() == false)
                    {
                        strKeyPath = @"SOFTWARE\FENTEREX\DataNature Enterprise Client\3.0.0\";
                    }
                    else
                    {
                        strKeyPath = @"SOFTWARE\Wow6432Node\FENTEREX\DataNature Enterprise Client\3.0.0\";
                    }
                    strValueName = "AppPath";
                    if (CRegistry.GetLocalMachineValue(strKeyPath, strValueName, out strValue) == true)
                    {
                        strBuffer = CheckYenMark(Path.Combine(strValue, "Client"));
                        fResult = true;
                    }
                    break;

                //■クライアントユーザーログフォルダ
                case EDneSpecialFolder.ClientUserLog:
                    string strUserLogParent = string.Empty;
                    // Builds on the ClientLocalAppData case through a recursive call, so the log
                    // folder is that user folder plus App\XDANAE\Log\ and fails only if that case
                    // fails.
                    if (GetDneSpecialFolder(EDneSpecialFolder.ClientLocalAppData, out strUserLogParent) == true)
                    {
                        strBuffer = Path.Combine(strUserLogParent, @"App\XDANAE\Log\");
                        fResult = true;
                    }
                    break;

                //■パブリックドキュメント\DataNature専用環境フォルダ
                case EDneSpecialFolder.PublicDoc:
                    // Fails where the system has no public documents folder (an empty path).
                    strValue = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        strBuffer = Path.Combine(strValue, @"FENTEREX\DataNature Smart v4\");
                        fResult = true;
                    }
                    break;

                //■作業用フォルダ(一時フォルダ)
                case EDneSpecialFolder.WorkDirectory:
                    // GetTempPath returns the current user's temporary folder with a trailing
                    // separator.
                    strBuffer = Path.GetTempPath();
                    fResult = true;
                    break;

                // Values outside the enum end here with false and an empty out value.
                default: return false;
            }

            return fResult;
        }

        /// <summary>
        /// フォルダ存在確認
        /// </summary>
        /// <param name="strFolderPath">確認対象のフォルダパス</param>
        /// <returns>判定結果</returns>
        public static bool DirectoryExists(string strFolderPath)
        {
            // Null, empty and relative paths all give false before the file system is touched, so
            // a relative path is never resolved against the current directory.
            if (string.IsNullOrEmpty(strFolderPath))
            {
                return false;
            }
            if (GetPathKind(strFolderPath) != EPathKind.ABSOLUTE)
            {
                //■絶対パスではない場合
                return false;
            }

            bool fResult = false;
            try
            {
                // DirectoryInfo.Exists does not throw for a missing folder; the catch covers
                // constructor errors such as illegal characters.
                fResult = new DirectoryInfo(strFolderPath).Exists;
            }
            catch (Exception)
            {
                fResult = false;
            }

            return fResult;
        }

        /// <summary>
        /// ファイルサイズ(byte)をKBまたはMBに変換
        /// 引数の単位が大きいと、指数表記となるので、Kの場合#,##0で表記し、Mの場合#,##0で表記する。
        /// ※ 1KB未満の場合、表示は1KByteにする
        /// </summary>
        /// <param name="lByteSize">バイト数</param>
        /// <returns></returns>
        public static string ConvertByte2KBorMBString(long lByteSize)
        {
            // Sizes from 1 to 1023 bytes show as "1KB" instead of "0KB"; exactly 0 falls through
            // to the last line and shows "0KB".
            if (0L < lByteSize && lByteSize < 1024L)
            {
                return "1KB";
            }
            else if (lByteSize >= 1048576L)
            {
                double dbByteSize = lByteSize;
                // Converted to double so the MB value keeps its fraction and is then rounded by
                // the format, e.g. 1,572,864 bytes is 1.5 and prints "2MB".
                return string.Format("{0:#,##0}MB", dbByteSize / 1024 / 1024);
            }
            // Integer division truncates, e.g. 2,047 bytes gives "1KB" and 1,048,575 bytes gives
            // "1,023KB".
            return string.Format("{0:#,##0}KB", lByteSize / 1024L);
        }

        /// <summary>
        /// 末尾「\」追加
        /// </summary>
        /// <param name="strValue">元文字列</param>
        /// <returns>結果文字列</returns>
        public static string CheckYenMark(string strValue)
        {
            string strBuffer = strValue;

            // Both '\' and the platform separator count as a trailing mark, so the separator is
            // never doubled; null or "" comes back as a single separator because string
            // concatenation treats null as empty.
            if (IsLastYenMark(strBuffer) == false)
            {
                strBuffer = strValue + Path.DirectorySeparatorChar;   // "\\" on Windows
            }

            return strBuffer;
        }

        public static string RemoveYenMark(string strValue)
        {
            string strResult = strValue;
            if (IsLastYenMark(strResult) == true)
            {
                // Removes one trailing separator only, e.g. "C:\a\\" becomes "C:\a\"; null and ""
                // are returned as given.
                strResult = strResult.Remove(strResult.Length - 1);
            }

            return strResult;
        }
        /// <summary>
        /// 末尾「\」判定
        /// </summary>
        /// <param name="strValue">判定文字列</param>
        /// <returns>結果文字列</returns>
        public static bool IsLastYenMark(string strValue)
        {
            bool fResult = false;

            if (!string.IsNullOrEmpty(strValue))
            {
                // On Windows both tests check the same backslash; on a platform whose separator is
                // '/', either character counts as a trailing mark.
                if (strValue[strValue.Length - 1].CompareTo('\\') != 0 && strValue[strValue.Length - 1] != Path.DirectorySeparatorChar)
                {
                    fResult = false;
                }
                else
                {
                    fResult = true;
                }
            }

            return fResult;
        }


        /// <summary>
        /// UNCパス(ユニバーサル命名規則)か否か
        /// ※Server(Service)なので、UNCは不要の為、不要だとは思うが・・・。
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static bool IsUNC(string strPath)
        {
            bool fResult = false;

            try
            {
                // Only the first two characters are tested, so "\\server\share" and even "\\"
                // count as UNC; null or strings shorter than two characters throw, and the catch
                // turns that into false.
                if (strPath[0] == '\\' && strPath[1] == '\\')
                {
                    fResult = true;
                }
            }
            catch (Exception)
            {
                fResult = false;
            }

            return fResult;
        }

        /// <summary>
        /// フォルダ参照ダイアログの表示
        /// </summary>
        /// <param name="strInitialDirectory"></param>
        /// <param name="strSelectedDirectory"></param>
        /// <param name="strDescription"></param>
        /// <returns></returns>
        public static DialogResult ShowFolderBrowserDialog(string strInitialDirectory,
                                                   ref string strSelectedDirectory,
                                                   string strDescription
                                                  )
        {
            DialogResult dr = DialogResult.None;
            // The using block disposes the dialog; strSelectedDirectory is a ref parameter and
            // keeps its incoming value unless the user confirms with OK.
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                //フォルダを選択するダイアログの説明を設定する
                fbd.Description = strDescription;

                //デフォルトのフォルダを設定する
                fbd.SelectedPath = strInitialDirectory;
                dr = fbd.ShowDialog();
                if(DialogResult.OK == dr)
                {
                    strSelectedDirectory = fbd.SelectedPath;
                }
            }

            return dr;
        }

        /// <summary>
        /// 再帰的にディレクトリをコピー
        /// </summary>
        /// <param name="strSourcePath">コピー元</param>
        /// <param name="strDestPath">コピー先</param>
        /// <param name="fOverwrite">上書きフラグ　true:すべて上書きするfalse:古いものは上書きしない</param>
        public static void CopyDirectory(
            string strSourcePath, 
            string strDestPath,
            bool fOverwrite)        
        {
            //コピー先のディレクトリがなければ作成する
            if (Directory.Exists(strDestPath)==false)
            {
                // A newly created destination copies the source folder's attributes and switches
                // to overwrite mode, which then carries into every subfolder of this new tree.
                Directory.CreateDirectory(strDestPath);
                //属性もコピー
                File.SetAttributes(strDestPath, File.GetAttributes(strSourcePath));

                fOverwrite = true;  //コピー先変更があり、上書き確認不要になった。
            }

            // Existing files are overwritten in place rather than the destination being emptied
            // first; files present only in the destination are left alone.
            if (fOverwrite == true)
            {
                // ※　すべて削除すると、別処理で書込中のファイルを削除してしまう為、内容毎上書きに変更。
                string[] strSourceFiles = Directory.GetFiles(strSourcePath);
                foreach (string strSourceFile in strSourceFiles)
                {
                    string strDestFile = Path.Combine(strDestPath, Path.GetFileName(strSourceFile));
                    if (File.Exists(strDestFile) == true) 
                    {
                        FileAttributes fileAttributes = File.GetAttributes(strDestFile);
                        if ((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            // File.Copy with overwrite fails on a read-only target, so the
                            // ReadOnly bit is cleared first while the other attributes are kept.
                            File.SetAttributes(strDestFile, fileAttributes & ~FileAttributes.ReadOnly);
                        }
                    }
                    File.Copy(strSourceFile, strDestFile, true);
                }
            }
            else
            {
                // コピー先に無いファイルのみコピー
                string[] strSourceFiles = Directory.GetFiles(strSourcePath);
                foreach (string strSourceFile in strSourceFiles)
                {
                    string strDestFile = Path.Combine(strDestPath, Path.GetFileName(strSourceFile));
                    if (File.Exists(strDestFile) == false)
                    {
                        // Without overwrite, existing destination files are skipped whatever their
                        // age; only names missing from the destination are copied.
                        File.Copy(strSourceFile, strDestFile, false);
                    }
                }

            }

            //コピー元のディレクトリにあるディレクトリについて、
            //再帰を呼び出す。
            string[] strDirs = Directory.GetDirectories(strSourcePath);
            foreach (string strDir in strDirs)
            {
                string strNewDestPath = Path.Combine(strDestPath, Path.GetFileName(strDir));
                // Recursion uses each subfolder's own name under the destination, so the tree
                // shape is reproduced; an exception from any file or folder stops the whole copy
                // and propagates to the caller.
                CopyDirectory(strDir, strNewDestPath, fOverwrite);
            }
        }

        /// <summary>
        /// 指定したパスが絶対パスか相対パスかを識別する
        /// </summary>
        /// <param name="strValue">判定を行うパス</param>
        /// <returns>パス識別区分値</returns>
        public static EPathKind GetPathKind(string strValue)
        {
            // Path.IsPathRooted counts "\foo" and "C:foo" as rooted, so both are reported as
            // ABSOLUTE even though they depend on the current drive or directory.
            EPathKind ePathKind = EPathKind.EXCEPTION;

            try
            {
                //■念のため…
                if (string.IsNullOrEmpty(strValue))
                {
                    //■ブランクの場合…
                    throw new Exception("パラメーターがブランクです");
                }
                else
                {
                    //■ここから強引な処理…
                    if (Path.IsPathRooted(strValue) == false)
                    {
                        ePathKind = EPathKind.RELATIVE; 
                    }
                    else
                    {
                        ePathKind = EPathKind.ABSOLUTE;
                    }
                }
            }
            catch (Exception)
            {
                //■C# ヘルプ参照
                ePathKind = EPathKind.EXCEPTION;
            }

            //■戻り値…
            return ePathKind;
        }
        
        /// <summary>
        /// 相対パスを絶対パスに変換
        /// </summary>
        /// <param name="strTargetPath">ターゲットパス</param>
        /// <param name="strPathFolder">絶対パスの基準となるフォルダ</param>
        /// <returns>絶対パス変換された文字列</returns>
        public static string MakeAbsolutePath(string strTargetPath, string strPathFolder)
        {
            // Inputs of one or two characters never pass the length test below; strPath stays "",
            // GetPathKind reports EXCEPTION, and the result is "", so "C:" becomes an empty
            // string.
            if (string.IsNullOrEmpty(strTargetPath))
            {
                return "";
            }

            string strBuffer = string.Empty;
            string strPath = "";

            //Path.IsPathRooted()でうまくいかなかったので、強引ですが、
            //こうなった・・・。→2011/4/9
            if (strTargetPath.Length > 2)
            {
                // A single leading backslash is dropped so the rest is treated as relative, e.g.
                // "\data\a.csv" with base "D:\Work" gives "D:\Work\data\a.csv"; a double backslash
                // keeps a UNC path as it is.
                if (strTargetPath[0].CompareTo('\\') == 0)
                {
                    if (strTargetPath[1].CompareTo('\\') != 0)
                    {
                        strPath = strTargetPath.Remove(0, 1);
                    }
                    else
                    {
                        strPath = strTargetPath;
                    }
                }
                else
                {
                    strPath = strTargetPath;
                }
            }

            // Rooted paths are returned unchanged and others are joined to strPathFolder;
            // Path.Combine throws if strPathFolder is null, and that exception reaches the caller.
            switch (GetPathKind(strPath))
            {
                case EPathKind.ABSOLUTE:
                    //絶対パスの場合
                    strBuffer = strPath;
                    break;

                case EPathKind.RELATIVE:
                    //相対パスの場合
                    strBuffer = Path.Combine(strPathFolder, strPath);
                    break;

                case EPathKind.EXCEPTION:
                    strBuffer = string.Empty;
                    break;
            }

            return strBuffer;
        }

        #endregion ■相対パス&絶対パス

        #region ■ファイル系

        /// <summary>
        /// 指定パスにファイルを作成する
        /// 結果帳票CSV出力時の文字コードSHIFT-JIS対応
        /// </summary>
        /// <param name="strFilePath">ファイル名(ファイルパスを含む)</param>
        /// <param name="strValue">出力文字列</param>
        public static bool WriteExportFile(string strFilePath, string strValue)
        {
            bool fResult = true;
            // The writer is created outside the try, so a bad path or a missing encoding throws to
            // the caller; only errors during Write return false. The file is overwritten, not
            // appended.
            using (StreamWriter sw = new StreamWriter(strFilePath, false, System.Text.Encoding.GetEncoding(SHIFT_JIS_ENCODING)))
            {
                try
                {
                    sw.Write(strValue);
                }
                catch (Exception)
                {
                    fResult = false;
                }
                finally
                {
                    // Closing here is repeated by the using block's dispose, and StreamWriter
                    // allows that second call.
                    sw.Close();
                }
            }

            return fResult;
        }

        /// <summary>
        /// ファイルへの追記
        /// </summary>
        /// <param name="strFilePath">書き込み対象ファイルのパス</param>
        /// <param name="strValue">追記文字列</param>
        public static void WriteAppendAllText(string strFilePath, string strValue)
        {
            //標準出力の文字コードをSHIFT-JISへ
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("shift_jis");
            
            //追記処理
            System.IO.File.AppendAllText(strFilePath, strValue, sjisEnc);
        }

        /// <summary>
        /// 指定されたファイルのサイズを取得する
        /// </summary>
        /// <param name="strPath">パス</param>
        /// <returns>ファイルサイズ</returns>
        public static long GetFileSize(string strPath)
        {
            // Returns 0 for a missing file and for any error, so an empty file cannot be told
            // apart from a failed lookup.
            long lResult = 0;

            try
            {
                if (File.Exists(strPath))
                {
                    FileInfo objFileInfo = new FileInfo(strPath);
                    lResult = objFileInfo.Length;
                }
            }
            catch (Exception)
            {
                lResult = 0;
            }

            return lResult;
        }
        
        /// <summary>
        ///  ファイルサイズ文字列の取得
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string GetFormatFileSizeString(float size)
        {
            // 緊急課題 No.OSD-042
            // kbでなくKB+で作成すると1120：1120以下、1121：1.1KBで表示されてしまう
            return GetFormatFileSizeString(size, 1024);
        }

        /// <summary>
        /// Base overload using the 1024 divisor passed by the public method and the "#,##0.##"
        /// format, which keeps at most two decimals.
        /// </summary>
        private static string GetFormatFileSizeString(float size, int p)
        {
            return GetFormatFileSizeString(size, p, "#,##0.##");
        }

        private static string GetFormatFileSizeString(float size, int p, string specifier)
        {
            // Each division by p moves one suffix up, e.g. 1,536 with p = 1024 gives 1.5 and index
            // 1, printed as "1.5 KB"; 500 prints "500 B".
            string[] suffix = new string[] { "", "K", "M", "G", "T", "P", "E", "Z", "Y" };
            int index = 0;
            while (size >= p)
            {
                size /= p;
                index++;
            }
            // An index past the nine suffixes prints "-" instead of throwing; a float can exceed
            // 1024^8, so this branch can be reached.
            return string.Format("{0} {1}B", size.ToString(specifier), (index < suffix.Length) ? suffix[index] : "-");
        }

        /// <summary>
        /// 丁寧にファイル存在確認後、削除
        /// </summary>
        /// <param name="strPath"></param>
        public static void DeleteFile(string strPath)
        {
            // Missing files are skipped; other failures of File.Delete, such as a locked file,
            // still throw to the caller.
            if (File.Exists(strPath) == true) File.Delete(strPath);
        }

        /// <summary>
        /// 【OSD_002】
        /// 出力CSVファイル文字列取得:データレコード長取得
        /// </summary>
        /// <returns>データレコード長数</returns>
        public static int GetRecordLength(EExecuteType eExecuteType)
        {
            int nResult = 0;
            string strKeyPath = GetRootKeyValue(eExecuteType);
            // The failed read is ignored, and whatever value the out parameter holds is then
            // clamped, so the result is always in range.
            if (CRegistry.GetLocalMachineValue(
                                                strKeyPath,
                                                "RecordLength",
                                                out nResult
                                              ) == false)
            {
            }

            // Clamps to [MIN_RECORD_LENGTH, MAX_RECORD_LENGTH]: 0 becomes 4,096 and 20,000,000
            // becomes 10,000,000.
            nResult = Math.Max(nResult, MIN_RECORD_LENGTH);
            nResult = Math.Min(nResult, MAX_RECORD_LENGTH);

            return nResult;
        }

        /// <summary>
        /// Lower bound applied by GetRecordLength; public so callers can compare against the same
        /// limit.
        /// </summary>
        public const int MIN_RECORD_LENGTH = 4096;

        /// <summary>
        /// Upper bound applied by GetRecordLength.
        /// </summary>
        public const int MAX_RECORD_LENGTH = 10000000;

        /// <summary>
        /// 【OSD_002】
        /// 出力CSVファイル文字列取得:フィールド(行内での項目)文字列長取得
        /// </summary>
        /// <returns>フィールド文字列長数</returns>
        public static int GetFieldLength(EExecuteType eExecuteType)
        {
            int nResult = 0;
            string strKeyPath = GetRootKeyValue(eExecuteType);
            // Same read-then-clamp pattern as GetRecordLength, reading the "FieldLength" value
            // under the same root key.
            if (CRegistry.GetLocalMachineValue(
                                                strKeyPath,
                                                "FieldLength",
                                                out nResult
                                              ) == false)
            {
            }

            // Clamps to [MIN_FIELD_LENGTH, MAX_FIELD_LENGTH]: 100 becomes 256 and 50,000 becomes
            // 10,000.
            nResult = Math.Max(nResult, MIN_FIELD_LENGTH);
            nResult = Math.Min(nResult, MAX_FIELD_LENGTH);

            return nResult;
        }

        /// <summary>
        /// Lower bound applied by GetFieldLength.
        /// </summary>
        public const int MIN_FIELD_LENGTH = 256;

        /// <summary>
        /// Upper bound applied by GetFieldLength.
        /// </summary>
        public const int MAX_FIELD_LENGTH = 10000;


        /// <summary>
        /// Clientまたは、Serverのキーを取得
        /// </summary>
        /// <param name="eExecuteType"></param>
        /// <returns></returns>
        private static string GetRootKeyValue(EExecuteType eExecuteType)
        {
            // An undefined enum value returns an empty key path, which is then passed to the
            // registry read as it is.
            string strResult = string.Empty;
            switch (eExecuteType)
            {
                case EExecuteType.Client:
                    strResult = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\";
                    break;
                case EExecuteType.Server:
                    strResult = "SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\";
                    break;
            }

            return strResult;
        }

        /// <summary>
        /// 【OSD_002】
        /// Clientまたは、Serverのオプションキーを取得
        /// </summary>
        /// <param name="eExecuteType"></param>
        /// <returns></returns>
        private static string GetDataNatureOptionKey(EExecuteType eExecuteType)
        {
            // Returns the Option subkey under the client or server root; values outside the enum
            // give an empty string.
            switch (eExecuteType)
            {
                case EExecuteType.Client:
                    return "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\";
                case EExecuteType.Server:
                    return "SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\Option\\";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 指定されたファイルの最終更新日を「yyyy/MM/dd HH:mm:ss」書式で取得する
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string GetLastWriteTime(string strPath)
        {
            string strResult = "";
            try
            {
                if (!string.IsNullOrEmpty(strPath))
                {
                    // The file is first checked through CCommon.CheckFilePath; when that returns
                    // false, or when anything throws, the result is "".
                    if (CCommon.CheckFilePath(strPath) == true)
                    {
                        // Local time in a fixed pattern; the '/' in the format is the culture's
                        // date separator, so some cultures print another character.
                        strResult = File.GetLastWriteTime(strPath).ToString("yyyy/MM/dd HH:mm:ss");
                    }
                }
            }
            catch (Exception)
            {
            }

            return strResult;
        }

        /// <summary>
        /// 指定されたファイルの最終更新日を 指定書式 で取得する
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string GetLastWriteTime(string strPath, string strFormat)
        {
            string strResult = "";
            try
            {
                if (!string.IsNullOrEmpty(strPath))
                {
                    if (CCommon.CheckFilePath(strPath) == true)
                    {
                        // A format string that DateTime rejects throws a FormatException, which
                        // the empty catch turns into "".
                        strResult = File.GetLastWriteTime(strPath).ToString(strFormat);
                    }
                }
            }
            catch (Exception)
            {
            }

            return strResult;
        }

        //■「ローカル」に存在するパスか判定
        /// <summary>
        /// 指定されたパスの存在を判定する
        /// </summary>
        /// <param name="strPath">判定確認するパス</param>
        /// <returns>判定結果</returns>
        public static bool IsExistsPath(string strPath)
        {
            bool fResult = false;

            try
            {
                // Null or empty input returns false; otherwise a file check through
                // CCommon.CheckFilePath is tried first and Directory.Exists second.
                if (!string.IsNullOrEmpty(strPath))
                {
                    //■「ローカル」内に存在するか判定
                    if (CCommon.CheckFilePath(strPath) == true)
                    {
                        //■ファイルがある
                        fResult = true;
                    }
                    else if (Directory.Exists(strPath) == true)
                    {
                        //■フォルダがある
                        fResult = true;
                    }
                    else
                    {
                        fResult = false;
                    }
                }
            }
            catch (Exception)
            {
                fResult = false;
            }

            return fResult;
        }

        #endregion ■ファイル系

        #region ■文字列系

        /// <summary>
        /// 文字列からダブルクォーテーションを削除
        /// </summary>
        /// <param name="strValue">切る文字列</param>
        /// <returns>カット後文字列</returns>
        public static string CutDoubleQuotation(string strValue)
               {
                
                   // At most one quote is removed from each end, e.g. "\"\"x\"\"" becomes "\"x\"";
                   // a lone quote at either end is also removed.
                   string strBuffer = strValue;
                   if (!string.IsNullOrEmpty(strValue))
                   {
                       // The trailing quote is removed first, so a single "\"" becomes "" and the
                       // empty check below protects the index into the first character.
                       if (strBuffer[strBuffer.Length - 1].CompareTo(CHAR_DOUBLE_QUATATION) == 0)
                       {
                    strBuffer = strBuffer.Remove(strBuffer.Length - 1, 1);
                       }
                       if (!string.IsNullOrEmpty(strBuffer))
                       {
                           if (strBuffer[0].CompareTo(CHAR_DOUBLE_QUATATION) == 0)
                           {
                        strBuffer = strBuffer.Remove(0, 1);
                           }
                       }
                   }
                   return strBuffer;
               }

        /// <summary>
        /// 指定した文字列を「"」(ダブルクォート)で囲む
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns>「"」(ダブルクォート)で囲んだ文字列</returns>
        public static string BundleDoubleQuotation(string strValue)
        {
            // Null and "" are returned as given rather than turned into a pair of quotes.
            if (string.IsNullOrEmpty(strValue)) return strValue;
            return string.Format("{0}{1}{2}", STR_DOUBLE_QUATATION, strValue, STR_DOUBLE_QUATATION);
        }

        /// <summary>
        /// 指定した文字列から「"」(ダブルクォート)を除去する
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns>「"」(ダブルクォート)を除去した文字列</returns>
        public static string RemoveDoubleQuotation(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }

            string strResult = strValue;

            // Mirror of CutDoubleQuotation with the leading quote removed first; the Length guard
            // keeps a single "\"" from indexing an empty string.
            if (strResult[0].CompareTo(CHAR_DOUBLE_QUATATION) == 0)
            {
                strResult = strResult.Remove(0, 1);
            }
            if (strResult.Length > 0 && strResult[strResult.Length - 1].CompareTo(CHAR_DOUBLE_QUATATION) == 0)
            {
                strResult = strResult.Remove(strResult.Length - 1, 1);
            }

            return strResult;
        }

        /// <summary>
        /// カットバイト単位
        /// </summary>
        /// <param name="strValue">元文字列</param>
        /// <param name="nByteCnt">バイト数</param>
        /// <returns>結果文字列</returns>
        public static string GetCutByteUnite(string strValue, int nByteCnt)
        {
            // Encoding.GetEncoding("Shift_JIS") requires the code-pages provider to be registered
            // on .NET Core and later versions.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding(
                                                                        "Shift_JIS"
                                                                       );

            //文字列のバイト数を調べるため、バイト配列にする
            byte[] baValue = enc.GetBytes(strValue);
            int nLen = CCommon.GetByteCount(strValue);
            string strResult = "";

            // A string whose encoded length is at most nByteCnt is returned unchanged.
            if (nByteCnt < baValue.Length)
            {
                // nByteCnt + 1 bytes are decoded and the last decoded character is dropped, e.g.
                // "abcdef" with 3 decodes "abcd" and returns "abc".
                strResult = enc.GetString(baValue, 0, (nByteCnt + 1));
                strResult = strResult.Remove(strResult.Length - 1);
            }
            else
            {
                strResult = strValue;
            }

            return strResult;

        }

        /// <summary>
        /// バージョン情報付加
        /// </summary>
        /// <param name="strValue">元文字列</param>
        /// <returns>結果文字列</returns>
        public static string AddVersionString(string strValue)
        {
            System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            return String.Format("{0} [Version {1}.{2}.{3}.{4}]",
                                             strValue,
                                             ver.Major,
                                             ver.Minor,
                                             ver.Build,
                                             ver.Revision);
        }

        /// <summary>
        /// OS情報付加
        /// </summary>
        /// <param name="strValue">元文字列</param>
        /// <returns>結果文字列</returns>
        public static string AddOSString(string strValue)
        {
            bool fIs64bitOS = CCommon.Is64BitOS();
            // Possible results are "X on 32bit OS", "X on 64bit OS as x64App " (ending with a
            // space) and "X on 64bit OS as Wow64App", depending on CCommon.Is64BitOS and
            // CCommon.IsWow64.
            string strResult = string.Format("{0} {1}",strValue, (fIs64bitOS == false) ? "on 32bit OS" : "on 64bit OS") ;
            if (fIs64bitOS == true)
            {
                strResult +=
                    (CCommon.IsWow64() == false) ? " as x64App " : " as Wow64App";
            }

            return strResult ;
        }

        /// <summary>
        /// 不正フィールド文字チェック
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static bool IsInvalidColumnName(string strTarget)
        {
            //////////////////////////////////////////
            // 名称不正文字チェック（ダブルクォーテ含ましチェック）
            //////////////////////////////////////////
            //■不正文字有配列
            string[] strInvalidString = 
            { 
                "\""
            };

            //■不正チェック
            foreach (string strValue in strInvalidString)
            {
                // A name containing a double quote returns true; null input throws on IndexOf.
                if (strTarget.IndexOf(strValue) >= 0)
                {
                    //■不正文字があった場合…
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 不正フィールド文字の変換
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static string ConvertInvalidColumnName(string strTarget)
        {
            string strResult = strTarget;
            //////////////////////////////////////////
            // 名称にダブルクォート含ましの場合変換
            //////////////////////////////////////////

            //■不正文字有配列
            string[] strInvalidString = 
            { 
                "\"",
            };

            //■不正文字があった場合…
            for(int i=0;i< strInvalidString.Length;i++)
            {
                if (strResult.IndexOf(strInvalidString[i]) >= 0)
                {
                    // Each quote becomes a space, so the name keeps its length, e.g. "a\"b"
                    // becomes "a b".
                    strResult = strResult.Replace(strInvalidString[i], " ");
                }
            }

            return strResult;
        }

        #endregion ■文字列系

        #region ■テーマ系

        /// <summary>
        /// ファイルパスで不正となる文字の配列を返します。
        /// </summary>
        /// <returns></returns>
        public static char[] GetInvalidFileNameChars()
        {
            // A fresh array is returned on every call, so a caller may change it without affecting
            // others; it lists nine characters, fewer than Path.GetInvalidFileNameChars.
            return new char[]
            {
                '/',    // (スラッシュ)
                '\\',   // (バックスラッシュ)
                '*',    // (アスタリスク)
                '?',    // (クエスチョンマーク)
                ':',    // (コロン)
                '<',    // (始め山括弧)
                '>',    // (終り山括弧) 
                '|',    // (パイプ)
                '\"',   // (ダブルクォーテーション)
            };
        }

        /// <summary>
        /// ファイルパスで不正となる文字を取り除いた文字列を返します。
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static string GetFileNameExceptInvalidChars(
                                                            string strTarget
                                                          )
        {
            string strResult = "";
            // The characters are joined into one string so each input character can be looked up
            // with IndexOf.
            string strInvalidFileNameChars = new string(GetInvalidFileNameChars());

            for (int i = 0; i < strTarget.Length; i++)
            {
                // Kept characters are appended one at a time, e.g. "a:b?.txt" becomes "ab.txt";
                // null input throws on Length.
                if (strInvalidFileNameChars.IndexOf(strTarget.Substring(i, 1)) < 0)
                {
                    strResult += strTarget.Substring(i, 1);
                }
            }

            return strResult;
        }

        /// <summary>
        /// ファイル名で不正となる文字を返します。
        /// </summary>
        /// <returns></returns>
        public static string GetInvalidFileNameSring()
        {
            // Each character is followed by a space, so the text is "/ \ * ? : < > | \" " with a
            // trailing space.
            string strResult = "";
            char[] arrInvalidChar = GetInvalidFileNameChars();
            foreach (char value in arrInvalidChar)
            {
                strResult = strResult + value.ToString();
                strResult = strResult + " ";
            }

            return strResult;
        }

        /// <summary>
        /// シート名で不正となる文字の配列を返します。
        /// </summary>
        /// <returns></returns>
        public static char[] GetInvalidSheetNameChars()
        {
            // Both half-width and full-width forms of each symbol are listed, so either form is
            // removed or reported.
            return new char[]
            {
                '/',    // (半角スラッシュ)
                '／',   // (全角スラッシュ)
                '\\',   // (半角バックスラッシュ)
                '￥',   // (全角バックスラッシュ)
                '*',    // (半角アスタリスク)
                '＊',   // (全角アスタリスク)
                '?',    // (半角クエスチョンマーク)
                '？',   // (全角クエスチョンマーク)
                ':',    // (半角コロン)
                '：',   // (全角コロン)
                '[',    // (半角開き角括弧)   
                '［',   // (全角開き角括弧)   
                ']',    // (半角閉じ角括弧)   
                '］',   // (全角閉じ角括弧)   
            };
        }

        /// <summary>
        /// シート名で不正となる文字を取り除いた文字列を返します。
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string RemoveInvalidCharInSheetName(string strName)
        {
            string strResult = "";
            // Same filtering as GetFileNameExceptInvalidChars but with the sheet-name set, e.g.
            // "A［1］" becomes "A1".
            string strInvalidSheetNameChars = new string(GetInvalidSheetNameChars());
            for (int i = 0; i < strName.Length; i++)
            {
                if (strInvalidSheetNameChars.IndexOf(strName[i]) < 0)
                {
                    strResult += strName[i].ToString();
                }
            }
            return strResult;
        }

        /// <summary>
        /// シート名に使用できない文字の判定
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static bool IsInvalidSheetName(string strTarget)
        {
            if (string.IsNullOrEmpty(strTarget))
            {
                return false;
            }

            char[] arrInvalidChar = GetInvalidSheetNameChars();
            // Null or empty names are reported as valid; otherwise any one listed character makes
            // the name invalid.
            int nIndex = strTarget.IndexOfAny(arrInvalidChar);
            if (nIndex >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// タスク名に使用できない文字の配列を返します。
        /// </summary>
        /// <returns></returns>
        public static char[] GetInvalidTaskNameChars()
        {
            // Same nine characters as the file-name set, in a different order.
            return new char[]
            {
                '\\',    // (バックスラッシュ)
                '/',     // (スラッシュ)
                ':',     // (コロン)
                '*',     // (アスタリスク)
                '?',     // (クエスチョンマーク)
                '"',     // (ダブルクォーテーション)
                '<',     // (始め山括弧)
                '>',     // (終り山括弧)
                '|',     // (パイプ)
            };
        }

        /// <summary>
        /// ファイル名に使用できない文字の判定
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static bool IsInvalidFileName(string strTarget)
        {
            if (string.IsNullOrEmpty(strTarget))
            {
                return false;
            }

            // Null or empty names are reported as valid; any character from
            // GetInvalidFileNameChars makes the name invalid.
            char[] arrInvalidChar = GetInvalidFileNameChars();
            int nIndex = strTarget.IndexOfAny(arrInvalidChar);
            if (nIndex >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 初期検索フォルダの取得
        /// ※　プロパティのフォルダ参照に使用
        /// ※　プロパティにて、入力されたファイルパスを元に、
        /// ※　初期フォルダ（ファイルを開く時）が決定されるが、
        /// ※　存在しないファイル、フォルダパスが指定されていた場合、
        /// ※　例外発生で、フォルダ参照が開けなくなっていたので、
        /// ※　そんな時は、初期フォルダに渡す文字列を
        /// ※　既定のフォルダが指定されているものに修正。
        /// </summary>
        /// <param name="strTarget">対象となるパス</param>
        /// <param name="strDefaultFolder">既定のフォルダ</param>
        /// <returns>正常な初期検索に使用できるパスが返る。</returns>
        public static string GetInitialDirectoryFromFilePath(string strTarget, string strDefaultFolder)
        {
            string strResult = "";
            try
            {
                // A folder path is used as it is, a file path gives its folder, and anything else,
                // including a null or malformed path, falls back to strDefaultFolder.
                if (System.IO.Directory.Exists(strTarget))
                {
                    strResult = strTarget;  //引数のパスを結果とする
                }
                else if (System.IO.File.Exists(strTarget))
                {
                    strResult = Path.GetDirectoryName(strTarget);   //ファイルパスからフォルダのパスを取り出す
                }
                else
                {
                    strResult = strDefaultFolder;
                }
            }
            catch
            {
                //■引数の内容例外により、強制的に既定のフォルダとする。
                strResult = strDefaultFolder;
            }

            return strResult;
        }

        /// <summary>
        /// プライベートなフォルダの取得
        /// </summary>
        /// <param name="IsCreateFolder"></param>
        /// <returns>プライベートなフォルダ (⇒通常：Contestant1.OutPutPath)</returns>
        public static string GetPrivateFolder(bool IsCreateFolder)
        {
            string strResult = "";
            IntPtr buf = IntPtr.Zero;

            try
            {
                // The native helper returns an ANSI string pointer; a zero pointer means no folder
                // was supplied and My Documents is used instead.
                buf = CImportHelper.GetPrivateFolder();
                if (buf == IntPtr.Zero)
                {
                    strResult = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                }
                else {
                    strResult = Marshal.PtrToStringAnsi(buf);
                }

                // When creation is requested and fails, the catch returns My Documents without
                // creating it.
                if (IsCreateFolder && !Directory.Exists(strResult))
                {
                    Directory.CreateDirectory(strResult);
                }
            }
            catch {
                // Any exception, including one from the native call, replaces the result with My
                // Documents.
                strResult = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }

            return strResult;
        }

        /// <summary>
        /// プライベートな「Data」フォルダの取得
        /// </summary>
        /// <param name="IsCreateFolder"></param>
        /// <returns>プライベートなフォルダ直下の「Data」ディレクトリ (⇒通常：Contestant1.OutPutPath)</returns>
        public static string GetPrivateDataFolder(bool IsCreateFolder)
        {
            // The parent lookup may already have fallen back to My Documents, in which case Data
            // is placed there.
            string strResult = GetPrivateFolder(IsCreateFolder);
            strResult = Path.Combine(strResult, "Data");

            try
            {
                if (IsCreateFolder && !Directory.Exists(strResult))
                {
                    Directory.CreateDirectory(strResult);
                }
            }
            catch
            {
                // When the Data folder cannot be created, the path is rebuilt under My Documents
                // and returned without being created.
                strResult = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Data");
            }

            return strResult;
        }

        /// <summary>
        /// プライベートな「Template」フォルダの取得
        /// </summary>
        /// <param name="IsCreateFolder"></param>
        /// <returns>プライベートなフォルダ直下の「Template」ディレクトリ (⇒通常：Contestant1.OutPutPath)</returns>
        public static string GetPrivateThemeFolder(bool IsCreateFolder)
        {
            // Same pattern as GetPrivateDataFolder, but the subfolder is named Template.
            string strResult = GetPrivateFolder(IsCreateFolder);
            strResult = Path.Combine(strResult, "Template");

            try
            {
                if (IsCreateFolder && !Directory.Exists(strResult))
                {
                    Directory.CreateDirectory(strResult);
                }
            }
            catch
            {
                strResult = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Template");
            }

            return strResult;
        }

        /// <summary>
        /// ファイル名自動需給
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public static string GetNumberingFileName(string strFilePath)
        {
            // A path that does not exist yet is returned unchanged.
            if (File.Exists(strFilePath) == false)
            {
                return strFilePath;
            }

            string strResult = strFilePath;
            string strExtension = Path.GetExtension(strFilePath);                       //拡張子
            string strWithOutExtension = Path.GetFileNameWithoutExtension(strFilePath); //拡張子を除いたファイル名
            string strFolderPath = Path.GetDirectoryName(strFilePath);                  //フォルダ
            int nNumber = 0;

            do
            {
                ++nNumber;
                // Numbers are tried from 1 upward until a free name is found, e.g.
                // "D:\out\list.csv" with list.csv and list(1).csv present gives
                // "D:\out\list(2).csv".
                strResult = Path.Combine(strFolderPath, string.Format("{0}({1}){2}", strWithOutExtension, nNumber, strExtension));
            } while (File.Exists(strResult) == true);

            return strResult;
        }

        #endregion ■テーマ系

        #region ■文字列チェック系

        /// <summary>
        /// ユーザー名 文字列 チェック
        /// ※　Active Directory & ローカル アカウントでの
        /// ユーザー名として有効な文字列かどうかをチェックする。
        /// OSの文法で、%%\｢＠！＄&｣^～|<>：：ｄ\""[]{}()=+;,‘’　各半角スペース 
        /// ※　https://msdn.microsoft.com/ja-jp/library/bb726984.aspx
        /// </summary>
        /// <param name="strUserName"></param>
        /// <returns></returns>
        public static bool IsInvalidUserName(string strUserName)
        {
            // Returns true only for a non-empty name whose every character belongs to the
            // pattern's set (ASCII letters, digits and the listed symbols, including a backslash);
            // null throws ArgumentNullException.
            System.Text.RegularExpressions.Regex regex =
                new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9-._\\]+$");

            if (regex.IsMatch(strUserName) == true) { return true; }

            return false;
        }

        /// <summary>
        /// ユーザー名 文字列 チェック
        /// ※　ユーザー名として有効な文字列かどうかをチェックする。
        /// 【使用可能文字】
        /// 半角英小文字(a-z)
        /// 半角英大文字(A-Z)
        /// 半角数字0-9
        /// 半角英記号(-, _, ., \, @)
        /// ※　UserInfo+.csk では@は「記号」とするので、使用不可が望ましいが、
        /// ※　以前のバージョンUserInfoクラスの仕様を引き継ぐこととした。
        /// </summary>
        /// <param name="strUserName"></param>
        /// <returns></returns>
        public static bool IsInvalidUserName(string strUserName, bool fUseAD)
        {
            System.Text.RegularExpressions.Regex regex = null;

            if (!fUseAD)
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9-._]+$");
            }
            else
            {
                regex = new System.Text.RegularExpressions.Regex(@"^[A-Za-z0-9-._\\@]+$");
            }

            if (regex.IsMatch(strUserName) == true) { return true; }

            return false;
        }

        /// <summary>
        /// パスワード 文字列 チェック
        /// ※　パスワードとして有効な文字列かどうかをチェックする。
        /// 文法：ブランク不可、印刷可能文字、ANSIでのサーポート文字
        /// 文法：![半角スペース] ................... % Down ............ @ A-Z a-z オーバーライン
        /// ※　念のため "<>, はアプリケーション使用不可
        /// </summary>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public static bool IsInvalidPassword(string strPassword)
        {
            // Returns true when the whole password matches VALID_PASSWORD_CHAR, so an empty
            // password or one with a space returns false.
            System.Text.RegularExpressions.Regex regex =
                new System.Text.RegularExpressions.Regex(VALID_PASSWORD_CHAR);

            if (regex.IsMatch(strPassword) == true) { return true; }

            return false;
        }
        /// <summary>
        /// ファイルパスに使用できない文字を置換
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static string RemoveInvalidFileNameChars(string strTarget)
        {
            int nIndex = 0;
            string strResult = strTarget;

            //不正値文字配列
            char[] arrInvalidValue = GetInvalidFileNameChars();

            for (int i = 0; i < arrInvalidValue.Length; i++)
            {
                //検索
                nIndex = strResult.IndexOf(arrInvalidValue[i]);
                //ある場合は置換
                if (nIndex >= 0)
                {
                    // Every occurrence of each listed character is removed, giving the same result
                    // as GetFileNameExceptInvalidChars, e.g. "a<b>.txt" becomes "ab.txt".
                    strResult = strResult.Replace(arrInvalidValue[i].ToString(), "");
                }
            }

            return strResult;
        }

        /// <summary>
        /// ファイルパス文字数チェック
        /// ※マイドキュメントフォルダ取得に失敗する時があったのでチェックを入れる
        /// </summary>
        /// <param name="strPath"></param>
        public static bool CheckFilePathLength(string strPath, bool fShowMessage)
        {
            bool fResult = false;
            // Counts bytes through CCommon.GetByteCount rather than characters; 260 or more fails,
            // and the error box is shown only when fShowMessage is true.
            if (CCommon.GetByteCount(strPath) >= 260)
            {
                if (fShowMessage)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError("指定されたパス、ファイル名、またはその両方が長すぎます。完全限定型名は 260 文字未満で指定し、ディレクトリ名は 248 未満で指定してください。", "DataNature Smart");
                }
            }
            else
            {
                fResult = true;
            }

            return fResult;
        }

        /// <summary>
        /// 指定したファイルのSHGetFileInfoアイコンを取得する
        /// </summary>
        /// <param name="strPath">ファイルパス</param>
        /// <param name="IconFlag">アイコンフラグ</param>
        /// <returns>SHGetFileInfoアイコン</returns>
        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
        private static extern IntPtr SHGetFileInfo(string strPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        /// <summary>
        /// Requests an icon handle in shinfo.hIcon; it is combined with SHGFI_SMALLICON for small
        /// icons.
        /// </summary>
        private const uint SHGFI_ICON = 0x100;
        /// <summary>
        /// Zero, so asking for the large icon adds no bit and the shell's default large size is
        /// used.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x0;
        /// <summary>
        /// Added to SHGFI_ICON when any flag other than SHGFI_LARGEICON is passed.
        /// </summary>
        public const uint SHGFI_SMALLICON = 0x0000001;
        /// <summary>
        /// Returns null for a missing file or when the shell returns zero. Icon.FromHandle does not
        /// take ownership of the handle, so shinfo.hIcon has to be released separately, which
        /// DestroyIconInfo allows.
        /// </summary>
        public static Icon SHGetFileInfo(string strPath, uint unIconFlg)
        {
            if (File.Exists(strPath) == false)
            {
                return null;
            }

            Icon iconResult = null;
            IntPtr Result;
            SHFILEINFO shinfo = new SHFILEINFO();
            try
            {
            if(unIconFlg == SHGFI_LARGEICON)
            {//■大サイズの場合
                // The structure size is measured from the managed layout, so the shell writes no
                // more than the fields declared in SHFILEINFO.
                Result = SHGetFileInfo(strPath, 0, ref shinfo, (UInt32)Marshal.SizeOf(shinfo), SHGFI_ICON);

            }
            else 
            {//■小サイズの場合
                Result = SHGetFileInfo(strPath, 0, ref shinfo, (UInt32)Marshal.SizeOf(shinfo), (SHGFI_ICON | SHGFI_SMALLICON));
            }
            }
            catch (DllNotFoundException)
            {
                // No Windows shell (Mono): the icon associated with the file as System.Drawing gives it.
                return Icon.ExtractAssociatedIcon(strPath);
            }
            // A zero return from SHGetFileInfo means the call failed and hIcon is not set, so no
            // Icon is created.
            if (Result != IntPtr.Zero)
            {
                iconResult = Icon.FromHandle(shinfo.hIcon);
            }
            else
            {
                iconResult = null;
            }

            return iconResult;
        }

        /// <summary>
        /// ハンドル消し
        /// </summary>
        /// <param name="hIcon"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern int DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Returns DestroyIcon's result, where non-zero means the handle was released.
        /// </summary>
        public static int DestroyIconInfo(IntPtr hIcon)
        {
            try
            {
                return DestroyIcon(hIcon);
            }
            catch (DllNotFoundException)
            {
                // No user32 (Mono): nothing native was handed out, nothing is released.
                return 0;
            }
        }

        // 関連づけを取得
        [DllImport("Shlwapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 AssocQueryString(
                                                        EAssocf eAssocf, 
                                                        EAssocStr eAssocStr, 
                                                        String pszAssoc, 
                                                        String pszExtra, 
                                                        [Out] System.Text.StringBuilder pszOut, 
                                                        [In][Out]ref UInt32 pcchOut
                                                     );

        /// <summary>
        /// 関連付け解決
        /// </summary>
        /// <param name="strDocType"></param>
        /// <param name="strBuffer"></param>
        /// <returns></returns>
        public static bool GetAssociation(string strDocType,out string strBuffer)
        {
            // Two-call pattern: the first call has no buffer and only reports the required length
            // in cOut, the second fills a buffer of that size.
            strBuffer = "";
            uint cOut = 0;
            try
            {
                // The native return code is not inspected; the method relies only on cOut being
                // set to a positive length.
                AssocQueryString(EAssocf.VERIFY, EAssocStr.EXECUTABLE, strDocType, null, null, ref cOut);
                if (0 >= cOut) return false;
                System.Text.StringBuilder strApp = new StringBuilder((int)cOut);
                AssocQueryString(EAssocf.VERIFY, EAssocStr.EXECUTABLE, strDocType, null, strApp, ref cOut);
                // A zero length after the second call is treated as no associated program; any
                // exception, such as a missing Shlwapi, also returns false.
                if (0 >= cOut) return false;
                strBuffer = strApp.ToString();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion ■テーマ系

        #region ■XML系

        /// <summary>
        /// 指定パスor指定XMLの特定のタグを元に見るだけで、指定したエレメントの有無を確認
        /// ※見るだけだけど、XMLの中身がおかしければ、
        /// ※WritePublicTemplate()でエラーが発生するように変更した。
        /// </summary>
        /// <param name="strPathXml">指定パスor指定XMLBAND(不要)</param>
        /// <param name="strXPath">確認するエレメント名(指定しているパスの形で書く。3段階目のみの指定も可能)</param>
        /// <returns></returns>
        public static bool CheckStartElementByXPath(string strPathXml, string strXPath, bool fShowMessageBox)
        {
            // Checks only the first elements of the document in order, e.g. with "root/items/item"
            // the first three start tags must be root, items and item.
            bool fResult = false;
            XmlReader r = null;
            List<string> strElements = null;
            
            try
            {
                //エレメント名を分割
                strElements = new List<string>(strXPath.Split('/'));

                //検索文字列なしは、問答無用で失敗
                if (0 >= strElements.Count) return false;

                //XML中身に基づく読み込み
                r = XmlReader.Create(strPathXml);
            
                //指定パス下の検索文字列の検索
                int i = 0;
            
                // Every element start is compared with the next expected name, regardless of
                // nesting, so any differing element on the way ends the search with false.
                while (r.Read())
                {
                    if (XmlNodeType.Element == r.NodeType)
                    {
                        // Name comparison is case-sensitive; an empty strXPath gives [""], which
                        // no element name matches.
                        if (r.Name.CompareTo(strElements[i]) != 0) 
                        {
                            //絶対ヒットないので、見つからない扱い
                            return false;
                        }

                        // i moves forward only on a match; reaching the last expected name sets
                        // true, and running out of nodes first leaves false.
                        if (strElements.Count - 1 > i)
                        {
                            //次からのエレメントを探す
                            i++;
                        }
                        else
                        {
                            //最後原のエレメントが見つかったので終了
                            fResult = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unreadable or malformed XML ends here with false.
                fResult = false;
                if (!fShowMessageBox)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(String.Format("XMLファイルの解析で例外が発生しました。\r\n\r\n{0}",
                                                            ex.Message), "エラー");
                }
            }
            finally
            {
                // The reader is closed in every path, including the early returns inside the loop.
                if (r != null)
                {
                    r.Close();
                }
            }

            return fResult;
        }
        #endregion ■XML系
        
        #region ■環境系

        /// <summary>
        /// ファイルサイズ取得_MB
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public static long GetFileSize_MB(string strFilePath)
        {
            long lSize = 0;

            try
            {
                FileInfo objFileInfo = new FileInfo(strFilePath);

                // Integer division truncates, so a 1.9 MB file gives 1 and anything under 1 MB
                // gives 0.
                lSize = objFileInfo.Length / 1024 / 1024;
            }
            catch
            {
                // -1 marks a failure such as a missing file, because FileInfo.Length throws when
                // the file does not exist.
                return -1;
            }

            return lSize;
        }

        /// <summary>
        /// テンプレートファイルのパスから、
        /// 配布範囲単位で使用する「全体」で一意に定まるパスを取得
        /// </summary>
        /// <param name="strTargetDataFilePath"></param>
        /// <param name="strUniVirPath"></param>
        /// <returns></returns>
        public static bool GetPublicFileUniVirPath(
                                                    string strTargetDataFilePath, 
                                                    ulong ulGroupID,
                                                    out string strUniVirPath
                                                  )
        {
            // Lower-case form by default so that paths differing only in case map to the same key.
            return GetPublicFileUniVirPath(strTargetDataFilePath, ulGroupID, true, out strUniVirPath);
        }

        /// <summary>
        /// テンプレートファイルのパスから、
        /// 配布範囲単位で使用する「全体」で一意に定まるパスを取得
        /// </summary>
        /// <param name="strTargetDataFilePath"></param>
        /// <param name="fToLower"></param>
        /// <param name="strUniVirPath"></param>
        /// <returns></returns>
        public static bool GetPublicFileUniVirPath(
                                                    string strTargetDataFilePath, 
                                                    ulong ulGroupID, 
                                                    bool fToLower, 
                                                    out string strUniVirPath
                                                  )
        {
            // Result is false with a null out value when the path is null or contains no
            // separator.
            bool fResult = false;

            strUniVirPath = null;

            if (strTargetDataFilePath != null)
            {
                //最初に出現する区切り文字のパスインデックスを取得
                int nIndex = strTargetDataFilePath.IndexOfAny(PUBLICPATH_DELIMITER);

                // The text before the first separator is replaced by the numeric group ID, e.g.
                // "GroupA\Sub\File.xml" with ID 12 gives "12\sub\file.xml"; lower-casing is done
                // before the split, so the ID is unaffected.
                if (0 <= nIndex)
                {
                    //最初に出現する区切り文字以降の文字数を取得
                    int nLength = (strTargetDataFilePath.Length - nIndex);

                    if (fToLower)
                    {
                        strTargetDataFilePath = strTargetDataFilePath.ToLower();
                    }

                    //グループID＋区切り文字以降の文節を返す
                    strUniVirPath = ulGroupID.ToString() + strTargetDataFilePath.Substring(nIndex, nLength);

                    fResult = true;
                }
            }

            return fResult;
        }

        /// <summary>
        /// テンプレートファイルのパスから仮想的なサーバー上でのパスを取得
        /// </summary>
        /// <param name="strTargetDataFilePath"></param>
        /// <param name="strVirPath"></param>
        /// <returns></returns>
        public static bool GetPublicFileVirPath(
                                                string strTargetDataFilePath, 
                                                string strGroupName,
                                                out string strVirPath
                                               )
        {
            bool fResult = false;

            strVirPath = null;

            if (strTargetDataFilePath != null)
            {
                //最初に出現する区切り文字のパスインデックスを取得
                int nIndex = strTargetDataFilePath.IndexOfAny(PUBLICPATH_DELIMITER);

                if (0 <= nIndex)
                {
                    //最初に出現する区切り文字以降の文字数を取得
                    int nLength = (strTargetDataFilePath.Length - nIndex);

                    // The first segment is replaced by strGroupName with case kept, e.g.
                    // "GroupA\Sub\a.xml" with "Sales" gives "Sales\Sub\a.xml".
                    strVirPath = strGroupName + strTargetDataFilePath.Substring(nIndex, nLength);

                    fResult = true;
                }
            }

            return fResult;
        }

        /// <summary>
        /// テンプレートファイルのパスからグループ名(区分)のみを取得
        /// </summary>
        /// <param name="strTargetDataFilePath"></param>
        /// <param name="strGroupName"></param>
        /// <returns></returns>
        public static bool GetPublicFileGroupName(
                                                  string strTargetDataFilePath,
                                                  out string strGroupName
                                                 )
        {
            bool fResult = false;

            strGroupName = null;

            if (strTargetDataFilePath != null)
            {
                //最初に出現する区切り文字のパスインデックスを取得
                int nIndex = strTargetDataFilePath.IndexOfAny(PUBLICPATH_DELIMITER);

                if (0 <= nIndex)
                {
                    // Returns the text before the first separator, e.g. "GroupA/Sub/a.xml" gives
                    // "GroupA"; a path starting with a separator gives "".
                    strGroupName = strTargetDataFilePath.Substring(0, nIndex);

                    fResult = true;
                }
            }

            return fResult;
        }
        #endregion ■環境系

        #region ■文書編集環境系

        /// <summary>
        /// 規定のブラウザの実行ファイルパスを取得する処理
        /// </summary>
        /// <param name="strBrowserExePath">規定のブラウザの実行ファイルパス格納用</param>
        /// <returns>処理結果(true：成功、false：失敗)</returns>
        public static bool GetDefaultBrowserExePath(out string strBrowserExePath)
        {
            bool fResult = false;
            string strDefaultFilePath = string.Empty;

            strBrowserExePath = string.Empty;

            // The executable is taken from the http protocol's open command and accepted only if
            // that file exists.
            strDefaultFilePath = GetDefaultExePath(@"http\shell\open\command");
            //■存在確認して…
            if (File.Exists(strDefaultFilePath) == true)
            {
                strBrowserExePath = strDefaultFilePath; //■実行パスを入力し
                fResult = true;                         //■成功
            }

            //■戻り値
            return fResult;
        }

        /// <summary>
        /// 規定のメーラーの実行ファイルパスを取得する処理
        /// </summary>
        /// <param name="strMailerExePath">規定のメーラーの実行ファイルパス格納用</param>
        /// <returns>処理結果(true：成功、false：失敗)</returns>
        public static bool GetDefaultMailerExePath(out string strMailerExePath)
        {
            bool fResult = false;
            string strDefaultFilePath = string.Empty;

            strMailerExePath = string.Empty;

            // Same as the browser lookup, but for the mailto protocol's open command.
            strDefaultFilePath = GetDefaultExePath(@"mailto\shell\open\command");
            //■存在確認して…
            if (File.Exists(strDefaultFilePath) == true)
            {
                strMailerExePath = strDefaultFilePath;  //■実行パスを入力し
                fResult = true;                         //■成功
            }

            //■戻り値
            return fResult;
        }

        /// <summary>
        /// 既定値の実行ファイルパスを取得する処理
        /// </summary>
        /// <param name="strKeyPath">レジストリにあるキー</param>
        /// <returns>既定値の実行ファイルパス</returns>
        private static string GetDefaultExePath(string strKeyPath)
        {
            string strBuffer = string.Empty;
            string strResult = string.Empty;

            // The default value of the key under classes root is read; a failed read or a blank
            // value gives "".
            if (CRegistry.GetClassesRootValue(strKeyPath, string.Empty, out strBuffer) == false)
            {
                return string.Empty;
            }

            strBuffer = strBuffer.Trim();

            if (strBuffer.Length == 0)
            {
                return string.Empty;
            }

            // A quoted command yields the text inside the first pair of quotes, e.g.
            // "\"C:\Apps\browser.exe\" \"%1\"" gives "C:\Apps\browser.exe"; an opening quote
            // without a closing one gives "".
            if (strBuffer[0] == '\"')
            {
                int nTemp = strBuffer.IndexOf('\"', 1);
                if (nTemp != -1)
                {
                    strResult = strBuffer.Substring(1, nTemp - 1);
                }
            }
            else
            {
                // An unquoted command is cut at the first space, so "C:\app.exe %1" gives
                // "C:\app.exe", but an unquoted path containing spaces is also cut there.
                int nTemp = strBuffer.IndexOf(' ');
                if (nTemp != -1)
                {
                    strResult = strBuffer.Substring(0, nTemp);
                }
                else
                {
                    strResult = strBuffer;
                }
            }

            return strResult;
        }

        #endregion ■文書編集環境系

        #region ■データベースの

        #region ■サーバーのみ使用の物

        /// <summary>
        /// 指定したUserIDのレジストリにエンコードしたパスワードを保存する処理
        /// </summary>
        /// <param name="ulID">UserID</param>
        /// <param name="strPassword">保存するパスワード情報</param>
        /// <returns>処理結果(true:成功、false:失敗)</returns>
        public static bool SavePassword(ulong ulID, string strPassword)
        {
            // The user ID is first formatted with FORMAT_VALUE_PASSWORD and encrypted into the
            // value name; the password is encrypted only when non-empty, so an empty password is
            // stored as "". Any failed encryption returns false without writing.
            bool fResult = false;
            string strValue = "";
            string strPW = "";

            //■登録するキー名がエンコードされていたら成功…
            if (CCommon.EncryptStringOfAES(string.Format(FORMAT_VALUE_PASSWORD, ulID), 
                                             ENCRYPTION_KEY_CUserInfo, 
                                             ref strValue
                                          ) == true)
            {
                //■PW値が空(null or "")の場合、strPWは空になるので、
                if (
                    (string.IsNullOrEmpty(strPassword) == true) 
                    || (CCommon.EncryptStringOfAES(strPassword, 
                                                  ENCRYPTION_KEY_CUserInfo,
                                                  ref strPW) == true)
                   )
                {
                    //■登録処理…
                    fResult = CRegistry.SetLocalMachineValue(REG_KEY_PASSWORD,
                                                             strValue,
                                                             strPW
                                                            );
                }
            }

            return fResult;
        }
        #endregion ■サーバーのみ使用の物

        #endregion ■データベースの
        #region ■Logging関連

        /// <summary>
        /// サーバ(Logdユーザのみ)のTCPチャンネル接続先URI(=tcp:// + サーバ名 + : + ポート番号 + / + サーバ単位機能名)
        /// </summary>
        /// <returns>URI</returns>
        public static string GetLoggingTcpURI()
        {
            string strHostName = "";
            string strServerUniqueName = "";
            int nPort = 0;
            string strURI = "";
            try
            {
                //■サーバー名の取得
                strHostName = Dns.GetHostName();
                //■リモーティングに必要なポートの取得
                if (GetLoggingTcpPort(out nPort) == false) 
                {
                    //取れなかった場合はデフォルトを使用
                    nPort = CCommonNum.REG_DEF_PortNum_Logging;
                }
                //■リモーティングに必要なURIの取得
                if (GetLoggingTcpURI(out strServerUniqueName) == false) 
                {
                    //取れなかった場合はデフォルトを使用
                    strServerUniqueName = TCP_URI_NAMELOGING;
                }
                //■URIの生成
                strURI = string.Format("{0}://{1}:{2}/{3}", TCP_NAME, strHostName, nPort, strServerUniqueName);
                //■結果をアプリケーションログに出力
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME,
                                                        null,
                                                        EventLogEntryType.Information,
                                                        string.Format("■URI\r\n{0}",
                                                                      strURI),
                                                        0,
                                                        0
                                                       );

            }
            catch (Exception ex)
            {
                //■エラーをアプリケーションログに出力し、処理続行
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME,
                                                        null,
                                                        EventLogEntryType.Error,//■ログの種類に注意
                                                        string.Format("■ホスト名\r\n{0}\r\n" +
                                                                      "■ポート番号\r\n{1}\r\n" +
                                                                      "■URI\r\n{2}\r\n" +
                                                                      "■例外メッセージ\r\n{3}",
                                                                      strHostName,
                                                                      nPort,
                                                                      strURI,
                                                                      CEventLog.MakeExceptionMessage(ex)),
                                                        0,
                                                        0
                                                       );
            }

            // After a caught exception the result is whatever had been built, usually "", so
            // callers should check for an empty URI.
            return strURI;
        }

        /// <summary>
        /// TCPチャネル接続先の取得
        /// </summary>
        /// <returns>ポート番号</returns>
        public static bool GetLoggingTcpPort(out int nPort)
        {
            nPort = 0;

            // A missing "Port" value falls back to CCommonNum.REG_DEF_PortNum_Logging, so this
            // method returns true in every case.
            if (CRegistry.GetLocalMachineValue(REG_KEY_LOGGING_TCP, "Port", out nPort) == false)
            {
                nPort = CCommonNum.REG_DEF_PortNum_Logging;
            }

            return true;
        }

        /// <summary>
        /// TCP通信ポートのレジストリ登録
        /// </summary>
        /// <param name="nPort"></param>
        /// <returns></returns>
        public static bool SetLoggingTcpPort(int nPort)
        {
            // Writes the port to the same value that GetLoggingTcpPort reads.
            return CRegistry.SetLocalMachineValue(REG_KEY_LOGGING_TCP, "Port", nPort);
        }

        /// <summary>
        /// TCPチャネルURIの取得
        /// </summary>
        /// <returns></returns>
        public static bool GetLoggingTcpURI(out string strURI)
        {
            strURI = "";

            // A missing "URI" value falls back to TCP_URI_NAMELOGING, so true is always returned.
            if (CRegistry.GetLocalMachineValue(REG_KEY_LOGGING_TCP, "URI", out strURI) == false)
            {
                strURI = TCP_URI_NAMELOGING;
            }

            return true;
        }

        /// <summary>
        /// クライアント(Logdユーザのみ)のIPCチャンネル接続先URI(=ipc:// + ポート名 + / + サーバ単位機能名)
        /// </summary>
        /// <returns>URI</returns>
        public static string GetLoggingIpcURI()
        {
            string strPortName = "";
            string strServerUniqueName = "";
            string strURI = "";
            //■IPCチャネルPort名の取得
            strPortName = IPC_PORT_NAME;
            //■リモーティングに必要なURIの取得
            if (GetLoggingIpcURI(out strServerUniqueName) == false) 
            {
                //取れなかった場合はデフォルトを使用
                strServerUniqueName = IPC_URI_NAMELOGING;
            }
            //■URIの生成
            strURI = string.Format("{0}://{1}/{2}", IPC_NAME, strPortName, strServerUniqueName);

            return strURI;
        }

        /// <summary>
        /// IPCチャネルURIの取得
        /// </summary>
        /// <returns></returns>
        public static bool GetLoggingIpcURI(out string strURI)
        {
            strURI = "";

            // A missing "URI" value falls back to IPC_URI_NAMELOGING, so true is always returned.
            if (CRegistry.GetLocalMachineValue(REG_KEY_LOGGING_IPC, "URI", out strURI) == false)
            {
                strURI = IPC_URI_NAMELOGING;
            }

            return true;
        }

        /// <summary>
        /// クライアントのログファイルを解析サーバーへアップロードする処理
        /// </summary>
        /// <param name="strURL">解析サーバーのURL</param>
        /// <param name="strPathLog">対象ファイルのフルパス</param>
        /// <returns>
        /// true：成功
        /// false：失敗
        /// </returns>
        public static bool UploadClientLog(string strURL, string strPathLog, int nTimeout)
        {
            // A missing log file returns false without any network call.
            if (File.Exists(strPathLog) == true)
            {
                string strResult = "";

                //■Webクライアント エレメント構築
                WebClient web = new WebClient();
                // Expect: 100-Continue ヘッダ出力禁止（サーバーが100Continueに対応していない場合、ヘッダが2つ飛ぶ）
                ServicePointManager.FindServicePoint(strURL, WebRequest.DefaultWebProxy).Expect100Continue = false;

                //■初回プロキシ認証失敗時に使用する認証情報
                bool fFirstTry = false;
                // Saved proxy credentials, when present, are used once after the first
                // proxy-authentication failure, before the user is asked.
                string strAccount = "";
                string strPassword = "";

                if (CAccountSettingDlg.ReadAccountInfo(CAccountSettingDlg.EAccountSettingDlgMode.PROXY_ACCOUNT, out strAccount, out strPassword) == true)
                {
                    fFirstTry = true;
                }

                // nTryCount counts dialog-supplied credentials and grows only when the user
                // presses OK, so at most three dialogs are shown before the loop stops retrying.
                int nTryCount = 1;
                bool fRetry = false;

                do
                {
                fRetry = false;
                try
                {
                    //■アップロード結果値を入力
                    byte[] rev = web.UploadFile(strURL, strPathLog);
                    // The server's reply is decoded as ASCII; success is judged below by the
                    // presence of "ok" in it.
                    strResult = Encoding.ASCII.GetString(rev);
                }
                catch (WebException ex)
                {
                    // Protocol errors other than 407, a cancelled dialog, or the dialog limit all
                    // leave fRetry false, end the loop with an empty reply, and return false;
                    // other WebException kinds are rethrown to the caller.
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        if (((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                        {
                            if (fFirstTry == true)
                            {
                                //■プロキシサーバーの認証に失敗したので、保存済みの認証資格情報をWebRequestに設定する
                                WebRequest.DefaultWebProxy.Credentials = new NetworkCredential(strAccount, strPassword);
                                // DefaultWebProxy is process-wide, so these credentials stay in
                                // effect for later requests in the process.
                                fRetry = true;
                                //■初回フル認証挑戦周回をオフにして、2打目へ行かないように

                                fFirstTry = false;
                            }
                            else
                            {
                                //■3回連続プロキシ認証失敗の場合は、認証失敗と想定して、
                                //■ダイアログを表示しない
                                if (nTryCount <= 3)
                                {
                                    //■自ダイアログを使用して認証
                                    DialogResult DiaRet = DialogResult.None;
                                    using (CAccountSettingDlg dlgAccountSetting = new CAccountSettingDlg(CAccountSettingDlg.EAccountSettingDlgMode.PROXY_ACCOUNT))
                                    {
                                        dlgAccountSetting.StartPosition = FormStartPosition.CenterScreen;
                                        dlgAccountSetting.Account = "";
                                        dlgAccountSetting.Password = "";
                                        dlgAccountSetting.PasswordConfirm = "";
                                        DiaRet = dlgAccountSetting.ShowDialog();

                                        if (DialogResult.OK == DiaRet)
                                        {
                                            //■入力された認証資格情報をWebRequestに設定する
                                            WebRequest.DefaultWebProxy.Credentials = new NetworkCredential(
                                                                                                           dlgAccountSetting.Account,
                                                                                                           dlgAccountSetting.Password
                                                                                                          );
                                            nTryCount++;
                                            fRetry = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
                } while (fRetry == true);
                
                // Case-insensitive substring test, so any reply containing "ok", such as "OK" or
                // "token", counts as success.
                if (strResult.ToLower().IndexOf("ok") >= 0)
                {
                    return true;
                }

            }

            return false;
        }

        #endregion ■Logging関連
        /// <summary>
        /// パスのチェックを行う
        /// def UnitTest #17066
        /// </summary>
        /// <param strPath="チェック対象のパス"></param>
        /// <param fExceptQuotation="ダブルコーテーションを無視するか"></param>
        /// <returns></returns>
        public static bool IsValidPath(string strPath, bool fExceptQuotation)
        {
            // Null input throws when quote checking is on, because the length of the null result
            // is read.
            bool fResult = false;

            string strRemoveDoubleQuotation = RemoveDoubleQuotation(strPath);
            // With fExceptQuotation false, a quote at either end makes the path invalid; with
            // true, the quotes are stripped and the rest is checked.
            if (!fExceptQuotation && strRemoveDoubleQuotation.Length != strPath.Length)
            {
                //ダブルコーテーションを無視せず、文字配列のlengthの差分がある場合はアウト
                fResult = false;
            }
            else if (string.IsNullOrEmpty(strRemoveDoubleQuotation))
            {
                fResult = false;
            }
            else
            {
                try
                {
                    // The file name itself is not used; the path is treated as valid unless
                    // Path.GetFileName throws on it.
                    string strFileName = Path.GetFileName(strRemoveDoubleQuotation);
                    fResult = true;
                }
                catch (Exception)
                {
                    fResult = false;
                }

            }

            return fResult;
        }

    }
}
