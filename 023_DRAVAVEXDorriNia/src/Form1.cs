using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class Form1 : Form
    {
        ///////////////////////////////////////////////////////////////////////
        // Constant

        // フォームタイトル
        private const string STR_FORM_TITLE = "DataNature Smart インストール";

        // サブフォルダ名
        private const string STR_SUBFOLDER_X86 = @"\x86\";
        /// <summary>
        /// The trailing backslash lets Bin\ and file names be appended directly, as in
        /// "C:\Setup\x64\Bin\setup.exe".
        /// </summary>
        private const string STR_SUBFOLDER_X64 = @"\x64\";
        private const string STR_SUBFOLDER_BIN = @"Bin\";

        // インストーラモジュール名
        private const string STR_INSTALLER_FILE = "setup.exe";

        // インストール補助モジュール
        private const string STR_INSTALL_HELPER = @"dnaExecCmd.exe";

        ///////////////////////////////////////////////////////////////////////
        // Field

        // インストーラルートフォルダ
        private string m_strFolderRoot;

        // インストーラルート 32ビット
        private string m_strFolderRoot32;

        // インストーラルート 64ビット
        private string m_strFolderRoot64;

        // (設定情報)製品名
        private string m_strProductName;

        ///////////////////////////////////////////////////////////////////////
        /// Constructor
        /// 
        public Form1()
        {
            InitializeComponent();

            // GetDirectoryName returns the folder without a trailing backslash, so the subfolder
            // constants start with one. Example: "C:\Setup" gives "C:\Setup\x86\".
            m_strFolderRoot = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            m_strFolderRoot32 = m_strFolderRoot + STR_SUBFOLDER_X86;
            m_strFolderRoot64 = m_strFolderRoot + STR_SUBFOLDER_X64;

            label1.Text = "インストールの種類を選択して[次へ]をクリックしてください。";

            // バージョンの表示
            var versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);
            // Both editions show the file version of this launcher, not of either installer.
            rbtn32bit.Text = "DataNature Smart 32bit (" + versionInfo.FileVersion + ")";
            rbtn64bit.Text = "DataNature Smart 64bit (" + versionInfo.FileVersion + ")";

            // After showing, the height is cut to 150, which hides the list (top at 118), the log
            // checkbox and the support button until details are expanded.
            this.Show();

            // 詳細情報を非表示の状態で表示する
            this.Height = 150;
        }

        ///////////////////////////////////////////////////////////////////////
        /// Event Procedure
        /// 
        private void btnNext_Click(object sender, EventArgs e)
        {
            // インストーラのパスを取得する
            string strInstallerPath = InstallerPath();
            if (string.IsNullOrEmpty(strInstallerPath))
            {
                MessageBox.Show("既定のフォルダがありません。\r\nインストーラーの構成を確認してください。", STR_FORM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 設定情報(xmlファイル)の確認
            CSettingXml settingXml = new CSettingXml(strInstallerPath + STR_SUBFOLDER_BIN);
            // The settings must load before launch, because the log file name comes from
            // ProductName.
            if (!settingXml.Load())
            {
                MessageBox.Show("設定情報の読み込みが失敗しました。\r\nインストーラーの構成を確認してください。", STR_FORM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // インストーラの確認
            string strInstaller = strInstallerPath + STR_INSTALLER_FILE;
            if (!System.IO.File.Exists(strInstaller))
            {
                MessageBox.Show("インストーラーが見つかりません。\r\nインストーラーの構成を確認してください。", STR_FORM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string strLogOpt = "";
            if (chkInstLog.Checked)
            {
                // インストールログファイルのフルパスを作る
                string strFileName = settingXml.ProductName.Replace(" ", "_");
                strFileName = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + strFileName + ".log";
                // Spaces in the product name become underscores. Example: "Foo Bar" gives /v"/L*v
                // \"<Desktop>\Foo_Bar.log\"". /L*v is the Windows Installer switch for a verbose log
                // of all messages.
                strLogOpt = @"/v""/L*v \""" + strFileName+@"\""""";
            }

            // This does not wait. Success only means the process started, and the form closes
            // while the installer keeps running.
            if (!ExecuteCommand(strInstaller, strLogOpt))
            {
                MessageBox.Show("インストーラの起動に失敗しました。", STR_FORM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Close();
        }

        //-----

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //-----

        private void chkDetail_CheckedChanged(object sender, EventArgs e)
        {
            // 情報を収集する
            CollectInformations();

            // This runs on both check and uncheck. The fill inside happens only once.
            if (chkDetail.Checked)
            {
                // 512 is tall enough to show the list, the log checkbox and the support button.
                this.Height = 512;
            }
            else
            {
                // 詳細情報を非表示の状態で表示する
                this.Height = 150;
            }
        }

        private void btnSupport_Click(object sender, EventArgs e)
        {
            // インストーラのパスを取得する
            string strInstallerPath = InstallerPath();

            // 実行ファイル
            string strCommand = strInstallerPath + @"Bin\" + STR_INSTALL_HELPER;
            string strParams = @"OutputSupportSystemInfo";

            // 確認
            if (!System.IO.File.Exists(strCommand))
            {
                MessageBox.Show("システム情報の出力に失敗しました。", STR_FORM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The helper runs hidden, and only exit code 0 within the 30-second wait counts as
            // success.
            if (!ExecuteCommand(strCommand, strParams, true, false))
            {
                MessageBox.Show("システム情報の出力に失敗しました。", STR_FORM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            MessageBox.Show("デスクトップにシステム情報(SupportSystemInfo.txt)を出力しました。", STR_FORM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// インストーラのパスを取得する
        /// </summary>
        /// <returns>新しい文字列(末尾に\を付加したもの)</returns>
        private string InstallerPath()
        {
            // フォルダパス
            string strPath = "";
            // Whenever the 32-bit option is not checked, the 64-bit folder is used.
            if (rbtn32bit.Checked)
            {
                // 32ビット
                strPath = m_strFolderRoot32;
            }
            else
            {
                // 64ビット
                strPath = m_strFolderRoot64;
            }

            // 確認
            if (!System.IO.Directory.Exists(strPath))
            {
                // An empty string tells callers that the chosen edition's folder is missing.
                strPath = "";
            }

            return strPath;
        }

        /// <summary>
        /// 実行プロセスを起動する。
        /// </summary>
        /// <param name="strCommand">実行ファイル</param>
        /// <param name="strParams">パラメータ</param>
        /// <returns>成否( true:成功,false:失敗 )</returns>
        private bool ExecuteCommand(string strCommand, string strParams, bool bfWaitEnd = false, bool bfShow = true)
        {
            bool bret = false;

            // The paths are built with "\"; Mono finds a program's assemblies only under the system's separator.
            var info = new System.Diagnostics.ProcessStartInfo(strCommand.Replace('\\', System.IO.Path.DirectorySeparatorChar), strParams);
            if (bfShow)
                info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            else
                info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

            // Any exception from Process.Start, such as a missing or blocked file, is swallowed
            // and the method returns false.
            try
            {
                // With shell execution, Start can return null when no new process is created. That
                // case also returns false.
                var process = System.Diagnostics.Process.Start(info);
                if (process != null)
                {
                    if( bfWaitEnd)
                    {
                        // The wait is in milliseconds (30 * 1000 = 30000). On timeout the method
                        // returns false, but the process is not stopped.
                        if( process.WaitForExit(30 * 1000) ) // 30秒待ってexitしてなかったらあきらめる
                        {
                            if( process.ExitCode == 0)
                            {
                                bret = true;
                            }
                        }
                    }
                    else
                    {
                        bret = true;
                    }
                }
            }
            catch (System.Exception)
            {
                // 何もしない
            }

            return bret;
        }

        /// <summary>
        /// 情報を収集する。
        /// </summary>
        private void CollectInformations()
        {
            // 初期化確認
            if (lvSysInfo.Items.Count == 0)
            {
                // The list is empty only on the first call, so columns and rows are added once.
                // Toggling details again does not duplicate them.
                lvSysInfo.Columns.Add("項目", 150);
                lvSysInfo.Columns.Add("値", 300);

                // OSの情報
                var listLviOS = new ListViewItem( new string[]{ "OS", SCSupportSystemInfo.GetOSVersionString() } );
                lvSysInfo.Items.Add(listLviOS);

                // .NET Frameworkの情報
                var listLviFW = new ListViewItem(new string[] { ".NET Framework 4.5", SCSupportSystemInfo.GetDotNetFramewordkVersion40ClientString() });
                lvSysInfo.Items.Add(listLviFW);

                // Windows Installerの情報
                string strVerWI;
                if (!CRegistry.GetLocalMachineValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer", "InstallerLocation", out strVerWI))
                {
                    strVerWI = "未インストール";
                }
                else
                {
                    // InstallerLocation holds a folder, so the version comes from msi.dll inside
                    // it.
                    strVerWI = strVerWI + @"\msi.dll";
                    var versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(strVerWI);
                    strVerWI = versionInfo.FileVersion;
                }
                var listLviWI = new ListViewItem(new string[] { "Windows Installer", strVerWI });
                lvSysInfo.Items.Add(listLviWI);

                // インストーラ情報
                var listLviFolderRoot = new ListViewItem(new string[] { "Path", System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) });
                lvSysInfo.Items.Add(listLviFolderRoot);

                // 設定情報(xmlファイル)の確認 32bit
                string strConfigInfo = "";
                CSettingXml settingXml = new CSettingXml(m_strFolderRoot32 + STR_SUBFOLDER_BIN);
                // An empty strConfigInfo means the settings loaded. The rows below use that as the
                // success flag.
                if (!settingXml.Load())
                {
                    strConfigInfo = "インストーラ情報なし";
                }

                // 32bit
                var listLvi32 = new ListViewItem(new string[] { "■32bit", strConfigInfo });
                lvSysInfo.Items.Add(listLvi32);
                
                // MSVCのバージョン情報 32bit
                string strVerMSVC;
                if (!CRegistry.GetLocalMachineValue(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x86", "Version", out strVerMSVC))
                {
                    strVerMSVC = "未インストール";
                }

                var listLvi32Ver = new ListViewItem(new string[] { "VC++2019 Runtime", strVerMSVC });
                lvSysInfo.Items.Add(listLvi32Ver);

                // The product, license and edition rows appear only when the 32-bit settings
                // loaded.
                if (string.IsNullOrEmpty(strConfigInfo))
                {
                    var listLvi32PN = new ListViewItem(new string[] { "ProductName", settingXml.ProductName });
                    lvSysInfo.Items.Add(listLvi32PN);

                    var listLvi32LT = new ListViewItem(new string[] { "LicenseType", settingXml.LicenseType.ToString() });
                    lvSysInfo.Items.Add(listLvi32LT);

                    var listLvi32ET = new ListViewItem(new string[] { "EditionType", settingXml.EditionType.ToString() });
                    lvSysInfo.Items.Add(listLvi32ET);
                }

                // 設定情報(xmlファイル)の確認 64bit
                strConfigInfo = "";
                // strConfigInfo was reset first, so a 32-bit load failure does not hide the 64-bit
                // rows.
                CSettingXml settingXml64 = new CSettingXml(m_strFolderRoot64 + STR_SUBFOLDER_BIN);
                if (!settingXml64.Load())
                {
                    strConfigInfo = "インストーラ情報なし";
                }

                // 64bit
                var listLvi64 = new ListViewItem(new string[] { "■64bit", strConfigInfo });
                lvSysInfo.Items.Add(listLvi64);

                // MSVCのバージョン情報 64bit
                if (!CRegistry.GetLocalMachineValue(@"SOFTWARE\Microsoft\VisualStudio\14.0\VC\Runtimes\x64", "Version", out strVerMSVC))
                {
                    strVerMSVC = "未インストール";
                }

                var listLvi64Ver = new ListViewItem(new string[] { "VC++2019 Runtime", strVerMSVC });
                lvSysInfo.Items.Add(listLvi64Ver);

                if (string.IsNullOrEmpty(strConfigInfo))
                {
                    var listLvi64PN = new ListViewItem(new string[] { "ProductName", settingXml64.ProductName });
                    lvSysInfo.Items.Add(listLvi64PN);

                    var listLvi64LT = new ListViewItem(new string[] { "LicenseType", settingXml64.LicenseType.ToString() });
                    lvSysInfo.Items.Add(listLvi64LT);

                    var listLvi64ET = new ListViewItem(new string[] { "EditionType", settingXml64.EditionType.ToString() });
                    lvSysInfo.Items.Add(listLvi64ET);
                }
            }
        }

    }
}
