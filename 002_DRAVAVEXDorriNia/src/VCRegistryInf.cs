/*
 * Wraps one named registry value so callers can read, write and delete it through a single stored
 * value name, optionally suffixed with a two-digit index. The constructor copies the root
 * selector, subkey selector and value name from a CRegistryInf. Each public call then resolves the
 * subkey path afresh through SCRegistryInf.GetRegistrySubKeyName, opens the key, does one
 * operation and closes the key in a finally block. Reads use a read-only open, while writes and
 * deletes go through CreateSubKey. Failures are reported as false or null rather than thrown.
 */
using System;
using Microsoft.Win32;

namespace DRAVAVEX.DorriNia
{
    abstract class VCRegistryInf
    {
        /// <summary>
        /// Value name followed by the number padded to at least two digits: name "Item" with 3
        /// gives "Item03", with 12 gives "Item12", and with 123 gives "Item123".
        /// </summary>
        const string REGISTORY_MULTI_FORMAT = "{0}{1:D2}";

        #region 變數、屬性

        private SCRegistryInf.ERootkey m_ERootkeyType;
        private SCRegistryInf.ESubKeyName m_ESubkeyNameType;
        /// <summary>
        /// Name of the value inside the subkey, used as is or as the prefix for numbered values.
        /// </summary>
        private String m_strKeyName;

        #endregion

