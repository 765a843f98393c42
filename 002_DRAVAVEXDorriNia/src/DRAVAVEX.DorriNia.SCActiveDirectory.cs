/*
 * Wraps Win32 logon and local-group calls plus an LDAP user search. LogonUser does a network logon
 * through advapi32 and reports the Win32 error code on failure. One overload closes the token at
 * once, acting as a bare credential check. The other hands the token to the caller for IsAdmin and
 * GetLocalGroups, and the caller must later release it with CloseActiveDirectoryHandle.
 * GetActiveDirectoryInfo binds to an LDAP path with the given credentials and searches the subtree
 * for the user by sAMAccountName.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace DRAVAVEX.DorriNia
{
    public static class SCActiveDirectory
    {
        /// <summary>
        /// Windows logon provider and logon type values: the default provider and the network logon
        /// type.
        /// </summary>
        const int LOGON32_PROVIDER_DEFAULT = 0;
        const int LOGON32_LOGON_NETWORK = 3;

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool LogonUser(String lpszUsername, String lpszDomain, String lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public extern static bool CloseHandle(IntPtr handle);

        [DllImport("Netapi32.dll", SetLastError = true)]
        public static extern int NetUserGetLocalGroups(
            [MarshalAs(UnmanagedType.LPWStr)] string servername,    // サーバー名
            [MarshalAs(UnmanagedType.LPWStr)] string username,      // ユーザー名
            int level,                                              // 情報レベル
            int flags,                                              // オプション
            out IntPtr bufptr,                                      // 受信バッファ
            int prefmaxlen,                                         // 最大長
            out int entriesread,                                    // メンバの数
            out int totalentries                                    // すべてのメンバの数
        );

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        public extern static bool NetApiBufferFree(IntPtr handle);

        public static bool LogonUser(string UserName, string DomainName, string Password, out int nErrorCode)
        {
            IntPtr ActiveDirectoryHandle = IntPtr.Zero;
            nErrorCode = 0;
            // Overload resolution picks the managed wrapper below, not the extern, because this
            // argument list ends with ref IntPtr and out int.
            bool rc = LogonUser(UserName, DomainName, Password, ref ActiveDirectoryHandle, out nErrorCode);
            // The token is closed whether or not the logon succeeded; on failure it is still zero.
            CloseHandle(ActiveDirectoryHandle);

            return rc;
        }

        public static bool LogonUser(string UserName, string DomainName, string Password, ref IntPtr ActiveDirectoryHandle, out int nErrorCode)
        {
            nErrorCode = 0;
            // SetLastError on the import is what lets GetLastWin32Error return the logon failure
            // code.
            bool rc = LogonUser(UserName, DomainName, Password, LOGON32_LOGON_NETWORK, LOGON32_PROVIDER_DEFAULT, ref ActiveDirectoryHandle);
            if (!rc)
            {
                // ログオンに失敗した場合はエラーコードを返す
                nErrorCode = Marshal.GetLastWin32Error();
            }

            return rc;
        }

        public static void CloseActiveDirectoryHandle(IntPtr ActiveDirectoryHandle)
        {
            CloseHandle(ActiveDirectoryHandle);
        }

        /// <summary>
        /// Native layout of a level-0 local group entry: a single pointer to a wide string,
        /// marshaled as a Unicode string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct LOCALGROUP_USERS_INFO_0
        {
            public string groupname;
        }

        public static bool GetLocalGroups(string UserName, IntPtr ActiveDirectoryHandle, List<string> LocalGroupNameList)
        {
            bool ret = false;
            int entriesread;
            int totalentries;
            IntPtr outbuf;

            // ユーザーアカウントのローカル グループ メンバーシップを返す。
            NetUserGetLocalGroups(null, UserName, 0, 0, out outbuf, 1024, out entriesread, out totalentries);

            if (entriesread > 0)
            {
                // The caller's list is cleared only when at least one group came back; with zero
                // entries it is left untouched and false is returned.
                LocalGroupNameList.Clear();
                LOCALGROUP_USERS_INFO_0[] lgrpi0 = new LOCALGROUP_USERS_INFO_0[entriesread];
                IntPtr iter = outbuf;
                for (int i = 0; i < entriesread; i++)
                {
                    lgrpi0[i] = (LOCALGROUP_USERS_INFO_0)Marshal.PtrToStructure(iter, typeof(LOCALGROUP_USERS_INFO_0));
                    // Steps one entry forward by the struct's size, which is one pointer: 8 bytes
                    // in a 64-bit process, so entry 2 starts at offset 16.
                    iter = (IntPtr)((long)iter + Marshal.SizeOf(typeof(LOCALGROUP_USERS_INFO_0)));
                    LocalGroupNameList.Add(lgrpi0[i].groupname);
                }
                // バッファ解放
                NetApiBufferFree(outbuf);
                ret = true;
            }

            return ret;
        }

        public static bool IsAdmin(IntPtr ActiveDirectoryHandle)
        {
            bool ret = false;
            // Administrator 権限を持っている場合は true を返す。
            if (new WindowsPrincipal(new WindowsIdentity(ActiveDirectoryHandle)).IsInRole(WindowsBuiltInRole.Administrator))
            {
                ret = true;
            }

            return ret;
        }

        public static bool GetActiveDirectoryInfo(string strLDAP, string strUserName, string strPassword)
        {
            bool ret = false;

            // DirectoryEntry binds lazily, so bad credentials or a bad path surface as exceptions
            // from FindAll, not here.
            using (var rootEntry = new DirectoryEntry(@strLDAP, @"" + strUserName, @"" + strPassword))
            {
                using (var searcher = new DirectorySearcher(rootEntry))
                {
                    searcher.SearchScope = SearchScope.Subtree;

                    string ldapFilter = "(&(objectClass=user)(sAMAccountName={0}))";
                    // The user name goes into the filter as given; with the name set to user1, the
                    // filter matches user objects whose sAMAccountName is user1.
                    searcher.Filter = string.Format(ldapFilter, strUserName);

                    foreach (SearchResult result in searcher.FindAll())
                    {
                        // Path is the ADsPath of the matching directory entry.
                        string path = result.Path.ToString(); //見つけたユーザのパスが取れる。
                    }
                }
            }

            return ret;
        }
    }
}
