/*
 * Declares the constants, type codes and odbc32.dll entry points needed to call ODBC directly,
 * plus two helpers. The calls support the standard ODBC sequence. First allocate an environment
 * handle and set its ODBC version with SQLSetEnvAttr. Then allocate a connection handle from it,
 * connect, allocate a statement handle, execute, and describe result columns with SQLNumResultCols
 * and SQLDescribeCol. ConvertSQL_Type2SQL_C turns each described column type into the C type to
 * request from SQLGetData or SQLBindCol, and IsSuccess decides whether a returned code lets the
 * caller go on. ODBC requires child handles to be freed with SQLFreeHandle before their parent.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    public class COdbcWin32Define
    {
        //SQLGetDataで取得するサイズが決まっていなかった場合に使用するサイズ
        public const int FIELD_BUFFER_LEN = 512;
        //フィールド名の格納文字列の初期値サイズ
        public const int VALUE_BUFFER_LEN = 1024;
        //符号付で取得する場合に使用するオフセット値
        private const int SIGNED_OFFSET = -20;
        //符号無しで取得する場合に使用するオフセット値
        private const int UNSIGNED_OFFSET = -22;
        /// <summary>
        /// SQL_ATTR_ODBC_VERSION and SQL_OV_ODBC3 are the attribute and value for SQLSetEnvAttr.
        /// ODBC needs this version set on the environment handle before a connection handle can be
        /// allocated from it. The integer travels inside the IntPtr argument itself, as new
        /// IntPtr(SQL_OV_ODBC3).
        /// </summary>
        public const int SQL_ATTR_ODBC_VERSION = 200;
        public const int SQL_OV_ODBC3 = 3;
        /// <summary>
        /// IsSuccess accepts only SQL_SUCCESS and SQL_SUCCESS_WITH_INFO. SQL_NEED_DATA (99) asks
        /// the caller for more input and counts as not successful.
        /// </summary>
        public const Int16 SQL_SUCCESS = 0;
        public const Int16 SQL_NEED_DATA = 99;
        /// <summary>
        /// An ODBC connection-string pair in KEY=value form naming a driver, as SQLBrowseConnect
        /// accepts it.
        /// </summary>
        public const string SQL_DRIVER_STR = "DRIVER=SQL SERVER";
        public const Int16 DEFAULT_RESULT_SIZE = 1024;
        /// <summary>
        /// The input handle for allocating an environment handle, which has no parent; being an
        /// int, it must be passed to SQLAllocHandle as IntPtr.Zero.
        /// </summary>
        public const int SQL_NULL_HANDLE = 0;
        public const int SQL_SUCCESS_WITH_INFO = 1;

        /// <summary>
        /// 指定したコンテキストのハンドルを確保する
        /// </summary>
        public const UInt16 SQL_HANDLE_ENV = 1;
        /// <summary>
        /// A connection handle is allocated from an environment handle and a statement handle from
        /// a connection handle. The same codes tell SQLFreeHandle and SQLGetDiagRec which kind of
        /// handle they receive.
        /// </summary>
        public const UInt16 SQL_HANDLE_DBC = 2;
        public const UInt16 SQL_HANDLE_STMT = 3;
        public const UInt16 SQL_HANDLE_DESC = 4;
        /// <summary>
        /// SQLFreeStmtのオプション: 開いているカーソルを閉じる
        /// </summary>
        public const UInt16 SQL_CLOSE = 0;
        /// <summary>
        /// As a length argument, SQL_NTS tells the driver to find the string's end itself instead
        /// of using a count; SQL_NTSL has the same value.
        /// </summary>
        public const Int16 SQL_NTS = -3;
        public const Int16 SQL_NTSL = -3;
        /// <summary>
        /// ODBC関数を使用したアプリケーションの実行時に動的に割り振られるデータ型
        /// </summary>
        public enum ESQL_C : Int16
        {
            /// <summary>
            /// CHAR requests 8-bit character data and WCHAR UTF-16, so a WCHAR buffer needs two
            /// bytes per character plus a terminator.
            /// </summary>
            CHAR = 1,
            WCHAR = -8,
            SLONG = -16,
            SSHORT = -15,
            REAL = 7,
            DOUBLE = 8,
            BIT = -7,
            UTINYINT = -28,
            SBIGINT = -25,
            UBIGINT = -27,
            BINARY = -2,
            TIMESTAMP = 11,
            TYPE_DATE = 91,
            TYPE_TIME = 92,
            TYPE_TIMESTAMP = 93,
            NUMERIC = 2,
            GUID = -11,
            DEFAULT = 99,
            ARD_TYPE = -99
        }
        /// <summary>
        /// 列のSQLデータ型を表す列挙体
        /// </summary>
        public enum ESQL_TYPE : Int16
        {
            CHAR = 1,
            VARCHAR = 12,
            LONGVARCHAR = -1,
            WCHAR = -8,
            WVARCHAR = -9,
            WLONGVARCHAR = -10,
            DECIMAL = 3,
            NUMERIC = 2,
            SMALLINT = 5,
            INTEGER = 4,
            REAL = 7,
            FLOAT = 6,
            DOUBLE = 8,
            BIT = -7,
            TINYINT = -6,
            BIGINT = -5,
            BINARY = -2,
            VARBINARY = -3,
            LONGVARBINARY = -4,
            TYPE_DATE = 91,
            TYPE_TIME = 92,
            TIMESTAMP = 11,
            TYPE_TIMESTAMP = 93,
            GUID = -11,
            SS_VARIANT = -150,
            SS_UDT = -151,
            SS_XML = -152,
            SS_UTCDATETIME = -153,
            SS_TIME_EX = -154
        }

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        public static extern Int16 SQLAllocHandle(UInt16 HandleType, IntPtr InputHandle, out IntPtr OutputHandle);

        [DllImport("odbc32.dll", SetLastError = true)]
        public static extern Int16 SQLSetEnvAttr(IntPtr envHandle, int attribute, IntPtr
            attrValue, int stringLength);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        public static extern Int16 SQLFreeHandle(UInt16 HandleType, IntPtr InputHandle);

        /// <summary>
        /// CharSet.Ansi passes both StringBuilders as 8-bit buffers, so the lengths are byte counts
        /// and outConnection needs at least bufferLength capacity. SQL_NEED_DATA means
        /// outConnection lists attributes still required, and SQL_SUCCESS means connected.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        public static extern Int16 SQLBrowseConnect(IntPtr handleConnection, StringBuilder connectionString, Int16 stringLength,
                        StringBuilder outConnection, Int16 bufferLength, out Int16 stringLength2Ptr);

        /// <summary>
        /// Record numbers start at 1, sqlState needs room for five characters and a terminator, and
        /// errorMsg needs errorMsgMax capacity. Calling with record 1, 2, … until the code stops
        /// being success collects every message.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        public static extern Int16 SQLGetDiagRec(UInt16 handleType, int statementHandle, Int16 record, 
            StringBuilder sqlState, out int nativeError, StringBuilder errorMsg, Int16 errorMsgMax, out Int16 errorMsgLength);

        /// <summary>
        /// With CharSet.Unicode the runtime looks for SQLConnectW first, so the strings go as
        /// UTF-16 and each length counts characters or is SQL_NTS.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        public static extern Int16 SQLConnect(IntPtr connectionHandle, String serverName, Int16 nameLength1, 
            String userName, Int16 nameLength2, String authentication, Int16 nameLength3);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        public static extern Int16 SQLPrepare(IntPtr statementHandle, string statementText, int textLength);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        public static extern Int16 SQLExecDirect(IntPtr statementHandle, string statementText, int textLength);

        /// <summary>
        /// HandleRef keeps the target alive only for the duration of this call. The driver writes
        /// into the bound buffer on every later SQLFetch, so the buffer has to stay pinned and
        /// alive until fetching ends. The same holds for StrLen_or_Ind: it points to the caller's
        /// length buffer (IntPtr-sized), where each SQLFetch writes the row's length.
        /// </summary>
        [DllImport("odbc32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int16 SQLBindCol(IntPtr StatementHandle, Int16 ColumnNumber, Int16 TargetType, 
            HandleRef TargetValue, Int32 BufferLength, IntPtr StrLen_or_Ind);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLFetch(IntPtr StatementHandle);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLFreeStmt(IntPtr StatementHandle, UInt16 Option);

        [DllImport("odbc32.dll", CharSet = CharSet.Ansi)]
        public static extern Int16 SQLDisconnect(IntPtr ConnectionHandle);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLNumResultCols(IntPtr StatementHandle, out Int16 ColumnCount);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLDescribeCol(IntPtr StatementHandle, Int16 ColumnNumber, StringBuilder pzsColumnName, Int16 BufferLength,
            ref Int16 NameLength, ref ESQL_TYPE DataType, ref uint ColumnSize, ref Int16 DecimalDigits, ref Int16 Nullable);

        /// <summary>
        /// The overloads differ only in the target. For the fixed-size out types ODBC ignores
        /// BufferLength, while StringBuilder and byte[] take variable-length data. StrLen_or_Ind
        /// receives the data length or a negative indicator, such as the one for SQL NULL.
        /// </summary>
        [DllImport("odbc32.dll")]
        public static extern Int16 SQLGetData(IntPtr StatementHandle, Int16 ColumnNumber, ESQL_C TargetType, 
            out Int32 TargetValue, Int32 BufferLength, ref Int32 StrLen_or_Ind);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLGetData(IntPtr StatementHandle, Int16 ColumnNumber, ESQL_C TargetType, 
            out IntPtr TargetValue, Int32 BufferLength, ref Int32 StrLen_or_Ind);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLGetData(IntPtr StatementHandle, Int16 ColumnNumber, ESQL_C TargetType, 
            out float TargetValue, Int32 BufferLength, ref Int32 StrLen_or_Ind);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLGetData(IntPtr StatementHandle, Int16 ColumnNumber, ESQL_C TargetType, 
            out double TargetValue, Int32 BufferLength, ref Int32 StrLen_or_Ind);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLGetData(IntPtr StatementHandle, Int16 ColumnNumber, ESQL_C TargetType, 
            out Int64 TargetValue, Int32 BufferLength, ref Int32 StrLen_or_Ind);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLGetData(IntPtr StatementHandle, Int16 ColumnNumber, ESQL_C TargetType, 
            StringBuilder TargetValue, Int32 BufferLength, ref Int32 StrLen_or_Ind);

        [DllImport("odbc32.dll")]
        public static extern Int16 SQLGetData(IntPtr StatementHandle, Int16 ColumnNumber, ESQL_C TargetType, 
            byte[] TargetValue, Int32 BufferLength, ref Int32 StrLen_or_Ind);

        /// <summary>
        /// SQL_TYPEからC_TYPEに変換するメソッド
        /// </summary>
        public static ESQL_C ConvertSQL_Type2SQL_C(ESQL_TYPE eType)
        {
            // DECIMAL and NUMERIC both become NUMERIC. Narrow character types and SS_XML become
            // CHAR and wide ones WCHAR. Binary types, SS_VARIANT and SS_UDT become BINARY, and
            // TINYINT becomes the unsigned tiny type. FLOAT, TIMESTAMP, SS_UTCDATETIME, SS_TIME_EX
            // and any undeclared code fall to the default. For example, FLOAT (6) returns CHAR
            // (1), so the value is fetched as text.
            switch (eType)
            {
                case ESQL_TYPE.BIGINT:
                    return ESQL_C.SBIGINT;
                case ESQL_TYPE.BINARY:
                    return ESQL_C.BINARY;
                case ESQL_TYPE.BIT:
                    return ESQL_C.BIT;
                case ESQL_TYPE.CHAR:
                    return ESQL_C.CHAR;
                case ESQL_TYPE.TYPE_TIMESTAMP:
                    return ESQL_C.TYPE_TIMESTAMP;
                case ESQL_TYPE.TYPE_DATE:
                    return ESQL_C.TYPE_DATE;
                case ESQL_TYPE.TYPE_TIME:
                    return ESQL_C.TYPE_TIME;
                case ESQL_TYPE.DECIMAL:
                    return ESQL_C.NUMERIC;
                case ESQL_TYPE.DOUBLE:
                    return ESQL_C.DOUBLE;
                case ESQL_TYPE.LONGVARBINARY:
                    return ESQL_C.BINARY;
                case ESQL_TYPE.INTEGER:
                    return ESQL_C.SLONG;
                case ESQL_TYPE.WCHAR:
                    return ESQL_C.WCHAR;
                case ESQL_TYPE.WLONGVARCHAR:
                    return ESQL_C.WCHAR;
                case ESQL_TYPE.NUMERIC:
                    return ESQL_C.NUMERIC;
                case ESQL_TYPE.WVARCHAR:
                    return ESQL_C.WCHAR;
                case ESQL_TYPE.REAL:
                    return ESQL_C.REAL;
                case ESQL_TYPE.GUID:
                    return ESQL_C.GUID;
                case ESQL_TYPE.SMALLINT:
                    return ESQL_C.SSHORT;
                case ESQL_TYPE.LONGVARCHAR:
                    return ESQL_C.CHAR;
                case ESQL_TYPE.TINYINT:
                    return ESQL_C.UTINYINT;
                case ESQL_TYPE.VARBINARY:
                    return ESQL_C.BINARY;
                case ESQL_TYPE.VARCHAR:
                    return ESQL_C.CHAR;
                case ESQL_TYPE.SS_VARIANT:
                    return ESQL_C.BINARY;
                case ESQL_TYPE.SS_UDT:
                    return ESQL_C.BINARY;
                case ESQL_TYPE.SS_XML:
                    return ESQL_C.CHAR;
                default:
                    return ESQL_C.CHAR;
            }
        }

        
        /// <summary>
        /// Int16 return codes widen to Int32 here. IsSuccess(SQL_SUCCESS_WITH_INFO) is true, so
        /// warnings left in SQLGetDiagRec go unnoticed by this check, while
        /// IsSuccess(SQL_NEED_DATA) is false.
        /// </summary>
        static public bool IsSuccess(Int32 nResultCode)
        {
            //Success or successWithInfo
            if (nResultCode == SQL_SUCCESS ||
                nResultCode == SQL_SUCCESS_WITH_INFO)
            {
                return true;
            }
            return false;
        }
    }
}
