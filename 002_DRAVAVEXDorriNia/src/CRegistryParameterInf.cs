/*
 * Reads and writes application settings from two sources: a parameter manager built from the
 * constructor's string array, or later from a file, and a registry manager. Private template
 * helpers set the lookup order. When a parameter ID is not NONE, the parameter source is tried
 * first and the registry ID is the fallback, and a registry numeric result of int.MaxValue counts
 * as "no value". Public getters pass one ID pair to a template and turn the raw int or string into
 * bools, enums, defaults or clamped ranges. Public setters write only to the registry, encoding
 * bools and enums as fixed integer codes. A few values (the data count and the PDF passwords) are
 * AES-encrypted before storage and decrypted on read, and list-like settings use numbered registry
 * slots starting at 1.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// The class keeps no cached copies of any setting: every getter queries its managers again, so
    /// a value written by a setter is what the next registry-backed getter for the same ID sees,
    /// unless a parameter for that setting overrides it.
    /// </summary>
    public class CRegistryParameterInf
    {
        /// <summary>
        /// Built from the constructor's string array. SetParameterFile replaces it with one built
        /// from a file, and every later parameter-first lookup then uses the new source.
        /// </summary>
        private CParameterMngr cParameterMngr;
        /// <summary>
        /// The only store written by the Set methods. Getters fall back to it when no parameter ID
        /// is given or the parameter source has nothing usable.
        /// </summary>
        private CRegistryMngr cRegistryMngr;
        /// <summary>
        /// Key text for encrypting the data count. GetDataCount and SetDataCount pass the same text
        /// as a literal, so any change to the key has to be made in both places and here.
        /// </summary>
        private const string STR_DATACOUNT_KEY = "@DataNatureSmart@DataCount@";
        /// <summary>
        /// Key text for PDF owner passwords. The Default and User owner-password getters and
        /// setters pass identical literals, and the text used to read must match the text used to
        /// write.
        /// </summary>
        private const string STR_PDF_OWNER_KEY = "@DataNatureSmart@Pdf@Owner@";
        /// <summary>
        /// Key text for PDF user passwords. It is kept in step with the literals passed by the
        /// Default and User user-password getters and setters.
        /// </summary>
        private const string STR_PDF_USER_KEY = "@DataNatureSmart@Pdf@User@";

        /// <summary>
        /// Creates both managers right away, so every getter and setter can use them without null
        /// checks. The parameter manager interprets strParameters, and the registry manager takes
        /// no arguments.
        /// </summary>
        public CRegistryParameterInf(string[] strParameters)
        {
            this.cParameterMngr = new CParameterMngr(strParameters);
            this.cRegistryMngr = new CRegistryMngr();
        }

        /// <summary>
        /// Fills strOutMultiString from the registry only when no parameter ID is given. The flag
        /// is true whenever either ID is not NONE, so a true result does not guarantee a non-null
        /// array. Both IDs NONE gives false and null.
        /// </summary>
        private bool GetMultiStringTemplate(SCParameterInf.EParameterID eParameterID, SCRegistryInf.ERegistryID eRegistryID, out string[] strOutMultiString)
        {
            bool flag = false;
            strOutMultiString = null;
            if (eParameterID != SCParameterInf.EParameterID.PARAMETER_ID_NONE)
            {
                flag = true;
            }
            else if (eRegistryID != SCRegistryInf.ERegistryID.REGISTRY_ID_NONE)
            {
                strOutMultiString = this.cRegistryMngr.GetMultiStringValue(eRegistryID);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Same ID selection as the overload above, but reads the numbered slot nNumber of the
        /// registry value. Callers number slots from 1, as GetProgramRegisterInfo and
        /// GetRecentFilePath do with i + 1.
        /// </summary>
        private bool GetMultiStringTemplate(SCParameterInf.EParameterID eParameterID, SCRegistryInf.ERegistryID eRegistryID, int nNumber, out string[] strOutMultiString)
        {
            bool flag = false;
            strOutMultiString = null;
            if (eParameterID != SCParameterInf.EParameterID.PARAMETER_ID_NONE)
            {
                flag = true;
            }
            else if (eRegistryID != SCRegistryInf.ERegistryID.REGISTRY_ID_NONE)
            {
                strOutMultiString = this.cRegistryMngr.GetMultiStringValue(eRegistryID, nNumber);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// The central numeric lookup behind most getters. If a parameter ID is given and the
        /// parameter source has text for it, int.Parse decides: success returns that number with
        /// true. A parse failure, or missing parameter text, hands over to the registry ID.
        /// Example: parameter text "12" gives 12 and true; parameter text "x" with registry ID NONE
        /// gives 0 and false.
        /// </summary>
        private bool GetNumericTemplate(SCParameterInf.EParameterID eParameterID, SCRegistryInf.ERegistryID eRegistryID, out int nOutNumeric)
        {
            bool flag = false;
            string strOutString = null;
            // Starting at 0 means every false return leaves 0, which callers that ignore the flag
            // then use as the value.
            nOutNumeric = 0;
            if ((eParameterID != SCParameterInf.EParameterID.PARAMETER_ID_NONE) && this.cParameterMngr.GetStringValue(eParameterID, out strOutString))
            {
                try
                {
                    // int.Parse throws on text that is not a whole number, such as "12px", and on
                    // numbers beyond int's range, such as "3000000000". Both cases land in the
                    // catch below.
                    nOutNumeric = int.Parse(strOutString);
                    flag = true;
                }
                catch
                {
                    // A parameter that fails to parse is treated like a missing one: the registry
                    // value, if a registry ID is given, is used instead.
                    if (eRegistryID != SCRegistryInf.ERegistryID.REGISTRY_ID_NONE)
                    {
                        nOutNumeric = this.cRegistryMngr.GetNumericValue(eRegistryID);
                        // GetNumericValue returns int.MaxValue when it has no value
                        // to give. This code treats that as "no value", resets the output to 0 and
                        // reports false.
                        if (int.MaxValue == nOutNumeric)
                        {
                            nOutNumeric = 0;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                }
                // Returning here keeps the registry lookup below from running a second time after
                // the catch has already tried it.
                return flag;
            }
            // Reached when the parameter ID is NONE or the parameter source reported no text for
            // it.
            if (eRegistryID != SCRegistryInf.ERegistryID.REGISTRY_ID_NONE)
            {
                nOutNumeric = this.cRegistryMngr.GetNumericValue(eRegistryID);
                if (int.MaxValue == nOutNumeric)
                {
                    nOutNumeric = 0;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// String lookup with the same order: the parameter source first, then the registry. The
        /// flag is true when the parameter source supplied a string, or whenever a registry ID is
        /// given, whatever the registry manager returns. So registry-backed string getters report
        /// true even for an absent value, and callers that care check the string itself. Both IDs
        /// NONE gives null and false.
        /// </summary>
        private bool GetStringTemplate(SCParameterInf.EParameterID eParameterID, SCRegistryInf.ERegistryID eRegistryID, out string strOutString)
        {
            bool flag = false;
            strOutString = null;
            // Short-circuit order matters: with a NONE parameter ID the parameter source is never
            // queried.
            if ((eParameterID == SCParameterInf.EParameterID.PARAMETER_ID_NONE) || !this.cParameterMngr.GetStringValue(eParameterID, out strOutString))
            {
                if (eRegistryID != SCRegistryInf.ERegistryID.REGISTRY_ID_NONE)
                {
                    // Whatever the registry manager returns, including an empty string, is passed
                    // through unchanged.
                    strOutString = this.cRegistryMngr.GetStringValue(eRegistryID);
                    flag = true;
                }
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Reads the Company value from a fixed local-machine key through CRegistry. A failed read
        /// is turned into an empty string, so callers never need to test for null.
        /// </summary>
        public string GeClientCompany()
        {
            string strOutString = "";
            if (!CRegistry.GetLocalMachineValue(@"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\", "Company", out strOutString))
            {
                // Overwrites whatever the failed call left in the out variable, so the result is
                // always a usable empty string.
                strOutString = "";
            }
            return strOutString;
        }

        /// <summary>
        /// The version text comes from an uninstall entry whose subkey depends on
        /// CCommon.IsX64Process. If DisplayVersion cannot be read there, the file version of the
        /// running executable is returned instead, so there is always some version text.
        /// </summary>
        public static string GeClientRevision()
        {
            string strOutString = "";
            string regSubKeyName = "";
            if (CCommon.IsX64Process())
            {
                regSubKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{5FFC2A77-EF8D-4074-A8DC-319CDD029804}";
            }
            else
            {
                regSubKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{D58693D1-E0AB-42B4-AA65-B063073E672C}";
            }
            // A successful read returns the registry text as stored, without parsing it as a
            // version number.
            if (!CRegistry.GetLocalMachineValue(regSubKeyName, "DisplayVersion", out strOutString))
            {
                // Fallback: FileVersionInfo for Application.ExecutablePath gives the version
                // resource of the running executable.
                strOutString = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion.ToString();
            }
            return strOutString;
        }

        /// <summary>
        /// Static like GeClientRevision, so it can be called without constructing the managers. It
        /// reads Serial from the same local-machine key used for Company and User, and returns an
        /// empty string on failure.
        /// </summary>
        public static string GeClientSerial()
        {
            string strOutString = "";
            if (!CRegistry.GetLocalMachineValue(@"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\", "Serial", out strOutString))
            {
                strOutString = "";
            }
            return strOutString;
        }

        /// <summary>
        /// Reads User from the same fixed local-machine key as GeClientCompany and GeClientSerial,
        /// and returns an empty string when the value cannot be read.
        /// </summary>
        public string GeClientUser()
        {
            string strOutString = "";
            if (!CRegistry.GetLocalMachineValue(@"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\", "User", out strOutString))
            {
                strOutString = "";
            }
            return strOutString;
        }

        /// <summary>
        /// Parameter-only because the registry ID is NONE. A missing or non-numeric parameter gives
        /// 0 and false, with no stored fallback.
        /// </summary>
        public bool GetAutoExe(out int nAutoExe)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_AUTOEXE, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nAutoExe);
        }

        /// <summary>
        /// Registry-only string, so the flag is true even when nothing is stored. SetBtnMenuIconRow
        /// writes the same registry ID, and the text is returned exactly as stored.
        /// </summary>
        public bool GetBtnMenuIconRow(out string strBtnMenuIconRow)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_BTNMENUICONROW, out strBtnMenuIconRow);
        }

        /// <summary>
        /// Registry-only string paired with SetBtnToolBarDisplay. Its format is left to callers;
        /// this class neither parses nor checks it.
        /// </summary>
        public bool GetBtnToolBarDisplay(out string strBtnToolBarDisplay)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_BUTTON, out strBtnToolBarDisplay);
        }

        /// <summary>
        /// Reads a signed int and casts it to uint in an unchecked context, so a stored -1 arrives
        /// as 4294967295. A missing value gives 0 and false.
        /// </summary>
        public bool GetConnectFrequency(out uint unConnectFrequency)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CONNECTFREQUENCY, out nOutNumeric);
            unConnectFrequency = (uint) nOutNumeric;
            return numericTemplate;
        }

        /// <summary>
        /// Always returns true. Only a stored 1 gives HostName; 0, any other number or a missing
        /// value gives IPAddress. SetConnectKind writes the matching 1 or 0.
        /// </summary>
        public bool GetConnectKind(out EConnectKind eConnectKind)
        {
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CONNECTKIND, out nOutNumeric) && (1 == nOutNumeric))
            {
                eConnectKind = EConnectKind.HostName;
            }
            else
            {
                eConnectKind = EConnectKind.IPAddress;
            }
            return true;
        }

        /// <summary>
        /// Always returns true. Only a stored 1 gives client mode; anything else, including a
        /// missing value, gives standalone mode. SetConnectMode writes the matching codes.
        /// </summary>
        public bool GetConnectMode(out EConnectMode eConnectMode)
        {
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CONNECTMODE, out nOutNumeric) && (1 == nOutNumeric))
            {
                eConnectMode = EConnectMode.CONNECT_CLIENTMODE;
            }
            else
            {
                eConnectMode = EConnectMode.CONNECT_STANDMODE;
            }
            return true;
        }

        /// <summary>
        /// The registry holds the count as AES-encrypted text. An empty or null string skips
        /// decryption and returns 0 with the template's flag, which is true. Otherwise the text is
        /// decrypted with the data count key and parsed as uint. Any exception from decryption or
        /// parsing, including a negative or non-numeric plaintext, gives 0 and false. SetDataCount
        /// writes this format.
        /// </summary>
        public bool GetDataCount(out uint unDataCount)
        {
            string strOutString;
            bool stringTemplate = this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_ROOT_DATACOUNT, out strOutString);
            // Set before the try so that an exception in decryption or parsing leaves 0 rather
            // than an unassigned value.
            unDataCount = 0;
            if (stringTemplate && !string.IsNullOrEmpty(strOutString))
            {
                try
                {
                    string toDecrypt = SCEncryptionencrypt.DecryptStringOfAES(strOutString, "@DataNatureSmart@DataCount@");
                    unDataCount = uint.Parse(toDecrypt);
                }
                catch
                {
                    // A failure to decrypt or parse turns an earlier true into false, so callers
                    // can tell a stored but unreadable value apart from a valid count.
                    stringTemplate = false;
                }
            }
            return stringTemplate;
        }

        /// <summary>
        /// Registry-only. When no value is stored, nBundleDay becomes 0x63, which is 99, while the
        /// method still returns false, so callers get a usable number either way. SetBundleDay
        /// writes this ID.
        /// </summary>
        public bool GetBundleDay(out int nBundleDay)
        {
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_BUNDLEDAY, out nBundleDay);
            if (!numericTemplate)
            {
                nBundleDay = 0x63;
            }
            return numericTemplate;
        }

        /// <summary>
        /// One of the few strings with both sources: a data directory parameter overrides the
        /// registry value written by SetDataFolder. The flag is true when either source was
        /// consulted.
        /// </summary>
        public bool GetDataFolder(out string strDataFolder)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_DATA_DIR, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATAFOLDER, out strDataFolder);
        }

        /// <summary>
        /// Produces a zero-based data row that lies after the item row from GetItemStartRow, which
        /// is also zero-based. Without a data start parameter, the row right after the item row is
        /// used. With one, the 1-based parameter is made zero-based and then moved to item row + 1
        /// if it would overlap the item row. Always returns true.
        /// </summary>
        public bool GetDataStartRow(out int nDataStartRow)
        {
            int nOutNumeric;
            bool exist = false;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_DATASTARTROW, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nDataStartRow);
            // Called before the branch because both paths compare against the item row. It is
            // zero-based and defaults to 0 when the item start parameter is missing.
            this.GetItemStartRow(out nOutNumeric);
            if (!numericTemplate)
            {
                // Example: no data start parameter and an item start parameter of 3 gives item row
                // 2, so the data row is 3.
                nDataStartRow = nOutNumeric + 1;
                return true;
            }
            // Converts the 1-based parameter to the same zero-based numbering as the item row.
            nDataStartRow--;
            // Item-name presence decides whether a data row equal to the item row counts as a
            // clash. A missing item-name parameter counts as present.
            this.GetExistItemName(out exist);
            if (exist)
            {
                // Example: item start 1 gives row 0; data start 1 gives row 0; with item names
                // present 0 <= 0 holds, so the data row becomes 1.
                if (nDataStartRow <= nOutNumeric)
                {
                    nDataStartRow = nOutNumeric + 1;
                }
            }
            else if (nDataStartRow < nOutNumeric)
            {
                nDataStartRow = nOutNumeric + 1;
            }
            return true;
        }

        /// <summary>
        /// Registry-only numeric value written by SetDataStructSplitHeight. It returns false with 0
        /// when nothing is stored, so callers can keep a layout default.
        /// </summary>
        public bool GetDataStructSplitHeight(out int nValue)
        {
            bool flag = false;
            nValue = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_HEIGHT, out nValue) && (nValue != int.MaxValue))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// A missing value becomes 1 before the enum cast while false is still returned. A stored
        /// integer is cast to the enum without checking that it names a member.
        /// SetDayOfTheWeekOfStartDuringWeek stores the enum's integer value.
        /// </summary>
        public bool GetDayOfTheWeekOfStartDuringWeek(out CImportHelper.EDaysOfTheWeek EDay)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DAYOFTHEWEEKOFSTART, out nOutNumeric);
            if (!numericTemplate)
            {
                nOutNumeric = 1;
            }
            EDay = (CImportHelper.EDaysOfTheWeek) nOutNumeric;
            return numericTemplate;
        }

        /// <summary>
        /// Registry-only string written by SetConnectUserName. The flag is always true, so an empty
        /// or absent value has to be detected from the string.
        /// </summary>
        public bool GetConnectUserName(out string strConnectUserName)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CONNECT_USERNAME, out strConnectUserName);
        }

        /// <summary>
        /// Registry-only string paired with SetCrossMenuIconRow, returned as stored with a true
        /// flag.
        /// </summary>
        public bool GetCrossMenuIconRow(out string strCrossMenuIconRow)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CROSSMENUICONROW, out strCrossMenuIconRow);
        }

        /// <summary>
        /// Registry-only string paired with SetCrossToolBarDisplay, returned as stored with a true
        /// flag.
        /// </summary>
        public bool GetCrossToolBarDisplay(out string strCrossToolBarDisplay)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_CROSS, out strCrossToolBarDisplay);
        }

        /// <summary>
        /// Registry-only string paired with SetCripMenuIconRow, returned as stored with a true
        /// flag.
        /// </summary>
        public bool GetCripMenuIconRow(out string strCripMenuIconRow)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CRIPMENUICONROW, out strCripMenuIconRow);
        }

        /// <summary>
        /// Registry-only string paired with SetDataStructMenuIconRow, returned as stored with a
        /// true flag.
        /// </summary>
        public bool GetDataStructMenuIconRow(out string strDataStructMenuIconRow)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATASTRUCTMENUICONROW, out strDataStructMenuIconRow);
        }

        /// <summary>
        /// Registry-only string paired with SetDataStructToolBarDisplay, returned as stored with a
        /// true flag.
        /// </summary>
        public bool GetDataStructToolBarDisplay(out string strDataStructToolBarDisplay)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_DATASTRUCT, out strDataStructToolBarDisplay);
        }

        /// <summary>
        /// Registry-only count returned unchanged; 0 and false when absent. SetDateDelayCount
        /// writes it without any range check.
        /// </summary>
        public bool GetDateDelayCount(out int cnDateDelay)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATEDELAYCOUNT, out cnDateDelay);
        }

        /// <summary>
        /// Any nonzero stored value means enabled. A missing value gives false for both the output
        /// and the return. SetDateDelayEnable stores 1 or 0.
        /// </summary>
        public bool GetDateDelayEnable(out bool fDateDelayEnable)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATEDELAYENABLE, out nOutNumeric);
            fDateDelayEnable = nOutNumeric != 0;
            return numericTemplate;
        }

        /// <summary>
        /// Decodes the string written by SetDateDelayExceptForWeek: one character per array index,
        /// with "1" meaning true and any other character false. Example: "0100000" sets index 1
        /// true and indexes 0 and 2 to 6 false. The caller supplies the array and must size it to
        /// at least the string length. Entries past the end of the string keep their old values,
        /// and nothing is changed when the stored string is null.
        /// </summary>
        public bool GetDateDelayExceptForWeek(ref bool[] farExceptWeeks)
        {
            string strOutString;
            bool stringTemplate = this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATEDELAYEXCEPTFORWEEK, out strOutString);
            if (stringTemplate && (strOutString != null))
            {
                for (int i = 0; i < strOutString.Length; i++)
                {
                    // Compares the single character at position i with "1"; a result of 0 means
                    // they are equal.
                    farExceptWeeks[i] = string.Compare(strOutString, i, "1", 0, 1) == 0;
                }
            }
            return stringTemplate;
        }

        /// <summary>
        /// A stored 0 or a missing value means ascending; any other number means descending.
        /// SetDefaultBtnAscOrder writes 0 for ascending and 1 otherwise, so the two agree.
        /// </summary>
        public bool GetDefaultBtnAscOrder(out bool fAscOrder)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTBTNASCORDER, out nOutNumeric);
            if (!numericTemplate)
            {
                nOutNumeric = 0;
            }
            fAscOrder = nOutNumeric == 0;
            return numericTemplate;
        }

        /// <summary>
        /// A missing value becomes 0 before the cast. Stored numbers are cast to the enum without
        /// checking they name a member. SetDefaultBtnOrderType writes the enum's integer value.
        /// </summary>
        public bool GetDefaultBtnOrderType(out CImportHelper.EDefaultBtnOrderType EBtnOrderType)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTBTNORDERTYPE, out nOutNumeric);
            if (!numericTemplate)
            {
                nOutNumeric = 0;
            }
            EBtnOrderType = (CImportHelper.EDefaultBtnOrderType) nOutNumeric;
            return numericTemplate;
        }

        /// <summary>
        /// The Default Clip, Excel, Html and Text getters from here on are registry-only wrappers.
        /// The numeric ones return 0 and false when the registry manager reports no value; the
        /// string ones return true whatever is stored. Set methods further down write the same
        /// registry IDs.
        /// </summary>
        public bool GetDefaultClipCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionCooperationColCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionCooperationColCount(out int nColCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLCOUNT, out nColCount);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionCooperationRowCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionCooperationRowCount(out int nRowCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWCOUNT, out nRowCount);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionCooperationRowName; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionCooperationRowName(out int nRowName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWNAME, out nRowName);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// The getter's name repeats "Option", but it reads the same registry ID that
        /// SetDefaultClipCrossOptionCooperationColName writes.
        /// </summary>
        public bool GetDefaultClipCrossOptionOptionCooperationColName(out int nColName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLNAME, out nColName);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossRange; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipCrossRange(out int nRange)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_RANGE, out nRange);
        }

        /// <summary>
        /// Written by SetDefaultClipCrossUseDefault. The number is returned unchanged rather than
        /// turned into a bool, so callers decide how to read it.
        /// </summary>
        public bool GetDefaultClipCrossUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Start of the Default Clip List group, which has key count, key position and mode values
        /// that the cross group lacks. This one is written by SetDefaultClipListExcludeSameData.
        /// </summary>
        public bool GetDefaultClipListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipListOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionCooperationKeyCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipListOptionCooperationKeyCount(out int nKeyCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYCOUNT, out nKeyCount);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionCooperationKeyPos; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipListOptionCooperationKeyPos(out int nKeyPos)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYPOS, out nKeyPos);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionCooperationMode; the mode number is returned
        /// unchanged.
        /// </summary>
        public bool GetDefaultClipListOptionCooperationMode(out int nMode)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_MODE, out nMode);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipListOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultClipListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultClipListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetDefaultClipListUseDefault; the raw number is returned unchanged.
        /// </summary>
        public bool GetDefaultClipListUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Registry-only string written by SetDefaultEmptyValueName. The flag is true even when
        /// nothing is stored.
        /// </summary>
        public bool GetDefaultEmptyValueName(out string strDefaultEmptyValueName)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTEMPTYVALUENAME, out strDefaultEmptyValueName);
        }

        /// <summary>
        /// Reads the cross-table column name setting of the Excel group, despite the shorter method
        /// name. SetDefaultExcelColumnName writes the same ID.
        /// </summary>
        public bool GetDefaultExcelColumnName(out int nExcelColumnName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_COLUMN_NAME, out nExcelColumnName);
        }

        /// <summary>
        /// Start of the Default Excel Cross group, which adds double-quotation, template, export
        /// kind and start cell values to the clip set. This one is written by
        /// SetDefaultExcelCrossContinuousDisplayData.
        /// </summary>
        public bool GetDefaultExcelCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// String setting, so the flag is true even when no template path is stored; check the
        /// string for null or empty before use.
        /// </summary>
        public bool GetDefaultExcelCrossExcelTemplate(out string strExcelTemplate)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXCELTEMPLATE, out strExcelTemplate);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossExportKind; the kind number is returned without mapping
        /// to an enum.
        /// </summary>
        public bool GetDefaultExcelCrossExportKind(out int nExportKind)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXPORTKIND, out nExportKind);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionCooperationColCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionCooperationColCount(out int nColCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLCOUNT, out nColCount);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionCooperationRowCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionCooperationRowCount(out int nRowCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWCOUNT, out nRowCount);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionCooperationRowName; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionCooperationRowName(out int nRowName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWNAME, out nRowName);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Pairs with SetDefaultExcelCrossOptionCooperationColName even though the getter name
        /// repeats "Option".
        /// </summary>
        public bool GetDefaultExcelCrossOptionOptionCooperationColName(out int nColName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLNAME, out nColName);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossRange; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelCrossRange(out int nRange)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_RANGE, out nRange);
        }

        /// <summary>
        /// String setting, so the flag stays true even when no start cell is stored. The cell text
        /// is returned as stored without validation.
        /// </summary>
        public bool GetDefaultExcelCrossStartCell(out string strStartCell)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_STARTCELL, out strStartCell);
        }

        /// <summary>
        /// Written by SetDefaultExcelCrossUseDefault; the raw number is returned.
        /// </summary>
        public bool GetDefaultExcelCrossUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Start of the Default Excel List group. This one is written by
        /// SetDefaultExcelListDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// Reads the Excel list template string written by SetDefaultExcelListExcelTemplate; the
        /// flag is true even when nothing is stored.
        /// </summary>
        public bool GetDefaultExcelListExcelTemplate(out string strDefaultEmptyValueName)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCELTEMPLATE, out strDefaultEmptyValueName);
        }

        /// <summary>
        /// Written by SetDefaultExcelListExcludeSameData; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetDefaultExcelListExportKind; the kind number is returned unchanged.
        /// </summary>
        public bool GetDefaultExcelListExportKind(out int nExportKind)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXPORTKIND, out nExportKind);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionCooperationKeyCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionCooperationKeyCount(out int nKeyCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYCOUNT, out nKeyCount);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionCooperationKeyPos; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionCooperationKeyPos(out int nKeyPos)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYPOS, out nKeyPos);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionCooperationMode; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionCooperationMode(out int nMode)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_MODE, out nMode);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultExcelListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultExcelListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// String setting; the flag stays true without a stored start cell, so check the string.
        /// </summary>
        public bool GetDefaultExcelListStartCell(out string strStartCell)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_STARTCELL, out strStartCell);
        }

        /// <summary>
        /// Written by SetDefaultExcelListUseDefault; the raw number is returned.
        /// </summary>
        public bool GetDefaultExcelListUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Start of the Default Html Cross group, which has no range, template or double-quotation
        /// values. This one is written by SetDefaultHtmlCrossContinuousDisplayData.
        /// </summary>
        public bool GetDefaultHtmlCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionCooperationColCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionCooperationColCount(out int nColCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLCOUNT, out nColCount);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionCooperationRowCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionCooperationRowCount(out int nRowCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWCOUNT, out nRowCount);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionCooperationRowName; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionCooperationRowName(out int nRowName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWNAME, out nRowName);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Pairs with SetDefaultHtmlCrossOptionCooperationColName despite the repeated "Option" in
        /// the getter name.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionOptionCooperationColName(out int nColName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLNAME, out nColName);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetDefaultHtmlCrossUseDefault; the raw number is returned.
        /// </summary>
        public bool GetDefaultHtmlCrossUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Start of the Default Html List group, the only default list group with a table scroll
        /// value. This one is written by SetDefaultHtmlListExcludeSameData.
        /// </summary>
        public bool GetDefaultHtmlListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionCooperationKeyCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionCooperationKeyCount(out int nKeyCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYCOUNT, out nKeyCount);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionCooperationKeyPos; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionCooperationKeyPos(out int nKeyPos)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYPOS, out nKeyPos);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionCooperationMode; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionCooperationMode(out int nMode)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_MODE, out nMode);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultHtmlListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListTableScroll. The number is returned unchanged rather than
        /// as a bool.
        /// </summary>
        public bool GetDefaultHtmlListTableScroll(out int nTableScroll)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_TABLESCROLL, out nTableScroll);
        }

        /// <summary>
        /// Written by SetDefaultHtmlListUseDefault; the raw number is returned.
        /// </summary>
        public bool GetDefaultHtmlListUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Default PDF settings. Creator, Keyword, Producer, Subject and Title are strings that
        /// always report true. The Is*, EncryptionKind, PaperSize and UseDefault values are numbers
        /// that report false with 0 when absent. The two passwords are stored encrypted and
        /// decrypted on read.
        /// </summary>
        public bool GetDefaultPdfCreator(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Creator, out strValue);
        }

        /// <summary>
        /// Numeric code stored and returned unchanged by this class; SetDefaultPdfEncryptionKind
        /// writes it.
        /// </summary>
        public bool GetDefaultPdfEncryptionKind(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_EncryptionKind, out nValue);
        }

        /// <summary>
        /// Numeric flag returned as a raw int, not a bool, so callers decide which values count as
        /// on.
        /// </summary>
        public bool GetDefaultPdfIsClipboard(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsClipboard, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetDefaultPdfIsEdit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultPdfIsEdit(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsEdit, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetDefaultPdfIsPrint; 0 and false when absent.
        /// </summary>
        public bool GetDefaultPdfIsPrint(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrint, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetDefaultPdfIsPrintHigh; 0 and false when absent.
        /// </summary>
        public bool GetDefaultPdfIsPrintHigh(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrintHigh, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetDefaultPdfIsPrintLow; 0 and false when absent.
        /// </summary>
        public bool GetDefaultPdfIsPrintLow(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrintLow, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetDefaultPdfIsSecurity; 0 and false when absent.
        /// </summary>
        public bool GetDefaultPdfIsSecurity(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsSecurity, out nValue);
        }

        /// <summary>
        /// String written by SetDefaultPdfKeyword; returned as stored with a true flag.
        /// </summary>
        public bool GetDefaultPdfKeyword(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Keyword, out strValue);
        }

        /// <summary>
        /// Paper size code written by SetDefaultPdfPaperSize; no mapping to an enum is done here.
        /// </summary>
        public bool GetDefaultPdfPaperSize(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_PaperSize, out nValue);
        }

        /// <summary>
        /// Reads the encrypted owner password and decrypts it with the owner key. The template flag
        /// is true whenever the registry ID is set, so decryption is attempted on whatever is
        /// stored. Any exception from the lookup or the decryption leaves strValue empty and
        /// returns false.
        /// </summary>
        public bool GetDefaultPdfPasswordOwner(out string strValue)
        {
            // Set before the try so an exception still leaves a defined empty string for the
            // caller.
            strValue = string.Empty;
            bool flag = false;
            try
            {
                string str;
                flag = this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_PasswordOwner, out str);
                if (flag)
                {
                    strValue = SCEncryptionencrypt.DecryptStringOfAES(str, "@DataNatureSmart@Pdf@Owner@");
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same scheme as the owner password but with the user key, so the user and owner passwords
        /// cannot be swapped in storage without the wrong key being applied.
        /// </summary>
        public bool GetDefaultPdfPasswordUser(out string strValue)
        {
            strValue = string.Empty;
            bool flag = false;
            try
            {
                string str;
                flag = this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_PasswordUser, out str);
                if (flag)
                {
                    strValue = SCEncryptionencrypt.DecryptStringOfAES(str, "@DataNatureSmart@Pdf@User@");
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// String written by SetDefaultPdfProducer; returned as stored with a true flag.
        /// </summary>
        public bool GetDefaultPdfProducer(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Producer, out strValue);
        }

        /// <summary>
        /// String written by SetDefaultPdfSubject; returned as stored with a true flag.
        /// </summary>
        public bool GetDefaultPdfSubject(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Subject, out strValue);
        }

        /// <summary>
        /// String written by SetDefaultPdfTitle; returned as stored with a true flag.
        /// </summary>
        public bool GetDefaultPdfTitle(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Title, out strValue);
        }

        /// <summary>
        /// Raw number written by SetDefaultPdfUseDefault; 0 and false when absent.
        /// </summary>
        public bool GetDefaultPdfUseDefault(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_USEDEFAULT, out nValue);
        }

        /// <summary>
        /// The default DEFSHOWFORM_CROSS is set before the lookup, so a missing value, or a stored
        /// code outside 0 to 3, leaves CROSS. Always returns true. The codes 0 to 3 match both
        /// SetDefaultShowForm and the enum's member values.
        /// </summary>
        public bool GetDefaultShowForm(out EDefaultShowForm eDefaultShowForm)
        {
            int nOutNumeric = 0;
            eDefaultShowForm = EDefaultShowForm.DEFSHOWFORM_CROSS;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTSHOWFORM, out nOutNumeric))
            {
                switch (nOutNumeric)
                {
                    case 0:
                        eDefaultShowForm = EDefaultShowForm.DEFSHOWFORM_BTN;
                        break;

                    case 1:
                        eDefaultShowForm = EDefaultShowForm.DEFSHOWFORM_CROSS;
                        break;

                    case 2:
                        eDefaultShowForm = EDefaultShowForm.DEFSHOWFORM_LIST;
                        break;

                    case 3:
                        eDefaultShowForm = EDefaultShowForm.DEFSHOWFORM_CRIP;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Start of the Default Text Cross group, which mirrors the Excel cross settings except for
        /// the template, export kind and start cell. This one is written by
        /// SetDefaultTextCrossContinuousDisplayData.
        /// </summary>
        public bool GetDefaultTextCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionCooperationColCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionCooperationColCount(out int nColCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLCOUNT, out nColCount);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionCooperationRowCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionCooperationRowCount(out int nRowCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWCOUNT, out nRowCount);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionCooperationRowName; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionCooperationRowName(out int nRowName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWNAME, out nRowName);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Pairs with SetDefaultTextCrossOptionCooperationColName despite the repeated "Option" in
        /// the getter name.
        /// </summary>
        public bool GetDefaultTextCrossOptionOptionCooperationColName(out int nColName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLNAME, out nColName);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossRange; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextCrossRange(out int nRange)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_RANGE, out nRange);
        }

        /// <summary>
        /// Written by SetDefaultTextCrossUseDefault; the raw number is returned.
        /// </summary>
        public bool GetDefaultTextCrossUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Start of the Default Text List group. This one is written by
        /// SetDefaultTextListDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// Written by SetDefaultTextListExcludeSameData; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionCooperationDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionCooperationDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionCooperationKeyCount; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionCooperationKeyCount(out int nKeyCount)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYCOUNT, out nKeyCount);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionCooperationKeyPos; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionCooperationKeyPos(out int nKeyPos)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYPOS, out nKeyPos);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionCooperationMode; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionCooperationMode(out int nMode)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_MODE, out nMode);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionCooperationTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionCooperationTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetDefaultTextListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetDefaultTextListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetDefaultTextListUseDefault; the raw number is returned.
        /// </summary>
        public bool GetDefaultTextListUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Parameter first, then the registry. Only a found 0 hides the logo, so a missing or
        /// unparsable value means display. Always returns true. SetDisplayLogo writes the registry
        /// side only, so a logo parameter still overrides it.
        /// </summary>
        public bool GetDisplayLogo(out bool fDisplayLogo)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_LOGO, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DISPLAYLOGO, out nOutNumeric);
            if (numericTemplate && (nOutNumeric == 0))
            {
                fDisplayLogo = false;
            }
            else
            {
                fDisplayLogo = true;
            }
            return true;
        }

        /// <summary>
        /// Registry-only. Only a stored 0 turns tooltips off, and a missing value means on. Always
        /// returns true. SetDisplayToolTip writes 1 or 0.
        /// </summary>
        public bool GetDisplayToolTip(out bool fDisplayToolTip)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DISPLAYTOOLTIP, out nOutNumeric);
            if (numericTemplate && (nOutNumeric == 0))
            {
                fDisplayToolTip = false;
            }
            else
            {
                fDisplayToolTip = true;
            }
            return true;
        }

        /// <summary>
        /// Registry-only and defaults to true like the tooltip flag: only a stored 0 gives false.
        /// Always returns true.
        /// </summary>
        public bool GetEndMessage(out bool fEndMessage)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_ENDMESSAGE, out nOutNumeric);
            if (numericTemplate && (nOutNumeric == 0))
            {
                fEndMessage = false;
            }
            else
            {
                fEndMessage = true;
            }
            return true;
        }

        /// <summary>
        /// Parameter-only, with no registry fallback. Only a parameter that parses to 0 gives
        /// false, so by default item names are assumed present. Always returns true;
        /// GetDataStartRow relies on this value.
        /// </summary>
        public bool GetExistItemName(out bool fExistItemName)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_EXISTITEMNAME, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nOutNumeric);
            if (numericTemplate && (nOutNumeric == 0))
            {
                fExistItemName = false;
            }
            else
            {
                fExistItemName = true;
            }
            return true;
        }

        /// <summary>
        /// The result is clamped to 256..10000 (MIN_FIELD_LENGTH..MAX_FIELD_LENGTH) even when the parameter is missing.
        /// A missing parameter gives 0, which becomes 256 while false is returned.
        /// </summary>
        public bool GetFieldLength(out int nFieldLength)
        {
            bool flag = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_FILED_LENGTH, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nFieldLength);
            nFieldLength = Math.Max(nFieldLength, CCommonFile.MIN_FIELD_LENGTH);
            nFieldLength = Math.Min(nFieldLength, CCommonFile.MAX_FIELD_LENGTH);
            return flag;
        }

        /// <summary>
        /// Only stored values 0..102 (below SRCFILE_TYPE_ALL) are cast to the file type. Anything else,
        /// including a negative number, falls back to XDSF. The returned flag still reports whether
        /// a value was found.
        /// </summary>
        public bool GetFileFilter(out CImportHelper.ESourceFileType eSourceFileType)
        {
            // nOutNumeric stays 0 when nothing is stored, and 0 passes the range check below, so
            // an absent value yields enum value 0 together with a false return.
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_ROOT_FILE_FILTER, out nOutNumeric);
            if ((0 <= nOutNumeric) && (nOutNumeric < (int)CImportHelper.ESourceFileType.SRCFILE_TYPE_ALL))
            {
                eSourceFileType = (CImportHelper.ESourceFileType) nOutNumeric;
                return numericTemplate;
            }
            eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
            return numericTemplate;
        }

        /// <summary>
        /// Registry-only width written by SetFixFormListWidth; 0 and false when absent.
        /// </summary>
        public bool GetFixFormListWidth(out int nFixFormListWidth)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_FIXFORMLIST_WIDTH, out nFixFormListWidth);
        }

        /// <summary>
        /// Registry-only count written by SetHistoryFileNum; 0 and false when absent. No range
        /// check is applied here.
        /// </summary>
        public bool GetHistoryFileNum(out int nHistoryFileNum)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_HISTORYFILENUM, out nHistoryFileNum);
        }

        /// <summary>
        /// Inverted encoding: a stored 0 means true, while a missing or nonzero value means false.
        /// Always returns true. SetIconTextArrange writes 0 for true to match.
        /// </summary>
        public bool GetIconTextArrange(out bool fIconTextArrange)
        {
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_TEXT_ARRANGE, out nOutNumeric) && (nOutNumeric == 0))
            {
                fIconTextArrange = true;
            }
            else
            {
                fIconTextArrange = false;
            }
            return true;
        }

        /// <summary>
        /// Same inverted encoding as GetIconTextArrange: 0 means text is displayed. A missing value
        /// gives false. Always returns true.
        /// </summary>
        public bool GetIconTextDisplay(out bool fIconTextDisplay)
        {
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_TEXT_DISPLAY, out nOutNumeric) && (nOutNumeric == 0))
            {
                fIconTextDisplay = true;
            }
            else
            {
                fIconTextDisplay = false;
            }
            return true;
        }

        /// <summary>
        /// Returns the setting itself, not a found flag: true only when the registry holds exactly
        /// 1. A missing value or any other number gives false. SetIsMainFormMaximized writes 1 or
        /// 0.
        /// </summary>
        public bool GetIsMainFormMaximized()
        {
            bool flag = false;
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_MAXIMIZED, out nOutNumeric))
            {
                flag = nOutNumeric == 1;
            }
            return flag;
        }

        /// <summary>
        /// Only positive stored values count as true, so a negative number reads as false. The
        /// return reports only whether a value was found.
        /// </summary>
        public bool GetIsSaveConnectUserName(out bool fIsSaveConnectUserName)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_IS_SAVE_CONNECT_USERNAME, out nOutNumeric);
            fIsSaveConnectUserName = 0 < nOutNumeric;
            return numericTemplate;
        }

        /// <summary>
        /// Converts the 1-based parameter to zero-based. A missing parameter is treated as 1,
        /// giving 0. Always returns true, so callers such as GetDataStartRow can use the output
        /// without checking. Example: parameter 3 gives 2, and parameter 0 gives -1.
        /// </summary>
        public bool GetItemStartRow(out int nItemStartRow)
        {
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_ITEMSTARTROW, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nItemStartRow))
            {
                nItemStartRow = 1;
            }
            nItemStartRow--;
            return true;
        }

        /// <summary>
        /// Bypasses the templates and reads the registry manager directly, so the return is true
        /// exactly when a non-null string came back. The ref argument is always overwritten, with
        /// null when nothing is stored.
        /// </summary>
        public bool GetLicenseKeyForClient(ref string strLicenseKey)
        {
            bool flag = false;
            strLicenseKey = this.cRegistryMngr.GetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_CLIENT_LICENSEKEYS_CODE);
            if (strLicenseKey != null)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Clears the caller's list, then reads numbered slots 1, 2, 3 and so on until the registry
        /// manager returns null; the int.MaxValue loop bound is only a ceiling. Returns true when
        /// at least one key was found. Keys stored after an empty slot are not reached.
        /// </summary>
        public bool GetLicenseKeyListForServer(ref List<string> lstLicenseKeys)
        {
            string str = null;
            lstLicenseKeys.Clear();
            for (int i = 0; i < 0x7fffffff; i++)
            {
                str = this.cRegistryMngr.GetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_SERVER_LICENSEKEYS_CODE, i + 1);
                if (str == null)
                {
                    break;
                }
                lstLicenseKeys.Add(str);
            }
            return (lstLicenseKeys.Count > 0);
        }

        /// <summary>
        /// Registry-only string paired with SetListMenuIconRow; true even when nothing is stored.
        /// </summary>
        public bool GetListMenuIconRow(out string strListMenuIconRow)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_LISTMENUICONROW, out strListMenuIconRow);
        }

        /// <summary>
        /// Registry-only string paired with SetListToolBarDisplay; true even when nothing is
        /// stored.
        /// </summary>
        public bool GetListToolBarDisplay(out string strListToolBarDisplay)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_LIST, out strListToolBarDisplay);
        }

        /// <summary>
        /// Reads top, left, height and width in that order and stops at the first missing value,
        /// which stays 0 along with the ones after it. Example: top and left stored but height
        /// missing gives nTop and nLeft set, nHeight and nWidth 0, and false.
        /// SetMainFormShowPosition writes the four IDs.
        /// </summary>
        public bool GetMainFormShowPosition(out int nTop, out int nLeft, out int nHeight, out int nWidth)
        {
            bool flag = true;
            // All four outputs are zeroed first, since the early returns below would otherwise
            // leave later out parameters without a value.
            nTop = nLeft = nHeight = nWidth = 0;
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_TOP, out nTop))
            {
                flag = false;
                return flag;
            }
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_LEFT, out nLeft))
            {
                flag = false;
                return flag;
            }
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_HEIGHT, out nHeight))
            {
                flag = false;
                return flag;
            }
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_WIDTH, out nWidth))
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Registry-only string paired with SetNavigationMenuIconRow; true even when nothing is
        /// stored.
        /// </summary>
        public bool GetNavigationMenuIconRow(out string strNavigationMenuIconRow)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_NAVIGATIONMENUICONROW, out strNavigationMenuIconRow);
        }

        /// <summary>
        /// Parameter-only. It returns false when the parameter source has no password, and nothing
        /// is read from the registry.
        /// </summary>
        public bool GetPassword(out string Password)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_PASSWORD, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out Password);
        }

        /// <summary>
        /// Registry-only numeric value written by SetPortNum. It returns false with 0 when absent;
        /// no port range is checked.
        /// </summary>
        public bool GetPortNum(out int nPortNum)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PORTNUM, out nPortNum);
        }

        /// <summary>
        /// Registry-only splitter position written by SetPreviewSplitPos; 0 and false when absent.
        /// </summary>
        public bool GetPreviewSplitPos(out int nSplitPos)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_PREVIE_SPLITPOS, out nSplitPos);
        }

        /// <summary>
        /// Parameter first, then the registry. An empty or missing result is replaced by the folder
        /// that CCommonFile.GetDneSpecialFolder supplies. The returned flag still reflects the
        /// original lookup, so true can come back with the fallback folder when the stored string
        /// was empty.
        /// </summary>
        public bool GetPrivateFolder(out string strPrivateFolder)
        {
            bool flag = this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_PRIVATEFOLDER, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PRIVATEFOLDER, out strPrivateFolder);
            if (!flag || string.IsNullOrEmpty(strPrivateFolder))
            {
                CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientRootFENTEREX, out strPrivateFolder);
            }
            return flag;
        }

        /// <summary>
        /// Always returns true. The three lists are cleared and then filled in parallel, so index i
        /// in each describes the same entry. Reading stops at the first missing slot, and a slot
        /// without exactly three parts is skipped. nProgramRegNum keeps the stored count even when
        /// fewer entries were added, so callers should use the list counts. Example: count 3 with
        /// slot 2 holding two parts fills the lists from slots 1 and 3.
        /// </summary>
        public bool GetProgramRegisterInfo(out int nProgramRegNum, ref List<string> strProgramRegNameList, ref List<string> strProgramRegExeList, ref List<string> strProgramRegCommandList)
        {
            bool flag = true;
            strProgramRegNameList.Clear();
            strProgramRegExeList.Clear();
            strProgramRegCommandList.Clear();
            string[] strOutMultiString = null;
            // With no stored count, nProgramRegNum is 0 and the loop does not run, leaving all
            // three lists empty.
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PROGRAMREGNUM, out nProgramRegNum))
            {
                for (int i = 0; i < nProgramRegNum; i++)
                {
                    if (!this.GetMultiStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PROGRAMREG, i + 1, out strOutMultiString) || (strOutMultiString == null))
                    {
                        break;
                    }
                    // Each slot stores name, executable and command, in that order, as written by
                    // SetProgramRegisterInfo.
                    if (3 == strOutMultiString.Length)
                    {
                        strProgramRegNameList.Add(strOutMultiString[0]);
                        strProgramRegExeList.Add(strOutMultiString[1]);
                        strProgramRegCommandList.Add(strOutMultiString[2]);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. It reads slots 1 to nRecentFilePathNum
        /// and skips a missing slot instead of stopping. Each CFileHistory receives the slot's
        /// multi-string array as its FileInfo. Always returns true.
        /// </summary>
        public bool GetRecentFilePath(ref List<CFileHistory> RecentFilePathList, int nRecentFilePathNum)
        {
            string[] strOutMultiString = null;
            for (int i = 0; i < nRecentFilePathNum; i++)
            {
                if (this.GetMultiStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_RECENTFILE_RECENTFILEPATH, i + 1, out strOutMultiString) && (strOutMultiString != null))
                {
                    CFileHistory item = new CFileHistory {
                        FileInfo = strOutMultiString
                    };
                    RecentFilePathList.Add(item);
                }
            }
            return true;
        }

        /// <summary>
        /// The result is clamped to 4096..10000000 (MIN_RECORD_LENGTH..MAX_RECORD_LENGTH). A missing parameter
        /// therefore yields 4096 with false.
        /// </summary>
        public bool GetRecordLength(out int nRecordLength)
        {
            bool flag = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_RECORD_LENGTH, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nRecordLength);
            nRecordLength = Math.Max(nRecordLength, CCommonFile.MIN_RECORD_LENGTH);
            nRecordLength = Math.Min(nRecordLength, CCommonFile.MAX_RECORD_LENGTH);
            return flag;
        }

        /// <summary>
        /// Consults no source: the output is always false and the return always true.
        /// </summary>
        public bool GetSendPerformanceFlg(out bool fFlg)
        {
            fFlg = false;
            return true;
        }

        /// <summary>
        /// Same fixed result as GetSendPerformanceFlg; neither the parameter source nor the
        /// registry is read.
        /// </summary>
        public bool GetSendPerformanceFlgOfRegistry(out bool fFlg)
        {
            fFlg = false;
            return true;
        }

        /// <summary>
        /// Registry-only string written by SetServerHost; true even when nothing is stored.
        /// </summary>
        public bool GetServerHost(out string strServerHost)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SERVERHOST, out strServerHost);
        }

        /// <summary>
        /// Registry-only string written by SetServerIPAddress. The text is returned as stored, with
        /// no address parsing.
        /// </summary>
        public bool GetServerIPAddress(out string strServerIPAddress)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SERVERIPADDRESS, out strServerIPAddress);
        }

        /// <summary>
        /// Reads the four bounds in the same stop-at-first-missing order as
        /// GetMainFormShowPosition. The fifth value, the close flag, is read last. If it is
        /// missing, the return becomes false but the bounds already read are kept. A missing or 0
        /// flag leaves fIsCloseProcessPreview false, and any other value sets it true.
        /// </summary>
        public bool GetSourceDataPreviewPos(out int nTop, out int nLeft, out int nHeight, out int nWidth, out bool fIsCloseProcessPreview)
        {
            bool flag = true;
            nTop = nLeft = nHeight = nWidth = 0;
            fIsCloseProcessPreview = false;
            int nOutNumeric = 0;
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_TOP, out nTop))
            {
                flag = false;
                return flag;
            }
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_LEFT, out nLeft))
            {
                flag = false;
                return flag;
            }
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_HEIGHT, out nHeight))
            {
                flag = false;
                return flag;
            }
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_WIDTH, out nWidth))
            {
                flag = false;
                return flag;
            }
            if (!this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_PROCESS_PREVIEW_CLOSE, out nOutNumeric))
            {
                flag = false;
            }
            // This check runs even after the close flag lookup fails, because a failed lookup
            // leaves nOutNumeric 0 and so the output stays false.
            if (nOutNumeric != 0)
            {
                fIsCloseProcessPreview = true;
            }
            return flag;
        }

        /// <summary>
        /// The source path comes only from the parameter source. If a group ID parameter parses and
        /// cPublicFolderXml.ExistPublicFile accepts the path in that group, the path is stored as a
        /// virtual path with its group. Otherwise it is stored as a direct access path. On a true
        /// return exactly one of the two path properties is set; on false the returned
        /// COpenFileInfo is left as constructed.
        /// </summary>
        public bool GetSourceFile(CPublicFolderXml cPublicFolderXml, out COpenFileInfo cOpenFileInfo)
        {
            bool flag = false;
            cOpenFileInfo = new COpenFileInfo();
            string strOutString = null;
            if (this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_SRCFILE, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out strOutString))
            {
                bool flag2 = false;
                flag = true;
                int nOutNumeric = 0;
                // The group ID is cast to ulong. The public-folder check runs only when a group ID
                // parameter parsed; without one, the path goes straight to the access-path branch.
                if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_SRC_GROUP_ID, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nOutNumeric) && cPublicFolderXml.ExistPublicFile(strOutString, (ulong) nOutNumeric))
                {
                    cOpenFileInfo.VirtualFilePath = strOutString;
                    cOpenFileInfo.GroupID = (ulong) nOutNumeric;
                    flag2 = true;
                }
                if (!flag2)
                {
                    cOpenFileInfo.AccessFilePath = strOutString;
                }
            }
            return flag;
        }

        /// <summary>
        /// Resolves the spec file the same way GetSourceFile resolves the source file, using the
        /// spec file and spec group ID parameters.
        /// </summary>
        public bool GetSpecFile(CPublicFolderXml cPublicFolderXml, out COpenFileInfo cOpenFileInfo)
        {
            bool flag = false;
            cOpenFileInfo = new COpenFileInfo();
            string strOutString = null;
            if (this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_SPECFILE, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out strOutString))
            {
                bool flag2 = false;
                flag = true;
                int nOutNumeric = 0;
                if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_SPEC_GROUP_ID, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nOutNumeric) && cPublicFolderXml.ExistPublicFile(strOutString, (ulong) nOutNumeric))
                {
                    cOpenFileInfo.VirtualFilePath = strOutString;
                    cOpenFileInfo.GroupID = (ulong) nOutNumeric;
                    flag2 = true;
                }
                if (!flag2)
                {
                    cOpenFileInfo.AccessFilePath = strOutString;
                }
            }
            return flag;
        }

        /// <summary>
        /// Parameter-only. SRCFILE_TYPE_DEFAULT and false are returned when the parameter is absent
        /// or not numeric. Unlike GetFileFilter, the parsed number is cast with no range check.
        /// </summary>
        public bool GetSourceFileType(out CImportHelper.ESourceFileType eSourceFileType)
        {
            bool flag = false;
            eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_SRC_TYPE, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nOutNumeric))
            {
                flag = true;
                eSourceFileType = (CImportHelper.ESourceFileType) nOutNumeric;
            }
            return flag;
        }

        /// <summary>
        /// Registry-only splitter position written by SetSourceTypeSplitPos; 0 and false when
        /// absent.
        /// </summary>
        public bool GetSourceTypeSplitPos(out int nSplitPos)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SOURCETYPE_SPLITPOS, out nSplitPos);
        }

        /// <summary>
        /// Parameter first, then the registry; true only for a found nonzero value. Always returns
        /// true. GetSrcOnMemFlgOfRegistry skips the parameter, so callers can see the stored
        /// setting apart from a parameter override.
        /// </summary>
        public bool GetSrcOnMemFlg(out bool fFlg)
        {
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_SRC_ONMEM_FLG, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SRC_ONMEMFLG, out nOutNumeric) && (nOutNumeric != 0))
            {
                fFlg = true;
            }
            else
            {
                fFlg = false;
            }
            return true;
        }

        /// <summary>
        /// Registry-only view of the same flag, which SetSrcOnMemFlg writes as 1 or 0. Always
        /// returns true.
        /// </summary>
        public bool GetSrcOnMemFlgOfRegistry(out bool fFlg)
        {
            int nOutNumeric = 0;
            if (this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SRC_ONMEMFLG, out nOutNumeric) && (nOutNumeric != 0))
            {
                fFlg = true;
            }
            else
            {
                fFlg = false;
            }
            return true;
        }

        /// <summary>
        /// Parameter-only. The code order differs from EDefaultShowForm: here 0 is the
        /// data-structure form and 3 the button form. A missing value or a code outside 0 to 3
        /// gives STARTFORM_DATASTRUCT. The return reports only whether a number was parsed.
        /// </summary>
        public bool GetStartForm(out EStartForm eStartForm)
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_STARTFORM, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nOutNumeric);
            eStartForm = EStartForm.STARTFORM_DATASTRUCT;
            if (numericTemplate)
            {
                switch (nOutNumeric)
                {
                    case 0:
                        eStartForm = EStartForm.STARTFORM_DATASTRUCT;
                        break;

                    case 1:
                        eStartForm = EStartForm.STARTFORM_CROSS;
                        break;

                    case 2:
                        eStartForm = EStartForm.STARTFORM_LIST;
                        break;

                    case 3:
                        eStartForm = EStartForm.STARTFORM_BTN;
                        break;
                }
            }
            return numericTemplate;
        }

        /// <summary>
        /// Registry-only. When absent, nStartMonth becomes 4 and false is returned, so callers get
        /// a usable month either way. SetStartMonth writes the value without a range check.
        /// </summary>
        public bool GetStartMonth(out int nStartMonth)
        {
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_STARTMONTH, out nStartMonth);
            if (!numericTemplate)
            {
                nStartMonth = 4;
            }
            return numericTemplate;
        }

        /// <summary>
        /// Parameter-only string; false when the parameter source has no value, and no registry
        /// value exists for it.
        /// </summary>
        public bool GetTargetOfADO(out string strTargetOfADO)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_ADO_TARGET, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out strTargetOfADO);
        }

        /// <summary>
        /// True only when the test-mode parameter is present, numeric and nonzero. There is no
        /// registry fallback, so only the parameters can switch it on.
        /// </summary>
        public bool IsTestMode()
        {
            int nOutNumeric = 0;
            bool numericTemplate = this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_TEST_MODE, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out nOutNumeric);
            if (numericTemplate && (nOutNumeric == 0))
            {
                numericTemplate = false;
            }
            return numericTemplate;
        }

        /// <summary>
        /// Registry-only splitter position written by SetThemeSplitPos; 0 and false when absent.
        /// </summary>
        public bool GetThemeSplitPos(out int nSplitPos)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_THEME_SPLITPOS, out nSplitPos);
        }

        /// <summary>
        /// Start of the User export getters. They are registry-only like the Default ones, but the
        /// User groups have no cooperation values, and only the Html list group has a use-default
        /// value. This one is written by SetUserClipCrossContinuousDisplayData.
        /// </summary>
        public bool GetUserClipCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetUserClipCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserClipCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserClipCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserClipCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserClipCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserClipCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetUserClipCrossRange; 0 and false when absent.
        /// </summary>
        public bool GetUserClipCrossRange(out int nRange)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_RANGE, out nRange);
        }

        /// <summary>
        /// Start of the User Clip List values. This one is written by
        /// SetUserClipListExcludeSameData; 0 and false when absent.
        /// </summary>
        public bool GetUserClipListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetUserClipListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserClipListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserClipListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserClipListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserClipListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserClipListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Reads the user Excel cross column name setting, despite the shorter name;
        /// SetUserExcelColumnName writes it.
        /// </summary>
        public bool GetUserExcelColumnName(out int nExcelColumnName)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_COLUMN_NAME, out nExcelColumnName);
        }

        /// <summary>
        /// Written by SetUserExcelCrossContinuousDisplayData; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetUserExcelCrossDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelCrossDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// String setting; true even when no template is stored, so check the string before use.
        /// </summary>
        public bool GetUserExcelCrossExcelTemplate(out string strExcelTemplate)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_EXCELTEMPLATE, out strExcelTemplate);
        }

        /// <summary>
        /// Written by SetUserExcelCrossExportKind; the kind number is returned unchanged.
        /// </summary>
        public bool GetUserExcelCrossExportKind(out int nExportKind)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_EXPORTKIND, out nExportKind);
        }

        /// <summary>
        /// Written by SetUserExcelCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserExcelCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserExcelCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetUserExcelCrossRange; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelCrossRange(out int nRange)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_RANGE, out nRange);
        }

        /// <summary>
        /// String setting; the flag stays true without a stored start cell.
        /// </summary>
        public bool GetUserExcelCrossStartCell(out string strStartCell)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_STARTCELL, out strStartCell);
        }

        /// <summary>
        /// Start of the User Excel List values. This one is written by
        /// SetUserExcelListDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelListDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// String setting; true even when no template is stored.
        /// </summary>
        public bool GetUserExcelListExcelTemplate(out string strExcelTemplate)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXCELTEMPLATE, out strExcelTemplate);
        }

        /// <summary>
        /// Written by SetUserExcelListExcludeSameData; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetUserExcelListExportKind; the kind number is returned unchanged.
        /// </summary>
        public bool GetUserExcelListExportKind(out int nExportKind)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXPORTKIND, out nExportKind);
        }

        /// <summary>
        /// Written by SetUserExcelListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserExcelListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserExcelListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserExcelListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// String setting; the flag stays true without a stored start cell.
        /// </summary>
        public bool GetUserExcelListStartCell(out string strStartCell)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_STARTCELL, out strStartCell);
        }

        /// <summary>
        /// Start of the User Html values. This one is written by
        /// SetUserHtmlCrossContinuousDisplayData; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetUserHtmlCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserHtmlCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserHtmlCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetUserHtmlListExcludeSameData; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetUserHtmlListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserHtmlListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserHtmlListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserHtmlListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetUserHtmlListTableScroll; the raw number is returned.
        /// </summary>
        public bool GetUserHtmlListTableScroll(out int nTableScroll)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_TABLESCROLL, out nTableScroll);
        }

        /// <summary>
        /// The only User-level use-default getter; SetUserHtmlListUseDefault writes it.
        /// </summary>
        public bool GetUserHtmlListUseDefault(out int nUseDefault)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_USEDEFAULT, out nUseDefault);
        }

        /// <summary>
        /// Parameter-only string, with no registry fallback; false when the parameter source lacks
        /// it.
        /// </summary>
        public bool GetUserName(out string UserName)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_USERNAME, SCRegistryInf.ERegistryID.REGISTRY_ID_NONE, out UserName);
        }

        /// <summary>
        /// Start of the User PDF getters. They follow the same string, number and password scheme
        /// as the Default PDF group, with separate registry IDs. This one is written by
        /// SetUserPdfCreator.
        /// </summary>
        public bool GetUserPdfCreator(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Creator, out strValue);
        }

        /// <summary>
        /// Numeric code written by SetUserPdfEncryptionKind; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfEncryptionKind(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_EncryptionKind, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetUserPdfIsClipboard; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfIsClipboard(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsClipboard, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetUserPdfIsEdit; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfIsEdit(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsEdit, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetUserPdfIsPrint; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfIsPrint(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsPrint, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetUserPdfIsPrintHigh; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfIsPrintHigh(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsPrintHigh, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetUserPdfIsPrintLow; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfIsPrintLow(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsPrintLow, out nValue);
        }

        /// <summary>
        /// Raw int flag written by SetUserPdfIsSecurity; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfIsSecurity(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsSecurity, out nValue);
        }

        /// <summary>
        /// String written by SetUserPdfKeyword; returned as stored with a true flag.
        /// </summary>
        public bool GetUserPdfKeyword(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Keyword, out strValue);
        }

        /// <summary>
        /// Paper size code written by SetUserPdfPaperSize; 0 and false when absent.
        /// </summary>
        public bool GetUserPdfPaperSize(out int nValue)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_PaperSize, out nValue);
        }

        /// <summary>
        /// Decrypts the stored user-level owner password with the same owner key as the default
        /// one. Any exception gives an empty string and false, so callers cannot tell a missing
        /// value from an unreadable one.
        /// </summary>
        public bool GetUserPdfPasswordOwner(out string strValue)
        {
            strValue = string.Empty;
            bool flag = false;
            try
            {
                string str;
                flag = this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_PasswordOwner, out str);
                if (flag)
                {
                    strValue = SCEncryptionencrypt.DecryptStringOfAES(str, "@DataNatureSmart@Pdf@Owner@");
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// User-level user password decrypted with the user key. Any exception gives an empty
        /// string and false.
        /// </summary>
        public bool GetUserPdfPasswordUser(out string strValue)
        {
            strValue = string.Empty;
            bool flag = false;
            try
            {
                string str;
                flag = this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_PasswordUser, out str);
                if (flag)
                {
                    strValue = SCEncryptionencrypt.DecryptStringOfAES(str, "@DataNatureSmart@Pdf@User@");
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// String written by SetUserPdfProducer; returned as stored with a true flag.
        /// </summary>
        public bool GetUserPdfProducer(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Producer, out strValue);
        }

        /// <summary>
        /// String written by SetUserPdfSubject; returned as stored with a true flag.
        /// </summary>
        public bool GetUserPdfSubject(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Subject, out strValue);
        }

        /// <summary>
        /// String written by SetUserPdfTitle; returned as stored with a true flag.
        /// </summary>
        public bool GetUserPdfTitle(out string strValue)
        {
            return this.GetStringTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Title, out strValue);
        }

        /// <summary>
        /// Start of the User Text values. This one is written by
        /// SetUserTextCrossContinuousDisplayData; 0 and false when absent.
        /// </summary>
        public bool GetUserTextCrossContinuousDisplayData(out int nContinuousDisplayData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_CONTINUOUSDISPLAYDATA, out nContinuousDisplayData);
        }

        /// <summary>
        /// Written by SetUserTextCrossDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetUserTextCrossDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// Written by SetUserTextCrossOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserTextCrossOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserTextCrossOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserTextCrossOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserTextCrossOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserTextCrossOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Written by SetUserTextCrossRange; 0 and false when absent.
        /// </summary>
        public bool GetUserTextCrossRange(out int nRange)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_RANGE, out nRange);
        }

        /// <summary>
        /// Written by SetUserTextListDoubleQuotation; 0 and false when absent.
        /// </summary>
        public bool GetUserTextListDoubleQuotation(out int nDoubleQuotation)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_DOUBLEQUOTATION, out nDoubleQuotation);
        }

        /// <summary>
        /// Written by SetUserTextListExcludeSameData; 0 and false when absent.
        /// </summary>
        public bool GetUserTextListExcludeSameData(out int nExcludeSameData)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_EXCLUDESAMEDATA, out nExcludeSameData);
        }

        /// <summary>
        /// Written by SetUserTextListOptionDataInfo; 0 and false when absent.
        /// </summary>
        public bool GetUserTextListOptionDataInfo(out int nDataInfo)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_DATAINFO, out nDataInfo);
        }

        /// <summary>
        /// Written by SetUserTextListOptionTitle; 0 and false when absent.
        /// </summary>
        public bool GetUserTextListOptionTitle(out int nTitle)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_TITLE, out nTitle);
        }

        /// <summary>
        /// Written by SetUserTextListOptionUnit; 0 and false when absent.
        /// </summary>
        public bool GetUserTextListOptionUnit(out int nUnit)
        {
            return this.GetNumericTemplate(SCParameterInf.EParameterID.PARAMETER_ID_NONE, SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_UNIT, out nUnit);
        }

        /// <summary>
        /// Stores 1 or 0, matching GetIsMainFormMaximized, which treats only 1 as maximized. The
        /// registry manager's result is not passed back.
        /// </summary>
        public void SetIsMainFormMaximized(bool fIsMainFormMaximized)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_MAXIMIZED, fIsMainFormMaximized ? 1 : 0);
        }

        /// <summary>
        /// Replaces the parameter manager built in the constructor. Afterwards every
        /// parameter-first getter (data folder, private folder, source and spec files, row and
        /// length settings) reads from the file-based manager, and values from the original string
        /// array are no longer seen.
        /// </summary>
        public void SetParameterFile(string ParameterFile)
        {
            this.cParameterMngr = new CParameterMngr(ParameterFile);
        }

        /// <summary>
        /// Registry setters from here on write only the registry, so a value that a parameter
        /// overrides in the matching getter stays overridden. This one returns the registry
        /// manager's result.
        /// </summary>
        public bool SetBtnMenuIconRow(string strBtnMenuIconRow)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_BTNMENUICONROW, strBtnMenuIconRow);
        }

        /// <summary>
        /// Stores the toolbar display text as given and returns the registry manager's result.
        /// </summary>
        public bool SetBtnToolBarDisplay(string strBtnToolBarDisplay)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_BUTTON, strBtnToolBarDisplay);
        }

        /// <summary>
        /// Stores the day count unchanged; GetBundleDay substitutes 99 only when nothing is stored,
        /// not when 0 is stored.
        /// </summary>
        public bool SetBundleDay(int nBundleDay)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_BUNDLEDAY, nBundleDay);
        }

        /// <summary>
        /// Encodes HostName as 1 and every other value as 0, the codes GetConnectKind decodes.
        /// </summary>
        public bool SetConnectKind(EConnectKind eConnectKind)
        {
            int nValue;
            if (EConnectKind.HostName == eConnectKind)
            {
                nValue = 1;
            }
            else
            {
                nValue = 0;
            }
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CONNECTKIND, nValue);
        }

        /// <summary>
        /// Encodes client mode as 1 and every other value as 0, matching GetConnectMode.
        /// </summary>
        public bool SetConnectMode(EConnectMode eConnectMode)
        {
            int nValue;
            if (EConnectMode.CONNECT_CLIENTMODE == eConnectMode)
            {
                nValue = 1;
            }
            else
            {
                nValue = 0;
            }
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CONNECTMODE, nValue);
        }

        /// <summary>
        /// Stores the user name as plain text and returns the registry manager's result.
        /// </summary>
        public bool SetConnectUserName(string strConnectUserName)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CONNECT_USERNAME, strConnectUserName);
        }

        /// <summary>
        /// Stores the text as given and returns the registry manager's result.
        /// </summary>
        public bool SetCripMenuIconRow(string strCripMenuIconRow)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CRIPMENUICONROW, strCripMenuIconRow);
        }

        /// <summary>
        /// Stores the text as given and returns the registry manager's result.
        /// </summary>
        public bool SetCrossMenuIconRow(string strCrossMenuIconRow)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_CROSSMENUICONROW, strCrossMenuIconRow);
        }

        /// <summary>
        /// Stores the text as given and returns the registry manager's result.
        /// </summary>
        public bool SetCrossToolBarDisplay(string strCrossToolBarDisplay)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_CROSS, strCrossToolBarDisplay);
        }

        /// <summary>
        /// Stores the count as text encrypted with the data count key, the format GetDataCount
        /// decodes. An exception from encryption or the write is caught and reported as false.
        /// </summary>
        public bool SetDataCount(uint unValue)
        {
            string toEncrypt = string.Empty;
            bool flag = false;
            try
            {
                toEncrypt = SCEncryptionencrypt.EncryptStringOfAES(unValue.ToString(), "@DataNatureSmart@DataCount@");
                flag = this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_ROOT_DATACOUNT, toEncrypt);
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Writes only the registry side; a data directory parameter still takes priority in
        /// GetDataFolder.
        /// </summary>
        public bool SetDataFolder(string strDataFolder)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATAFOLDER, strDataFolder);
        }

        /// <summary>
        /// Stores the text as given and returns the registry manager's result.
        /// </summary>
        public bool SetDataStructMenuIconRow(string strDataStructMenuIconRow)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATASTRUCTMENUICONROW, strDataStructMenuIconRow);
        }

        /// <summary>
        /// Stores the height unchanged, read back by GetDataStructSplitHeight.
        /// </summary>
        public bool SetDataStructSplitHeight(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_HEIGHT, nValue);
        }

        /// <summary>
        /// Stores the text as given and returns the registry manager's result.
        /// </summary>
        public bool SetDataStructToolBarDisplay(string strDataStructToolBarDisplay)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_DATASTRUCT, strDataStructToolBarDisplay);
        }

        /// <summary>
        /// Stores the count unchanged, with no range check.
        /// </summary>
        public bool SetDateDelayCount(int cnDateDelay)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATEDELAYCOUNT, cnDateDelay);
        }

        /// <summary>
        /// Encodes the bool as 1 or 0; GetDateDelayEnable treats any nonzero value as enabled.
        /// </summary>
        public bool SetDateDelayEnable(bool fDateDelayEnable)
        {
            int nValue = fDateDelayEnable ? 1 : 0;
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATEDELAYENABLE, nValue);
        }

        /// <summary>
        /// Encodes each bool as one character, "1" for true and "0" for false, in array order.
        /// Example: {false, true, false} gives "010". A zero-length array stores an empty string.
        /// GetDateDelayExceptForWeek decodes it by position.
        /// </summary>
        public bool SetDateDelayExceptForWeek(bool[] farExceptWeeks)
        {
            string toStringValue = "";
            for (int i = 0; i < farExceptWeeks.Length; i++)
            {
                if (farExceptWeeks[i])
                {
                    toStringValue = toStringValue + "1";
                    continue;
                }
                toStringValue = toStringValue + "0";
            }
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DATEDELAYEXCEPTFORWEEK, toStringValue);
        }

        /// <summary>
        /// Stores the enum's integer value, which GetDayOfTheWeekOfStartDuringWeek casts straight
        /// back.
        /// </summary>
        public bool SetDayOfTheWeekOfStartDuringWeek(CImportHelper.EDaysOfTheWeek EDay)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DAYOFTHEWEEKOFSTART, (int) EDay);
        }

        /// <summary>
        /// Ascending is stored as 0 and descending as 1, the encoding GetDefaultBtnAscOrder
        /// expects.
        /// </summary>
        public bool SetDefaultBtnAscOrder(bool fAscOrder)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTBTNASCORDER, fAscOrder ? 0 : 1);
        }

        /// <summary>
        /// Stores the enum's integer value, which GetDefaultBtnOrderType casts straight back.
        /// </summary>
        public bool SetDefaultBtnOrderType(CImportHelper.EDefaultBtnOrderType eDefaultBtnOrderType)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTBTNORDERTYPE, (int) eDefaultBtnOrderType);
        }

        /// <summary>
        /// From here through SetDefaultClipListUseDefault, each setter writes one registry ID and
        /// returns true without checking the registry manager's result, so a true return does not
        /// confirm the write.
        /// </summary>
        public bool SetDefaultClipCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionCooperationColCount; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionCooperationColCount(int nColCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLCOUNT, nColCount);
            return true;
        }

        /// <summary>
        /// Writes the ID that GetDefaultClipCrossOptionOptionCooperationColName reads; the getter's
        /// name has the extra "Option".
        /// </summary>
        public bool SetDefaultClipCrossOptionCooperationColName(int nColName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLNAME, nColName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionCooperationDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionCooperationRowCount; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionCooperationRowCount(int nRowCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWCOUNT, nRowCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionCooperationRowName; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionCooperationRowName(int nRowName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWNAME, nRowName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossRange; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossRange(int nRange)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_RANGE, nRange);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipCrossUseDefault; always returns true.
        /// </summary>
        public bool SetDefaultClipCrossUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListExcludeSameData; always returns true.
        /// </summary>
        public bool SetDefaultClipListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionCooperationDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionCooperationKeyCount; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionCooperationKeyCount(int nKeyCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYCOUNT, nKeyCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionCooperationKeyPos; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionCooperationKeyPos(int nKeyPos)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYPOS, nKeyPos);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionCooperationMode; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionCooperationMode(int nMode)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_MODE, nMode);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultClipListOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultClipListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Last of the Default Clip setters; it writes the ID read by GetDefaultClipListUseDefault
        /// and always returns true.
        /// </summary>
        public bool SetDefaultClipListUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Unlike the export-option setters around it, this one returns the registry manager's
        /// result.
        /// </summary>
        public bool SetDefaultEmptyValueName(string strDefaultEmptyValueName)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTEMPTYVALUENAME, strDefaultEmptyValueName);
        }

        /// <summary>
        /// Start of the Default Excel setters. Like the Clip ones, they ignore the registry
        /// manager's result and return true, including the string setters for templates and start
        /// cells.
        /// </summary>
        public bool SetDefaultExcelColumnName(int nExcelColumnName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_COLUMN_NAME, nExcelColumnName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossContinuousDisplayData; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossDoubleQuotation; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Stores the template string as given; the registry manager's result is ignored and true
        /// returned.
        /// </summary>
        public bool SetDefaultExcelCrossExcelTemplate(string strExcelTemplate)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXCELTEMPLATE, strExcelTemplate);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossExportKind; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossExportKind(int nExportKind)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXPORTKIND, nExportKind);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionCooperationColCount; always returns
        /// true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionCooperationColCount(int nColCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLCOUNT, nColCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionOptionCooperationColName; always returns
        /// true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionCooperationColName(int nColName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLNAME, nColName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionCooperationDataInfo; always returns
        /// true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionCooperationRowCount; always returns
        /// true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionCooperationRowCount(int nRowCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWCOUNT, nRowCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionCooperationRowName; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionCooperationRowName(int nRowName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWNAME, nRowName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossRange; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossRange(int nRange)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_RANGE, nRange);
            return true;
        }

        /// <summary>
        /// Stores the start cell text with no validation and always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossStartCell(string strStartCell)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_STARTCELL, strStartCell);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelCrossUseDefault; always returns true.
        /// </summary>
        public bool SetDefaultExcelCrossUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListDoubleQuotation; always returns true.
        /// </summary>
        public bool SetDefaultExcelListDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Stores the Excel list template string read by GetDefaultExcelListExcelTemplate; always
        /// returns true.
        /// </summary>
        public bool SetDefaultExcelListExcelTemplate(string strDefaultEmptyValueName)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCELTEMPLATE, strDefaultEmptyValueName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListExcludeSameData; always returns true.
        /// </summary>
        public bool SetDefaultExcelListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListExportKind; always returns true.
        /// </summary>
        public bool SetDefaultExcelListExportKind(int nExportKind)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXPORTKIND, nExportKind);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionCooperationDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionCooperationKeyCount; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionCooperationKeyCount(int nKeyCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYCOUNT, nKeyCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionCooperationKeyPos; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionCooperationKeyPos(int nKeyPos)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYPOS, nKeyPos);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionCooperationMode; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionCooperationMode(int nMode)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_MODE, nMode);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultExcelListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Stores the start cell text with no validation and always returns true.
        /// </summary>
        public bool SetDefaultExcelListStartCell(string strStartCell)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_STARTCELL, strStartCell);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultExcelListUseDefault; always returns true.
        /// </summary>
        public bool SetDefaultExcelListUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Start of the Default Html setters. They ignore the registry manager's result and return
        /// true.
        /// </summary>
        public bool SetDefaultHtmlCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionCooperationColCount; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionCooperationColCount(int nColCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLCOUNT, nColCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionOptionCooperationColName; always returns
        /// true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionCooperationColName(int nColName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLNAME, nColName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionCooperationDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionCooperationRowCount; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionCooperationRowCount(int nRowCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWCOUNT, nRowCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionCooperationRowName; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionCooperationRowName(int nRowName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWNAME, nRowName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlCrossUseDefault; always returns true.
        /// </summary>
        public bool SetDefaultHtmlCrossUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListExcludeSameData; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionCooperationDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionCooperationKeyCount; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionCooperationKeyCount(int nKeyCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYCOUNT, nKeyCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionCooperationKeyPos; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionCooperationKeyPos(int nKeyPos)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYPOS, nKeyPos);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionCooperationMode; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionCooperationMode(int nMode)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_MODE, nMode);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListTableScroll; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListTableScroll(int nTableScroll)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_TABLESCROLL, nTableScroll);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultHtmlListUseDefault; always returns true.
        /// </summary>
        public bool SetDefaultHtmlListUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Default PDF setters return the registry manager's result, unlike the export-option
        /// setters above; only SetDefaultPdfUseDefault ignores it.
        /// </summary>
        public bool SetDefaultPdfCreator(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Creator, strValue);
        }

        /// <summary>
        /// Stores the numeric code unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfEncryptionKind(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_EncryptionKind, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfIsClipboard(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsClipboard, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfIsEdit(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsEdit, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfIsPrint(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrint, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfIsPrintHigh(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrintHigh, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfIsPrintLow(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrintLow, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfIsSecurity(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsSecurity, nValue);
        }

        /// <summary>
        /// Stores the keyword text unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfKeyword(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Keyword, strValue);
        }

        /// <summary>
        /// Stores the paper size code unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfPaperSize(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_PaperSize, nValue);
        }

        /// <summary>
        /// Encrypts with the owner key before storing, the format GetDefaultPdfPasswordOwner
        /// decrypts. Calling ToString on a string returns the same string. A null strValue throws
        /// inside the try, so the method returns false and writes nothing.
        /// </summary>
        public bool SetDefaultPdfPasswordOwner(string strValue)
        {
            bool flag = false;
            try
            {
                string toStringValue = SCEncryptionencrypt.EncryptStringOfAES(strValue.ToString(), "@DataNatureSmart@Pdf@Owner@");
                flag = this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_PasswordOwner, toStringValue);
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Same as the owner setter but with the user key. An exception from a null argument,
        /// encryption or the write gives false.
        /// </summary>
        public bool SetDefaultPdfPasswordUser(string strValue)
        {
            bool flag = false;
            try
            {
                string toStringValue = SCEncryptionencrypt.EncryptStringOfAES(strValue.ToString(), "@DataNatureSmart@Pdf@User@");
                flag = this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_PasswordUser, toStringValue);
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Stores the producer text unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfProducer(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Producer, strValue);
        }

        /// <summary>
        /// Stores the subject text unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfSubject(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Subject, strValue);
        }

        /// <summary>
        /// Stores the title text unchanged and returns the write result.
        /// </summary>
        public bool SetDefaultPdfTitle(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_Title, strValue);
        }

        /// <summary>
        /// The one Default PDF setter that ignores the registry manager's result and always returns
        /// true.
        /// </summary>
        public bool SetDefaultPdfUseDefault(int nValue)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_PDF_USEDEFAULT, nValue);
            return true;
        }

        /// <summary>
        /// Maps the four concrete members to codes 0 to 3, the codes GetDefaultShowForm decodes.
        /// DEFSHOWFORM_DEFAULT (-1), or any value outside the enum, writes nothing and returns
        /// false; otherwise the write result is returned.
        /// </summary>
        public bool SetDefaultShowForm(EDefaultShowForm eDefaultShowForm)
        {
            bool flag = true;
            int nValue = 0;
            switch (eDefaultShowForm)
            {
                case EDefaultShowForm.DEFSHOWFORM_BTN:
                    nValue = 0;
                    break;

                case EDefaultShowForm.DEFSHOWFORM_CROSS:
                    nValue = 1;
                    break;

                case EDefaultShowForm.DEFSHOWFORM_LIST:
                    nValue = 2;
                    break;

                case EDefaultShowForm.DEFSHOWFORM_CRIP:
                    nValue = 3;
                    break;

                default:
                    flag = false;
                    break;
            }
            if (flag)
            {
                flag = this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DEFAULTSHOWFORM, nValue);
            }
            return flag;
        }

        /// <summary>
        /// Start of the Default Text setters. They ignore the registry manager's result and return
        /// true.
        /// </summary>
        public bool SetDefaultTextCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossDoubleQuotation; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionCooperationColCount; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionCooperationColCount(int nColCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLCOUNT, nColCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionOptionCooperationColName; always returns
        /// true.
        /// </summary>
        public bool SetDefaultTextCrossOptionCooperationColName(int nColName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLNAME, nColName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionCooperationDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionCooperationRowCount; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionCooperationRowCount(int nRowCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWCOUNT, nRowCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionCooperationRowName; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionCooperationRowName(int nRowName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWNAME, nRowName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossRange; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossRange(int nRange)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_RANGE, nRange);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextCrossUseDefault; always returns true.
        /// </summary>
        public bool SetDefaultTextCrossUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListDoubleQuotation; always returns true.
        /// </summary>
        public bool SetDefaultTextListDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListExcludeSameData; always returns true.
        /// </summary>
        public bool SetDefaultTextListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionCooperationDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionCooperationDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionCooperationKeyCount; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionCooperationKeyCount(int nKeyCount)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYCOUNT, nKeyCount);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionCooperationKeyPos; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionCooperationKeyPos(int nKeyPos)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYPOS, nKeyPos);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionCooperationMode; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionCooperationMode(int nMode)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_MODE, nMode);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionCooperationTitle; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionCooperationTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionTitle; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListOptionUnit; always returns true.
        /// </summary>
        public bool SetDefaultTextListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetDefaultTextListUseDefault; always returns true.
        /// </summary>
        public bool SetDefaultTextListUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// Stores 1 or 0 and always returns true, ignoring the write result. A logo parameter still
        /// overrides this value in GetDisplayLogo.
        /// </summary>
        public bool SetDisplayLogo(bool fDisplayLogo)
        {
            int nValue;
            if (!fDisplayLogo)
            {
                nValue = 0;
            }
            else
            {
                nValue = 1;
            }
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DISPLAYLOGO, nValue);
            return true;
        }

        /// <summary>
        /// Stores 1 or 0 and returns the write result. GetDisplayToolTip treats only 0 as off.
        /// </summary>
        public bool SetDisplayToolTip(bool fDisplayToolTip)
        {
            int nValue = 0;
            if (fDisplayToolTip)
            {
                nValue = 1;
            }
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_DISPLAYTOOLTIP, nValue);
        }

        /// <summary>
        /// Stores 1 or 0 and returns the write result. GetEndMessage treats only 0 as off.
        /// </summary>
        public bool SetEndMessage(bool fEndMessage)
        {
            int nValue;
            if (fEndMessage)
            {
                nValue = 1;
            }
            else
            {
                nValue = 0;
            }
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_ENDMESSAGE, nValue);
        }

        /// <summary>
        /// Stores the enum's integer value. GetFileFilter casts it back only when it passes that
        /// getter's range check, and otherwise substitutes a fixed type. Any exception is caught
        /// and reported as false.
        /// </summary>
        public bool SetFileFilter(CImportHelper.ESourceFileType eSourceFileType)
        {
            bool flag = false;
            try
            {
                int nValue = (int) eSourceFileType;
                flag = this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_ROOT_FILE_FILTER, nValue);
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Stores the width unchanged; always returns true regardless of the write result.
        /// </summary>
        public bool SetFixFormListWidth(int nFixFormListWidth)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_FIXFORMLIST_WIDTH, nFixFormListWidth);
            return true;
        }

        /// <summary>
        /// Stores the count unchanged; always returns true regardless of the write result.
        /// </summary>
        public bool SetHistoryFileNum(int nHistoryFileNum)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_HISTORYFILENUM, nHistoryFileNum);
            return true;
        }

        /// <summary>
        /// Inverted encoding: true is stored as 0 and false as 1, matching GetIconTextArrange,
        /// which reads 0 as true.
        /// </summary>
        public bool SetIconTextArrange(bool fIconTextArrange)
        {
            int nValue = 0;
            if (!fIconTextArrange)
            {
                nValue = 1;
            }
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_TEXT_ARRANGE, nValue);
        }

        /// <summary>
        /// Same inverted encoding as SetIconTextArrange: displaying text is stored as 0.
        /// </summary>
        public bool SetIconTextDisplay(bool fIconTextDisplay)
        {
            int nValue = 0;
            if (!fIconTextDisplay)
            {
                nValue = 1;
            }
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_TEXT_DISPLAY, nValue);
        }

        /// <summary>
        /// Stores 1 or 0; GetIsSaveConnectUserName treats any positive value as true.
        /// </summary>
        public bool SetIsSaveConnectUserName(bool fIsSaveConnectUserName)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_IS_SAVE_CONNECT_USERNAME, fIsSaveConnectUserName ? 1 : 0);
        }

        /// <summary>
        /// Stores the key as given and returns the write result; GetLicenseKeyForClient reads it
        /// back directly from the registry manager.
        /// </summary>
        public bool SetLicenseKeyForClient(string strLicenseKey)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_CLIENT_LICENSEKEYS_CODE, strLicenseKey);
        }

        /// <summary>
        /// nNum is zero-based and lands in registry slot nNum + 1, where GetLicenseKeyListForServer
        /// starts counting. Because that reader stops at the first empty slot, keys must be written
        /// without gaps from nNum 0 upward to be read back.
        /// </summary>
        public bool SetLicenseKeyForServer(int nNum, string strLicenseKey)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_SERVER_LICENSEKEYS_CODE, strLicenseKey, nNum + 1);
        }

        /// <summary>
        /// Stores the text as given and returns the write result.
        /// </summary>
        public bool SetListMenuIconRow(string strListMenuIconRow)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_LISTMENUICONROW, strListMenuIconRow);
        }

        /// <summary>
        /// Stores the text as given and returns the write result.
        /// </summary>
        public bool SetListToolBarDisplay(string strListToolBarDisplay)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_LIST, strListToolBarDisplay);
        }

        /// <summary>
        /// Writes the four IDs that GetMainFormShowPosition reads, in the same order. Individual
        /// write results are ignored and true is returned, so a partial write shows up only as a
        /// false return from the getter.
        /// </summary>
        public bool SetMainFormShowPosition(int nTop, int nLeft, int nHeight, int nWidth)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_TOP, nTop);
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_LEFT, nLeft);
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_HEIGHT, nHeight);
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DESIGN_WIDTH, nWidth);
            return true;
        }

        /// <summary>
        /// Stores the text as given and returns the write result.
        /// </summary>
        public bool SetNavigationMenuIconRow(string strNavigationMenuIconRow)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_NAVIGATIONMENUICONROW, strNavigationMenuIconRow);
        }

        /// <summary>
        /// Stores the port number unchanged, without range checking, and returns the write result.
        /// </summary>
        public bool SetPortNum(int nPortNum)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PORTNUM, nPortNum);
        }

        /// <summary>
        /// Stores the splitter position and returns the write result.
        /// </summary>
        public bool SetPreviewSplitPos(int nSplitPos)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_PREVIE_SPLITPOS, nSplitPos);
        }

        /// <summary>
        /// Writes only the registry side. An empty string stored here makes GetPrivateFolder fall
        /// back to its special folder, and a parameter still overrides it.
        /// </summary>
        public bool SetPrivateFolder(string strPrivateFolder)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PRIVATEFOLDER, strPrivateFolder);
        }

        /// <summary>
        /// Returns false without writing when nProgramRegNum differs from any list's count.
        /// Otherwise the count is written first, then each entry as a three-part multi-string in
        /// slots 1 to n. A failed slot write stops the loop but true is still returned. Slots
        /// beyond n from an earlier, longer list stay in the registry, but GetProgramRegisterInfo
        /// reads only up to the stored count.
        /// </summary>
        public bool SetProgramRegisterInfo(int nProgramRegNum, List<string> strProgramRegNameList, List<string> strProgramRegExeList, List<string> strProgramRegCommandList)
        {
            if ((nProgramRegNum == strProgramRegNameList.Count) && (nProgramRegNum == strProgramRegExeList.Count) && (nProgramRegNum == strProgramRegCommandList.Count))
            {
                this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PROGRAMREGNUM, nProgramRegNum);
                for (int i = 0; i < nProgramRegNum; i++)
                {
                    // The part order name, executable, command is what GetProgramRegisterInfo
                    // expects in positions 0, 1 and 2.
                    string[] strMultiString = new string[] { strProgramRegNameList[i], strProgramRegExeList[i], strProgramRegCommandList[i] };
                    if (!this.cRegistryMngr.SetMultiStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_PROGRAMREG, strMultiString, i + 1))
                    {
                        break;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes entries to slots 1 to min(count, nMaxRecentFilePathNum), then deletes slots count
        /// + 1 to nMaxRecentFilePathNum so stale paths from a longer earlier list disappear.
        /// Example: count 3 and max 5 writes slots 1 to 3 and deletes 4 and 5; when count exceeds
        /// max, nothing is deleted. Always returns true.
        /// </summary>
        public bool SetRecentFilePath(List<CFileHistory> RecentFilePathList, int nMaxRecentFilePathNum)
        {
            int count = RecentFilePathList.Count;
            for (int i = 0; (i < count) && (i < nMaxRecentFilePathNum); i++)
            {
                this.cRegistryMngr.SetMultiStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_RECENTFILE_RECENTFILEPATH, RecentFilePathList[i].FileInfo, i + 1);
            }
            for (int j = count; j < nMaxRecentFilePathNum; j++)
            {
                this.cRegistryMngr.DeleteMultiStringRegistry(SCRegistryInf.ERegistryID.REGISTRY_ID_RECENTFILE_RECENTFILEPATH, j + 1);
            }
            return true;
        }

        public bool SetSendPerformanceFlg(bool fFlg)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SEND_PERFORMANCE, 0);
        }

        /// <summary>
        /// Stores the host text as given and returns the write result.
        /// </summary>
        public bool SetServerHost(string strServerHost)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SERVERHOST, strServerHost);
        }

        /// <summary>
        /// Stores the address text as given, with no format check, and returns the write result.
        /// </summary>
        public bool SetServerIPAddress(string strServerIPAddress)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SERVERIPADDRESS, strServerIPAddress);
        }

        /// <summary>
        /// Writes the five IDs that GetSourceDataPreviewPos reads, storing the bool as 1 or 0.
        /// Write results are ignored and true is returned.
        /// </summary>
        public bool SetSourceDataPreviewPos(int nTop, int nLeft, int nHeight, int nWidth, bool fIsCloseProcessPreview)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_TOP, nTop);
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_LEFT, nLeft);
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_HEIGHT, nHeight);
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_WIDTH, nWidth);
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_PROCESS_PREVIEW_CLOSE, fIsCloseProcessPreview ? 1 : 0);
            return true;
        }

        /// <summary>
        /// Stores the splitter position and returns the write result.
        /// </summary>
        public bool SetSourceTypeSplitPos(int nSplitPos)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_SOURCETYPE_SPLITPOS, nSplitPos);
        }

        /// <summary>
        /// Writes only the registry value. GetSrcOnMemFlgOfRegistry reads it back directly, while
        /// GetSrcOnMemFlg lets a parameter override it.
        /// </summary>
        public bool SetSrcOnMemFlg(bool fFlg)
        {
            int nValue = fFlg ? 1 : 0;
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_SRC_ONMEMFLG, nValue);
        }

        /// <summary>
        /// Stores the month unchanged. No range is checked here, and GetStartMonth's default of 4
        /// applies only when nothing is stored.
        /// </summary>
        public bool SetStartMonth(int nStartMonth)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_OPTION_STARTMONTH, nStartMonth);
        }

        /// <summary>
        /// Stores the splitter position and returns the write result.
        /// </summary>
        public bool SetThemeSplitPos(int nSplitPos)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_DATASTRUCT_THEME_SPLITPOS, nSplitPos);
        }

        /// <summary>
        /// Start of the User export setters. Like the Default ones, they ignore the registry
        /// manager's result and return true.
        /// </summary>
        public bool SetUserClipCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserClipCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetUserClipCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetUserClipCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipCrossRange; always returns true.
        /// </summary>
        public bool SetUserClipCrossRange(int nRange)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_RANGE, nRange);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipListExcludeSameData; always returns true.
        /// </summary>
        public bool SetUserClipListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserClipListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipListOptionTitle; always returns true.
        /// </summary>
        public bool SetUserClipListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserClipListOptionUnit; always returns true.
        /// </summary>
        public bool SetUserClipListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the user Excel cross column name ID read by GetUserExcelColumnName; always
        /// returns true.
        /// </summary>
        public bool SetUserExcelColumnName(int nExcelColumnName)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_COLUMN_NAME, nExcelColumnName);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelCrossContinuousDisplayData; always returns true.
        /// </summary>
        public bool SetUserExcelCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelCrossDoubleQuotation; always returns true.
        /// </summary>
        public bool SetUserExcelCrossDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Stores the template string as given; always returns true.
        /// </summary>
        public bool SetUserExcelCrossExcelTemplate(string strExcelTemplate)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_EXCELTEMPLATE, strExcelTemplate);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelCrossExportKind; always returns true.
        /// </summary>
        public bool SetUserExcelCrossExportKind(int nExportKind)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_EXPORTKIND, nExportKind);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserExcelCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetUserExcelCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetUserExcelCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelCrossRange; always returns true.
        /// </summary>
        public bool SetUserExcelCrossRange(int nRange)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_RANGE, nRange);
            return true;
        }

        /// <summary>
        /// Stores the start cell text with no validation; always returns true.
        /// </summary>
        public bool SetUserExcelCrossStartCell(string strStartCell)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_STARTCELL, strStartCell);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelListDoubleQuotation; always returns true.
        /// </summary>
        public bool SetUserExcelListDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Stores the template string as given; always returns true.
        /// </summary>
        public bool SetUserExcelListExcelTemplate(string strExcelTemplate)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXCELTEMPLATE, strExcelTemplate);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelListExcludeSameData; always returns true.
        /// </summary>
        public bool SetUserExcelListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelListExportKind; always returns true.
        /// </summary>
        public bool SetUserExcelListExportKind(int nExportKind)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXPORTKIND, nExportKind);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserExcelListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelListOptionTitle; always returns true.
        /// </summary>
        public bool SetUserExcelListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserExcelListOptionUnit; always returns true.
        /// </summary>
        public bool SetUserExcelListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Stores the start cell text with no validation; always returns true.
        /// </summary>
        public bool SetUserExcelListStartCell(string strStartCell)
        {
            this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_STARTCELL, strStartCell);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlCrossContinuousDisplayData; always returns true.
        /// </summary>
        public bool SetUserHtmlCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserHtmlCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetUserHtmlCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetUserHtmlCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlListExcludeSameData; always returns true.
        /// </summary>
        public bool SetUserHtmlListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserHtmlListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlListOptionTitle; always returns true.
        /// </summary>
        public bool SetUserHtmlListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlListOptionUnit; always returns true.
        /// </summary>
        public bool SetUserHtmlListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserHtmlListTableScroll; always returns true.
        /// </summary>
        public bool SetUserHtmlListTableScroll(int nTableScroll)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_TABLESCROLL, nTableScroll);
            return true;
        }

        /// <summary>
        /// Writes the only User-level use-default ID, read by GetUserHtmlListUseDefault; always
        /// returns true.
        /// </summary>
        public bool SetUserHtmlListUseDefault(int nUseDefault)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_HTML_LIST_USEDEFAULT, nUseDefault);
            return true;
        }

        /// <summary>
        /// User PDF setters return the registry manager's result, like the Default PDF setters.
        /// </summary>
        public bool SetUserPdfCreator(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Creator, strValue);
        }

        /// <summary>
        /// Stores the numeric code unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfEncryptionKind(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_EncryptionKind, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfIsClipboard(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsClipboard, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfIsEdit(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsEdit, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfIsPrint(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsPrint, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfIsPrintHigh(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsPrintHigh, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfIsPrintLow(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsPrintLow, nValue);
        }

        /// <summary>
        /// Stores the raw int flag unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfIsSecurity(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_IsSecurity, nValue);
        }

        /// <summary>
        /// Stores the keyword text unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfKeyword(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Keyword, strValue);
        }

        /// <summary>
        /// Stores the paper size code unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfPaperSize(int nValue)
        {
            return this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_PaperSize, nValue);
        }

        /// <summary>
        /// Encrypts with the owner key, the format GetUserPdfPasswordOwner decrypts. A null
        /// argument throws inside the try, giving false with nothing written.
        /// </summary>
        public bool SetUserPdfPasswordOwner(string strValue)
        {
            bool flag = false;
            try
            {
                string toStringValue = SCEncryptionencrypt.EncryptStringOfAES(strValue.ToString(), "@DataNatureSmart@Pdf@Owner@");
                flag = this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_PasswordOwner, toStringValue);
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Encrypts with the user key, the format GetUserPdfPasswordUser decrypts. Any exception
        /// gives false.
        /// </summary>
        public bool SetUserPdfPasswordUser(string strValue)
        {
            bool flag = false;
            try
            {
                string toStringValue = SCEncryptionencrypt.EncryptStringOfAES(strValue.ToString(), "@DataNatureSmart@Pdf@User@");
                flag = this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_PasswordUser, toStringValue);
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Stores the producer text unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfProducer(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Producer, strValue);
        }

        /// <summary>
        /// Stores the subject text unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfSubject(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Subject, strValue);
        }

        /// <summary>
        /// Stores the title text unchanged and returns the write result.
        /// </summary>
        public bool SetUserPdfTitle(string strValue)
        {
            return this.cRegistryMngr.SetStringValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_PDF_Title, strValue);
        }

        /// <summary>
        /// Start of the User Text setters. They ignore the registry manager's result and return
        /// true.
        /// </summary>
        public bool SetUserTextCrossContinuousDisplayData(int nContinuousDisplayData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_CONTINUOUSDISPLAYDATA, nContinuousDisplayData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextCrossDoubleQuotation; always returns true.
        /// </summary>
        public bool SetUserTextCrossDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextCrossOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserTextCrossOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextCrossOptionTitle; always returns true.
        /// </summary>
        public bool SetUserTextCrossOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextCrossOptionUnit; always returns true.
        /// </summary>
        public bool SetUserTextCrossOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextCrossRange; always returns true.
        /// </summary>
        public bool SetUserTextCrossRange(int nRange)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_RANGE, nRange);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextListDoubleQuotation; always returns true.
        /// </summary>
        public bool SetUserTextListDoubleQuotation(int nDoubleQuotation)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_DOUBLEQUOTATION, nDoubleQuotation);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextListExcludeSameData; always returns true.
        /// </summary>
        public bool SetUserTextListExcludeSameData(int nExcludeSameData)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_EXCLUDESAMEDATA, nExcludeSameData);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextListOptionDataInfo; always returns true.
        /// </summary>
        public bool SetUserTextListOptionDataInfo(int nDataInfo)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_DATAINFO, nDataInfo);
            return true;
        }

        /// <summary>
        /// Writes the ID read by GetUserTextListOptionTitle; always returns true.
        /// </summary>
        public bool SetUserTextListOptionTitle(int nTitle)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_TITLE, nTitle);
            return true;
        }

        /// <summary>
        /// Last of the User Text setters; it writes the ID read by GetUserTextListOptionUnit and
        /// always returns true.
        /// </summary>
        public bool SetUserTextListOptionUnit(int nUnit)
        {
            this.cRegistryMngr.SetNumericValue(SCRegistryInf.ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_UNIT, nUnit);
            return true;
        }

        /// <summary>
        /// Member order gives IPAddress 0 and HostName 1, but storage does not depend on it,
        /// because SetConnectKind and GetConnectKind map the two members explicitly.
        /// EnumDisplayNameConverter supplies the display names from the attributes.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EConnectKind
        {
            [EnumDisplayName("IPアドレス")]
            IPAddress,
            [EnumDisplayName("ホスト名")]
            HostName
        }

        /// <summary>
        /// Member order gives standalone 0 and client 1; SetConnectMode and GetConnectMode map them
        /// explicitly, so reordering the members would not change stored data.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EConnectMode
        {
            [EnumDisplayName("スタンドアロンモード")]
            CONNECT_STANDMODE,
            [EnumDisplayName("クライアントモード")]
            CONNECT_CLIENTMODE
        }

        /// <summary>
        /// Member values 0 to 3 equal the stored codes used by GetDefaultShowForm and
        /// SetDefaultShowForm. DEFSHOWFORM_DEFAULT is -1 and has no stored code, so
        /// SetDefaultShowForm rejects it.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDefaultShowForm
        {
            [EnumDisplayName("デフォルト")]
            DEFSHOWFORM_DEFAULT = -1,
            [EnumDisplayName("ボタン分析")]
            DEFSHOWFORM_BTN = 0,
            [EnumDisplayName("クロス集計表")]
            DEFSHOWFORM_CROSS = 1,
            [EnumDisplayName("リスト集計表")]
            DEFSHOWFORM_LIST = 2,
            [EnumDisplayName("クリップ")]
            DEFSHOWFORM_CRIP = 3
        }

        /// <summary>
        /// Filled only by GetStartForm from parameter codes 0 to 3. Its order differs from
        /// EDefaultShowForm, with the button form last.
        /// </summary>
        public enum EStartForm
        {
            STARTFORM_DATASTRUCT,
            STARTFORM_CROSS,
            STARTFORM_LIST,
            STARTFORM_BTN
        }
    }
}
