/*
 * Runs the shared library's sorting, CSV, HTML, registry, encryption, enum-name and form code
 * against real files, the current user's registry and live Windows Forms windows. Each instance
 * makes its own temporary folder in the constructor and deletes it in Dispose, and PathOf puts
 * every test file inside it. ReadAll and Sort wrap the CSV reader and the sort manager, so a test
 * writes an input file, sorts or reads it, and compares the cells. The form tests drive modal
 * dialogs from a Forms timer whose ticks find the visible window, set fields reached by reflection
 * and press buttons, while the call that opened the dialog is still running on the test thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DRAVAVEX.DorriNia;
using Microsoft.Win32;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// The shared library dnaCommon (002): sort, CSV, HTML writer, registry settings, CCrypt,
    /// enum display names, progress dialog.
    /// </summary>
    public class Part002Tests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, and the Guid in "N" form is 32 hex digits
        /// with no hyphens, so every test gets its own empty folder.
        /// </summary>
        private readonly string m_strWork = Path.Combine(Path.GetTempPath(), "Part002Tests_" + Guid.NewGuid().ToString("N"));

        public Part002Tests()
        {
            Directory.CreateDirectory(m_strWork);
        }

        public void Dispose()
        {
            // Deletes the folder recursively; an IOException, such as a file still held open, is
            // swallowed so cleanup cannot fail a passing test, but other exceptions still
            // propagate.
            try { Directory.Delete(m_strWork, true); } catch (IOException) { }
        }

        private string PathOf(string strName) => Path.Combine(m_strWork, strName);

        /// <summary>
        /// Reads every row until Peek turns false and returns each row's cells in file order; the
        /// default encoding is Shift JIS, and the reader is disposed when the loop ends.
        /// </summary>
        private static List<List<string>> ReadAll(string strPath, SCFileDifine.EEncodeType eEncode = SCFileDifine.EEncodeType.SHIFT_JIS)
        {
            List<List<string>> rows = new List<List<string>>();
            CReadFileInfo cInfo = new CReadFileInfo(strPath);
            cInfo.EncodeType = eEncode;
            using (CCsvRead cRead = new CCsvRead(cInfo))
            {
                while (cRead.Peek)
                {
                    // A new list per row, so each entry in rows is a separate object even if
                    // GetCellData fills the list it is handed in place.
                    List<string> cells = new List<string>();
                    cRead.GetCellData(ref cells);
                    rows.Add(cells);
                }
            }
            return rows;
        }

        /// <summary>
        /// Builds a one-key condition on column nColumn with nMemoryMB as the memory size, then
        /// returns Sort's result, passing the output file's folder as its second argument.
        /// </summary>
        private static bool Sort(string strIn, string strOut, int nColumn, CColumnBaseSortCondition cCondition, int nMemoryMB, CFileSortCondition.EDividType eDivid = CFileSortCondition.EDividType.ITEM)
        {
            CFileSortCondition cFileSortCondition = new CFileSortCondition { DividType = eDivid };
            cFileSortCondition.AddCondition(nColumn, cCondition);
            cFileSortCondition.UseMemorySize = nMemoryMB;
            CSortMngr cSortMngr = new CSortMngr(strIn, strOut);
            // Turned off so the sort runs without showing a progress window.
            cSortMngr.ProgressDialogVisible = false;
            return cSortMngr.Sort(cFileSortCondition, Path.GetDirectoryName(strOut));
        }

        [Fact]
        public void SortInMemoryOrdersRowsByNumericKeyDescending()
        {
            // The first row (DataStartRow 1) is a heading and stays on top.
            File.WriteAllText(PathOf("in.csv"), "名前,数\r\nb,2\r\na,10\r\nc,1\r\n", Encoding.GetEncoding(932));
            // Column 1 holds the numbers; sorting them descending gives 10, 2, 1, that is a, b, c,
            // whereas a text sort would give "2", "10", "1", that is b, a, c.
            Assert.True(Sort(PathOf("in.csv"), PathOf("out.csv"), 1, new CNumericColumnSortCondition(SCFileSortDefine.EOrder.Descending), 300));
            Assert.Equal(new[] { "名前", "a", "b", "c" }, ReadAll(PathOf("out.csv")).Select(r => r[0]));
        }

        [Fact]
        public void SortSplitToDiskKeepsEveryRowInStringOrder()
        {
            // About 2 MB with 1 MB of sort memory: the file is sorted in several runs and merged.
            Random rnd = new Random(2);
            // Each key is a seven-digit zero-padded random number, "_" and the row index, so keys
            // stay distinct when random values repeat; the fixed seed makes every run use the same
            // data.
            List<string> keys = Enumerable.Range(0, 40000).Select(i => rnd.Next(1000000).ToString("D7") + "_" + i).ToList();
            // Each line is about 50 bytes in Shift JIS (key, comma, three double-byte characters,
            // 30 x's, CRLF), so 40,000 lines come to about 2 MB.
            File.WriteAllText(PathOf("big.csv"), "key,value\r\n" + string.Concat(keys.Select(k => k + ",データ" + new string('x', 30) + "\r\n")), Encoding.GetEncoding(932));
            Assert.True(Sort(PathOf("big.csv"), PathOf("sorted.csv"), 0, new CStringColumnSortCondition(SCFileSortDefine.EOrder.Ascending), 1, CFileSortCondition.EDividType.SIZE));
            // The expected order comes from sorting the keys with the current culture; the heading
            // "key" is put back in front on the next line.
            keys.Sort(StringComparer.CurrentCulture);
            Assert.Equal(new[] { "key" }.Concat(keys), ReadAll(PathOf("sorted.csv")).Select(r => r[0]));
        }

        [Fact]
        public void SortSplitByItemKeepsEveryRowPastFiveThousandKeys()
        {
            // 9,000 rows of 6,000 keys with no sort memory: one part file per key, more than the 5,000 writers kept open
            List<string> rows = Enumerable.Range(0, 9000).Select(i => "K" + (i < 6000 ? i : 8999 - i).ToString("D5") + "," + i).ToList();
            File.WriteAllText(PathOf("keys.csv"), "key,no\r\n" + string.Concat(rows.Select(r => r + "\r\n")), Encoding.GetEncoding(932));
            Assert.True(Sort(PathOf("keys.csv"), PathOf("sorted.csv"), 0, new CStringColumnSortCondition(SCFileSortDefine.EOrder.Ascending), 0));
            // Whole rows are compared, and OrderBy is stable on the six-character key, so rows
            // with equal keys are expected in input order, checked through the second column.
            Assert.Equal(new[] { "key,no" }.Concat(rows.OrderBy(r => r.Substring(0, 6), StringComparer.Ordinal)), ReadAll(PathOf("sorted.csv")).Select(r => string.Join(",", r)));
        }

        [Fact]
        public void SortSplitToDiskFailsWhenTheOutputCannotBeWritten()
        {
            // No sort memory sends even a small file through the runs; the output's folder does
            // not exist, so the merged result cannot be copied there.
            File.WriteAllText(PathOf("in.csv"), "key\r\nb\r\na\r\n", Encoding.GetEncoding(932));
            CFileSortCondition cFileSortCondition = new CFileSortCondition { DividType = CFileSortCondition.EDividType.SIZE };
            cFileSortCondition.AddCondition(0, new CStringColumnSortCondition(SCFileSortDefine.EOrder.Ascending));
            cFileSortCondition.UseMemorySize = 0;
            // The "missing" folder is never created.
            CSortMngr cSortMngr = new CSortMngr(PathOf("in.csv"), Path.Combine(PathOf("missing"), "out.csv"));
            cSortMngr.ProgressDialogVisible = false;
            // ThrowsAny also accepts subclasses of IOException such as DirectoryNotFoundException;
            // the work folder is m_strWork here because the output's folder does not exist.
            Assert.ThrowsAny<IOException>(() => cSortMngr.Sort(cFileSortCondition, m_strWork));
        }

        [Fact]
        public void CsvWriteQuotesAndReadsBackShiftJis()
        {
            // One cell each of double-byte text, an embedded comma, embedded quotes and empty
            // text.
            List<string> row = new List<string> { "漢字", "a,b", "say \"hi\"", "" };
            using (CCsvWrite cWrite = new CCsvWrite(PathOf("q.csv")))
            {
                cWrite.WriteCellData(row);
            }
            byte[] bytes = File.ReadAllBytes(PathOf("q.csv"));
            // Cells holding a comma or quote are wrapped in quotes with inner quotes doubled,
            // plain cells stay bare, and the empty last cell leaves a trailing comma; TrimEnd
            // drops whatever line ending the writer adds.
            Assert.Equal("漢字,\"a,b\",\"say \"\"hi\"\"\",", Encoding.GetEncoding(932).GetString(bytes).TrimEnd('\r', '\n'));
            Assert.Equal(row, ReadAll(PathOf("q.csv")).Single());
        }

        [Fact]
        public void CsvReadsUtf8()
        {
            // UTF8Encoding(false) writes no byte order mark, so the encoding comes only from the
            // EncodeType given to ReadAll.
            File.WriteAllText(PathOf("u.csv"), "名前,値\r\n東京,\"1,5\"\r\n", new UTF8Encoding(false));
            List<List<string>> rows = ReadAll(PathOf("u.csv"), SCFileDifine.EEncodeType.UTF8);
            // The quoted "1,5" comes back as one cell, without its quotes.
            Assert.Equal(new[] { "東京", "1,5" }, rows[1]);
        }

        [Fact]
        public void CsvReadWithFixedNewLineGivesEmptyLinesPastEndOfFile()
        {
            // The last line has no new-line code, so reading it reaches the end of the file.
            File.WriteAllText(PathOf("lf.csv"), "a,1\nb,2", Encoding.ASCII);
            CReadFileInfo cInfo = new CReadFileInfo(PathOf("lf.csv"));
            // The new-line code is fixed to LF instead of being left at its default.
            cInfo.NewLineCode = SCFileDifine.ENewLineCode.LF;
            using (CCsvRead cRead = new CCsvRead(cInfo))
            {
                List<string> cells = new List<string>();
                // The first call gives a,1 and the second b,2, both into the same list.
                cRead.GetCellData(ref cells);
                cRead.GetCellData(ref cells);
                Assert.Equal(new[] { "b", "2" }, cells);
                Assert.False(cRead.Peek);

                // Read again at the end: an empty line, as at the end of any file.
                cRead.GetCellData(ref cells);
                // All is true on an empty list, so this holds whether the line comes back with no
                // cells or with empty ones.
                Assert.True(cells.All(string.IsNullOrEmpty));
                cRead.GetCellData(ref cells);
                Assert.True(cells.All(string.IsNullOrEmpty));
            }
        }

        [Fact]
        public void HtmlWriterWritesHeadLineTableListAndLink()
        {
            CHtml cHtml = new CHtml();
            cHtml.SetTitle("報告");
            cHtml.AddBody(new CHeadLine(CHeadLine.EHeadLineType.H1, "ジョブ一覧"));
            CTable cTable = new CTable();
            CTableRow cRow = new CTableRow();
            cRow.AddHeader("名前");
            // Given with markup that the check below expects to find unescaped in the output.
            cRow.AddData("<b>太字</b>");
            // Unlike AddData, this cell with true as its last argument is expected to come out
            // escaped, as a&lt;b.
            cRow.Add(new CTableCell("a<b", 1, 1, CTableCell.ECellType.DATA, true));
            cTable.Add(cRow);
            cHtml.AddBody(cTable);
            CList cList = new CList(CList.EListType.UL);
            cList.Add("項目1");
            cHtml.AddBody(cList);
            cHtml.AddBody(new CAHref("detail.htm", "詳細"));
            cHtml.WriteHTML(PathOf("r.htm"));

            // Read back as code page 932, the encoding the checks below expect the writer to use.
            string strHtml = File.ReadAllText(PathOf("r.htm"), Encoding.GetEncoding(932));
            Assert.Contains("<title>報告</title>", strHtml);
            Assert.Contains("ジョブ一覧</h1>", strHtml);
            Assert.Contains("<th", strHtml);
            Assert.Contains("<b>太字</b>", strHtml);
            Assert.Contains("a&lt;b", strHtml);
            // Spaces are removed first, so the check holds however the writer spaces out the list
            // tags.
            Assert.Contains("<li>項目1</li>", strHtml.Replace(" ", ""));
            // Spaces around the equals sign are tolerated.
            Assert.Contains("href=\"detail.htm\"", strHtml.Replace(" = ", "="));
        }

        [Fact]
        public void RegistryValueSetIsValueRead()
        {
            // Under the current user's hive, so no administrator rights are needed.
            string strKey = @"SOFTWARE\DorriNiaTests\Part002";
            Assert.True(CRegistry.SetCurrentUserValue(strKey, "Name", "値1"));
            string strValue;
            Assert.True(CRegistry.GetCurrentUserValue(strKey, "Name", out strValue));
            Assert.Equal("値1", strValue);
            // Removes the whole test tree; false means no exception if it is already gone. It runs
            // only when the checks above pass.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\DorriNiaTests", false);
        }

        [Fact]
        public void RegistryParameterSetIsValueRead()
        {
            CRegistryParameterInf cInf = new CRegistryParameterInf(new string[0]);
            int nOld;
            // Keeps any existing value so the last line can put it back; if there was none, 17 is
            // left behind.
            bool fHadOld = cInf.GetBundleDay(out nOld);
            Assert.True(cInf.SetBundleDay(17));
            int nDay;
            Assert.True(cInf.GetBundleDay(out nDay));
            Assert.Equal(17, nDay);
            if (fHadOld) cInf.SetBundleDay(nOld);
        }

        [Fact]
        public void CryptDecryptsWhatItEncrypted()
        {
            // An eight-byte ASCII key word and a 16-byte IV holding 1 to 16.
            byte[] byKey = Encoding.ASCII.GetBytes("key-word");
            byte[] byIV = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            // UTF-16 takes two bytes per character: the 16 characters give 32 bytes, and the
            // 48-byte buffer leaves one spare 16-byte block for the encrypted data to grow into.
            byte[] byPlain = Encoding.Unicode.GetBytes("サーバーへの要求 message");
            byte[] byBuf = new byte[byPlain.Length + 16];
            Array.Copy(byPlain, byBuf, byPlain.Length);
            // Passed by ref: the plain length going in, the encrypted length coming out, and after
            // decryption the plain length again.
            uint unLen = (uint)byPlain.Length;
            using (CCrypt cCrypt = new CCrypt())
            {
                Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, cCrypt.CreateCryptKeyByAES(byKey, byIV));
                Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, cCrypt.EncryptData(true, byBuf, ref unLen));
            }
            // The encrypted length is a whole number of 16-byte blocks.
            Assert.Equal(0u, unLen % 16);
            Assert.NotEqual(byPlain, byBuf.Take(byPlain.Length).ToArray());
            // A fresh instance with the same key and IV, so decryption depends on no state left
            // over from encryption.
            using (CCrypt cCrypt = new CCrypt())
            {
                cCrypt.CreateCryptKeyByAES(byKey, byIV);
                Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, cCrypt.DecryptData(true, byBuf, ref unLen));
            }
            Assert.Equal(byPlain, byBuf.Take((int)unLen).ToArray());
        }

        [Fact]
        public void EnumDisplayNamesBothWaysThroughCCommon()
        {
            // The display name one way, then text back to members both ways; unknown text returns
            // the default passed in, here SHIFT_JIS.
            Assert.Equal("シフトJIS", CCommon.GetEnumMessage(SCFileDifine.EEncodeType.SHIFT_JIS, typeof(SCFileDifine.EEncodeType)));
            Assert.Equal(SCFileDifine.EEncodeType.UTF8, CCommon.ConvertString2Enum("UTF-8", SCFileDifine.EEncodeType.SHIFT_JIS));
            Assert.Equal(SCFileDifine.EEncodeType.JIS, CCommon.ConvertString2Enum("JIS", SCFileDifine.EEncodeType.SHIFT_JIS));
            Assert.Equal(SCFileDifine.EEncodeType.SHIFT_JIS, CCommon.ConvertString2Enum("不明", SCFileDifine.EEncodeType.SHIFT_JIS));
        }

        /// <summary>
        /// Reads a non-public instance field by name. Private fields declared in a base class are
        /// not found this way, and a missing name makes GetValue fail on a null field.
        /// </summary>
        internal static T Field<T>(object o, string strName)
        {
            return (T)o.GetType().GetField(strName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Mono's file dialog (its fields are FileDialog's), once it shows: the timer stops, the file name goes in and its Open/Save button is pressed.</summary>
        private static bool AnswerFileDialog(System.Windows.Forms.FileDialog dlg, string strPath, System.Windows.Forms.Timer timer)
        {
            // Looked up on FileDialog itself, because the fields are declared there and the
            // runtime type's GetField would not see its base's private fields.
            Func<string, object> dlgField = n => typeof(System.Windows.Forms.FileDialog).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
            // Returns false until the dialog's window is visible, so the timer goes on polling.
            if (!((System.Windows.Forms.Form)dlgField("form")).Visible) return false;
            // Stopped first so a later tick cannot enter the name and press the button a second
            // time.
            timer.Stop();
            ((System.Windows.Forms.ComboBox)dlgField("fileNameComboBox")).Text = strPath;
            ((System.Windows.Forms.Button)dlgField("openSaveButton")).PerformClick();
            return true;
        }

        /// <summary>Example002 param as a user runs it: on-memory mode ticked, 保存, a file name in the save dialog; the file read back.</summary>
        [Fact]
        public void ExampleParamSavesAParameterFileThatReadsBack()
        {
            string strSaved = PathOf("param.xdnp");
            Exception error = null;
            // A Forms timer ticks on the UI thread's message loop, which keeps running while a
            // modal window is shown, so its handler can act while Param is still running.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // (by name: the example, loaded from the build folder, has its own copy of dnaCommon beside the test's shadow copy)
                System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "CParameterFileForm");
                if (form == null) return;
                // Each tick does one step: answer the save dialog if it is up; else, if the box is
                // already ticked, wait; else tick it and queue the save click.
                if (AnswerFileDialog(Field<System.Windows.Forms.SaveFileDialog>(form, "SaveDialog"), strSaved, timer)) return;
                if (Field<System.Windows.Forms.CheckBox>(form, "cbOnMemMode").Checked) return;
                Field<System.Windows.Forms.CheckBox>(form, "cbOnMemMode").Checked = true;
                System.Windows.Forms.Button btnSave = Field<System.Windows.Forms.Button>(form, "btnSave");
                // BeginInvoke posts the click to run after this tick returns, since the click
                // opens the modal save dialog. An exception is kept in error and the form closed,
                // so Param returns and the test fails below.
                form.BeginInvoke((Action)(() => { try { btnSave.PerformClick(); } catch (Exception ex) { error = ex; form.Close(); } }));
            };
            timer.Start();
            // The example program is loaded from the test's base folder.
            System.Reflection.Assembly example = System.Reflection.Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Example002.exe"));
            // Calls the non-public static Param with one null argument; every interaction happens
            // in timer ticks until this call returns.
            example.GetType("DRAVAVEX.DorriNia.Program").GetMethod("Param", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { null });
            timer.Stop();
            Assert.Null(error);

            CParameterFile cRead = new CParameterFile();
            cRead.Read(strSaved);
            int nOnMem;
            // The file the dialog saved is read back with a separate CParameterFile.
            Assert.True(cRead.GetSrcOnMemFlg(out nOnMem));
            Assert.Equal(1, nOnMem);
        }

        /// <summary>Server default form: a .xls picked in the source dialog under its last entry, all files, gets no file type.</summary>
        [Fact]
        public void ServerDefaultFormRecordsNoTypeForAFilePickedUnderAllFiles()
        {
            // An empty file is enough, since only its name is picked.
            File.WriteAllText(PathOf("sales.xls"), "");
            CParameterFileForm.CPublicFolderInfo cPublicFolderInfo = new CParameterFileForm.CPublicFolderInfo { IsUsePublicFolder = false, PublicFolderEnable = false };
            using (CParameterFileForm cForm = new CParameterFileForm(new CParameterFile(), cPublicFolderInfo, true, CParameterFileForm.EFormType.SERVER_DEFAULT))
            {
                System.Windows.Forms.OpenFileDialog open = Field<System.Windows.Forms.OpenFileDialog>(cForm, "SourceOpenDialog");
                // Filter splits into a description and a pattern per entry, so half the parts is
                // the entry count; FilterIndex is 1-based, so three entries give six parts and
                // index 3, the last entry.
                open.FilterIndex = open.Filter.Split('|').Length / 2;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) => AnswerFileDialog(open, PathOf("sales.xls"), timer);
                timer.Start();
                // Invokes the private method that shows the source open dialog; the timer answers
                // it meanwhile.
                cForm.GetType().GetMethod("OpenPrivateSourceFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(cForm, null);
                timer.Stop();

                Assert.Equal(PathOf("sales.xls"), Field<System.Windows.Forms.TextBox>(cForm, "tbSourceFile").Text);
                // The type field keeps its default because the file was picked under the last
                // filter entry.
                Assert.Equal(CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT, Field<CImportHelper.ESourceFileType>(cForm, "m_SourceFileType"));
            }
        }

        [Fact]
        public void ProgressDialogShowsAndCloses()
        {
            using (CProgressDialog cDlg = new CProgressDialog())
            {
                cDlg.ProgressMaxValue = 10;
                cDlg.Show();
                // Runs from 0 to 10 inclusive, so the last value equals the maximum.
                for (int i = 0; i <= 10; i++)
                {
                    cDlg.ProgressValue = i;
                }
                Assert.False(cDlg.IsCancel);
                cDlg.Close();
            }
        }

        [Fact]
        public void NumberBoxesRefuseAPastedMinusSignThatTypingRefuses()
        {
            // TYPE_NUMBER takes digits only, TYPE_NUMERIC a sign only with MinusValueFlg.
            using (CCustomTextBox box = new CCustomTextBox { TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMBER, MaxByteLength = 5 })
            {
                // Puts the text on the clipboard, then calls the private paste check and returns
                // its verdict.
                Func<string, bool> paste = s => { System.Windows.Forms.Clipboard.SetText(s); return (bool)typeof(CCustomTextBox).GetMethod("CheckPasteProcess", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, null); };
                Assert.True(paste("12"));
                Assert.False(paste("-12"));
                // MaxByteLength stays 5 and "-12" is 3 bytes, so the refusal comes from the sign,
                // not the length.
                box.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMERIC;
                Assert.False(paste("-12"));
                box.MinusValueFlg = true;
                Assert.True(paste("-12"));
            }
        }

        [Fact]
        public void PublicFolderDialogOpensOnTheGroupOfItsGroupID()
        {
            // A group ID and no default folder: the dialog opens with that group selected.
            new CPublicFolderXml().CreateXml(PathOf("pub.xml"), new List<CPublicFolderXml.SFolderInfo> { new CPublicFolderXml.SFolderInfo { JobID = 2, GroupName = "g", PublicFolder = m_strWork } });
            using (COpenPublicFolder cDlg = new COpenPublicFolder(COpenPublicFolder.EMode.SOURCE_CSV_XDSF, PathOf("pub.xml")))
            {
                // Set before Show, so the dialog opens on that group.
                cDlg.GroupID = 2;
                cDlg.Show();
                // Find with true also searches nested controls; indexing [0] throws if no control
                // has that name.
                System.Windows.Forms.TreeView tvFolders = (System.Windows.Forms.TreeView)cDlg.Controls.Find("tvFolders", true)[0];
                Assert.Equal("g", tvFolders.SelectedNode.Text);
                cDlg.Close();
            }
        }

        [Fact]
        public void ListViewSizeSortComparesMegabytesKilobytesAndDecimalsAsSizes()
        {
            // Size texts as CCommonFile writes them: 1,500KB is less than 2MB, 1.5 KB less than 12 KB.
            CListViewComp cComp = new CListViewComp(1, System.Windows.Forms.SortOrder.Ascending, CListViewComp.EComparerMode.MODE_FILESIZE);
            Func<string, System.Windows.Forms.ListViewItem> item = s => new System.Windows.Forms.ListViewItem(new[] { "file", s });
            // 1,500KB is 1,500 KB and 2MB is at least 2,000 KB, so the first item sorts earlier.
            Assert.True(cComp.Compare(item("1,500KB"), item("2MB")) < 0);
            Assert.True(cComp.Compare(item("1.5 KB"), item("12 KB")) < 0);
        }
    }
}
