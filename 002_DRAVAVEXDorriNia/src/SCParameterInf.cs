/*
 * Maps each parameter ID to where its value is stored in a sectioned key/value file (section name
 * and key), whether that value is typed as text or a number, and, for most IDs, the command-line
 * switch that names it. GetParameterFileStructInf is a stateless lookup: the caller passes one
 * EParameterID and gets all four facts back through out parameters, so calls need no order. IDs
 * without a case in the switch come back with null names and the numeric type. The public
 * constants sit beside the lookup for callers, but the method itself uses only the three private
 * section names.
 */
namespace DRAVAVEX.DorriNia
{
    public class SCParameterInf
    {
        /// <summary>
        /// These values are the lookup keys for GetParameterFileStructInf. PARAMETER_ID_NONE has no
        /// case there, so it gets the all-default answer. A new value added here also needs a case
        /// in the switch, or it will resolve to null section, key and switch.
        /// </summary>
        public enum EParameterID  //(A1.1.9)
        {
            /// <summary>PARAMETER IDなし </summary>
            PARAMETER_ID_NONE = 0,
            /// <summary>バージョン番号</summary>
            PARAMETER_ID_VERSION = 1,
            /// <summary>バージョン作成日付</summary>
            PARAMETER_ID_DATE = 2,
            /// <summary>［データソース］DSNファイルパス⇒ﾌｧｲﾙの接続文字列へ</summary>
            PARAMETER_ID_SRCFILE = 3,		//(A1.1.9)->(V2.0.0)
            /// <summary>［データソース］グループID</summary>
            PARAMETER_ID_SRC_GROUP_ID = 4,	//(A1.1.9)->(V2.0.0)
            /// <summary>［データソース］ソース種別</summary>
            PARAMETER_ID_SRC_TYPE = 5,		//(A1.1.9)->(V2.0.0)
            /// <summary>［データ規定］DSNファイルパス⇒ﾌｧｲﾙの接続文字列へ</summary>
            PARAMETER_ID_SPECFILE = 6,		//(A1.1.9)->(V2.0.0)
            /// <summary>［データ規定］グループID</summary>
            PARAMETER_ID_SPEC_GROUP_ID = 7,	//(A1.1.9)->(V2.0.0)
            /// <summary>ADO操作番号※メモリSQLが対象のみ</summary>
            PARAMETER_ID_ADO_TARGET = 8,	//(A1.1.9)->(V2.0.0)
            /// <summary>表示番号 　0, 1 初期値は 0
            /// 0 は、スプラッシュ表示
            /// 1 はスプラッシュを表示しない
            /// V2.1.0のバグ対策版はを-HUKSSを⇒-XSS
            /// </summary>
            PARAMETER_ID_LOGO = 9,
            /// <summary> -EXE[:n] 自動実行 0,1 初期値 0 ※各フォームで処理される。
            /// </summary>
            PARAMETER_ID_AUTOEXE = 10,
            /// <summary>最初起動フォームクラスパス</summary>
            PARAMETER_ID_STARTFORM = 11,
            /// <summary>[LOGON]ユーザー名</summary>
            PARAMETER_ID_USERNAME = 12,
            /// <summary>[LOGON]パスワード</summary>
            PARAMETER_ID_PASSWORD = 13,
            /// <summary> -TSM[:0,1] -TSMは-TSM:1として処理 テスト強制実施</summary>
            PARAMETER_ID_TEST_MODE = 14,
            /// <summary> -SOF[:0,1] m-TSMがm-TSM:1に等しい場合、メモリに乗せて処理する固有機能が働く案件がある
            /// オンメモリ指示。</summary>
            PARAMETER_ID_SRC_ONMEM_FLG = 15,
            /// <summary>［INIファイル］プライベートフォルダ</summary>
            PARAMETER_ID_PRIVATEFOLDER = 16,
            /// <summary>［INIファイル］データフォルダ</summary>
            PARAMETER_ID_DATA_DIR = 17,
            /// <summary>［CSV出力設定］項目名項目の行番号 -ROW 1, 0, -1 初期値は -1</summary>
            PARAMETER_ID_ITEMSTARTROW = 18,
            /// <summary>［CSV出力設定］データの開始行番号 -ROX 1, 0, -1 初期値は -1</summary>
            PARAMETER_ID_DATASTARTROW = 19,
            /// <summary>［CSV出力設定］項目名項目の有無 無し初期値 0, 1 あり</summary>
            PARAMETER_ID_EXISTITEMNAME = 20,
            /// <summary>［CSV取込設定］項目の文字列の長さ -FLL</summary>
            PARAMETER_ID_FILED_LENGTH = 21,
            /// <summary>［CSV取込設定］１行の長さ(固定長用パラメータ) -RCL</summary>
            PARAMETER_ID_RECORD_LENGTH = 22,
        };

