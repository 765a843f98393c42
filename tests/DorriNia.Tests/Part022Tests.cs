/*
 * Integration tests that run saved extraction condition files headless against local PostgreSQL
 * and MariaDB through ODBC DSNs and check the CSV text, row counts, catalog reads and per-dialect
 * SQL they produce; other tests drive COdbcWin32 on raw statement handles, plus dnaDBA's button
 * panel and condition form. xUnit builds one Part022DatabaseFixture for the class before any test
 * runs. It probes the MariaDB DSN and runs the .ci/db-setup script only when that probe fails.
 * Each test gets its own temp work folder holding a copy of the PostgreSQL condition file, and
 * Dispose deletes that folder. Variable values pass from a test to a run through DneVariable.xml
 * in that folder.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// Makes sure the local PostgreSQL and MariaDB test databases and their DSNs exist (.ci/db-setup).
    /// </summary>
    public class Part022DatabaseFixture
    {
        /// <summary>
        /// Puts the native library beside the assembly that holds COdbc, then opens the MariaDB DSN
        /// with a plain OdbcConnection. A successful open returns at once, so the setup script runs
        /// only when that open throws an OdbcException. The PostgreSQL DSN is not probed here.
        /// </summary>
        public Part022DatabaseFixture()
        {
            // The runner shadow-copies assemblies; Mono looks for the native dnhOdbc stand-in beside dnaDBA.
            string lib = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libdnhOdbc.so");
            // This is the folder the COdbc assembly was loaded from, which can differ from the
            // base directory when assemblies are shadow-copied.
            string beside = Path.Combine(Path.GetDirectoryName(typeof(COdbc).Assembly.Location), "libdnhOdbc.so");
            // The copy runs only when the source exists and the target does not. File.Copy without
            // overwrite throws if the target already exists, so a later fixture instance does not
            // fail here.
            if (File.Exists(lib) && !File.Exists(beside)) File.Copy(lib, beside);
            try
            {
                using (OdbcConnection c = new OdbcConnection("DSN=DorriNiaMaria;UID=dorrinia;Pwd=dorrinia;")) { c.Open(); }
                // Reaching this line means the MariaDB DSN already works, so the setup script is
                // skipped.
                return;
            }
            catch (OdbcException) { }
            // Walks up from the base directory to the first ancestor that contains .ci/db-setup.
            // If no ancestor has it, dir ends as null and Path.Combine on the next line throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, ".ci", "db-setup"))) dir = Path.GetDirectoryName(dir);
            // The script path is wrapped in double quotes so a directory name with spaces stays a
            // single bash argument.
            Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(dir, ".ci", "db-setup") + "\"") { UseShellExecute = false });
            // Blocks until the script ends, so the databases and DSNs exist before the first test
            // opens them.
            p.WaitForExit();
        }
    }

    /// <summary>
    /// Database extraction (022): a condition file saved by dnaDBA (two joined tables) run headless as
    /// dnepDBAccess and the server run it, against the local PostgreSQL; the catalog and the SQL
    /// the dialects build against MariaDB where the dialect differs.
    /// </summary>
    public class Part022Tests : IClassFixture<Part022DatabaseFixture>, IDisposable
    {
        /// <summary>
        /// Each test gets a fresh class instance in xUnit, so the Guid ("N" format, 32 hex digits)
        /// gives every test its own folder.
        /// </summary>
        private readonly string m_strWork = Path.Combine(Path.GetTempPath(), "Part022Tests_" + Guid.NewGuid().ToString("N"));
        private readonly string m_strSpec;

        /// <summary>
        /// Taking the fixture makes xUnit build it, and so run the database setup, before this
        /// constructor runs.
        /// </summary>
        public Part022Tests(Part022DatabaseFixture fixture)
        {
            Directory.CreateDirectory(m_strWork);
            m_strSpec = Path.Combine(m_strWork, "pg.ecox");
            // Tests work on this copy, so SpecWith's edits never touch the file shipped under
            // Data.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Part022_pg.ecox"), m_strSpec);
        }

        public void Dispose()
        {
            // An IOException during the recursive delete does not fail the test. Other exception
            // types still propagate.
            try { Directory.Delete(m_strWork, true); } catch (IOException) { }
        }

        /// <summary>
        /// The variable manager reads DneVariable.xml from the work folder, so a value written
        /// there beforehand (as RunTimeVariableFillsTheSavedCondition does) is the one the run
        /// sees.
        /// </summary>
        private CDBAExcuteInfo ExecuteInfo(string strSpec, string strOutput)
        {
            CDBAExcuteInfo info = new CDBAExcuteInfo();
            info.SpecFilePath = strSpec;
            info.OutPutFilePath = strOutput;
            info.VariableMngr = new CVariableMngr(Path.Combine(m_strWork, "DneVariable.xml"));
            return info;
        }

        /// <summary>
        /// Replaces every occurrence of strFrom in the whole XML text. If strFrom is absent, the
        /// copy is unchanged. Every call writes the same changed.ecox, so each call overwrites the
        /// previous variant.
        /// </summary>
        private string SpecWith(string strFrom, string strTo)
        {
            string path = Path.Combine(m_strWork, "changed.ecox");
            File.WriteAllText(path, File.ReadAllText(m_strSpec).Replace(strFrom, strTo));
            return path;
        }

        /// <summary>Runs a condition file saved by dnaDBA (Data/<paramref name="strName"/>) headless and returns the CSV lines.</summary>
        private string[] RunSaved(string strName)
        {
            // The CSV name appends ".csv" to the whole file name, e.g. Part022_pg_sum.ecox.csv.
            string spec = Path.Combine(m_strWork, strName), csv = Path.Combine(m_strWork, strName + ".csv");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", strName), spec);
            Assert.Equal(SCExport.ERetValue.SUCCESS, SCExport.TestExecute(ExecuteInfo(spec, csv)));
            // TrimEnd drops the trailing line break so the split yields no empty last element.
            // Splitting only on CRLF means LF-only output would come back as a single element and
            // fail the comparison.
            return File.ReadAllText(csv).TrimEnd().Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// Traced against SavedConditionRunsToCsvOnPostgreSQL: the customer with 100.00 and 250.50
        /// sums to just 100.00 here, so the 250.50 order falls outside January. The 40.25 and
        /// 999.99 rows drop out entirely.
        /// </summary>
        [Fact]
        public void SumSortAndDatePeriodPickedInDnaDbaRunToCsv()
        {
            // amount summed per customer, customer descending, order_date in January 2024
            Assert.Equal(new[] { "customer_name,amount", "Baba,80.00", "Aoki,100.00" }, RunSaved("Part022_pg_sum.ecox"));
        }

        [Fact]
        public void SqlModeConditionRunsTheTypedQuery()
        {
            // Only the two East customers come back, in the order the typed query gives them.
            Assert.Equal(new[] { "customer_name,region", "Aoki,East", "Chiba,East" }, RunSaved("Part022_pg_sql.ecox"));
        }

        [Fact]
        public void RunTimeVariableFillsTheSavedCondition()
        {
            // The condition says region = $001 (East when saved); the run takes the value kept in DneVariable.xml.
            CVariableMngr vars = new CVariableMngr(Path.Combine(m_strWork, "DneVariable.xml"));
            // The value must be written to the file before RunSaved, because ExecuteInfo builds a
            // new CVariableMngr that reads this same file.
            vars.SetCommonVariableValue(1, "West");
            vars.WriteVariableFile(Path.Combine(m_strWork, "DneVariable.xml"));
            // With West in place of the saved East value, only the West customer's 80.00 remains.
            Assert.Equal(new[] { "customer_name,amount", "Baba,80.00" }, RunSaved("Part022_pg_var.ecox"));
        }

        [Fact]
        public void MariaDbConditionRunsInTheMySqlDialect()
        {
            // The totals match the per-customer sums of the PostgreSQL rows below: 100.00 + 250.50
            // = 350.50 and 40.25 + 999.99 = 1040.24.
            Assert.Equal(new[] { "customer_name,amount", "Aoki,350.50", "Baba,80.00", "Chiba,1040.24" }, RunSaved("Part022_maria.ecox"));
        }

        /// <summary>The test database through an ODBC DSN of .ci/db-setup.</summary>
        private static SCDBAccessCommon.SODBCConnectInfo OdbcConnectInfo(string strDsn)
        {
            SCDBAccessCommon.SODBCConnectInfo ci = new SCDBAccessCommon.SODBCConnectInfo();
            ci.ConnectType = SCDBAccessCommon.EConnectType.ODBC;
            ci.DataSourceName = strDsn;
            // The chained assignment sets both the user name and the password to the same value.
            ci.UserName = ci.PassWord = "dorrinia";
            return ci;
        }

        [Fact]
        public void AliasNamesSavedForADataSourceComeBackOnReopen()
        {
            // Both managers read the public table list first. The reopened one never calls
            // SetTableInfo, so any alias it reports can only come from the file.
            SCDBAccessCommon.SODBCConnectInfo ci = OdbcConnectInfo("DorriNiaPG");
            string file = Path.Combine(m_strWork, "DorriNiaPG.xml");
            CSchemaMngr saved = new CSchemaMngr(ci);
            saved.ReadTableNameOfDB("public");
            Assert.True(saved.SetTableInfo("public", "customers", "Clients"));
            // Only the schemas in this list are passed to the writer, here just public.
            new CDataSourceInformationFile().WriteDataSourceInformationFile(file, saved, new List<string> { "public" });
            CSchemaMngr reopened = new CSchemaMngr(ci);
            reopened.ReadTableNameOfDB("public");
            new CDataSourceInformationFile().ReadDataSourceInformationFile(file, reopened);
            string name, type;
            Assert.True(reopened.GetTableInfo("public", "customers", out name, out type));
            Assert.Equal("Clients", name);
        }

        [Fact]
        public void SavedConditionRunsToCsvOnPostgreSQL()
        {
            string csv = Path.Combine(m_strWork, "out.csv");
            // The unfiltered spec joins the two tables and gives five rows, sorted by name and
            // then amount. That five is the count checked in CountOfSavedConditionIsTheJoinedRows.
            Assert.Equal(SCExport.ERetValue.SUCCESS, SCExport.TestExecute(ExecuteInfo(m_strSpec, csv)));
            Assert.Equal(new[] { "customer_name,amount", "Aoki,100.00", "Aoki,250.50", "Baba,80.00", "Chiba,40.25", "Chiba,999.99" },
                File.ReadAllText(csv).TrimEnd().Split(new[] { "\r\n" }, StringSplitOptions.None));
        }

        [Fact]
        public void ColumnCountAboveTheColumnsKeptStillRuns()
        {
            // The count says three columns, two are kept: the load takes the two, once each.
            string csv = Path.Combine(m_strWork, "count.csv");
            // Only the count attribute changes, from 2 to 3. The header check below shows exactly
            // two column names, with no column repeated to fill the count.
            Assert.Equal(SCExport.ERetValue.SUCCESS, SCExport.TestExecute(ExecuteInfo(SpecWith("<SelectColumns count=\"2\">", "<SelectColumns count=\"3\">"), csv)));
            Assert.Equal("customer_name,amount", File.ReadAllLines(csv)[0]);
        }

        [Fact]
        public void CountOfSavedConditionIsTheJoinedRows()
        {
            int nCount;
            // The expected 5 equals the number of data rows in the CSV of
            // SavedConditionRunsToCsvOnPostgreSQL.
            Assert.Equal(SCExport.ERetValue.SUCCESS, SCExport.GetExtractDataCount(ExecuteInfo(m_strSpec, Path.Combine(m_strWork, "x.csv")), out nCount));
            Assert.Equal(5, nCount);
        }

        [Fact]
        public void WrongUserOrMissingDsnFailsWithoutOutput()
        {
            string csv = Path.Combine(m_strWork, "bad.csv");
            // The replacements include the XML delimiters, so only the element text changes. Other
            // occurrences of the same word, such as the password, stay as they are.
            Assert.Equal(SCExport.ERetValue.FAILED, SCExport.TestExecute(ExecuteInfo(SpecWith("<UserName>dorrinia<", "<UserName>nobody<"), csv)));
            Assert.Equal(SCExport.ERetValue.FAILED, SCExport.TestExecute(ExecuteInfo(SpecWith(">DorriNiaPG<", ">NoSuchDsn<"), csv)));
            // Neither failed run may leave a CSV behind.
            Assert.False(File.Exists(csv));
        }

        [Fact]
        public void MariaDbCatalogListsTablesAndTypesAndSpeaksMySql()
        {
            SCDBAccessCommon.SODBCConnectInfo ci = OdbcConnectInfo("DorriNiaMaria");
            COdbc odbc = new COdbc(ci);
            odbc.Open();
            List<SCDBAccessCommon.STableName> tables = new List<SCDBAccessCommon.STableName>();
            // The schema argument is null for MariaDB.
            odbc.GetTableNames(null, tables);
            Assert.Contains(tables, t => t.TableName == "orders");
            Dictionary<string, string> names = new Dictionary<string, string>(), types = new Dictionary<string, string>();
            odbc.GetColumnNames(null, "orders", names, types);
            // The type name is checked as the catalog reports it for order_date.
            Assert.Equal("DATE", types["order_date"]);
            SCDBAccessCommon.SDataBaseInfo info;
            odbc.GetDataBaseInfo(out info);
            odbc.Close();
            // GetDBType has to map the MariaDB product name to the MySQL dialect.
            Assert.Equal(SCDBAccessCommon.EDBType.MYSQL, SCDBAccessCommon.GetDBType(info.ProductType));
        }

        /// <summary>COdbcWin32 (raw ODBC handles, the path of HKLM ConnectOdbcType = 1) opened on the PostgreSQL DSN.</summary>
        private static COdbcWin32 OpenWin32(string strPassWord = "dorrinia")
        {
            // Open is expected to throw on a bad login, as OdbcWin32WrongPasswordFailsToOpen
            // checks.
            SCDBAccessCommon.SODBCConnectInfo ci = OdbcConnectInfo("DorriNiaPG");
            ci.PassWord = strPassWord;
            COdbcWin32 odbc = new COdbcWin32(ci);
            odbc.Open();
            return odbc;
        }

        [Fact]
        public void OdbcWin32ConnectsAndReadsTheQuery()
        {
            COdbcWin32 odbc = OpenWin32();
            List<object> row = new List<object>();
            // The && skips the fetch when SQLPublication returns false. On success, row receives
            // the first name in ascending order.
            Assert.True(odbc.SQLPublication("SELECT customer_name FROM customers ORDER BY 1") && odbc.GetNextRowDBData(row));
            odbc.Close();
            Assert.Equal(new object[] { "Aoki" }, row);
        }

        [Fact]
        public void OdbcWin32WrongPasswordFailsToOpen()
        {
            Assert.ThrowsAny<Exception>(() => OpenWin32("wrong"));
        }

        [Fact]
        public void OdbcWin32SecondQueryAfterAPartFetchReadsItsOwnRows()
        {
            COdbcWin32 odbc = OpenWin32();
            List<object> row = new List<object>();
            // The first query is left with unread rows. The second SQLPublication must still
            // return its own first row, the first region in ascending order.
            odbc.SQLPublication("SELECT customer_name FROM customers ORDER BY 1");
            odbc.GetNextRowDBData(row);
            Assert.True(odbc.SQLPublication("SELECT region FROM customers ORDER BY 1") && odbc.GetNextRowDBData(row));
            odbc.Close();
            Assert.Equal(new object[] { "East" }, row);
        }

        [Fact]
        public void OdbcWin32CloseEndsItsServerSession()
        {
            COdbcWin32 odbc = OpenWin32();
            List<object> row = new List<object>();
            // pg_backend_pid returns the server process id of this session. It is kept in row[0]
            // so another connection can look that session up.
            odbc.SQLPublication("SELECT pg_backend_pid()");
            odbc.GetNextRowDBData(row);
            odbc.Close();
            // The checking connection is separate from the closed one, so its own session never
            // matches that pid.
            using (OdbcConnection c = new OdbcConnection("DSN=DorriNiaPG;UID=dorrinia;Pwd=dorrinia;"))
            using (OdbcCommand cmd = new OdbcCommand("SELECT COUNT(*) FROM pg_stat_activity WHERE pid = " + row[0], c))
            {
                c.Open();
                // the server ends the session a moment after the client leaves
                for (int i = 0; i < 50 && Convert.ToInt64(cmd.ExecuteScalar()) != 0; i++) System.Threading.Thread.Sleep(100);
                // The loop polls at most 50 times at 100 ms each, about five seconds. This final
                // query then decides the result.
                Assert.Equal(0L, Convert.ToInt64(cmd.ExecuteScalar()));
            }
        }

        [Fact]
        public void OdbcWin32BoundColumnGetsTheLengthOfEachFetchedRow()
        {
            COdbcWin32 odbc = OpenWin32();
            odbc.SQLPublication("SELECT customer_name FROM customers ORDER BY 1");
            // len is an IntPtr-sized buffer that receives the length or indicator value for the
            // bound column.
            IntPtr stmt = Part002Tests.Field<IntPtr>(odbc, "m_hSqlStmt"), len = Marshal.AllocHGlobal(IntPtr.Size);
            byte[] value = new byte[16];
            // The array is pinned so the garbage collector cannot move it while the driver writes
            // into it on each fetch. It is released only after Close.
            GCHandle pin = GCHandle.Alloc(value, GCHandleType.Pinned);
            // Binds column 1 as character data into the 16-byte buffer after the query has run and
            // before any fetch.
            COdbcWin32Define.SQLBindCol(stmt, 1, (short)COdbcWin32Define.ESQL_C.CHAR, new HandleRef(value, pin.AddrOfPinnedObject()), value.Length, len);
            for (int i = 0; i < 3; i++) COdbcWin32Define.SQLFetch(stmt);   // Aoki, Baba, Chiba
            long nLen = Marshal.ReadIntPtr(len).ToInt64();
            odbc.Close();
            pin.Free();
            Marshal.FreeHGlobal(len);
            // A length of 5 rather than the four-letter first name shows the indicator is
            // rewritten on every fetch, not only the first.
            Assert.Equal(5L, nLen);
            Assert.Equal("Chiba", System.Text.Encoding.ASCII.GetString(value, 0, 5));
        }

        [Fact]
        public void DialectsQuoteNamesTheirOwnWay()
        {
            // PostgreSQL wraps schema, table and column in double quotes when the flag is true.
            // MySQL uses backticks and, with an empty schema and a false flag, leaves out the
            // schema part.
            Assert.Equal("\"public\".\"orders\".\"amount\"", new CPostgreSQL().CreateSelectColumnName("public", "orders", "amount", true).ToString());
            Assert.Equal("`orders`.`amount`", new CMySQL().CreateSelectColumnName("", "orders", "amount", false).ToString());
        }

        [Fact]
        public void VariableListWithAnEmptyRowIsRegistered()
        {
            // A list for $1 with a row left empty; 行削除 pressed on the new-row line first.
            CVariableMngr vars = new CVariableMngr(Path.Combine(m_strWork, "DneVariable.xml"));
            // The null is cast to pick the constructor that takes a CSchemaMngr. The WHERE text
            // carries the variable marker for $1.
            CSQLInformationMngr sql = new CSQLInformationMngr((CSchemaMngr)null, vars) { ModeType = SCDBAccessCommon.EModeType.UI_MODE, WhereConditionString = "region = 【変数:$1】" };
            using (COutputConditionFrm frm = new COutputConditionFrm(sql, vars))
            {
                // Shows the form before its controls are driven through their fields.
                frm.Show();
                Part002Tests.Field<ComboBox>(frm, "cbInputType").SelectedIndex = (int)SCDBAccessCommon.EInputType.List;
                DataGridView grid = Part002Tests.Field<DataGridView>(frm, "cdgvReplace");
                grid.Rows.Add("East");
                // An empty row is added after East, giving the list a blank second item.
                grid.Rows.Add();
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                // The clear is pressed on the new-row line and must remove nothing, since both
                // rows are expected after Register.
                Part002Tests.Field<Button>(frm, "btnReplacePartClear").PerformClick();
                Part002Tests.Field<Button>(frm, "btnRegister").PerformClick();
            }
            CVariableItemMngr.CVariableItem item;
            Assert.True(sql.VariableItemMngr.GetVariableItem(1, out item));
            // The blank row is kept as an empty string in second place.
            Assert.Equal(new[] { "East", "" }, item.ItemNameList);
        }

        [Fact]
        public void PostgreSqlDatePeriodSelectsTheRowsInsideIt()
        {
            CSQLDateRelationalOperation op = new CSQLDateRelationalOperation();
            op.MethodType = SCDBAccessCommon.EMethodType.PERIOD;
            op.DateUnit = SCDBAccessCommon.EDateUnit.YYYYMMDD;
            op.Operation = SCDBAccessCommon.EComOpe.EQUAL;
            op.LeftColumnInfo = new SCDBAccessCommon.SDataSourceTable { SchemaName = "public", TableName = "orders", ColumnName = "order_date" };
            op.LeftColumnAttrName = "date";
            op.StartDateComOpe = new SCDBAccessCommon.SDateComOpe { eDateType = SCDBAccessCommon.ESpecificDateType.CONST_VALUE, nYear = 2024, nMonth = 1, nDay = 1 };
            op.EndDateComOpe = new SCDBAccessCommon.SDateComOpe { eDateType = SCDBAccessCommon.ESpecificDateType.CONST_VALUE, nYear = 2024, nMonth = 1, nDay = 31 };
            // Builds only the WHERE fragment, with start 2024-01-01 and end 2024-01-31, for the
            // orders table.
            string where = new CPostgreSQL().ConvertSqlDateRlationalOperation("", op);
            using (OdbcConnection c = new OdbcConnection("DSN=DorriNiaPG;UID=dorrinia;Pwd=dorrinia;"))
            using (OdbcCommand cmd = new OdbcCommand("SELECT COUNT(*) FROM \"public\".\"orders\" WHERE " + where, c))
            {
                c.Open();
                // Two orders fall in January, the same two whose amounts, 100.00 and 80.00, appear
                // in SumSortAndDatePeriodPickedInDnaDbaRunToCsv.
                Assert.Equal(2L, Convert.ToInt64(cmd.ExecuteScalar()));
            }
        }

        [Fact]
        public void YearMonthWithAnOffsetFromVariablesIsAFullDateLiteral()
        {
            // order_date's year and month equal those of $001-$002 (2024, 3) plus one month
            CSQLDateRelationalOperation op = new CSQLDateRelationalOperation();
            op.MethodType = SCDBAccessCommon.EMethodType.DATE;
            op.DateUnit = SCDBAccessCommon.EDateUnit.YYYYMM;
            op.Operation = SCDBAccessCommon.EComOpe.EQUAL;
            op.CalOperator = SCDBAccessCommon.ECalOperator.PLUS;
            op.CalOpeDateType = SCDBAccessCommon.ESpecificDateType.CONST_VALUE;
            op.OperatorValue = 1;
            op.LeftColumnInfo = new SCDBAccessCommon.SDataSourceTable { SchemaName = "dbo", TableName = "orders", ColumnName = "order_date" };
            op.LeftColumnAttrName = "date";
            // The variable values are text: year "2024" and month "3".
            op.StartDateComOpe = new SCDBAccessCommon.SDateComOpe { eDateType = SCDBAccessCommon.ESpecificDateType.VARIABLE, VariableYear = "2024", VariableMonth = "3" };
            // The year-month becomes a full first-of-month date. SQL Server and Access take it as
            // an ODBC escape literal, while DB2 takes it through date().
            Assert.Contains("{d '2024-03-01'}", new CSQLServer2005().ConvertSqlDateRlationalOperation("", op));
            Assert.Contains("{d '2024-03-01'}", new CAccess2003().ConvertSqlDateRlationalOperation("", op));
            Assert.Contains("date('2024-03-01')", new CDB2_V82().ConvertSqlDateRlationalOperation("", op));
        }

        /// <summary>dnaDBA's button panel (table and column buttons) holding the given button texts.</summary>
        private static CButtonPanel ButtonPanel(params string[] names)
        {
            // Sets a fixed size and selection mode before any buttons exist.
            CButtonPanel panel = new CButtonPanel { Size = new System.Drawing.Size(300, 300), SelectMode = CButtonPanel.ESelectMode.NEW_POLY };
            // Buttons are created in list order. ButtonID is the index used in the tests below, so
            // 0 is a and 2 is c.
            panel.SetButtonName(new List<string>(names));
            return panel;
        }

        [Fact]
        public void ButtonPanelReleasesFixedColoursToTheDefault()
        {
            CButtonPanel panel = ButtonPanel("a");
            panel.SetFixedButtonColor("a", System.Drawing.Color.Red);
            // Passing true must clear the fixed red as well, leaving the button at the panel
            // default colour.
            panel.ChangeDefaultColor(true);
            System.Drawing.Color color = System.Drawing.Color.Empty;
            panel.GetButtonColor("a", ref color);
            Assert.Equal(panel.ButtonDefaultColor, color);
        }

        [Fact]
        public void ShiftClickReportsTheButtonsItsNewRangeDeselects()
        {
            // c clicked, then Shift+a selects c..a; a Shift-click on b or on c would deselect a, or b and a.
            CButtonPanel panel = ButtonPanel("a", "b", "c");
            panel.Button_MouseDown(new CDBAButton { ButtonID = 2 }, Keys.None);
            // After c then Shift+a, the selected range runs from c down to a.
            panel.Button_MouseDown(new CDBAButton { ButtonID = 0 }, Keys.Shift);
            // Control.ModifierKeys reads Mono's X11 key table: Shift is held there for the query.
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            byte[] keys = Part002Tests.Field<byte[]>(keyboard, "key_state_table");
            List<string> names = new List<string>();
            // The high bit (0x80) marks the key as held down in that table.
            keys[(int)Keys.ShiftKey] = 0x80;
            try
            {
                panel.GetCancelSelectButtonNameList(new CDBAButton { ButtonID = 1 }, ref names);
                panel.GetCancelSelectButtonNameList(new CDBAButton { ButtonID = 2 }, ref names);
            }
            finally { keys[(int)Keys.ShiftKey] = 0; }
            // names collects across both calls: b's call adds a, and c's call adds b then a.
            Assert.Equal(new[] { "a", "b", "a" }, names);
        }

        [Fact]
        public void ButtonPanelKeepsOnlyTheShownPanelNameLabel()
        {
            CButtonPanel panel = ButtonPanel("a");
            // Name labels are looked up among this background panel's controls.
            Panel back = Part002Tests.Field<Panel>(panel, "m_PanelBackGround");
            panel.CreatePanelName("orders");
            panel.CreatePanelName("customers");
            // Creating a second name label must remove the first one.
            Assert.DoesNotContain(back.Controls.Cast<Control>(), c => c.Text == "orders");
            panel.SetButtonName(new List<string> { "b" });
            // Setting new buttons must also remove the label currently shown.
            Assert.DoesNotContain(back.Controls.Cast<Control>(), c => c.Text == "customers");
        }

        [Fact]
        public void ButtonPanelKeepsTheCallersHandlersWhenItsButtonsAreSetAgain()
        {
            CButtonPanel panel = ButtonPanel("a");
            int resized = 0;
            // The resize count must survive SetButtonName, which rebuilds the buttons.
            panel.SetPanelResizeEventHandler((sender, e) => resized++);
            panel.SetButtonMouseDownEventHandler(null);
            panel.SetButtonName(new List<string> { "b" });
            // The mouse-down handler is cleared before the rebuild and restored after it, the same
            // order the resize handler must come through intact.
            panel.SetButtonMouseDownEventHandler(panel.Button_MouseDown);
            panel.Size = new System.Drawing.Size(200, 200);
            Assert.NotEqual(0, resized);
        }

        [Fact]
        public void ButtonsWithTheSameTextAreEachShownOnceWhenSorted()
        {
            // The text b appears twice, at indices 0 and 2.
            CButtonPanel panel = ButtonPanel("b", "a", "b");
            panel.ButtonOrder = CButtonPanel.EButtonOrder.ASCEND_ORDER;
            // Ascending puts a (index 1) first, then both b buttons in their original order.
            Assert.Equal(new[] { 1, 0, 2 }, Part002Tests.Field<List<int>>(panel, "m_OrderList"));
            panel.ButtonOrder = CButtonPanel.EButtonOrder.DESCEND_ORDER;
            // Descending still keeps the two b buttons in original order (0 then 2) rather than
            // reversing them, so each is listed exactly once.
            Assert.Equal(new[] { 0, 2, 1 }, Part002Tests.Field<List<int>>(panel, "m_OrderList"));
        }
    }
}
