/*
 * Builds the path of a compiled HTML help file and passes the request to the inherited
 * ShowHtmlHelp. The class also publishes a flat list of integer help request IDs. ShowHelp first
 * tries the ServerSystem special folder from CCommonFile and falls back to the folder of the
 * running executable. It then forwards both of its arguments unchanged. If the help cannot be
 * shown, the user gets an information box that names the requested ID instead of an error.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public class SCServerHelp : SCHelp
    {
        /// <summary>
        /// This is only the file name. ShowHelp joins it to a folder at call time, so no folder is
        /// fixed here.
        /// </summary>
        private const string HELP_NAME = "XDANAE_S.chm";

        /// <summary>
        /// The XDNS_ IDs run from 1 to 227, one per line, with no gaps or repeats. They follow
        /// declaration order, not name groups, so the next free value is 228. They are int, the
        /// same type as ShowHelp's nData, and the fallback message prints nData as the help request
        /// ID.
        /// </summary>
        public const int XDNS_About_Server              = 1;
        public const int XDNS_About_Security            = 2;
        public const int XDNS_Security_user             = 3;
        public const int XDNS_Security_group            = 4;
        public const int XDNS_Security_funcbtn          = 5;
        public const int XDNS_Security_datafilter       = 6;
        /// <summary>
        /// Grouping by prefix is loose. The XDNS_About_ entries here take 1 to 20, but other About_
        /// entries appear much later, such as XDNS_About_SupportCentre at 117 and XDNS_About_Search
        /// at 130. Sorting the names therefore does not give numeric order.
        /// </summary>
        public const int XDNS_About_Jobset              = 7;
        public const int XDNS_About_DBA                 = 8;
        public const int XDNS_About_DataProcess         = 9;
        public const int XDNS_About_FileProcess         = 10;
        public const int XDNS_About_ETL                 = 11;
        public const int XDNS_About_DataConnect         = 12;
        public const int XDNS_About_PrivateOut          = 13;
        public const int XDNS_About_ExcelOut            = 14;
        public const int XDNS_About_CsvOut              = 15;
        public const int XDNS_About_PdfOut              = 16;
        public const int XDNS_About_HtmlOut             = 17;
        public const int XDNS_About_WebOut              = 18;
        public const int XDNS_About_External            = 19;
        public const int XDNS_About_Schedule            = 20;
        /// <summary>
        /// From 21 on, most names use the XDNS_DLG_ prefix. Nesting in a name, such as LogViewer
        /// followed by LogViewer_JobDetail, is only a naming pattern and carries no parent link in
        /// the code.
        /// </summary>
        public const int XDNS_DLG_SearchTarget          = 21;
        public const int XDNS_LogViewer                 = 22;
        public const int XDNS_DLG_LogViewer_JobDetail   = 23;
        public const int XDNS_DLG_LogViewer_EnvironmentSet = 24;
        public const int XDNS_DLG_RegistrationInfoOut   = 25;
        public const int XDNS_DLG_EnvironmentSet        = 26;
        public const int XDNS_DLG_OptionSet             = 27;
        public const int XDNS_DLG_OptionSet_DomainAccountSet = 28;
        public const int XDNS_DLG_OptionSet_TaskAccountSet = 29;
        public const int XDNS_DLG_SupportInfo           = 30;
        public const int XDNS_DLG_SearchNodeOption      = 31;
        public const int XDNS_DLG_LogOn                 = 32;
        /// <summary>
        /// IDs 33 to 47 cover the XDNS_DLG_Security_ names. Other security entries sit elsewhere:
        /// the user group select at 121, the imports at 195 to 197 and the table filter set at 212
        /// to 217.
        /// </summary>
        public const int XDNS_DLG_Security_UserProp     = 33;
        public const int XDNS_DLG_Security_UserPSWSet   = 34;
        public const int XDNS_DLG_Security_UserNameChg  = 35;
        public const int XDNS_DLG_Security_GroupProp    = 36;
        public const int XDNS_DLG_Security_GroupProp_FuncBtnSelect = 37;
        public const int XDNS_DLG_Security_GroupProp_UserSelect = 38;
        public const int XDNS_DLG_Security_GroupNameChg = 39;
        public const int XDNS_DLG_Security_FuncBtnprop  = 40;
        public const int XDNS_DLG_Security_FuncBtnSet   = 41;
        public const int XDNS_DLG_Security_FuncBtnNameChg = 42;
        public const int XDNS_DLG_Security_DataFilterProp = 43;
        public const int XDNS_DLG_Security_DataFilterProp_ConditionSet = 44;
        public const int XDNS_DLG_Security_DataFilter_Exec = 45;
        public const int XDNS_DLG_Security_DataFilterProp_Open = 46;
        public const int XDNS_DLG_Security_DataFilterNameChg = 47;
        public const int XDNS_DLG_DBA_Prop               = 48;
        public const int XDNS_DLG_DataProcess_Prop       = 49;
        public const int XDNS_DLG_FileProcess_Prop       = 50;
        public const int XDNS_DLG_FileProcess_Prop_TargetSet = 51;
        public const int XDNS_DLG_FIleProcess_Prop_CalculateSet = 52;
        public const int XDNS_DLG_ETL_Prop               = 53;
        public const int XDNS_DLG_DataConnect_Prop       = 54;
        public const int XDNS_DLG_DataConnect_Prop_RelationSet = 55;
        public const int XDNS_DLG_DataConnect_Prop_ItemSet = 56;
        /// <summary>
        /// Both the PivateOut spelling (57, 58) and the PrivateOut spelling (202, and
        /// XDNS_About_PrivateOut at 13) occur. XDNS_DLG_FIleProcess_Prop_CalculateSet keeps its own
        /// capitals. A text search for a name must use the exact spelling.
        /// </summary>
        public const int XDNS_DLG_PivateOut_Prop         = 57;
        public const int XDNS_DLG_PivateOut_Prop_PSWSet  = 58;
        public const int XDNS_DLG_ExcelOut_Prop          = 59;
        public const int XDNS_DLG_ExcelOut_Prop_DPSWSet  = 60;
        public const int XDNS_DLG_ExcelOut_Prop_Template = 61;
        public const int XDNS_DLG_ExcelOut_Prop_Template_DDSet = 62;
        public const int XDNS_DLG_CSVOut_Prop            = 63;
        public const int XDNS_DLG_CSVOut_Prop_Template   = 64;
        public const int XDNS_DLG_CSVOut_Prop_Template_DDSet = 65;
        public const int XDNS_DLG_PDFOut_Prop            = 66;
        public const int XDNS_DLG_PDFOut_Prop_UPSWSet    = 67;
        public const int XDNS_DLG_PDFOut_Prop_MUPSWSet   = 68;
        public const int XDNS_DLG_PDFOut_Prop_Template   = 69;
        public const int XDNS_DLG_HtmlOut_Prop           = 70;
        public const int XDNS_DLG_HtmlOut_Prop_Template  = 71;
        public const int XDNS_DLG_WebRepo_Prop           = 72;
        public const int XDNS_DLG_WebRepo_Prop_Template  = 73;
        public const int XDNS_DLG_WebRepo_Prop_PSWSet    = 74;
        public const int XDNS_DLG_WebRepo_Prop_PageSet   = 75;
        public const int XDNS_DLG_WebRepo_Prop_PageSet_MenuSet = 76;
        public const int XDNS_DLG_External_Prop          = 77;
        public const int XDNS_DLG_External_Prop_ProgramSet = 78;
        public const int XDNS_DLG_External_Prop_ProgramSelect = 79;
        public const int XDNS_DLG_External_Prop_ProgramSelect_CodeSet = 80;
        public const int XDNS_DLG_Schedule_Prop          = 81;
        public const int XDNS_DLG_Schedule_Prop_TaskList = 82;
        public const int XDNS_DLG_Schedule_Prop_TaskSet  = 83;
        public const int XDNS_DLG_Schedule_Prop_TaskSet_DetailSet = 84;
        public const int XDNS_DLG_Schedule_Prop_MailSet  = 85;
        public const int XDNS_DLG_Schedule_Prop_JobSelect= 86;
        public const int XDNS_DLG_Schedule_Prop_JobSet   = 87;
        public const int XDNS_DLG_FolderAdd              = 88;
        public const int XDNS_DLG_FolderNameChg          = 89;
        public const int XDNS_DLG_JobNameChg             = 90;
        public const int XDNS_DLG_Export                 = 91;
        public const int XDNS_DLG_Import                 = 92;
        public const int XDNS_DLG_NumberOfDataSet        = 93;
        public const int XDNS_DLG_NumberOfDataSet_DBA    = 94;
        public const int XDNS_DBA_DLG_DatasourceOpen     = 95;
        /// <summary>
        /// The XDNS_DBA_Step entries run from 96 to 104, with two Step5 variants.
        /// XDNS_DBA_Step4_date_other at 205 shares the Step4 prefix but lies outside that range.
        /// </summary>
        public const int XDNS_DBA_Step1                  = 96;
        public const int XDNS_DBA_Step1_DLG_BtnSort      = 97;
        public const int XDNS_DBA_Step2                  = 98;
        public const int XDNS_DBA_Step2_DLG_TableRelationSet = 99;
        public const int XDNS_DBA_Step3                  = 100;
        public const int XDNS_DBA_Step3_DLG_SortChg      = 101;
        public const int XDNS_DBA_Step4                  = 102;
        public const int XDNS_DBA_Step5_Uimode           = 103;
        public const int XDNS_DBA_Step5_SQLmode          = 104;
        public const int XDNS_DBA_TableColNameChg        = 105;
        public const int XDNS_DBA_TableColNameChg_DLG_Discrepancy = 106;
        public const int XDNS_DBA_TableColNameChg_DLG_Export = 107;
        public const int XDNS_DBA_DLG_Search             = 108;
        public const int XDNS_DBA_DLG_Search_Target      = 109;
        public const int XDNS_DBA_DLG_Replace            = 110;
        public const int XDNS_DBA_DLG_DataReference      = 111;
        /// <summary>
        /// XDNS_DataProcess_ IDs are spread over several ranges: 112 to 116, 119, 152 to 164, 171
        /// to 176, 183 to 185, 187, 199 and 211. A membership test cannot rely on one numeric
        /// range.
        /// </summary>
        public const int XDNS_DataProcess                = 112;
        public const int XDNS_DataProcess_DLG_SetAll     = 113;
        public const int XDNS_DataProcess_DLG_MakeRevise = 114;
        public const int XDNS_DataProcess_DLG_IF         = 115;
        public const int XDNS_DataProcess_DLG_DataFileInfo = 116;
        /// <summary>
        /// From here on, each new ID takes the next number whatever its prefix. Neighbors by value
        /// need not be related by name.
        /// </summary>
        public const int XDNS_About_SupportCentre        = 117;
        public const int XDNS_DLG_Schedule_NameChg       = 118;
        public const int XDNS_DataProcess_DLG_OutColSelect = 119;
        public const int XDNS_DLG_RegistrationInfoOut_PSWSet = 120;
        public const int XDNS_DLG_Security_UserProp_GroupSelect = 121;
        /// <summary>
        /// IDs 122 to 135 carry the Menu and Toolbar names plus a few others. A parallel set of
        /// XDNS_DBA_ menu and toolbar IDs follows at 143 to 150.
        /// </summary>
        public const int XDNS_FileMenu                   = 122;  
        public const int XDNS_SecurityMenu = 123;
        public const int XDNS_JobSetMenu_FileOpe = 124;
        public const int XDNS_JobSetMenu_DataOut = 125;
        public const int XDNS_JobSetMenu_FolderMake = 126;
        public const int XDNS_ScheduleMenu = 127;
        public const int XDNS_RunMenu = 128;
        public const int XDNS_EditMenu = 129;
        public const int XDNS_About_Search = 130;
        public const int XDNS_DisplayMenu = 131;
        public const int XDNS_ToolMenu = 132;
        public const int XDNS_ETL_Mngr = 133;
        public const int XDNS_HelpMenu = 134;
        public const int XDNS_Toolbar = 135;
        public const int XDNS_DBA_DLG_IndexInfo = 136;
        public const int XDNS_DBA_Tab_Input = 137;
        public const int XDNS_DBA_Tab_TermCondition = 138;
        public const int XDNS_DBA_Tab_DateCalCondition = 139;
        public const int XDNS_DBA_VariableList = 140;
        public const int XDNS_DBA_Tab_Preview = 141;
        public const int XDNS_DBA_Tab_SQL = 142;
        public const int XDNS_DBA_FileMenu = 143;
        public const int XDNS_DBA_EditMenu = 144;
        public const int XDNS_DBA_DisplayMenu = 145;
        public const int XDNS_DBA_HelpMenu = 146;
        public const int XDNS_DBA_Toolbar = 147;
        public const int XDNS_DBA_TableColNameChg_FileMenu = 148;
        public const int XDNS_DBA_TableColNameChg_EditMenu = 149;
        public const int XDNS_DBA_TableColNameChg_Toolbar = 150;
        public const int XDNS_DBA_ErrorList = 151;
        /// <summary>
        /// The Tab_ entries at 152 to 161 and their sub-entries at 171 to 176, 184, 185 and 187
        /// share prefixes but are numbered apart. Related tabs cannot be found by looking at
        /// adjacent values.
        /// </summary>
        public const int XDNS_DataProcess_Tab_Cleasing = 152;
        public const int XDNS_DataProcess_Tab_Calculate = 153;
        public const int XDNS_DataProcess_Tab_CalInt = 154;
        public const int XDNS_DataProcess_Tab_CalDate = 155;
        public const int XDNS_DataProcess_Tab_CalTime = 156;
        public const int XDNS_DataProcess_Tab_DivCon = 157;
        public const int XDNS_DataProcess_Tab_Rank = 158;
        public const int XDNS_DataProcess_Tab_SubCol = 159;
        public const int XDNS_DataProcess_Tab_Term = 160;
        public const int XDNS_DataProcess_Tab_Replace = 161;
        public const int XDNS_DataProcess_FileMenu = 162;
        public const int XDNS_DataProcess_DisplayMenu = 163;
        public const int XDNS_DataProcess_OptionMenu = 164;
        public const int XDNS_FileProcess_RecordSum = 165;
        public const int XDNS_FileProcess_FileDiv = 166;
        public const int XDNS_DataConnect_Apend = 167;
        public const int XDNS_DataConnect_Matching = 168;
        public const int XDNS_DataConnect_ApendMatching = 169;
        public const int XDNS_DLG_CheckConnection = 170;
        public const int XDNS_DataProcess_Tab_Cleasing_Data = 171;
        public const int XDNS_DataProcess_Tab_Cleasing_Date = 172;
        public const int XDNS_DataProcess_Tab_DivCon_Div = 173;
        public const int XDNS_DataProcess_Tab_DivCon_Con = 174;
        public const int XDNS_DataProcess_Tab_Rank_Auto = 175;
        public const int XDNS_DataProcess_Tab_Rank_Range = 176;
        public const int XDNS_DLG_ExcelOut_Prop_Template_ExcelPSWSet = 177;
        public const int XDNS_DLG_BackUp = 178;
        public const int XDNS_JobSetMenu = 179;
        public const int XDNS_DLG_Import_Check = 180;
        public const int XDNS_DLG_LogViewer_LogDelete = 181;
        public const int XDNS_DLG_WebRepo_Prop_Template_DDSet = 182;
        public const int XDNS_DataProcess_DLG_ColSelect = 183;
        public const int XDNS_DataProcess_Tab_Rank_DLG_Range = 184;
        public const int XDNS_DataProcess_Tab_Rank_DLG_Name = 185;
        public const int XDNS_DLG_VersionInfo = 186;
        public const int XDNS_DataProcess_Tab_DivCon_DLG_NumberOfDigits = 187;
        public const int XDNS_DLG_WebRepo_Prop_PageSet_SelectorSet = 188;
        public const int XDNS_DLG_WebRepo_Prop_PageSet_Page_Prop = 189;
        public const int XDNS_DLG_WebRepo_Prop_PageSet_Link_Prop = 190;
        public const int XDNS_DLG_WebRepo_Prop_PageSet_Prop = 191;
        public const int XDNS_About_Server_Assortment = 192;
        public const int XDNS_DLG_WebRepo_Prop_PageSet_Link_Prop_select = 193;
        public const int XDNS_About_WebReport = 194;
        public const int XDNS_DLG_Security_UserImport = 195;
        public const int XDNS_DLG_Security_GroupImport = 196;
        public const int XDNS_DLG_Security_GroupMemberImport = 197;
        public const int XDNS_DLG_LogViewer_LogOut = 198;
        public const int XDNS_DataProcess_DLG_DataSort = 199;
        public const int XDNS_JOB_Troubleshooting = 200;
        public const int XDNS_JOB_Troubleshooting_errorlist = 201;
        public const int XDNS_DLG_PrivateOut_Prop_Template = 202;
        public const int XDNS_DLG_Schedule_Prop_MailSet_Interval = 203;
        public const int XDNS_DLG_Schedule_Prop_MailSet_Address = 204;
        public const int XDNS_DBA_Step4_date_other = 205;
        public const int XDNS_DBA_DLG_Variable = 206;
        public const int XDNS_DLG_MakeParameter = 207;
        public const int XDNS_DLG_MakeParameter_HighSet = 208;
        public const int XDNS_DLG_OptionSet_MailSet_SSL = 209;
        public const int XDNS_DLG_BackUp_Restore = 210;
        public const int XDNS_DataProcess_Tab_Rank_File = 211;
        /// <summary>
        /// The table filter IDs at 212 to 217 follow the same name pattern as the data filter IDs
        /// at 43 to 47, but they form a separate block.
        /// </summary>
        public const int XDNS_Security_tablefilter = 212;
        public const int XDNS_DLG_Security_TableFilterProp = 213;
        public const int XDNS_DLG_Security_TableFilter_ColReading = 214;
        public const int XDNS_DLG_Security_TableFilter_Run = 215;
        public const int XDNS_DLG_Security_TableFilter_NameChg = 216;
        public const int XDNS_DLG_Security_TableFilter_WebBtnSelect = 217;
        /// <summary>
        /// The last two blocks, 218 to 222 and 223 to 226, each start with an XDNS_About_ entry
        /// followed by its XDNS_DLG_ property entries.
        /// </summary>
        public const int XDNS_About_DataMatching = 218;
        public const int XDNS_DLG_DataMatching_Prop = 219;
        public const int XDNS_DLG_DataMatching_Prop_RelationSet = 220;
        public const int XDNS_DLG_DataMatching_Prop_Filter = 221;
        public const int XDNS_DLG_DataMatching_Prop_ItemSet = 222;
        public const int XDNS_About_FileIntegrate = 223;
        public const int XDNS_DLG_FileIntegrate_Prop = 224;
        public const int XDNS_DLG_FileIntegrate_Prop_RelationSet = 225;
        public const int XDNS_DLG_FileIntegrate_Prop_ItemSet = 226;
        /// <summary>
        /// 227 is the highest value. Nothing here detects a repeated value, so any added ID must be
        /// given a number above 227 to stay unique.
        /// </summary>
        public const int XDNS_DLG_WebRepo_Prop_Template_button = 227;

        /// <summary>
        /// Passes nCommand and nData unchanged to the inherited ShowHtmlHelp, with IntPtr.Zero as
        /// the first argument. The result is always true. A failed open shows up only in the
        /// information box, so callers cannot tell success from failure by the return value.
        /// </summary>
        public static bool ShowHelp( int nCommand, int nData )
        {
            // HTMLヘルプファイル初期化
            string strSpecialFolder = "";
            string strHelpFileName = "";

            // The out folder is used only when GetDneSpecialFolder returns true. On false,
            // whatever it wrote to strSpecialFolder is ignored.
            if ( CCommonFile.GetDneSpecialFolder(
                CCommonFile.EDneSpecialFolder.ServerSystem, out strSpecialFolder ) )
            {
                // Path.Combine adds a separator only when needed, e.g. folder C:\Srv\Sys gives
                // C:\Srv\Sys\XDANAE_S.chm. Whether the file exists is not checked here.
                strHelpFileName = Path.Combine( strSpecialFolder, HELP_NAME );
            }
            else
            {
                // Fallback path: GetDirectoryName strips the file name from
                // Application.ExecutablePath, leaving the folder of the running executable.
                strHelpFileName = Path.Combine(
                    Path.GetDirectoryName( Application.ExecutablePath ), HELP_NAME );
            }

            // Any false result from ShowHtmlHelp, whatever the cause, leads to the message box.
            // The other folder is not tried.
            if ( !ShowHtmlHelp( IntPtr.Zero, strHelpFileName, nCommand, nData ) )
            {
                // The message quotes nData, not nCommand. For example, ShowHelp(x, XDNS_DLG_LogOn)
                // shows "Help Request ID 32".
                SCMessageBoxWrapper.ShowMsgBoxInformation(
                    string.Format( "Help Request ID {0}", nData ) );
            }

            return true;
        }
    }
}
