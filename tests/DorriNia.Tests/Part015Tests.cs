/*
 * Runs the file-transform program end to end. Each test writes Shift_JIS CSV inputs and a
 * parameter INI into a per-instance temp folder. It then calls the program's Main by reflection,
 * or in one test runs the built exe under mono. Finally it checks Main's return value, the output
 * CSV lines and the values written back into the INI's [ERROR] or [RESULT] section. The
 * constructor creates the folder and Dispose deletes it, so xUnit's one instance per test keeps
 * runs apart. The input helpers overwrite fixed file names in that folder, so building the INI
 * again rewrites the same files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    // dnepFileTrans (015): each test writes small Shift_JIS CSV files and a parameter INI, runs the
    // program's Main, then reads the output CSV and the INI's [ERROR] section.
    public class Part015Tests : IDisposable
    {
        /// <summary>
        /// Code page 932 (Shift_JIS) is used for every file the tests write and read, so the
        /// Japanese headers and values compare equal after the program's round trip.
        /// </summary>
        private static readonly Encoding SJIS = Encoding.GetEncoding(932);
        /// <summary>
        /// Per-test working folder; the GUID in its name keeps separate runs from sharing or
        /// inheriting files.
        /// </summary>
        private readonly string m_strDir;

        public Part015Tests()
        {
            m_strDir = Path.Combine(Path.GetTempPath(), "p015_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_strDir);
        }

        public void Dispose()
        {
            // Errors while deleting are swallowed, so a cleanup problem such as a file still in
            // use cannot fail a test that already passed.
            try { Directory.Delete(m_strDir, true); } catch (Exception) { }
        }

        // ---- helpers ------------------------------------------------------------------------

        private string Csv(string strName, params string[] rows)
        {
            string strPath = Path.Combine(m_strDir, strName);
            // A name may include a subfolder, as in "add/a1.csv", so that folder is created before
            // the write.
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            // Rows are joined with CRLF and a final CRLF is added, giving the same line shape the
            // output checks expect from the program.
            File.WriteAllText(strPath, string.Join("\r\n", rows) + "\r\n", SJIS);
            return strPath;
        }

        private string Ini(params string[] lines)
        {
            // Every test uses this one path, so a later Ini call replaces the earlier file; the
            // program also writes its [ERROR] and [RESULT] values back into it.
            string strPath = Path.Combine(m_strDir, "param.ini");
            File.WriteAllText(strPath, string.Join("\r\n", lines) + "\r\n", SJIS);
            return strPath;
        }

        /// <summary>
        /// Output path handed to the program in [OUTPUTS]; failure tests check that it was never
        /// created.
        /// </summary>
        private string Out { get { return Path.Combine(m_strDir, "out.csv"); } }

        private static int Run(params string[] args)
        {
            // The error info is reached statically, so it is cleared before each call; otherwise
            // state left by an earlier test in the same process could carry into this run's
            // [ERROR] values.
            CFileTransform.SCErrorInfo.Clear();
            // The entry class is found by its full name, and Main is bound with both Public and
            // NonPublic flags so the lookup works whatever its accessibility; its int result is
            // the exit code checked by the tests.
            MethodInfo main = typeof(CFileTransform).Assembly.GetType("DRAVAVEX.DorriNia.CdneFileTrans")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            int nRet = (int)main.Invoke(null, new object[] { args });
            // Resets the process exit code after the call, so a value Main may have set does not
            // become the test runner's own exit code.
            Environment.ExitCode = 0;
            return nRet;
        }

        private string[] ReadOut()
        {
            // Splits on LF and trims a trailing CR, so CRLF and LF files read alike; empty lines,
            // including the one after the final newline, are dropped before comparing.
            return File.ReadAllText(Out, SJIS).Split('\n').Select(s => s.TrimEnd('\r')).Where(s => s != "").ToArray();
        }

        private string ErrorValue(string strIni, string strKey)
        {
            return new CIniFile(strIni).GetString("ERROR", strKey, null);
        }

        private string Base()
        {
            // Four records in the unsorted code order 3,1,2,4; code 4 has no master row, which is
            // what separates the EQUAL, LEFT and NOTEQ results.
            return Csv("base.csv", "コード,名前", "3,佐藤", "1,鈴木", "2,高橋", "4,田中");
        }

        private string Master1()
        {
            // Master rows for codes 1 to 3 in ascending order; ORDER=MASTER follows this row
            // order.
            return Csv("m1.csv", "コード,分類", "1,東京", "2,大阪", "3,名古屋");
        }

        private string[] JoinIni(string strOperation, string strOrder, string strMatching, string strAppend = "")
        {
            // One-master join: base item 1 is matched to master 1's item 1 (KEYITEM=1-1), and the
            // output is base item 1, base item 2 and master-1 item 2. Each ITEMINFO entry reads
            // source, item number and header. Building the lines also writes base.csv and m1.csv
            // as a side effect.
            return new[] {
                "[INPUT]", "TYPE=JOIN_APPEND", "SOURCE=" + Base(),
                "[JOIN_APPEND]", "OPERATION=" + strOperation, "ORDER=" + strOrder, "MASTERS=1", "APPEND=" + strAppend,
                "[JOIN1]", "FILEID=1", "MASTER=" + Master1(), "MATCHING=" + strMatching, "KEYITEM=1-1",
                "[OUTPUTS]", "OUTPUT=" + Out, "ITEMS=3", "ITEMINFO1=BF,1,コード", "ITEMINFO2=BF,2,名前", "ITEMINFO3=M1,2,分類" };
        }

        private string Sales()
        {
            // The 大阪,りんご row has an empty 売上. Grouping on 支店 gives 東京 100+300=400 with quantity
            // 1+3=4, 大阪 200 (the empty value adds nothing) with quantity 2+4=6, and 名古屋 50 with
            // quantity 5.
            return Csv("sales.csv", "支店,商品,売上,数量", "東京,りんご,100,1", "大阪,みかん,200,2", "東京,みかん,300,3", "大阪,りんご,,4", "名古屋,りんご,50,5");
        }

        private string[] Lines(string strPath)
        {
            // Same reading rule as ReadOut, but for any path; used for the classify output files.
            return File.ReadAllText(strPath, SJIS).Split('\n').Select(s => s.TrimEnd('\r')).Where(s => s != "").ToArray();
        }

        // ---- jobs ---------------------------------------------------------------------------

        [Fact]
        public void JoinWithOneMasterOnKeyItem()
        {
            string strIni = Ini(JoinIni("JOIN", "BASE", "EQUAL"));
            Assert.Equal(0, Run(strIni));
            // EQUAL keeps only matched base rows, so code 4 drops out, and ORDER=BASE keeps the
            // base file's order 3,1,2.
            Assert.Equal(new[] { "コード,名前,分類", "3,佐藤,名古屋", "1,鈴木,東京", "2,高橋,大阪" }, ReadOut());
            // Only the whole-file text shows the final CRLF, because ReadOut strips line endings.
            Assert.EndsWith("大阪\r\n", File.ReadAllText(Out, SJIS));   // CRLF rows, readable as input again
            Assert.Equal("0", ErrorValue(strIni, "ERRNO"));
            // On success ERRNO is written as 0 and FUNC is left present but empty.
            Assert.Equal("", ErrorValue(strIni, "FUNC"));
        }

        [Fact]
        public void JoinWithTwoMastersEqualAndNotEqual()
        {
            // Kept: base records found in master 1 and not found in master 2.
            Csv("m2.csv", "コード,除外", "2,済");
            // Master 2's KEYITEM uses a space instead of a dash, so the run also shows that this
            // separator is accepted.
            string strIni = Ini(
                "[INPUT]", "TYPE=JOIN_APPEND", "SOURCE=" + Base(),
                "[JOIN_APPEND]", "OPERATION=JOIN", "ORDER=BASE", "MASTERS=2",
                "[JOIN1]", "FILEID=1", "MASTER=" + Master1(), "MATCHING=EQUAL", "KEYITEM=1-1",
                "[JOIN2]", "FILEID=2", "MASTER=" + Path.Combine(m_strDir, "m2.csv"), "MATCHING=NOTEQ", "KEYITEM=1 1",
                "[OUTPUTS]", "OUTPUT=" + Out, "ITEMS=3", "ITEMINFO1=BF,2,名前", "ITEMINFO2=M1,2,分類", "ITEMINFO3=M2,2,除外");
            Assert.Equal(0, Run(strIni));
            // Code 4 is missing from master 1, so EQUAL drops it; code 2 is in master 2, so NOTEQ
            // drops it. Codes 3 and 1 remain, with an empty 除外 because they have no master-2 row.
            Assert.Equal(new[] { "名前,分類,除外", "佐藤,名古屋,", "鈴木,東京," }, ReadOut());
        }

        [Theory]
        [InlineData("+APPEND", new[] { "3,佐藤,名古屋", "1,鈴木,東京", "2,高橋,大阪", "5,伊藤,", "6,渡辺," })]
        [InlineData("APPEND+", new[] { "5,伊藤,", "6,渡辺,", "3,佐藤,名古屋", "1,鈴木,東京", "2,高橋,大阪" })]
        public void AppendAfterOrBeforeTheJoinResult(string strOperation, string[] expected)
        {
            // The append file has the base's two columns, so appended rows get an empty 分類; they
            // are not joined to the master.
            string strAppend = Csv("add.csv", "コード,名前", "5,伊藤", "6,渡辺");
            string strIni = Ini(JoinIni(strOperation, "BASE", "EQUAL", strAppend));
            Assert.Equal(0, Run(strIni));
            // +APPEND places the appended rows after the join result and APPEND+ places them
            // before it; either way the header comes from the output items.
            Assert.Equal(new[] { "コード,名前,分類" }.Concat(expected).ToArray(), ReadOut());
        }

        [Fact]
        public void AppendEveryFileOfAFolderMatchingTheWildcard()
        {
            Csv(@"add/a1.csv", "コード,名前", "5,伊藤");
            Csv(@"add/a2.csv", "コード,名前", "6,渡辺");
            // skip.txt sits in the same folder but does not match a*.csv, so its row with code 7
            // must not appear.
            Csv(@"add/skip.txt", "コード,名前", "7,山本");
            // APPEND ends with a directory separator, and together with WILDCARD the whole
            // folder's matching files are appended; codes 5 and 6 follow the base row.
            string strIni = Ini(
                "[INPUT]", "TYPE=JOIN_APPEND", "SOURCE=" + Csv("base.csv", "コード,名前", "1,鈴木"),
                "[JOIN_APPEND]", "OPERATION=APPEND", "APPEND=" + Path.Combine(m_strDir, "add") + Path.DirectorySeparatorChar, "WILDCARD=a*.csv",
                "[OUTPUTS]", "OUTPUT=" + Out, "ITEMS=2", "ITEMINFO1=BF,2,名前", "ITEMINFO2=BF,1,コード");
            Assert.Equal(0, Run(strIni));
            // The output item order 2 then 1 swaps the columns relative to the inputs, including
            // the appended files.
            Assert.Equal(new[] { "名前,コード", "鈴木,1", "伊藤,5", "渡辺,6" }, ReadOut());
        }

        [Fact]
        public void FitMergeWithRelationsAndANewItem()
        {
            // The merge file's columns are in another order; 区分 is a new item filled only from it.
            string strMerge = Csv("fit.csv", "名前,区分,コード", "伊藤,新,5");
            // Each FITITEM reads output name, base item, merge name, merge item. For example,
            // FITITEM2 takes base column 2 and merge column 1, the merge file's 名前. Base item 0 on
            // 区分 marks it absent from the base, so base rows get it empty.
            string strIni = Ini(
                "[INPUT]", "TYPE=FIT_MERGE", "SOURCE=" + Csv("base.csv", "コード,名前", "1,鈴木", "2,高橋"),
                "[FIT_MERGE]", "APPEND=" + strMerge, "COMPNAME=OFF", "FITTINGS=3",
                "FITITEM1=コード,1,コード,3", "FITITEM2=名前,2,名前,1", "FITITEM3=区分,0,区分,2",
                "[OUTPUTS]", "OUTPUT=" + Out, "ITEMS=3", "ITEMINFO1=BF,1,コード", "ITEMINFO2=BF,2,名前", "ITEMINFO3=NF,0,区分");
            Assert.Equal(0, Run(strIni));
            // Merge rows follow the base rows, with their columns re-ordered into the base layout.
            Assert.Equal(new[] { "コード,名前,区分", "1,鈴木,", "2,高橋,", "5,伊藤,新" }, ReadOut());
        }

        [Fact]
        public void SortTheOutputByTheMaster()
        {
            // MASTER orders by the linked master record (東京, 大阪, 名古屋), unmatched last.
            string strIni = Ini(JoinIni("JOIN", "MASTER", "LEFT"));
            Assert.Equal(0, Run(strIni));
            // LEFT keeps code 4 although it has no master row; it then sorts after codes 1 to 3.
            Assert.Equal(new[] { "コード,名前,分類", "1,鈴木,東京", "2,高橋,大阪", "3,佐藤,名古屋", "4,田中," }, ReadOut());
        }

        [Fact]
        public void SummarizeByOneKeyWithTwoSumItemsAndTheCount()
        {
            // TARGET=1 groups on 支店, NUMITEM=3,4 sums 売上 and 数量, and COUNT=1 adds a count column
            // headed 件数.
            string strIni = Ini("[INPUT]", "TYPE=SUMMARIZE", "SOURCE=" + Sales(),
                "[SUMMARIZE]", "TARGET=1", "NUMITEM=3,4", "COUNT=1", "[OUTPUTS]", "OUTPUT=" + Out);
            Assert.Equal(0, Run(strIni));
            // Groups come out in ordinal key order (名古屋 U+540D, 大阪 U+5927, 東京 U+6771), not
            // first-seen order, and each group's values match the sums worked out in Sales.
            Assert.Equal(new[] { "支店,売上,数量,件数", "名古屋,50,5,1", "大阪,200,6,2", "東京,400,4,2" }, ReadOut());
        }

        [Fact]
        public void ClassifyByKeyIntoNumberedFilesUpToTheLimit()
        {
            string strFolder = Path.Combine(m_strDir, "split");
            Directory.CreateDirectory(strFolder);
            // LIMIT=2 caps the files written, and BASENAME=店 numbers them 店1, 店2 in key order.
            string strIni = Ini("[INPUT]", "TYPE=CLASSIFY", "SOURCE=" + Sales(),
                "[CLASSIFY]", "TARGET=1", "LIMIT=2", "BASENAME=店", "[OUTPUTS]", "FOLDER=" + strFolder);
            Assert.Equal(0, Run(strIni));
            // Keys in ordinal order (名古屋, 大阪, 東京); the limit leaves 東京 without a file.
            Assert.Equal(new[] { "店1.csv", "店2.csv" }, Directory.GetFiles(strFolder).Select(Path.GetFileName).OrderBy(s => s));
            // The second key is 大阪. Its file repeats the header and keeps the rows in input order,
            // including the row with an empty 売上.
            Assert.Equal(new[] { "支店,商品,売上,数量", "大阪,みかん,200,2", "大阪,りんご,,4" }, Lines(Path.Combine(strFolder, "店2.csv")));
            // OutputCount reports the files written (2), not the number of distinct keys (3).
            Assert.Equal("2", new CIniFile(strIni).GetString("RESULT", "OutputCount", null));
        }

        [Fact]
        public void ProgressWindowShowsAndClosesAfterTheWait()
        {
            // As a user starts it: the exe in its own process, with wait:1 (the window needs a display).
            string strIni = Ini(JoinIni("JOIN", "BASE", "EQUAL"));
            string strExe = new Uri(typeof(CFileTransform).Assembly.CodeBase).LocalPath;   // not the shadow copy
            // wait:1 is a second argument after the INI path; the process must end on its own, so
            // the window has to close after the wait.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + strExe + "\" \"" + strIni + "\" wait:1") { UseShellExecute = false };
            // MONO_IOMAP=all asks Mono to map Windows-style path case and separators for the child
            // process.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // The 60-second bound turns a window that never closes into a failed assert
                // instead of a hung test run.
                Assert.True(p.WaitForExit(60000), "the window did not close");
                Assert.Equal(0, p.ExitCode);
            }
            // Four lines: the header plus the three EQUAL matches.
            Assert.Equal(4, ReadOut().Length);
            Assert.Equal("0", ErrorValue(strIni, "ERRNO"));
        }

        [Fact]
        public void MissingInputFileIsReportedInTheErrorSectionAndExitCode()
        {
            // MASTERS=0 confines the run to the missing base file, and the ERRNO=123 already in
            // [ERROR] must be overwritten by the run.
            string strIni = Ini(
                "[INPUT]", "TYPE=JOIN_APPEND", "SOURCE=" + Path.Combine(m_strDir, "nothere.csv"),
                "[JOIN_APPEND]", "OPERATION=JOIN", "MASTERS=0",
                "[OUTPUTS]", "OUTPUT=" + Out, "ITEMS=1", "ITEMINFO1=BF,1,コード",
                "[ERROR]", "ERRNO=123");
            int nRet = Run(strIni);
            // Main returns the HResult of FileNotFoundException, so the exception's code reaches
            // both the return value and ERRNO.
            Assert.Equal(new FileNotFoundException().HResult, nRet);
            Assert.Equal(nRet.ToString(), ErrorValue(strIni, "ERRNO"));
            Assert.Contains("nothere.csv", ErrorValue(strIni, "ERRMSG"));
            // FUNC names the source file where the error arose, followed by '#' and a position.
            Assert.StartsWith("CDeputyFile.cs#", ErrorValue(strIni, "FUNC"));
            // No output file is created when the input cannot be read.
            Assert.False(File.Exists(Out));
        }

        [Fact]
        public void NoArgumentReturnsMinusOne()
        {
            // With no INI path at all, Main returns -1 rather than throwing.
            Assert.Equal(-1, Run());
        }

        // ---- branches the flow rests on -------------------------------------------------------

        [Fact]
        public void DefaultOrderKeepsTheKeyOrderOfTheJoin()
        {
            Assert.Equal(0, Run(Ini(JoinIni("JOIN", "DEFAULT", "EQUAL"))));
            // DEFAULT sorts by the join key, so codes come out 1,2,3 instead of the base's 3,1,2;
            // code 4 is dropped by EQUAL.
            Assert.Equal("1,2,3", string.Join(",", ReadOut().Skip(1).Select(s => s.Split(',')[0])));
        }

        [Theory]
        [InlineData("LEFT", "3,1,2,4")]    // every base record (EQUAL, matched only, is the first job)
        [InlineData("NOTEQ", "4")]         // unmatched only
        public void MatchingCounts(string strMatching, string strCodes)
        {
            Assert.Equal(0, Run(Ini(JoinIni("JOIN", "BASE", strMatching))));
            Assert.Equal(strCodes, string.Join(",", ReadOut().Skip(1).Select(s => s.Split(',')[0])));
        }

        [Fact]
        public void KeyItemBeyondTheColumnsIsALocalError()
        {
            string[] lines = JoinIni("JOIN", "BASE", "EQUAL");
            // Key item 9 lies past the base file's two columns; the run must end with the
            // program's local error code and message, not an index exception.
            lines[Array.IndexOf(lines, "KEYITEM=1-1")] = "KEYITEM=9-1";
            string strIni = Ini(lines);
            Assert.Equal(CFileTransform.SCErrorInfo.ERROR_LOCAL, Run(strIni));
            Assert.Equal("関連付けキー項目がありません。", ErrorValue(strIni, "ERRMSG"));
        }

        [Fact]
        public void SummarizeOnTwoKeysWhereAnEmptyKeyIsAGroupAndNonNumbersAddNothing()
        {
            // Grouping on items 1 and 2 checks three rules. An empty 支店 forms its own group. The
            // non-number x adds 0, so 東京,みかん sums to 0. Decimals add exactly, so 東京,りんご gives 100
            // + 1.5 = 101.5.
            string strIni = Ini("[INPUT]", "TYPE=SUMMARIZE",
                "SOURCE=" + Csv("s.csv", "支店,商品,売上", "東京,りんご,100", ",りんご,5", "東京,みかん,x", "東京,りんご,1.5"),
                "[SUMMARIZE]", "TARGET=1 2", "NUMITEM=3", "COUNT=0", "[OUTPUTS]", "OUTPUT=" + Out);
            Assert.Equal(0, Run(strIni));
            // COUNT=0 leaves out the count column. The empty key sorts first, and みかん (U+307F)
            // sorts before りんご (U+308A) within 東京.
            Assert.Equal(new[] { "支店,商品,売上", ",りんご,5", "東京,みかん,0", "東京,りんご,101.5" }, ReadOut());
        }

        [Theory]
        [InlineData("TARGET=")]     // no key item
        [InlineData("TARGET=9")]    // beyond the file's items
        public void SummarizeWithoutAKeyItemOfTheFileIsALocalError(string strTarget)
        {
            // An empty TARGET and one past the four columns are both caught before any output is
            // written.
            string strIni = Ini("[INPUT]", "TYPE=SUMMARIZE", "SOURCE=" + Sales(),
                "[SUMMARIZE]", strTarget, "NUMITEM=3", "[OUTPUTS]", "OUTPUT=" + Out);
            Assert.Equal(CFileTransform.SCErrorInfo.ERROR_LOCAL, Run(strIni));
            Assert.Equal("関連付けキー項目がありません。", ErrorValue(strIni, "ERRMSG"));
            Assert.False(File.Exists(Out));
        }

        [Fact]
        public void ClassifyWithoutABaseNameNamesEachFileAfterItsKey()
        {
            string strFolder = Path.Combine(m_strDir, "split");
            Directory.CreateDirectory(strFolder);
            // The second row has an empty key, which still becomes a file of its own.
            string strIni = Ini("[INPUT]", "TYPE=CLASSIFY", "SOURCE=" + Csv("s.csv", "支店,売上", "東京,1", ",2", "東京,3"),
                "[CLASSIFY]", "TARGET=1", "[OUTPUTS]", "FOLDER=" + strFolder);
            Assert.Equal(0, Run(strIni));
            Assert.Equal(new[] { "支店,売上", ",2" }, Lines(Path.Combine(strFolder, "_.csv")));   // the empty key
            Assert.Equal(new[] { "支店,売上", "東京,1", "東京,3" }, Lines(Path.Combine(strFolder, "東京.csv")));
        }

        [Fact]
        public void EmptyInputFileIsALocalError()
        {
            string strIni = Ini(JoinIni("JOIN", "BASE", "EQUAL"));
            // The INI already points at base.csv, so emptying that file afterwards gives a
            // zero-byte input with not even a header line.
            File.WriteAllText(Path.Combine(m_strDir, "base.csv"), "");
            Assert.Equal(CFileTransform.SCErrorInfo.ERROR_LOCAL, Run(strIni));
            Assert.Equal("指定ファイルのデータ件数は0件です。", ErrorValue(strIni, "ERRMSG"));
        }
    }
}