        #region Constructor
        /// <summary>
        /// Copies the three settings once. Only the subkey name is looked up again on each call, so
        /// a changed path is picked up later but a changed root or value name is not.
        /// </summary>
        protected VCRegistryInf(CRegistryInf cRegistryinf)
        {
            m_ERootkeyType = cRegistryinf.eERootkeyType;
            m_ESubkeyNameType = cRegistryinf.eSubKeyNameType;
            m_strKeyName = cRegistryinf.strKeyName;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Get Registory Subkey Name
        /// </summary>
        public String GetSubKeyName()
        {
            //隨時獲得最新 Registory SubKeyName
            return SCRegistryInf.GetRegistrySubKeyName(m_ESubkeyNameType);
        }

        /// <summary>
        /// Get Open Subkey
        /// </summary>
        private RegistryKey GetOpenSubKey()
        {
            String strSubKeyName = GetSubKeyName();

            try
            {
                // OpenSubKey opens the key read-only and yields null when the subkey does not
                // exist, so null here means "nothing to read" as well as failure.
                if (SCRegistryInf.ERootkey.ROOTKEY_CURRENT_USER == m_ERootkeyType)
                {
                    return Registry.CurrentUser.OpenSubKey(strSubKeyName);
                }
                else if (SCRegistryInf.ERootkey.ROOTKEY_LOCAL_MACHINE == m_ERootkeyType)
                {
                    return Registry.LocalMachine.OpenSubKey(strSubKeyName);
                }
                else
                {
                    // A root type other than the two handled ones yields no key, so reads return
                    // null.
                    return null;
                }
            }
            catch (Exception)
            {
                // Exceptions such as denied access are folded into null, so callers need only one
                // check.
                return null;
            }
        }

        /// <summary>
        /// Get Create or Open Subkey
        /// </summary>
        private RegistryKey GetCreateSubKey()
        {
            //說明：此方法必須獲得可寫權限

            String strSubKeyName = GetSubKeyName();

            try
            {
                if (SCRegistryInf.ERootkey.ROOTKEY_CURRENT_USER == m_ERootkeyType)
                {
                    return Registry.CurrentUser.CreateSubKey(strSubKeyName);
                }
                else
                {
                    // Any root other than current user, including unrecognized values, is created
                    // or opened under LocalMachine.
                    return Registry.LocalMachine.CreateSubKey(strSubKeyName);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Write Registry
        /// </summary>
        public bool WriteRegistry(Object Value)
        {
            Boolean bRet = true;

            // Write access is needed, so the subkey is created if it is missing; null means it
            // could not be opened or created.
            RegistryKey objSubKey = GetCreateSubKey();

            if (null == objSubKey)
            {
                bRet = false;

                return bRet;
            }

            try
            {
                // The runtime type picks the registry kind: a string is stored as REG_SZ, a string
                // array as REG_MULTI_SZ, and anything else is unboxed as Int32 for REG_DWORD. A
                // boxed long, a byte or a null throws at that cast and is reported as false.
                if (Value is String)
                    objSubKey.SetValue(m_strKeyName, (String)Value);
                else if (Value is String[])
                    objSubKey.SetValue(m_strKeyName, (String[])Value);
                else
                    objSubKey.SetValue(m_strKeyName, (Int32)Value);
            }
            catch (Exception)
            {
                bRet = false;
            }
            finally
            {
                // Closing in finally releases the handle whether or not SetValue succeeded.
                objSubKey.Close();
            }

            return bRet;
        }

        /// <summary>
        /// Write Registry
        /// </summary>
        public bool WriteRegistry(Object Value, int nNumber)
        {
            Boolean bRet = true;

            RegistryKey objSubKey = GetCreateSubKey();

            if (null == objSubKey)
            {
                bRet = false;

                return bRet;
            }

            try
            {
                // For example, nNumber 5 writes the value "<name>05"; otherwise this works like
                // the single-value write.
                string strKeyName = String.Format(REGISTORY_MULTI_FORMAT, m_strKeyName, nNumber);

                if (Value is String)
                    objSubKey.SetValue(strKeyName, (String)Value);
                else if (Value is String[])
                    objSubKey.SetValue(strKeyName, (String[])Value);
                else
                    objSubKey.SetValue(strKeyName, (Int32)Value);
            }
            catch (Exception)
            {
                bRet = false;
            }
            finally
            {
                objSubKey.Close();
            }

            return bRet;
        }

        /// <summary>
        /// Delete Registry
        /// </summary>
        public bool DeleteRegistry()
        {
            Boolean bRet = true;

            // DeleteValue needs a writable key, so this also opens through CreateSubKey; a missing
            // subkey is therefore created empty before the lookup.
            RegistryKey objSubKey = GetCreateSubKey();

            if (null == objSubKey)
            {
                bRet = false;

                return bRet;
            }

            try
            {
                //查詢是否存在Value
                Object objVale = objSubKey.GetValue(m_strKeyName);
                // Checking first avoids the exception DeleteValue throws for an absent value, so
                // deleting a value that is already gone still returns true.
                if (null != objVale)
                {
                    objSubKey.DeleteValue(m_strKeyName);
                }
            }
            catch (Exception)
            {
                bRet = false;
            }
            finally
            {
                objSubKey.Close();
            }

            return bRet;
        }

        /// <summary>
        /// Delete Registry
        /// </summary>
        public bool DeleteRegistry(int nNumber)
        {
            Boolean bRet = true;

            RegistryKey objSubKey = GetCreateSubKey();

            if (null == objSubKey)
            {
                bRet = false;

                return bRet;
            }

            try
            {
                // Uses the same suffix rule as the numbered write, so DeleteRegistry(n) removes
                // exactly what WriteRegistry(value, n) stored.
                string strKeyName = String.Format(REGISTORY_MULTI_FORMAT, m_strKeyName, nNumber);

                //查詢是否存在Value
                Object objVale = objSubKey.GetValue(strKeyName);
                if (null != objVale)
                {
                    objSubKey.DeleteValue(strKeyName);
                }
            }
            catch (Exception)
            {
                bRet = false;
            }
            finally
            {
                objSubKey.Close();
            }

            return bRet;
        }


        /// <summary>
        /// Read Registry
        /// </summary>
        public Object ReadRegistry()
        {
            Object objRetValue = null;

            // The read-only open never creates the subkey. A missing subkey, a missing value and
            // any exception all come back as the same null.
            RegistryKey objSubKey = GetOpenSubKey();

            if (null == objSubKey)
            {
                return objRetValue;
            }

            try
            {
                // GetValue returns a String, String[] or Int32 matching the stored kind, so
                // callers cast the result themselves.
                objRetValue = objSubKey.GetValue(m_strKeyName);
            }
            catch (Exception)
            {
                objRetValue = null;
            }
            finally
            {
                objSubKey.Close();
            }

            return objRetValue;
        }
        /// <summary>
        /// Read Registry
        /// </summary>
        public Object ReadRegistry(int nNumber)
        {
            Object objRetValue = null;

            RegistryKey objSubKey = GetOpenSubKey();

            if (null == objSubKey)
            {
                return objRetValue;
            }

            try
            {
                // For example, index 7 reads "<name>07", mirroring the numbered write.
                string strKeyName = String.Format(REGISTORY_MULTI_FORMAT, m_strKeyName, nNumber);

                objRetValue = objSubKey.GetValue(strKeyName);
            }
            catch (Exception)
            {
                objRetValue = null;
            }
            finally
            {
                objSubKey.Close();
            }

            return objRetValue;
        }
        #endregion
    }
}
