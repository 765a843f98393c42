/*
 * Tests drive the installer launcher Form1 through its named controls and, by reflection, its
 * private fields. Each test gets its own temporary installer folder that holds only
 * x86\Bin\Setting.xml, and the form's 32-bit and 64-bit root fields are pointed at it. A button
 * click that opens a modal message box returns its text through a polling timer, which finds the
 * box, reads its private text field and closes it. Tests that write to the desktop set
 * XDG_DESKTOP_DIR to a temporary folder and restore it in finally. The last two tests call
 * CSettingXml and CLicense directly, without the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>023 installer launcher (Form1 over an installer folder made here) and 005's licence check.</summary>
    public class Part023Tests
    {
        /// <summary>
        /// The three values here are the ones the details test expects to see as rows, and the
        /// undefined-edition test edits this text.
        /// </summary>
        private const string SETTING = "<Setting><ProductName>DataNature Smart</ProductName><LicenseType>LICENSETYP_CLIENT</LicenseType><EditionType>EDITIONTYP_TRIAL_OPEN</EditionType></Setting>";

        // An installer folder with x86\Bin\Setting.xml and no x64; Form1 pointed at it (it takes its own exe folder).
        private static Form1 OpenLauncher()
        {
            // The "N" format gives a GUID without hyphens, so each call gets a fresh folder. The
            // folder is not deleted afterwards.
            string root = Path.Combine(Path.GetTempPath(), "p023_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "x86", "Bin"));
            // Only x86 gets a Bin folder and a settings file, so the 64-bit choice always meets a
            // missing folder.
            File.WriteAllText(Path.Combine(root, "x86", "Bin", CSettingXml.STR_SETTING_FILE), SETTING);
            var form = new Form1();
            // The fields are overwritten after construction and keep a trailing backslash, because
            // tests append "setup.exe" or "Bin" to them directly.
            typeof(Form1).GetField("m_strFolderRoot32", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, root + @"\x86\");
            typeof(Form1).GetField("m_strFolderRoot64", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, root + @"\x64\");
            return form;
        }

        // Clicks the button and returns the text of the message box it shows (closing it).
        private static string ClickForMessage(Form form, string strButton)
        {
            string text = null;
            // A Windows Forms timer ticks on the UI thread, and the modal box pumps messages, so
            // Tick runs while PerformClick is still blocked.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // If no box is open yet, the handler tries again on the next tick, 200 ms later.
                if (box == null) return;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // Stopping before Close means each click reads at most one box.
                timer.Stop();
                box.Close();
            };
            timer.Start();
            ((Button)form.Controls[strButton]).PerformClick();
            // Stops the timer again in case no box ever appeared, so it cannot fire after the
            // method returns. In that case text stays null.
            timer.Stop();
            return text;
        }

        [Fact]
        public void StartShowsTheChoiceWithDetailsHidden()
        {
            using (var form = new Form1())
            {
                Assert.True(form.Visible);
                // 150 is the collapsed height. Checking chkDetail grows the form to 512.
                Assert.Equal(150, form.Height);
                Assert.True(((RadioButton)form.Controls["rbtn32bit"]).Checked);
                Assert.StartsWith("DataNature Smart 64bit (", form.Controls["rbtn64bit"].Text);
            }
        }

        [Fact]
        public void DetailsListVersionsAndTheEditionFromTheSettingsXml()
        {
            using (var form = OpenLauncher())
            {
                ((CheckBox)form.Controls["chkDetail"]).Checked = true;
                // Each row is flattened to "name=value" from its first two columns, so rows
                // compare as plain strings.
                var rows = ((ListView)form.Controls["lvSysInfo"]).Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToList();
                Assert.Equal(512, form.Height);
                Assert.Contains("Windows Installer=未インストール", rows);
                // Skip(4) compares only the rows from the 32-bit header on. The 64-bit block shows
                // no installer information because OpenLauncher made no x64 folder.
                Assert.Equal(new[] { "■32bit=", "VC++2019 Runtime=未インストール", "ProductName=DataNature Smart", "LicenseType=LICENSETYP_CLIENT",
                    "EditionType=EDITIONTYP_TRIAL_OPEN", "■64bit=インストーラ情報なし", "VC++2019 Runtime=未インストール" }, rows.Skip(4));
            }
        }

        [Fact]
        public void NextWithEachChoiceTellsWhatIsMissing()
        {
            using (var form = OpenLauncher())
            {
                // The default 32-bit folder exists but holds no setup.exe, while the 64-bit choice
                // has no folder at all. The two cases therefore give different messages.
                Assert.StartsWith("インストーラーが見つかりません。", ClickForMessage(form, "btnNext"));
                ((RadioButton)form.Controls["rbtn64bit"]).Checked = true;
                Assert.StartsWith("既定のフォルダがありません。", ClickForMessage(form, "btnNext"));
            }
        }

        [Fact]
        public void NextWithTheLogCheckedHandsTheInstallerTheLogPathQuoted()
        {
            // The space in the folder name checks that the log path is passed quoted.
            string desktop = Path.Combine(Path.GetTempPath(), "p023 " + Guid.NewGuid().ToString("N"));
            string oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                string setup;
                using (var form = OpenLauncher())
                {
                    // an installer that writes down the arguments it is given
                    setup = ((string)typeof(Form1).GetField("m_strFolderRoot32", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Replace('\\', '/') + "setup.exe";
                    // The script writes each argument on its own line to a .tmp file and then
                    // renames it to .args. The test therefore never reads a half-written file.
                    File.WriteAllText(setup, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.args\"\n");
                    // The file needs the executable bit before the form can start it.
                    System.Diagnostics.Process.Start("chmod", "+x \"" + setup + "\"").WaitForExit();
                    ((CheckBox)form.Controls["chkInstLog"]).Checked = true;
                    ((Button)form.Controls["btnNext"]).PerformClick();
                }
                // The launched process runs on its own, so this waits up to 50 × 100 ms = 5 s for
                // the arguments file.
                for (int i = 0; i < 50 && !File.Exists(setup + ".args"); i++) System.Threading.Thread.Sleep(100);
                // A single line is expected: "/v/L*v" joined to the quoted log path. For example,
                // a desktop of "/tmp/p023 ab" gives /v/L*v "/tmp/p023 ab\DataNature_Smart.log".
                Assert.Equal("/v/L*v \"" + desktop + "\\DataNature_Smart.log\"", File.ReadAllText(setup + ".args").TrimEnd('\n'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", oldDesktop);
            }
        }

        [Fact]
        public void OutputSystemInformationWithoutTheHelperFails()
        {
            using (var form = OpenLauncher())
            {
                // The 32-bit choice is still selected, and x86\Bin contains no helper, so output
                // fails.
                Assert.Equal("システム情報の出力に失敗しました。", ClickForMessage(form, "btnSupport"));
            }
        }

        [Fact]
        public void OutputSystemInformationWithTheHelperInX64BinWritesItOnTheDesktop()
        {
            string desktop = Path.Combine(Path.GetTempPath(), "p023_" + Guid.NewGuid().ToString("N"));
            string oldDesktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                using (var form = OpenLauncher())
                {
                    // The 64-bit root ends in "\x64\", so the slash replacement yields
                    // ".../x64/Bin".
                    string bin = ((string)typeof(Form1).GetField("m_strFolderRoot64", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Replace('\\', '/') + "Bin";
                    // The folder must exist before sh symlinks dnaExecCmd.exe and every dll from
                    // the test output folder into it. That folder and bin are passed as $0 and $1.
                    Directory.CreateDirectory(bin);
                    // the helper with its assemblies, as an installer's Bin folder holds them
                    System.Diagnostics.Process.Start("sh", string.Format("-c 'ln -s \"$0\"/dnaExecCmd.exe \"$0\"/*.dll \"$1\"' \"{0}\" \"{1}\"", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), bin)).WaitForExit();
                    ((RadioButton)form.Controls["rbtn64bit"]).Checked = true;
                    Assert.Equal("デスクトップにシステム情報(SupportSystemInfo.txt)を出力しました。", ClickForMessage(form, "btnSupport"));
                }
                string[] lines = File.ReadAllLines(Path.Combine(desktop, "SupportSystemInfo.txt"));
                Assert.Contains("HostName: " + Environment.MachineName, lines);
                Assert.Contains(lines, l => l.StartsWith("OSVersion: "));
                // A size that does not end in " 0 MB" shows that real memory information was
                // written.
                Assert.Contains(lines, l => l.StartsWith("PhysicalMemorySize: ") && !l.EndsWith(" 0 MB"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", oldDesktop);
            }
        }

        [Fact]
        public void SettingsXmlWithAnUndefinedEditionDoesNotLoad()
        {
            // The trailing separator is needed because the settings file name is appended by plain
            // concatenation.
            string folder = Path.Combine(Path.GetTempPath(), "p023_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            // An edition of "7" is not one of the named values, so Load returns false.
            File.WriteAllText(folder + CSettingXml.STR_SETTING_FILE, SETTING.Replace("EDITIONTYP_TRIAL_OPEN", "7"));
            Assert.False(new CSettingXml(folder).Load());
        }

        [Fact]
        public void LicenceKeyNeverDecodes()
        {
            using (var license = new CLicense())
            {
                // A key of five five-letter groups still fails to decode, and the server check
                // reports it as not well-formed.
                Assert.False(license.DecodeLicenseKey("ABCDE-FGHIJ-KLMNO-PQRST", false));
                Assert.Equal(CLicense.ERegLicenseKeyError.REGLICENSE_ERR_NOT_WELLFORMED, license.CheckLicenseKeyForServer("ABCDE-FGHIJ-KLMNO-PQRST"));
            }
        }
    }
}
