/*
 * Maps symbolic setting identifiers to Windows registry locations and default values; it never
 * reads or writes the settings themselves. GetRegistryInf takes an ERegistryID and returns six
 * results through out parameters: the root hive, an ESubKeyName, the value name, the expected data
 * type, a string default and an integer default. A caller then passes the returned ESubKeyName to
 * GetRegistrySubKeyName to get the relative key path, so the two methods are used in that order.
 * For some Option entries, GetRegistryInf builds the default by first reading a machine-wide value
 * through CRegistry.GetLocalMachineValue and then falling back to a literal. Both methods are
 * static and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;
namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// Holds only static lookup methods and the nested enums they share. The public constructor
    /// sets no fields, so an instance offers nothing beyond the static calls. The enums give
    /// members implicit sequential integers, except where a value is written out. Inserting or
    /// reordering members therefore changes the integer that each later member carries, which
    /// matters wherever those integers are stored or compared outside this class.
    /// </summary>
    public class SCRegistryInf {
        //**********************************************************************************
        #region コンストラクタ

        public SCRegistryInf() {
        }

        #endregion
        //**********************************************************************************
        #region 公開メソッド
		
		public static string GetRegistrySubKeyName( ESubKeyName eSubKeyName){
			// Every branch of the switch below assigns this variable, including default, so it is
			// definitely assigned before the single return at the end.
			string strRegSubKey;
			// Each member of ESubKeyName has its own case here. The default branch is reached only
			// by an integer cast into the enum that names no member, for example (ESubKeyName)999.
			switch(eSubKeyName){
				case ESubKeyName.SUBKEYNAME_ROOT :
                    // This root path is the only result written with a trailing backslash; every
                    // other path ends at its final segment name. A caller that concatenates a
                    // value or child name onto a returned path gets different separators depending
                    // on which member it asked for.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\";
					break;
				case ESubKeyName.SUBKEYNAME_OPTION :
                    // The Option path. GetRegistryInf repeats this same path as a string literal,
                    // with a trailing backslash added, in its machine-wide fallback reads. Editing
                    // the path here does not move those reads, and editing them does not move this
                    // one.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option";
					break;
				case ESubKeyName.SUBKEYNAME_DESIGN :
                    // The Design branch. GetRegistryInf places the toolbar entries, the main
                    // window geometry, the Maximized flag and FixFormListWidth under it.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Design";
					break;
				case ESubKeyName.SUBKEYNAME_RECENT_FILEPATH:
                    // GetRegistryInf uses this branch for one entry only: the multi-string value
                    // "File" behind REGISTRY_ID_RECENTFILE_RECENTFILEPATH.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\RecentFileList";
                    break;
                case ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM:
                    // Two levels below the product root, under EachForm. It holds the splitter
                    // positions, the SplitHeight value, the source-preview geometry and the
                    // IsCloseProcessPreview flag that GetRegistryInf maps here.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\EachForm\\DataStruct";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS:
                    // The export paths follow the pattern Export, then Default or User, then the
                    // format, then Cross or List. Option and OptionCooperation children sit below
                    // Cross and List. Under this Clipboard Cross key, GetRegistryInf stores
                    // ContinuousDisplayData, Range and UseDefault.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Clipboard\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTION:
                    // Child of the Clipboard Cross key. GetRegistryInf stores DataInfo, Title and
                    // Unit here. Each Cross Option child in the Default tree holds these same
                    // three names.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Clipboard\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION:
                    // The cross-layout OptionCooperation children hold ColCount, ColName,
                    // DataInfo, RowCount, RowName and Title. Clipboard, Text, Excel and Html all
                    // use this same set.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Clipboard\\Cross\\OptionCooperation";
                    break;
				case ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST :
                    // The Clipboard List key holds ExcludeSameData and UseDefault. It has no Range
                    // or ContinuousDisplayData, unlike its Cross sibling.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Clipboard\\List";
					break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTION:
                    // The List Option children hold Title, Unit and DataInfo. These are the same
                    // names as the Cross Option children, listed in a different case order in
                    // GetRegistryInf.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Clipboard\\List\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTIONCOOPERATION:
                    // The list-layout OptionCooperation children hold Mode, KeyCount, KeyPos,
                    // Title and DataInfo. They use no row or column names, unlike the cross-layout
                    // version.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Clipboard\\List\\OptionCooperation";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS:
                    // The Text Cross key adds DoubleQuotation to the ContinuousDisplayData, Range
                    // and UseDefault entries that the Clipboard Cross key also has.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Text\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTION:
                    // Same three entries as the Clipboard Cross Option key: DataInfo, Title and
                    // Unit. Only the format segment of the path differs.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Text\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION:
                    // Holds the same six cross-cooperation names as the Clipboard version.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Text\\Cross\\OptionCooperation";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST:
                    // The Text List key holds ExcludeSameData, DoubleQuotation and UseDefault.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Text\\List";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTION:
                    // Holds Title, Unit and DataInfo for text list exports.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Text\\List\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTIONCOOPERATION:
                    // Holds Mode, KeyCount, KeyPos, Title and DataInfo for text list exports.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Text\\List\\OptionCooperation";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS:
                    // The Excel Cross key carries the most entries of any Cross key. On top of the
                    // Text Cross set it has ColumnName, ExportKind, ExcelTemplate and StartCell,
                    // and the last two are strings.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Excel\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTION:
                    // Holds DataInfo, Title and Unit for Excel cross exports.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Excel\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION:
                    // Holds the six cross-cooperation names for Excel.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Excel\\Cross\\OptionCooperation";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST:
                    // The Excel List key holds ExcludeSameData, DoubleQuotation, UseDefault and
                    // ExportKind, plus the string entries ExcelTemplate and StartCell.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Excel\\List";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTION:
                    // Holds Title, Unit and DataInfo for Excel list exports.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Excel\\List\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION:
                    // Holds the five list-cooperation names for Excel.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Excel\\List\\OptionCooperation";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS:
                    // The Html Cross key holds only ContinuousDisplayData and UseDefault.
                    // GetRegistryInf maps no Range or DoubleQuotation entry for Html.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Html\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTION:
                    // Holds DataInfo, Title and Unit for Html cross exports.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Html\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION:
                    // Holds the six cross-cooperation names for Html.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Html\\Cross\\OptionCooperation";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST:
                    // The Html List key holds ExcludeSameData, UseDefault and TableScroll.
                    // TableScroll is a value name that only the Html List keys use.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Html\\List";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTION:
                    // Holds Title, Unit and DataInfo for Html list exports.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Html\\List\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTIONCOOPERATION:
                    // Holds the five list-cooperation names for Html.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Html\\List\\OptionCooperation";
                    break;
                case ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION:
                    // PDF has no Cross or List level. This single Option key holds every default
                    // PDF entry, from PaperSize through UseDefault.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\Default\\Pdf\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_CLIP_CROSS:
                    // The User export tree follows the same shape as the Default tree, with User
                    // in place of Default in the path. No ESubKeyName member addresses an
                    // OptionCooperation child under User.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Clipboard\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_CLIP_CROSS_OPTION:
                    // Holds DataInfo, Title and Unit for the user clipboard cross settings.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Clipboard\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_CLIP_LIST:
                    // In GetRegistryInf the user Clipboard List key holds only ExcludeSameData.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Clipboard\\List";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_CLIP_LIST_OPTION:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Clipboard\\List\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS:
                    // The user Text Cross key holds ContinuousDisplayData, DoubleQuotation and
                    // Range. It has no UseDefault, unlike its Default counterpart.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Text\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS_OPTION:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Text\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_TEXT_LIST:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Text\\List";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_TEXT_LIST_OPTION:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Text\\List\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS:
                    // The user Excel Cross key holds the same string entries, ExcelTemplate and
                    // StartCell, as the Default tree, together with the numeric flags.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Excel\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS_OPTION:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Excel\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Excel\\List";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST_OPTION:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Excel\\List\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_HTML_CROSS:
                    // The user Html Cross key holds only ContinuousDisplayData.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Html\\Cross";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_HTML_CROSS_OPTION:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Html\\Cross\\Option";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_HTML_LIST:
                    // Of the user export keys, only this Html List key and the user PDF Option key
                    // have a UseDefault entry in GetRegistryInf.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Html\\List";
                    break;
                case ESubKeyName.SUBKEYNAME_USER_HTML_LIST_OPTION:
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Html\\List\\Option";
                    break;
				case ESubKeyName.SUBKEYNAME_CLIENT_LICENSEKEYS:
                    // The client license branch. GetRegistryInf pairs it with
                    // ROOTKEY_LOCAL_MACHINE. It and the server license branch are the only sub
                    // keys that GetRegistryInf puts under that hive.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\LicenseKeys";
					break;
				case ESubKeyName.SUBKEYNAME_SERVER_LICENSEKEYS:
                    // This is the one path that does not sit under the client product folder. It
                    // uses a sibling folder at the same level, so it shares no segment with the
                    // other paths below SOFTWARE and the vendor folder.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\LicenseKeys";
					break;
                case ESubKeyName.SUBKEYNAME_USER_PDF_OPTION:
                    // This case appears after the license cases even though the enum declares
                    // USER_PDF_OPTION before them. A switch on an enum matches by value, so the
                    // order of cases has no effect on the result.
                    strRegSubKey = "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Export\\User\\Pdf\\Option";
                    break;
                default :
					// The empty string is the only result that does not name a key path. A caller
					// can compare against it to detect an enum value that has no mapping.
					strRegSubKey = "";
					break;
			}
			// The result is relative to a hive and carries no hive prefix. The hive comes from the
			// ERootkey that GetRegistryInf returns for the same setting.
			return strRegSubKey;
		}

        /// <summary>
        /// レジストリの情報を取得します
        /// </summary>
        public static void GetRegistryInf(
            ERegistryID eRegistryID,
            out ERootkey eERootkeyType,
            out ESubKeyName eSubKeyNameType,
            out string strKeyName,
            out ERegDataType eDataType,
            out string strDefaultValue,
            out int nDefaultValue) {

            // C# requires each out parameter to be assigned before the method returns. This block
            // assigns all six first, so an ID with no case, such as REGISTRY_ID_NONE, returns
            // ROOTKEY_ERROR, the Option sub key, an empty name, NUMERIC, int.MaxValue and null.
            eERootkeyType = ERootkey.ROOTKEY_ERROR;
            // An unmatched ID still reports SUBKEYNAME_OPTION, which is a real path. ROOTKEY_ERROR
            // in the first output is therefore the only sign that no mapping exists, and the
            // caller must check it before using the other outputs.
            eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
            // The empty key name is left only for unmatched IDs. Every case below replaces it with
            // a non-empty value name.
            strKeyName = "";
            eDataType = ERegDataType.REGDATATYPE_NUMERIC;
            // This int.MaxValue stays in place for every STRING and MULTI_STRING entry. Several
            // NUMERIC entries also set int.MaxValue on purpose, so the integer default alone
            // cannot tell these cases apart; eDataType decides which default applies.
            nDefaultValue = int.MaxValue;
            // This null survives for NUMERIC entries, for both MULTI_STRING entries, and for the
            // two license codes, which assign null explicitly. Every other STRING entry replaces
            // it with an empty or literal string.
            strDefaultValue = null;

            // Each case sets the root, sub key, value name and data type together. Only one
            // default is meaningful per case, as eDataType shows: strDefaultValue for STRING,
            // nDefaultValue for NUMERIC, and neither for MULTI_STRING.
            switch (eRegistryID) {
                // DataCount is typed as STRING with an empty default even though it lives beside
                // FileFilter, so a caller reads it as text. Its sub key is the root path, the one
                // that ends in a backslash.
                case ERegistryID.REGISTRY_ID_ROOT_DATACOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_ROOT;
                    strKeyName = "DataCount";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = string.Empty;
                    break;
                // The other root-level entry. It is NUMERIC with a default of 0, so unlike
                // DataCount its string default stays null.
                case ERegistryID.REGISTRY_ID_ROOT_FILE_FILTER:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_ROOT;
                    strKeyName = "FileFilter";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //*************************************************************************************
                //Opntion
                case ERegistryID.REGISTRY_ID_OPTION_PRIVATEFOLDER:
                    // The per-user value is read from CURRENT_USER, but its default is looked up
                    // at call time from a value of the same name under the machine-wide Option
                    // key. The call repeats on every GetRegistryInf call for this ID.
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "PrivateFolder";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    // The path here is a literal copy of the Option sub key with a trailing
                    // backslash, not a call to GetRegistrySubKeyName. If the lookup fails, the
                    // empty string below overwrites whatever the call left in strDefaultValue.
                    // Example: no machine value gives a default of "".
                    if (!CRegistry.GetLocalMachineValue( "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\", "PrivateFolder", out strDefaultValue)) {
                        strDefaultValue = string.Empty;
                    }
                    break;
                // A constant default of 1 with no machine-wide lookup. Unlike DisplayLogo, an
                // unset value here cannot be told apart from an explicit 1.
                case ERegistryID.REGISTRY_ID_OPTION_DEFAULTSHOWFORM:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DefaultShowForm";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 1;
                    break;
                // This entry repeats the initial sentinel on purpose, so a caller can tell "never
                // saved" from any value that was saved, including 0 and 1.
                case ERegistryID.REGISTRY_ID_OPTION_DISPLAYLOGO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DisplayLogo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // A constant numeric default of 20.
                case ERegistryID.REGISTRY_ID_OPTION_HISTORYFILENUM:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "HistoryFileNum";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 20;
                    break;
                #region メニュー
                // The menu-row entries below are all STRING with literal defaults. This method
                // passes the literals through unchanged and does not check their layout. Changing
                // one changes only the default a first-time user gets, never a value already
                // saved.
                case ERegistryID.REGISTRY_ID_OPTION_DATASTRUCTMENUICONROW:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DataStructMenuIconRow";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "0,1,3,11 101,102,103,104  300     800";
                    break;

                // A second literal layout default for a different menu row. Any edit must keep the
                // form the reader of this value expects, because nothing here checks it.
                case ERegistryID.REGISTRY_ID_OPTION_BTNMENUICONROW:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "BtnMenuIconRow";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "3,11 100 202,203,204 301,302 401 500 600,601,602,604  800";
                    break;

                // The Cross and List row defaults differ only in their third space-separated
                // group. The other groups are identical character for character.
                case ERegistryID.REGISTRY_ID_OPTION_CROSSMENUICONROW:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "CrossMenuIconRow";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "3,6,8,10,11 110 208,209,211  404 500 607,608 700 800";
                    break;

                // The list-row default. Compare it with the cross-row default above before
                // changing either one.
                case ERegistryID.REGISTRY_ID_OPTION_LISTMENUICONROW:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ListMenuIconRow";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "3,6,8,10,11 110 213,208,302  404 500 607,608 700 800";
                    break;

                // An empty string default. A caller gets "" rather than null, because this case
                // assigns it explicitly.
                case ERegistryID.REGISTRY_ID_OPTION_CRIPMENUICONROW:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "CripMenuIconRow";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;

                // The only menu-row default made of letters rather than numeric groups. It is
                // still returned as a plain STRING.
                case ERegistryID.REGISTRY_ID_OPTION_NAVIGATIONMENUICONROW:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "NavigationMenuIconRow";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "NAVIGATION";
                    break;
                #endregion

                // A constant default of 1.
                case ERegistryID.REGISTRY_ID_OPTION_DISPLAYTOOLTIP:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DisplayToolTip";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 1;
                    break;
                // An empty-string default. It is stored as text in the per-user Option key, next
                // to the numeric IsSaveConnectUserName flag.
                case ERegistryID.REGISTRY_ID_OPTION_CONNECT_USERNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ConnectUserName";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = string.Empty;
                    break;
                // A NUMERIC flag with a default of 0.
                case ERegistryID.REGISTRY_ID_OPTION_IS_SAVE_CONNECT_USERNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "IsSaveConnectUserName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A per-user value whose default comes first from the machine-wide Option key. If
                // that read fails, the fixed literal in the branch below is used.
                case ERegistryID.REGISTRY_ID_OPTION_SERVERIPADDRESS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ServerIPAddress";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    // When GetLocalMachineValue returns false, the literal assignment overwrites
                    // whatever the call left in the out parameter, so the result never depends on
                    // a failed read. Example: no machine value gives the literal below.
                    if (!CRegistry.GetLocalMachineValue( "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\", "ServerIPAddress", out strDefaultValue)) {
                        //*************************
                        // 接続情報取得失敗
                        //*************************
                        strDefaultValue = "127.0.0.1";
                    }
                    break;
                // Uses the same machine-wide lookup as ServerIPAddress, but its fallback is an
                // empty string rather than a literal address.
                case ERegistryID.REGISTRY_ID_OPTION_SERVERHOST:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ServerHost";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    if (!CRegistry.GetLocalMachineValue( "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\", "ServerHost",out strDefaultValue)) {
                        strDefaultValue = string.Empty;
                    }
                    break;
                // NUMERIC, and the default is read from the machine-wide Option key. On failure it
                // falls back to the shared constant CCommonNum.REG_DEF_PortNum.
                case ERegistryID.REGISTRY_ID_OPTION_PORTNUM:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "PortNum";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    // This is the integer out overload of GetLocalMachineValue, so nDefaultValue
                    // is the output filled, not strDefaultValue. strDefaultValue stays null.
                    if (!CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\","PortNum",out nDefaultValue)) {
                        nDefaultValue = CCommonNum.REG_DEF_PortNum;
                    }
                    break;
                // Machine-wide lookup first, then 0 if the read fails.
                case ERegistryID.REGISTRY_ID_OPTION_CONNECTKIND:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ConnectKind";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    // Same lookup pattern as PortNum. The fallback 0 below replaces the out value
                    // whenever the call returns false.
                    if (!CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\","ConnectKind",out nDefaultValue)) {
                        nDefaultValue = 0;
                    }
                    break;
                // Machine-wide lookup first, then 1 if the read fails.
                case ERegistryID.REGISTRY_ID_OPTION_CONNECTMODE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ConnectMode";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    if (!CRegistry.GetLocalMachineValue( "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\","ConnectMode",out nDefaultValue)) {
                        nDefaultValue = 1;
                    }
                    break;
                // A constant default of 1, with no machine-wide lookup.
                case ERegistryID.REGISTRY_ID_OPTION_ENDMESSAGE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "EndMessage";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 1;
                    break;

                // A STRING entry whose default is a non-empty Japanese text label, so a caller
                // that tests for "" does not treat the default as unset.
                case ERegistryID.REGISTRY_ID_OPTION_DEFAULTEMPTYVALUENAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DefaultEmptyValueName";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "(空値)";
                    break;

                // A fixed literal folder path as the default. Unlike PrivateFolder, this entry
                // does no machine-wide lookup.
                case ERegistryID.REGISTRY_ID_OPTION_DATAFOLDER:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DataFolder";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "C:\\FENTEREX\\";
                    break;

                // A machine-wide lookup that falls back to 4 when the read fails.
                case ERegistryID.REGISTRY_ID_OPTION_STARTMONTH:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "StartMonth";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    // If a machine value exists, it becomes the per-user default as is. This
                    // method does not check the range of the number it reads.
                    if (! CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\","StartMonth", out nDefaultValue)) {
                        nDefaultValue = 4;
                    }
                    break;
                // A machine-wide lookup that falls back to 99 when the read fails.
                case ERegistryID.REGISTRY_ID_OPTION_BUNDLEDAY:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "BundleDay";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    if (!CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\","BundleDay", out nDefaultValue)) {
                        nDefaultValue = 99;
                    }
                    break;
                // The stored value name "DayOfTheWeekOfStartDuringWeek" is longer than the ID
                // suffix. Renaming the enum member leaves the saved value name unchanged. The
                // fallback is 1.
                case ERegistryID.REGISTRY_ID_OPTION_DAYOFTHEWEEKOFSTART:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DayOfTheWeekOfStartDuringWeek";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    if (!CRegistry.GetLocalMachineValue( "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\","DayOfTheWeekOfStartDuringWeek", out nDefaultValue)) {
                        nDefaultValue = 1;
                    }
                    break;

                // A constant default of 0. Its companion DefaultBtnAscOrder follows.
                case ERegistryID.REGISTRY_ID_OPTION_DEFAULTBTNORDERTYPE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DefaultBtnOrderType";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A constant default of 0.
                case ERegistryID.REGISTRY_ID_OPTION_DEFAULTBTNASCORDER:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DefaultBtnAscOrder";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Stored under the value name "ProgramRegNumber", which differs from the ID
                // suffix. A constant default of 0.
                case ERegistryID.REGISTRY_ID_OPTION_PROGRAMREGNUM:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ProgramRegNumber";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // MULTI_STRING, and the case sets no default. The caller therefore receives null
                // and int.MaxValue from the initial block and must supply its own empty-list
                // behaviour.
                case ERegistryID.REGISTRY_ID_OPTION_PROGRAMREG:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ProgramReg";
                    eDataType = ERegDataType.REGDATATYPE_MULTI_STRING;
                    break;
                // A constant default of 60.
                case ERegistryID.REGISTRY_ID_OPTION_CONNECTFREQUENCY:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "ConnectFrequency";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 60;
                    break;
                // The first of three DateDelay entries. It is a NUMERIC flag with a default of 0.
                case ERegistryID.REGISTRY_ID_OPTION_DATEDELAYENABLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DateDelayEnable";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A NUMERIC count with a default of 0.
                case ERegistryID.REGISTRY_ID_OPTION_DATEDELAYCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DateDelayCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Typed as STRING, not NUMERIC, so its default stays a text literal and is never
                // parsed here.
                case ERegistryID.REGISTRY_ID_OPTION_DATEDELAYEXCEPTFORWEEK:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "DateDelayExceptForWeek";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    // This literal is returned through strDefaultValue, so nDefaultValue keeps
                    // int.MaxValue for this ID.
                    strDefaultValue="1000001";
                    break;
                // A constant default of 0.
                case ERegistryID.REGISTRY_ID_OPTION_SRC_ONMEMFLG:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "SrcOnMemFlg";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The last Option entry with a machine-wide lookup. If the read fails, it falls
                // back to 1.
                case ERegistryID.REGISTRY_ID_OPTION_SEND_PERFORMANCE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_OPTION;
                    strKeyName = "SendPerformanceFlg";

                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    // The call is split over several lines, but it follows the same pattern as the
                    // other machine-wide reads: a literal Option path, then the value name, then
                    // an integer out parameter.
                    if (!CRegistry.GetLocalMachineValue(
                                    "SOFTWARE\\FENTEREX\\DataNature Smart Client\\4.0.0.0\\Option\\",
                                    "SendPerformanceFlg", out nDefaultValue)) {
                        nDefaultValue = 1;
                    }
                    break;
                //*************************************************************************************

                //*************************************************************************************
                //Design
                case ERegistryID.REGISTRY_ID_TOOLBAR_TEXT_ARRANGE:
                    // The Design entries start here. The ID TOOLBAR_TEXT_ARRANGE is stored under
                    // the value name "IconText", which does not echo the ID.
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "IconText";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Stored as "IconTextDisplay". A default of 0.
                case ERegistryID.REGISTRY_ID_TOOLBAR_TEXT_DISPLAY:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "IconTextDisplay";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The toolbar display entries are STRING with an empty default, one per form kind:
                // DataStruct, Button, Cross and List.
                case ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_DATASTRUCT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "ToolBarDisplay_DataStruct";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // Same form as the DataStruct entry, stored as "ToolBarDisplay_Button".
                case ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_BUTTON:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "ToolBarDisplay_Button";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // Stored as "ToolBarDisplay_Cross", with an empty default.
                case ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_CROSS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "ToolBarDisplay_Cross";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // Stored as "ToolBarDisplay_List", with an empty default.
                case ERegistryID.REGISTRY_ID_TOOLBAR_DISPLAY_LIST:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "ToolBarDisplay_List";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // The four main-window geometry entries each use int.MaxValue as the default. A
                // caller can then fall back to its own layout when any one of them was never
                // saved.
                case ERegistryID.REGISTRY_ID_DESIGN_TOP:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "Top";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Same sentinel default as Top, stored under "Left".
                case ERegistryID.REGISTRY_ID_DESIGN_LEFT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "Left";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Same sentinel default, stored under "Height".
                case ERegistryID.REGISTRY_ID_DESIGN_HEIGHT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "Height";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Same sentinel default, stored under "Width".
                case ERegistryID.REGISTRY_ID_DESIGN_WIDTH:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "Width";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Unlike the geometry entries, Maximized defaults to 0 rather than the sentinel,
                // so "never saved" reads the same as "not maximized".
                case ERegistryID.REGISTRY_ID_DESIGN_MAXIMIZED:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "Maximized";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //*************************************************************************************

                //*************************************************************************************
                //分析条件設定画面
                case ERegistryID.REGISTRY_ID_DATASTRUCT_SOURCETYPE_SPLITPOS:
                    // The entries from here to IsCloseProcessPreview use the EachForm DataStruct
                    // sub key. The ID SOURCETYPE_SPLITPOS is stored as "SplitOfSourceType" with
                    // the sentinel default.
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SplitOfSourceType";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Stored as "SplitOfPreview". It uses the int.MaxValue sentinel.
                case ERegistryID.REGISTRY_ID_DATASTRUCT_PREVIE_SPLITPOS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SplitOfPreview";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Stored as "SplitOfTheme". It uses the int.MaxValue sentinel.
                case ERegistryID.REGISTRY_ID_DATASTRUCT_THEME_SPLITPOS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SplitOfTheme";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // The ID DATASTRUCT_HEIGHT is stored as "SplitHeight", a name that differs from
                // the ID's suffix.
                case ERegistryID.REGISTRY_ID_DATASTRUCT_HEIGHT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SplitHeight";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // The four source-preview geometry entries mirror the main-window Top, Left,
                // Height and Width, with the same sentinel default.
                case ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_TOP:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SourcePreviewTop";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Stored as "SourcePreviewLeft".
                case ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_LEFT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SourcePreviewLeft";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Stored as "SourcePreviewHeight".
                case ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_HEIGHT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SourcePreviewHeight";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // Stored as "SourcePreviewWidth".
                case ERegistryID.REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_WIDTH:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "SourcePreviewWidth";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = int.MaxValue;   // 未設定の場合はこちらが入ります
                    break;
                // A plain numeric flag stored as "IsCloseProcessPreview", with a default of 0
                // rather than the sentinel.
                case ERegistryID.REGISTRY_ID_DATASTRUCT_PROCESS_PREVIEW_CLOSE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DATASTRUCT_FORM;
                    strKeyName = "IsCloseProcessPreview";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The second MULTI_STRING entry. Like ProgramReg, it leaves both defaults at their
                // initial null and int.MaxValue.
                case ERegistryID.REGISTRY_ID_RECENTFILE_RECENTFILEPATH:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_RECENT_FILEPATH;
                    strKeyName = "File";
                    eDataType = ERegDataType.REGDATATYPE_MULTI_STRING;
                    break;
                //*************************************************************************************

                //*************************************************************************************
                //システムパラメータ設定
                //PARAM(DEFAULT(CLIP(CROSS)))
                case ERegistryID.REGISTRY_ID_FIXFORMLIST_WIDTH:
                    // Appears after the system-parameter heading, but it maps to the Design sub
                    // key, not an Export key. Its default of 200 is the only non-zero numeric
                    // default among the entries that follow.
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DESIGN;
                    strKeyName = "FixFormListWidth";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 200;
                    break;
                // The export defaults start here. Each numeric entry in the Default tree has a
                // default of 0. Only the PDF fields, and the template and start-cell fields, are
                // STRING.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The value name "Range" also appears under the Text and Excel Cross keys. Only
                // the sub key tells them apart, so moving an entry means changing the ID's case
                // and its ESubKeyName together.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_RANGE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS;
                    strKeyName = "Range";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Each Default export Cross or List key carries a UseDefault entry. In the User
                // tree, only Html List and PDF have one.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(CLIP(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // "Title" is reused under Cross, Cross Option, OptionCooperation and PDF keys. The
                // ESubKeyName decides which one is read.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(CLIP(CROSS(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // "ColName" is NUMERIC with a default of 0, like the other cooperation entries,
                // not a STRING.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // "DataInfo" is reused here under the OptionCooperation sub key.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(CLIP(LIST)))
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The list-level UseDefault for Clipboard.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Title, Unit and DataInfo under the Clipboard List Option child.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(CLIP(LIST(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_MODE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTIONCOOPERATION;
                    strKeyName = "Mode";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYPOS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyPos";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_CLIP_LIST_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(TEXT(CROSS)))
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // DoubleQuotation is NUMERIC with a default of 0. It appears under the Text and
                // Excel keys in both trees.
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_RANGE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS;
                    strKeyName = "Range";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(TEXT(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(TEXT(CROSS(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(TEXT(LIST)))
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(TEXT(LIST(OPTION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(TEXT(LIST(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_MODE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTIONCOOPERATION;
                    strKeyName = "Mode";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYPOS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyPos";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_TEXT_LIST_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(EXCEL(CROSS)))
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Stored as "ColumnName". Only the Excel Cross keys, Default and User, have this
                // entry.
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_COLUMN_NAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "ColumnName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_RANGE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "Range";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // ExportKind is numeric with a default of 0. It appears only under the Excel keys.
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXPORTKIND:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "ExportKind";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The first STRING entry in the Export tree. The empty default is returned in
                // strDefaultValue, and nDefaultValue stays int.MaxValue.
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXCELTEMPLATE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "ExcelTemplate";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // A STRING entry with an empty default, like ExcelTemplate.
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_STARTCELL:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS;
                    strKeyName = "StartCell";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                //PARAM(DEFAULT(EXCEL(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(EXCEL(CROSS(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(EXCEL(LIST)))
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXPORTKIND:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST;
                    strKeyName = "ExportKind";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A STRING entry with an empty default.
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCELTEMPLATE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST;
                    strKeyName = "ExcelTemplate";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // A STRING entry with an empty default.
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_STARTCELL:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST;
                    strKeyName = "StartCell";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                //PARAM(DEFAULT(EXCEL(LIST(OPTION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(EXCEL(LIST(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_MODE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION;
                    strKeyName = "Mode";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYPOS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyPos";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(HTML(CROSS)))
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(HTML(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(HTML(CROSS(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION;
                    strKeyName = "ColName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWNAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION;
                    strKeyName = "RowName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(HTML(LIST)))
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // TableScroll appears only under the Html List keys, Default and User.
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_TABLESCROLL:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST;
                    strKeyName = "TableScroll";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(HTML(LIST(OPTION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(DEFAULT(HTML(LIST(OPTIONCOOPERATION))))
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_MODE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTIONCOOPERATION;
                    strKeyName = "Mode";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYCOUNT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyCount";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYPOS:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTIONCOOPERATION;
                    strKeyName = "KeyPos";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTIONCOOPERATION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_HTML_LIST_OPTIONCOOPERATION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The Default PDF entries start here. All of them use the single PDF Option sub
                // key, with no Cross or List level.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_PaperSize:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "PaperSize";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A numeric flag with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsSecurity:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "IsSecurity";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A STRING entry with an empty default. It is stored as a per-user string value
                // like the other PDF text fields.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_PasswordOwner:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "PasswordOwner";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // A STRING entry with an empty default.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_PasswordUser:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "PasswordUser";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_EncryptionKind:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "EncryptionKind";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // IsPrint, IsPrintLow and IsPrintHigh are three separate numeric entries, each
                // with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrint:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "IsPrint";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrintLow:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "IsPrintLow";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsPrintHigh:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "IsPrintHigh";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A numeric flag with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsEdit:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "IsEdit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A numeric flag with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_IsClipboard:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "IsClipboard";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The PDF "Title" is a STRING. The export Title entries elsewhere are NUMERIC, so
                // the same value name carries different data types depending on the sub key.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_Title:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // The document-information strings Creator, Subject, Keyword and Producer each
                // default to "".
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_Creator:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "Creator";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_Subject:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "Subject";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_Keyword:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "Keyword";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_Producer:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "Producer";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // The PDF UseDefault is numeric with a default of 0.
                case ERegistryID.REGISTRY_ID_DEFAULT_PDF_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_DEFAULT_PDF_OPTION;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(CLIP(CROSS)))
                case ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // Numeric, with a default of 0.
                case ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_RANGE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_CROSS;
                    strKeyName = "Range";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(CLIP(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_CLIP_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(CLIP(LIST)))
                case ERegistryID.REGISTRY_ID_USER_CLIP_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(CLIP(LIST(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_CLIP_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_CLIP_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(TEXT(CROSS)))
                case ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_RANGE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS;
                    strKeyName = "Range";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(TEXT(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_TEXT_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(TEXT(LIST)))
                case ERegistryID.REGISTRY_ID_USER_TEXT_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_TEXT_LIST_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_LIST;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(TEXT(LIST(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_TEXT_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_TEXT_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(EXCEL(CROSS)))
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_COLUMN_NAME:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS;
                    strKeyName = "ColumnName";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_RANGE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS;
                    strKeyName = "Range";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_EXPORTKIND:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS;
                    strKeyName = "ExportKind";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A STRING entry with an empty default, as in the Default tree.
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_EXCELTEMPLATE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS;
                    strKeyName = "ExcelTemplate";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_STARTCELL:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS;
                    strKeyName = "StartCell";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                //PARAM(USER(EXCEL(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(EXCEL(LIST)))
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_DOUBLEQUOTATION:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST;
                    strKeyName = "DoubleQuotation";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXPORTKIND:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST;
                    strKeyName = "ExportKind";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_EXCELTEMPLATE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST;
                    strKeyName = "ExcelTemplate";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_STARTCELL:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST;
                    strKeyName = "StartCell";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                //PARAM(USER(EXCEL(LIST(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_EXCEL_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_EXCEL_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(HTML(CROSS)))
                case ERegistryID.REGISTRY_ID_USER_HTML_CROSS_CONTINUOUSDISPLAYDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_CROSS;
                    strKeyName = "ContinuousDisplayData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(HTML(CROSS(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_CROSS_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_CROSS_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_HTML_CROSS_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_CROSS_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(HTML(LIST)))
                case ERegistryID.REGISTRY_ID_USER_HTML_LIST_EXCLUDESAMEDATA:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_LIST;
                    strKeyName = "ExcludeSameData";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_HTML_LIST_TABLESCROLL:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_LIST;
                    strKeyName = "TableScroll";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_HTML_LIST_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_LIST;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                //PARAM(USER(HTML(LIST(OPTION))))
                case ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_TITLE:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_LIST_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_UNIT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_LIST_OPTION;
                    strKeyName = "Unit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_HTML_LIST_OPTION_DATAINFO:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_HTML_LIST_OPTION;
                    strKeyName = "DataInfo";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The only case that uses ROOTKEY_LOCAL_MACHINE. The explicit null default means a
                // missing code stays distinct from an empty string.
                case ERegistryID.REGISTRY_ID_CLIENT_LICENSEKEYS_CODE:
                    eERootkeyType = ERootkey.ROOTKEY_LOCAL_MACHINE;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_CLIENT_LICENSEKEYS;
                    strKeyName = "Code";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = null;
                    break;
                // The server code uses the same value name "Code". Only the sub key, which sits
                // under a sibling product folder, separates it from the client code.
                case ERegistryID.REGISTRY_ID_SERVER_LICENSEKEYS_CODE:
                    eERootkeyType = ERootkey.ROOTKEY_LOCAL_MACHINE;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_SERVER_LICENSEKEYS;
                    strKeyName = "Code";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = null;
                    break;
                // The user PDF entries mirror the Default PDF set name for name under the user PDF
                // Option key.
                case ERegistryID.REGISTRY_ID_USER_PDF_PaperSize:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "PaperSize";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_IsSecurity:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "IsSecurity";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // A STRING entry with an empty default.
                case ERegistryID.REGISTRY_ID_USER_PDF_PasswordOwner:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "PasswordOwner";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_PasswordUser:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "PasswordUser";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_EncryptionKind:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "EncryptionKind";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_IsPrint:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "IsPrint";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_IsPrintLow:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "IsPrintLow";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_IsPrintHigh:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "IsPrintHigh";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_IsEdit:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "IsEdit";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_IsClipboard:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "IsClipboard";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
                // The user PDF Title is a STRING, like the Default PDF Title.
                case ERegistryID.REGISTRY_ID_USER_PDF_Title:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "Title";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_Creator:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "Creator";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_Subject:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "Subject";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_Keyword:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "Keyword";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                case ERegistryID.REGISTRY_ID_USER_PDF_Producer:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "Producer";
                    eDataType = ERegDataType.REGDATATYPE_STRING;
                    strDefaultValue = "";
                    break;
                // The last case. It is the second UseDefault in the User tree and is numeric with
                // a default of 0.
                case ERegistryID.REGISTRY_ID_USER_PDF_USEDEFAULT:
                    eERootkeyType = ERootkey.ROOTKEY_CURRENT_USER;
                    eSubKeyNameType = ESubKeyName.SUBKEYNAME_USER_PDF_OPTION;
                    strKeyName = "UseDefault";
                    eDataType = ERegDataType.REGDATATYPE_NUMERIC;
                    nDefaultValue = 0;
                    break;
            }
        }
        #endregion
        //**********************************************************************************
        #region 列挙型

        public enum ERegistryID {
            /// <summary>
            /// The explicit 0 starts the sequence. GetRegistryInf has no case for this member, so
            /// it returns the ROOTKEY_ERROR results from the initial block.
            /// </summary>
            REGISTRY_ID_NONE = 0,
            REGISTRY_ID_ROOT_DATACOUNT,
            REGISTRY_ID_ROOT_FILE_FILTER,
            /// <summary>
            /// Enum order does not follow switch order; DataFolder is declared third but handled
            /// further down. The switch matches by value, so reordering the cases is harmless.
            /// Reordering these members renumbers every member after them.
            /// </summary>
            REGISTRY_ID_OPTION_DATAFOLDER,
            REGISTRY_ID_OPTION_PRIVATEFOLDER,
            REGISTRY_ID_OPTION_DEFAULTSHOWFORM,
            REGISTRY_ID_OPTION_DISPLAYLOGO,
            REGISTRY_ID_OPTION_HISTORYFILENUM,
            REGISTRY_ID_OPTION_DATASTRUCTMENUICONROW,
            REGISTRY_ID_OPTION_BTNMENUICONROW,
            REGISTRY_ID_OPTION_CROSSMENUICONROW,
            REGISTRY_ID_OPTION_LISTMENUICONROW,
            REGISTRY_ID_OPTION_CRIPMENUICONROW,
            REGISTRY_ID_OPTION_NAVIGATIONMENUICONROW,
            REGISTRY_ID_OPTION_DISPLAYTOOLTIP,
            REGISTRY_ID_OPTION_SERVERIPADDRESS,
            REGISTRY_ID_OPTION_SERVERHOST,
            REGISTRY_ID_OPTION_PORTNUM,
            REGISTRY_ID_OPTION_CONNECT_USERNAME,
            REGISTRY_ID_OPTION_IS_SAVE_CONNECT_USERNAME,
            REGISTRY_ID_OPTION_CONNECTKIND,
            REGISTRY_ID_OPTION_CONNECTMODE,
            REGISTRY_ID_OPTION_ENDMESSAGE,
            REGISTRY_ID_OPTION_DEFAULTEMPTYVALUENAME,
            REGISTRY_ID_OPTION_SRC_ONMEMFLG,
            REGISTRY_ID_OPTION_SEND_PERFORMANCE,
            REGISTRY_ID_OPTION_STARTMONTH,
            REGISTRY_ID_OPTION_BUNDLEDAY,
            REGISTRY_ID_OPTION_DAYOFTHEWEEKOFSTART,
            REGISTRY_ID_OPTION_DEFAULTBTNORDERTYPE,
            REGISTRY_ID_OPTION_DEFAULTBTNASCORDER,
            REGISTRY_ID_OPTION_PROGRAMREGNUM,
            REGISTRY_ID_OPTION_PROGRAMREG,
            REGISTRY_ID_OPTION_CONNECTFREQUENCY,
            REGISTRY_ID_OPTION_DATEDELAYENABLE,
            REGISTRY_ID_OPTION_DATEDELAYCOUNT,
            REGISTRY_ID_OPTION_DATEDELAYEXCEPTFORWEEK,
            REGISTRY_ID_TOOLBAR_TEXT_ARRANGE,
            REGISTRY_ID_TOOLBAR_TEXT_DISPLAY,
            REGISTRY_ID_TOOLBAR_DISPLAY_DATASTRUCT,
            REGISTRY_ID_TOOLBAR_DISPLAY_BUTTON,
            REGISTRY_ID_TOOLBAR_DISPLAY_CROSS,
            REGISTRY_ID_TOOLBAR_DISPLAY_LIST,
            REGISTRY_ID_DESIGN_TOP,
            REGISTRY_ID_DESIGN_LEFT,
            REGISTRY_ID_DESIGN_HEIGHT,
            REGISTRY_ID_DESIGN_WIDTH,
            REGISTRY_ID_DESIGN_MAXIMIZED,
            REGISTRY_ID_DATASTRUCT_SOURCETYPE_SPLITPOS,
            REGISTRY_ID_DATASTRUCT_PREVIE_SPLITPOS,
            REGISTRY_ID_DATASTRUCT_THEME_SPLITPOS,
            REGISTRY_ID_DATASTRUCT_HEIGHT,
            REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_TOP,
            REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_LEFT,
            REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_HEIGHT,
            REGISTRY_ID_DATASTRUCT_SORCEPREVIEW_WIDTH,
            REGISTRY_ID_DATASTRUCT_PROCESS_PREVIEW_CLOSE,
		    /// <summary>
		    /// Some members here are indented with tabs. This has no effect on their values, which
		    /// keep counting up from the members above.
		    /// </summary>
		    REGISTRY_ID_RECENTFILE_RECENTFILEPATH,
		    REGISTRY_ID_FIXFORMLIST_WIDTH,
            /// <summary>
            /// The Default export IDs, grouped by format and then Cross or List, in the same order
            /// as their cases.
            /// </summary>
            REGISTRY_ID_DEFAULT_CLIP_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_RANGE,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLCOUNT,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_COLNAME,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_DATAINFO,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWCOUNT,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_ROWNAME,
		    REGISTRY_ID_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_MODE,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYCOUNT,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_KEYPOS,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_CLIP_LIST_OPTIONCOOPERATION_DATAINFO,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_DOUBLEQUOTATION,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_RANGE,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLCOUNT,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_COLNAME,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_DATAINFO,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWCOUNT,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_ROWNAME,
		    REGISTRY_ID_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_DOUBLEQUOTATION,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_MODE,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYCOUNT,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_KEYPOS,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_TEXT_LIST_OPTIONCOOPERATION_DATAINFO,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_DOUBLEQUOTATION,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_COLUMN_NAME,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_RANGE,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXPORTKIND,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_EXCELTEMPLATE,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_STARTCELL,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLCOUNT,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_COLNAME,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_DATAINFO,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWCOUNT,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_ROWNAME,
		    REGISTRY_ID_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_DOUBLEQUOTATION,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_EXPORTKIND,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_EXCELTEMPLATE,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_STARTCELL,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_MODE,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYCOUNT,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_KEYPOS,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION_DATAINFO,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLCOUNT,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_COLNAME,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_DATAINFO,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWCOUNT,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_ROWNAME,
		    REGISTRY_ID_DEFAULT_HTML_CROSS_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_HTML_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_DEFAULT_HTML_LIST_TABLESCROLL,
		    REGISTRY_ID_DEFAULT_HTML_LIST_USEDEFAULT,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_TITLE,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_UNIT,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTION_DATAINFO,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_MODE,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYCOUNT,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_KEYPOS,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_TITLE,
		    REGISTRY_ID_DEFAULT_HTML_LIST_OPTIONCOOPERATION_DATAINFO,
		    /// <summary>
		    /// The Default PDF IDs. Each one maps to the single Default PDF Option sub key.
		    /// </summary>
		    REGISTRY_ID_DEFAULT_PDF_PaperSize,
		    REGISTRY_ID_DEFAULT_PDF_IsSecurity,
		    REGISTRY_ID_DEFAULT_PDF_PasswordOwner,
		    REGISTRY_ID_DEFAULT_PDF_PasswordUser,
		    REGISTRY_ID_DEFAULT_PDF_EncryptionKind,
		    REGISTRY_ID_DEFAULT_PDF_IsPrint,
		    REGISTRY_ID_DEFAULT_PDF_IsPrintLow,
		    REGISTRY_ID_DEFAULT_PDF_IsPrintHigh,
		    REGISTRY_ID_DEFAULT_PDF_IsEdit,
		    REGISTRY_ID_DEFAULT_PDF_IsClipboard,
		    REGISTRY_ID_DEFAULT_PDF_Title,
		    REGISTRY_ID_DEFAULT_PDF_Creator,
		    REGISTRY_ID_DEFAULT_PDF_Subject,
		    REGISTRY_ID_DEFAULT_PDF_Keyword,
		    REGISTRY_ID_DEFAULT_PDF_Producer,
		    REGISTRY_ID_DEFAULT_PDF_USEDEFAULT,
		    /// <summary>
		    /// The User export IDs start here. Their names match the Default ones with USER in
		    /// place of DEFAULT.
		    /// </summary>
		    REGISTRY_ID_USER_CLIP_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_USER_CLIP_CROSS_RANGE,
		    REGISTRY_ID_USER_CLIP_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_USER_CLIP_CROSS_OPTION_TITLE,
		    REGISTRY_ID_USER_CLIP_CROSS_OPTION_UNIT,
		    REGISTRY_ID_USER_CLIP_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_USER_CLIP_LIST_OPTION_TITLE,
		    REGISTRY_ID_USER_CLIP_LIST_OPTION_UNIT,
		    REGISTRY_ID_USER_CLIP_LIST_OPTION_DATAINFO,
		    REGISTRY_ID_USER_TEXT_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_USER_TEXT_CROSS_DOUBLEQUOTATION,
		    REGISTRY_ID_USER_TEXT_CROSS_RANGE,
		    REGISTRY_ID_USER_TEXT_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_USER_TEXT_CROSS_OPTION_TITLE,
		    REGISTRY_ID_USER_TEXT_CROSS_OPTION_UNIT,
		    REGISTRY_ID_USER_TEXT_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_USER_TEXT_LIST_DOUBLEQUOTATION,
		    REGISTRY_ID_USER_TEXT_LIST_OPTION_TITLE,
		    REGISTRY_ID_USER_TEXT_LIST_OPTION_UNIT,
		    REGISTRY_ID_USER_TEXT_LIST_OPTION_DATAINFO,
		    REGISTRY_ID_USER_EXCEL_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_USER_EXCEL_CROSS_DOUBLEQUOTATION,
		    REGISTRY_ID_USER_EXCEL_CROSS_COLUMN_NAME,
		    REGISTRY_ID_USER_EXCEL_CROSS_RANGE,
		    REGISTRY_ID_USER_EXCEL_CROSS_EXPORTKIND,
		    REGISTRY_ID_USER_EXCEL_CROSS_EXCELTEMPLATE,
		    REGISTRY_ID_USER_EXCEL_CROSS_STARTCELL,
		    REGISTRY_ID_USER_EXCEL_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_USER_EXCEL_CROSS_OPTION_TITLE,
		    REGISTRY_ID_USER_EXCEL_CROSS_OPTION_UNIT,
		    REGISTRY_ID_USER_EXCEL_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_USER_EXCEL_LIST_DOUBLEQUOTATION,
		    REGISTRY_ID_USER_EXCEL_LIST_EXPORTKIND,
		    REGISTRY_ID_USER_EXCEL_LIST_EXCELTEMPLATE,
		    REGISTRY_ID_USER_EXCEL_LIST_STARTCELL,
		    REGISTRY_ID_USER_EXCEL_LIST_OPTION_TITLE,
		    REGISTRY_ID_USER_EXCEL_LIST_OPTION_UNIT,
		    REGISTRY_ID_USER_EXCEL_LIST_OPTION_DATAINFO,
		    REGISTRY_ID_USER_HTML_CROSS_CONTINUOUSDISPLAYDATA,
		    REGISTRY_ID_USER_HTML_CROSS_OPTION_DATAINFO,
		    REGISTRY_ID_USER_HTML_CROSS_OPTION_TITLE,
		    REGISTRY_ID_USER_HTML_CROSS_OPTION_UNIT,
		    REGISTRY_ID_USER_HTML_LIST_EXCLUDESAMEDATA,
		    REGISTRY_ID_USER_HTML_LIST_TABLESCROLL,
		    REGISTRY_ID_USER_HTML_LIST_USEDEFAULT,
		    REGISTRY_ID_USER_HTML_LIST_OPTION_TITLE,
		    REGISTRY_ID_USER_HTML_LIST_OPTION_UNIT,
		    REGISTRY_ID_USER_HTML_LIST_OPTION_DATAINFO,
		    /// <summary>
		    /// The User PDF IDs come before the two license IDs, while their cases appear after the
		    /// license cases in the switch.
		    /// </summary>
		    REGISTRY_ID_USER_PDF_PaperSize,
		    REGISTRY_ID_USER_PDF_IsSecurity,
		    REGISTRY_ID_USER_PDF_PasswordOwner,
		    REGISTRY_ID_USER_PDF_PasswordUser,
		    REGISTRY_ID_USER_PDF_EncryptionKind,
		    REGISTRY_ID_USER_PDF_IsPrint,
		    REGISTRY_ID_USER_PDF_IsPrintLow,
		    REGISTRY_ID_USER_PDF_IsPrintHigh,
		    REGISTRY_ID_USER_PDF_IsEdit,
		    REGISTRY_ID_USER_PDF_IsClipboard,
		    REGISTRY_ID_USER_PDF_Title,
		    REGISTRY_ID_USER_PDF_Creator,
		    REGISTRY_ID_USER_PDF_Subject,
		    REGISTRY_ID_USER_PDF_Keyword,
		    REGISTRY_ID_USER_PDF_Producer,
            REGISTRY_ID_USER_PDF_USEDEFAULT,
            /// <summary>
            /// The two license IDs are declared last, so they carry the highest values in the enum.
            /// </summary>
            REGISTRY_ID_CLIENT_LICENSEKEYS_CODE,
            REGISTRY_ID_SERVER_LICENSEKEYS_CODE
        }

        /// <summary>
        /// Selects the hive. GetRegistryInf returns CURRENT_USER for every mapped ID except the two
        /// license codes, which get LOCAL_MACHINE.
        /// </summary>
        public enum ERootkey {
            /// <summary>
		    /// HKEY_CURRENT_USER
		    /// </summary>
            ROOTKEY_CURRENT_USER,
            /// <summary> 
		    /// HKEY_LOCAL_MACHINE
		    /// </summary>
            ROOTKEY_LOCAL_MACHINE,
            /// <summary>
            /// Implicitly 2. No case assigns it; it is set only by the initial block in
            /// GetRegistryInf and marks an ID that has no mapping.
            /// </summary>
            ROOTKEY_ERROR,
        }

        /// <summary>
        /// GetRegistrySubKeyName has a case for each member, so only an out-of-range cast into this
        /// enum produces its empty-string result.
        /// </summary>
        public enum ESubKeyName {
            /// <summary>
		    /// ROOT
		    /// </summary>
            SUBKEYNAME_ROOT,
            /// <summary>
		    /// OPTION
		    /// </summary>
            SUBKEYNAME_OPTION,
            /// <summary>
		    /// DESIGN
		    /// </summary>
            SUBKEYNAME_DESIGN,
            /// <summary>
		    /// 分析条件設定画面の設定
		    /// </summary>
            SUBKEYNAME_DATASTRUCT_FORM,
            /// <summary>
		    /// RecentFile
		    /// </summary>
            SUBKEYNAME_RECENT_FILEPATH,
            /// <summary>
            /// The Default export members, in the same order as their path cases in
            /// GetRegistrySubKeyName.
            /// </summary>
            SUBKEYNAME_DEFAULT_CLIP_CROSS,
            SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTION,
            SUBKEYNAME_DEFAULT_CLIP_CROSS_OPTIONCOOPERATION,
            SUBKEYNAME_DEFAULT_CLIP_LIST,
            SUBKEYNAME_DEFAULT_CLIP_LIST_OPTION,
            SUBKEYNAME_DEFAULT_CLIP_LIST_OPTIONCOOPERATION,
            SUBKEYNAME_DEFAULT_TEXT_CROSS,
            SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTION,
            SUBKEYNAME_DEFAULT_TEXT_CROSS_OPTIONCOOPERATION,
            SUBKEYNAME_DEFAULT_TEXT_LIST,
            SUBKEYNAME_DEFAULT_TEXT_LIST_OPTION,
            SUBKEYNAME_DEFAULT_TEXT_LIST_OPTIONCOOPERATION,
            SUBKEYNAME_DEFAULT_EXCEL_CROSS,
            SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTION,
            SUBKEYNAME_DEFAULT_EXCEL_CROSS_OPTIONCOOPERATION,
            SUBKEYNAME_DEFAULT_EXCEL_LIST,
            SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTION,
            SUBKEYNAME_DEFAULT_EXCEL_LIST_OPTIONCOOPERATION,
            SUBKEYNAME_DEFAULT_HTML_CROSS,
            SUBKEYNAME_DEFAULT_HTML_CROSS_OPTION,
            SUBKEYNAME_DEFAULT_HTML_CROSS_OPTIONCOOPERATION,
            SUBKEYNAME_DEFAULT_HTML_LIST,
            SUBKEYNAME_DEFAULT_HTML_LIST_OPTION,
            SUBKEYNAME_DEFAULT_HTML_LIST_OPTIONCOOPERATION,
            /// <summary>
            /// The single Default PDF key, with no Cross or List level.
            /// </summary>
            SUBKEYNAME_DEFAULT_PDF_OPTION,
            /// <summary>
            /// The User export members. There are no OPTIONCOOPERATION members in this group.
            /// </summary>
            SUBKEYNAME_USER_CLIP_CROSS,
            SUBKEYNAME_USER_CLIP_CROSS_OPTION,
            SUBKEYNAME_USER_CLIP_LIST,
            SUBKEYNAME_USER_CLIP_LIST_OPTION,
            SUBKEYNAME_USER_TEXT_CROSS,
            SUBKEYNAME_USER_TEXT_CROSS_OPTION,
            SUBKEYNAME_USER_TEXT_LIST,
            SUBKEYNAME_USER_TEXT_LIST_OPTION,
            SUBKEYNAME_USER_EXCEL_CROSS,
            SUBKEYNAME_USER_EXCEL_CROSS_OPTION,
            SUBKEYNAME_USER_EXCEL_LIST,
            SUBKEYNAME_USER_EXCEL_LIST_OPTION,
            SUBKEYNAME_USER_HTML_CROSS,
            SUBKEYNAME_USER_HTML_CROSS_OPTION,
            SUBKEYNAME_USER_HTML_LIST,
            SUBKEYNAME_USER_HTML_LIST_OPTION,
            /// <summary>
            /// The single User PDF key.
            /// </summary>
            SUBKEYNAME_USER_PDF_OPTION,
            /// <summary>
            /// The client license branch. GetRegistryInf pairs it with LOCAL_MACHINE.
            /// </summary>
            SUBKEYNAME_CLIENT_LICENSEKEYS,
            /// <summary>
            /// The server license branch. Its path sits outside the client product folder.
            /// </summary>
            SUBKEYNAME_SERVER_LICENSEKEYS
        }

        /// <summary>
        /// Tells the caller which out default to use and how to read the stored value:
        /// strDefaultValue for STRING, nDefaultValue for NUMERIC, and neither for MULTI_STRING.
        /// </summary>
        public enum ERegDataType {
            /// <summary>
            /// The values are written out explicitly, so reordering these members does not change
            /// their integers.
            /// </summary>
            REGDATATYPE_STRING = 0,
            /// <summary>
            /// The initial data type for an unmatched ID, alongside ROOTKEY_ERROR.
            /// </summary>
            REGDATATYPE_NUMERIC = 1,
            /// <summary>
            /// Used only by ProgramReg and the recent-file list, and neither of them sets a
            /// default.
            /// </summary>
            REGDATATYPE_MULTI_STRING = 2,
        }
        #endregion
    }
}
