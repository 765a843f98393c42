/*
 * Answers GetSchema-style requests by calling the ODBC driver manager directly. GetSchema
 * allocates the environment and connection handles and connects. It then either reads the DBMS
 * name through SQLGetInfo, or allocates a statement, runs the catalog function chosen by
 * collectionName and hands the statement to Read. Read copies every row into a DataTable of
 * strings. Nested finally blocks free the handles in reverse order of allocation on every path,
 * including thrown errors.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ODBCカタログ関数によるスキーマ情報の取得。
    /// Mono's System.Data.Odbc ships without the metadata collections behind
    /// OdbcConnection.GetSchema (its OdbcMetaData.xml), so there COdbc asks the driver manager
    /// directly, with the same catalog functions .NET's collections rest on: Tables/Views =
    /// SQLTables, Columns = SQLColumns, Indexes = SQLStatistics, DataSourceInformation's
    /// DataSourceProductName = SQLGetInfo(SQL_DBMS_NAME). Restrictions are (catalog, schema, table[, ...]).
    /// </summary>
    internal static class COdbcCatalog
    {
        private const string ODBC = "odbc32.dll";   // Mono maps it to unixODBC's libodbc.so.2
        /// <summary>
        /// Length value that tells the driver a string argument is null-terminated.
        /// </summary>
        private const short SQL_NTS = -3;
        private const short SQL_C_CHAR = 1;
        private const ushort SQL_HANDLE_ENV = 1, SQL_HANDLE_DBC = 2, SQL_HANDLE_STMT = 3;
        private const int SQL_ATTR_ODBC_VERSION = 200;
        private const ushort SQL_DBMS_NAME = 17;
        private const int SQL_NULL_DATA = -1;

        [DllImport(ODBC)] private static extern short SQLAllocHandle(ushort type, IntPtr input, out IntPtr output);
        [DllImport(ODBC)] private static extern short SQLFreeHandle(ushort type, IntPtr handle);
        [DllImport(ODBC)] private static extern short SQLSetEnvAttr(IntPtr env, int attr, IntPtr value, int len);
        [DllImport(ODBC)] private static extern short SQLDriverConnect(IntPtr dbc, IntPtr hwnd, string inConn, short inLen, byte[] outConn, short outMax, out short outLen, ushort completion);
        [DllImport(ODBC)] private static extern short SQLDisconnect(IntPtr dbc);
        [DllImport(ODBC)] private static extern short SQLGetInfo(IntPtr dbc, ushort infoType, byte[] value, short max, out short len);
        [DllImport(ODBC)] private static extern short SQLTables(IntPtr stmt, string cat, short catLen, string schema, short schemaLen, string table, short tableLen, string type, short typeLen);
        [DllImport(ODBC)] private static extern short SQLColumns(IntPtr stmt, string cat, short catLen, string schema, short schemaLen, string table, short tableLen, string column, short columnLen);
        [DllImport(ODBC)] private static extern short SQLStatistics(IntPtr stmt, string cat, short catLen, string schema, short schemaLen, string table, short tableLen, ushort unique, ushort reserved);
        [DllImport(ODBC)] private static extern short SQLNumResultCols(IntPtr stmt, out short count);
        [DllImport(ODBC)] private static extern short SQLDescribeCol(IntPtr stmt, ushort col, byte[] name, short max, out short nameLen, out short type, out IntPtr size, out short digits, out short nullable);
        [DllImport(ODBC)] private static extern short SQLFetch(IntPtr stmt);
        [DllImport(ODBC)] private static extern short SQLGetData(IntPtr stmt, ushort col, short cType, byte[] value, IntPtr max, out IntPtr len);

        /// <summary>
        /// ODBC return codes 0 (success) and 1 (success with info) count as success. 100 (no data)
        /// and negative error codes do not.
        /// </summary>
        private static bool Ok(short rc) { return rc == 0 || rc == 1; }
        /// <summary>
        /// A null argument goes with length 0, and a real string with SQL_NTS.
        /// </summary>
        private static short Len(string s) { return s == null ? (short)0 : SQL_NTS; }
        /// <summary>
        /// Returns restriction i, or null when the array is null, too short, or holds null or an
        /// empty string there. For example, {"", "dbo"} gives null for indexes 0 and 2.
        /// </summary>
        private static string R(string[] restrictions, int i) { return restrictions != null && i < restrictions.Length && !string.IsNullOrEmpty(restrictions[i]) ? restrictions[i] : null; }

        public static DataTable GetSchema(string connectionString, string collectionName, string[] restrictions)
        {
            // dbc and stmt start at zero so the finally blocks free only handles that were
            // allocated.
            IntPtr env, dbc = IntPtr.Zero, stmt = IntPtr.Zero;
            if (!Ok(SQLAllocHandle(SQL_HANDLE_ENV, IntPtr.Zero, out env))) throw new InvalidOperationException("ODBC environment cannot be allocated.");
            try
            {
                SQLSetEnvAttr(env, SQL_ATTR_ODBC_VERSION, (IntPtr)3, 0);
                SQLAllocHandle(SQL_HANDLE_DBC, env, out dbc);
                short outLen;
                // No window and completion 0 mean the driver manager never prompts. The completed
                // connection string written to the 1024-byte buffer is discarded.
                if (!Ok(SQLDriverConnect(dbc, IntPtr.Zero, connectionString, SQL_NTS, new byte[1024], 1024, out outLen, 0)))
                    throw new InvalidOperationException("ODBC connection failed: " + collectionName);
                try
                {
                    if (collectionName == "DataSourceInformation")
                    {
                        // The returned length is clamped to 0..256 before decoding, and trailing
                        // NUL bytes are trimmed. A negative length gives an empty name.
                        byte[] buf = new byte[256];
                        short len;
                        SQLGetInfo(dbc, SQL_DBMS_NAME, buf, (short)buf.Length, out len);
                        DataTable info = new DataTable(collectionName);
                        info.Columns.Add("DataSourceProductName", typeof(string));
                        info.Rows.Add(Encoding.UTF8.GetString(buf, 0, Math.Max(0, Math.Min((int)len, buf.Length))).TrimEnd('\0'));
                        return info;
                    }
                    SQLAllocHandle(SQL_HANDLE_STMT, dbc, out stmt);
                    // Restriction order is 0 catalog, 1 schema, 2 table, and 3 either the table
                    // type for Tables or the column name for Columns. Views and Indexes ignore
                    // index 3.
                    string c = R(restrictions, 0), s = R(restrictions, 1), t = R(restrictions, 2), x = R(restrictions, 3);
                    short rc;
                    switch (collectionName)
                    {
                        // Without a fourth restriction, Tables lists only TABLE entries. Views
                        // always asks for VIEW.
                        case "Tables": rc = SQLTables(stmt, c, Len(c), s, Len(s), t, Len(t), x ?? "TABLE", SQL_NTS); break;
                        case "Views": rc = SQLTables(stmt, c, Len(c), s, Len(s), t, Len(t), "VIEW", SQL_NTS); break;
                        case "Columns": rc = SQLColumns(stmt, c, Len(c), s, Len(s), t, Len(t), x, Len(x)); break;
                        // Unique 1 and reserved 0 ask for all indexes, not only unique ones, with
                        // quick statistics.
                        case "Indexes": rc = SQLStatistics(stmt, c, Len(c), s, Len(s), t, Len(t), 1, 0); break;
                        // Thrown after the statement is allocated, so the finally below still
                        // frees it and disconnects.
                        default: throw new NotSupportedException(collectionName);
                    }
                    if (!Ok(rc)) throw new InvalidOperationException("ODBC catalog function failed: " + collectionName);
                    return Read(stmt, collectionName);
                }
                finally
                {
                    // The statement is freed before disconnecting, and the connection before the
                    // environment.
                    if (stmt != IntPtr.Zero) SQLFreeHandle(SQL_HANDLE_STMT, stmt);
                    SQLDisconnect(dbc);
                }
            }
            finally
            {
                if (dbc != IntPtr.Zero) SQLFreeHandle(SQL_HANDLE_DBC, dbc);
                SQLFreeHandle(SQL_HANDLE_ENV, env);
            }
        }

        /// <summary>The result set as strings (DBNull for SQL NULL), columns named as the driver names them.</summary>
        private static DataTable Read(IntPtr stmt, string collectionName)
        {
            DataTable table = new DataTable(collectionName);
            short count;
            SQLNumResultCols(stmt, out count);
            byte[] name = new byte[256];
            for (ushort i = 1; i <= count; i++)
            {
                short nameLen, type, digits, nullable;
                IntPtr size;
                SQLDescribeCol(stmt, i, name, (short)name.Length, out nameLen, out type, out size, out digits, out nullable);
                // Column names are upper-cased, so callers find TABLE_NAME even if the driver
                // reports table_name. Every column is typed as string.
                table.Columns.Add(Encoding.UTF8.GetString(name, 0, Math.Min((int)nameLen, name.Length)).ToUpperInvariant(), typeof(string));
            }
            // One 4096-byte buffer is reused for every cell, and each cell is fetched as character
            // data.
            byte[] value = new byte[4096];
            // The loop ends at the first non-success code, which is 100 after the last row.
            while (Ok(SQLFetch(stmt)))
            {
                object[] row = new object[count];
                for (ushort i = 1; i <= count; i++)
                {
                    IntPtr len;
                    // A failed SQLGetData or a NULL indicator stores DBNull rather than text.
                    if (!Ok(SQLGetData(stmt, i, SQL_C_CHAR, value, (IntPtr)value.Length, out len)) || (long)len == SQL_NULL_DATA)
                    {
                        row[i - 1] = DBNull.Value;
                        continue;
                    }
                    // At most 4095 bytes are kept, because the driver's terminating NUL takes the
                    // last byte. For example, a reported length of 5000 keeps only the first 4095
                    // bytes.
                    row[i - 1] = Encoding.UTF8.GetString(value, 0, (int)Math.Min((long)len, value.Length - 1));
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
