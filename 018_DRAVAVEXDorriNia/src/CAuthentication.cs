/*
 * Checks a user name and password either against an in-memory user table or through a Windows
 * domain logon, choosing the path from MODE, which starts as DATANATURE. CanAuthentication is the
 * entry point and hands back whichever error code the chosen path sets. SetUserTable must be
 * called before table checks can find anyone; it copies the given dictionary, so later changes to
 * the caller's dictionary are not seen. Table reads lock on the dictionary field, and the two
 * GetUserInfo overloads look users up by name or by ID.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public class CAuthentication
    {
        public enum EMode
        {
            DATANATURE = 0,
            ACTIVE_DIRECTORY,
        };

        public enum EResult
        {
            ADMIN_OK = 0,
            USER_OK,
            OTHER_OK,
            ERROR
        }

        /// <summary>
        /// Keyed by user ID; replaced as a whole by SetUserTable.
        /// </summary>
        private Dictionary<ulong, CUserInfo> m_UserInfo = new Dictionary<ulong, CUserInfo>();

        public EMode MODE { get; set; }

        /// <summary>
        /// Only read in ACTIVE_DIRECTORY mode, where it is passed to the domain logon.
        /// </summary>
        public string DomainName { get; set; }

        public CAuthentication()
        {
            MODE = EMode.DATANATURE;
        }

        public bool CanAuthentication(string UserName, string Password, out int nErrorCode)
        {
            bool bRet = false;
            nErrorCode = 0;
            // A mode outside both cases returns false with error code 0.
            switch (MODE)
            {
                case EMode.DATANATURE:
                    bRet = DataNatureAuthentication(UserName, Password, out nErrorCode);
                    break;

                case EMode.ACTIVE_DIRECTORY:
                    bRet = ActiveDirectoryAuthentication(UserName, DomainName, Password, out nErrorCode);
                    break;

                default:
                    break;
            }
            return bRet;
        }

        public bool ActiveDirectoryAuthentication(string UserName, string DomainName, string Password, out int nLastError)
        {
            bool bRet = false;
            nLastError = 0;
            IntPtr hToken = IntPtr.Zero;
            try
            {
                // Any exception from the logon call is swallowed, so the method then returns
                // false.
                bRet = SCActiveDirectory.LogonUser(UserName, DomainName, Password, out nLastError);
            }
            catch
            {
            }

            return bRet;

        }

        public bool DataNatureAuthentication(string UserName, string Password, out int nErrorCode)
        {
            bool bAuthentication = false;
            // Error codes: -1 before the scan, 0 on a match, -2 when no entry matches (an empty
            // table included), -3 when the scan throws, for instance on a null user name.
            nErrorCode = -1;
            lock (m_UserInfo)
            {
                try
                {
                    foreach (CUserInfo cUserInfo in m_UserInfo.Values)
                    {
                        // Name comparison ignores case but password comparison is exact; e.g.
                        // "Admin"/"pw" matches a stored "admin"/"pw" but not "admin"/"PW".
                        if (UserName.ToLower() == cUserInfo.Name.ToLower() &&
                            Password == cUserInfo.Password)
                        {
                            bAuthentication = true;
                            nErrorCode = 0;
                            break;
                        }
                    }
                    if (!bAuthentication)
                    {
                        nErrorCode = -2;
                    }
                }
                catch (Exception)
                {
                    nErrorCode = -3;
                }
            }
            return bAuthentication;
        }

        public void SetUserTable(Dictionary<ulong, CUserInfo> UserTable)
        {
            lock (m_UserInfo)
            {
                m_UserInfo.Clear();
                m_UserInfo = new Dictionary<ulong, CUserInfo>(UserTable);
            }
        }

        public bool GetUserInfo(string UserName, out CUserInfo cUserTable)
        {
            bool bRet = false;
            cUserTable = null;
            lock (m_UserInfo)
            {
                // Linear scan on the lower-cased name; the first matching entry found is returned.
                foreach (CUserInfo cUserInfo in m_UserInfo.Values)
                {
                    if (UserName.ToLower() == cUserInfo.Name.ToLower())
                    {
                        cUserTable = cUserInfo;
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }

        public bool GetUserInfo(UInt64 UserID, out CUserInfo cUserTable)
        {
            bool bRet = false;
            cUserTable = null;
            lock (m_UserInfo)
            {
                // Direct key lookup; an unknown ID gives false and a null user.
                if (m_UserInfo.ContainsKey(UserID))
                {
                    cUserTable = m_UserInfo[UserID];
                    bRet = true;
                }
            }
            return bRet;
        }
    }
}