        /// <summary>
        /// Returned through eDataType so the caller can tell how the parameter is typed. There are
        /// only two kinds, and NUMERIC (1) is the fallback the lookup uses when an ID is unmatched.
        /// </summary>
        public enum EParameterDataType
        {
            /// <summary>文字列型</summary>
            PARAMETER_DATA_TYPE_STRING = 0,
            /// <summary>数値型</summary>
            PARAMETER_DATA_TYPE_NUMERIC = 1
        };
        public const string OPTIONFILE_NAME = ".xdnp";
        public const string THEMEFILE_EXT = ".dtmx";
        public const int PARAMETER_VALUE_MAXSIZE = 260;
        public const string DEFAULT_STRING = "XXX";
        public const int FILEPARAMETER_MAX = 2;


        /// <summary>
        /// Section names shared by the cases below, so each is spelled once. Changing one moves
        /// every parameter of that group to a different section at the same time: ONRUN covers the
        /// run options, FOLDER the two folder paths, DATA the five CSV-related entries.
        /// </summary>
        private const string ONRUN = "ONRUN";
        private const string FOLDER = "FOLDER";
        private const string DATA = "DATA";

        /// <summary>
        /// All four results come from a single switch. The out values are assigned before it, so
        /// the method can return for any ID, and each case overwrites only what it needs.
        /// </summary>
        public static void GetParameterFileStructInf(
            EParameterID eParameterID,
            out string strSectionName,
            out string strKeyName,
            out EParameterDataType eDataType,
            out string strStartParameter)
        {
            // These are the defaults for an unmatched ID. For example, PARAMETER_ID_NONE yields
            // (null, null, NUMERIC, null), so a caller should check for a null section before
            // using the names.
            strSectionName = null;
            strKeyName = null;
            eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
            // Stays null for the seven IDs whose cases never set it (VERSION, DATE, SRCFILE,
            // SPECFILE, PRIVATEFOLDER, DATA_DIR, EXISTITEMNAME), so a null here means the lookup
            // gives no switch for that parameter.
            strStartParameter = null;

            switch (eParameterID)
            {
                // VERSION and DATE set a section and key but no switch. Because they fall under
                // ONRUN, they share that section with the run options below.
                case EParameterID.PARAMETER_ID_VERSION:
                    strSectionName = ONRUN;
                    strKeyName = "VERSION";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    break;
                case EParameterID.PARAMETER_ID_DATE:
                    strSectionName = ONRUN;
                    strKeyName = "DATE";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    break;
                // The key is "LOGO" while the switch text is "-XSS". As the enum comment notes,
                // the key and switch names need not match, so each must be copied exactly.
                case EParameterID.PARAMETER_ID_LOGO:
                    strSectionName = ONRUN;
                    strKeyName = "LOGO";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-XSS";
                    break;
                case EParameterID.PARAMETER_ID_SRCFILE:
                    strSectionName = ONRUN;
                    strKeyName = "SRCFILE";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    break;

                case EParameterID.PARAMETER_ID_SRC_GROUP_ID:
                    strSectionName = ONRUN;
                    strKeyName = "SRC_GROUP_ID";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-SGR";
                    break;

                // The key is spelled "SRCTYPE", without the underscore used in the enum name. Keys
                // are literal strings and do not follow the enum spelling, so renaming one changes
                // which entry is looked up.
                case EParameterID.PARAMETER_ID_SRC_TYPE:
                    strSectionName = ONRUN;
                    strKeyName = "SRCTYPE";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-STY";
                    break;

                case EParameterID.PARAMETER_ID_SPECFILE:
                    strSectionName = ONRUN;
                    strKeyName = "SPECFILE";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    break;

                case EParameterID.PARAMETER_ID_SPEC_GROUP_ID:
                    strSectionName = ONRUN;
                    strKeyName = "SPEC_GROUP_ID";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-TGR";
                    break;

                // This entry has both a key and the "-ADO" switch, and is typed as string.
                case EParameterID.PARAMETER_ID_ADO_TARGET:
                    strSectionName = ONRUN;
                    strKeyName = "ADO_TARGET";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    strStartParameter = "-ADO";
                    break;

                case EParameterID.PARAMETER_ID_AUTOEXE:
                    strSectionName = ONRUN;
                    strKeyName = "AUTOEXE";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-EXE";
                    break;
                case EParameterID.PARAMETER_ID_STARTFORM:
                    strSectionName = ONRUN;
                    strKeyName = "STARTFORM";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-SFW";
                    break;
                // USERNAME and PASSWORD both sit in ONRUN as strings and each has its own switch,
                // "-NAM" and "-PAS".
                case EParameterID.PARAMETER_ID_USERNAME:
                    strSectionName = ONRUN;
                    strKeyName = "USERNAME";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    strStartParameter = "-NAM";
                    break;
                case EParameterID.PARAMETER_ID_PASSWORD:
                    strSectionName = ONRUN;
                    strKeyName = "PASSWORD";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    strStartParameter = "-PAS";
                    break;
                case EParameterID.PARAMETER_ID_TEST_MODE:
                    strSectionName = ONRUN;
                    strKeyName = "TEST_MODE";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-TSM";
                    break;

                // The key "SRC_ONMEMFLG" again differs from the enum spelling (SRC_ONMEM_FLG) and
                // must be kept as written.
                case EParameterID.PARAMETER_ID_SRC_ONMEM_FLG:
                    strSectionName = ONRUN;
                    strKeyName = "SRC_ONMEMFLG";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-SOF";
                    break;

                // The two FOLDER entries have no switch and are typed as string.
                case EParameterID.PARAMETER_ID_PRIVATEFOLDER:
                    strSectionName = FOLDER;
                    strKeyName = "PRIVATE_DIR";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    break;

                case EParameterID.PARAMETER_ID_DATA_DIR:
                    strSectionName = FOLDER;
                    strKeyName = "DATA_DIR";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    break;

                // Both row settings in DATA are typed as string, while the other three DATA
                // entries are numeric. A caller that branches on eDataType therefore treats the
                // two groups differently.
                case EParameterID.PARAMETER_ID_ITEMSTARTROW:	//	"ROW"
                    strSectionName = DATA;
                    strKeyName = "ITEMNAME_ROW";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    strStartParameter = "-ROW";
                    break;

                case EParameterID.PARAMETER_ID_DATASTARTROW:	//	"ROX"
                    strSectionName = DATA;
                    strKeyName = "DATASTART_ROW";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_STRING;
                    strStartParameter = "-ROX";
                    break;
                // This is the only DATA entry with no switch, so the lookup returns null for
                // strStartParameter here.
                case EParameterID.PARAMETER_ID_EXISTITEMNAME:
                    strSectionName = DATA;
                    strKeyName = "EXIST_ITEMNAME";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    break;

                // The key text "FILED_LENGTH" matches the enum name letter for letter and must
                // stay that way for lookups by this key.
                case EParameterID.PARAMETER_ID_FILED_LENGTH:
                    strSectionName = DATA;
                    strKeyName = "FILED_LENGTH";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-FLL";
                    break;
                // This is the last case. Any ID past it, or any value not listed, falls through
                // the switch and keeps the default out values.
                case EParameterID.PARAMETER_ID_RECORD_LENGTH:
                    strSectionName = DATA;
                    strKeyName = "RECORD_LENGTH";
                    eDataType = EParameterDataType.PARAMETER_DATA_TYPE_NUMERIC;
                    strStartParameter = "-RCL";
                    break;
            }
        }
    }
}
