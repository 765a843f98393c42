/*
 * Builds the auto-filter run dialog. It shows the data file path and fills the user combo box from
 * the ID-to-name map. It then reads the current user's registry list of programs associated with
 * the file's extension and hands them to BuildListViewData, showing a message when that call
 * reports failure.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class CAutoFilterExecDlg
    {
        // 警告メッセージの見出しと本文(ネイティブ文字列)
        private unsafe sbyte* m_pszErrorTitle = CNativeHeap.Str("m_pszErrorTitle");
        private unsafe sbyte* m_pszFileRefSelectFileProgramErr = CNativeHeap.Str("m_pszFileRefSelectFileProgramErr");

        // 拡張子ごとの「プログラムから開く」一覧(HKCU)
        private static string STR_REG_KEY_OPENWITHLIST = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\OpenWithList";

        /// <summary>
        /// テスト実行の条件を指定します。strFilePath: 対象データファイル、userNameList: 実行するユーザー(ID と名前)
        /// </summary>
        public CAutoFilterExecDlg(string strFilePath, Dictionary<ulong, string> userNameList)
        {
            InitializeComponent();
            m_fOpenDlgFlg = false;
            m_plistViewSorter = new CListViewComp();
            txtDataFile.Text = strFilePath;

            // A null map leaves the combo box empty. The first entry is selected only when at
            // least one user was added, so SelectedIndex is never set on an empty list.
            if (userNameList != null)
            {
                foreach (KeyValuePair<ulong, string> pair in userNameList)
                {
                    cmbUser.Items.Add(new CComboBoxItemForJobInfo(pair.Value, pair.Key));
                }
            }
            if (cmbUser.Items.Count > 0)
            {
                cmbUser.SelectedIndex = 0;
            }

            // 拡張子に関連付けられたプログラムの一覧
            List<string> lstProgram = new List<string>();
            try
            {
                // The extension keeps its dot: a path ending in data.csv opens
                // ...\FileExts\.csv\OpenWithList, and a null path gives an empty extension. A
                // missing key returns null and leaves the program list empty, and a
                // SecurityException is swallowed with the same result.
                using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(STR_REG_KEY_OPENWITHLIST, Path.GetExtension(strFilePath ?? string.Empty))))
                {
                    if (regKey != null)
                    {
                        foreach (string strName in regKey.GetValueNames())
                        {
                            string strProgram = regKey.GetValue(strName) as string;
                            // Only value names exactly one character long are taken. Longer names,
                            // empty values and non-string values are skipped.
                            if (!string.IsNullOrEmpty(strProgram) && strName.Length == 1)
                            {
                                lstProgram.Add(strProgram);
                            }
                        }
                    }
                }
            }
            catch (System.Security.SecurityException)
            {
            }
            // The programs are passed in the order GetValueNames returned them. A false result
            // only shows a message; construction of the dialog still completes.
            if (!BuildListViewData(lstProgram.ToArray()))
            {
                System.Windows.Forms.MessageBox.Show(MSG_SVRDATAMNGR_0003);
            }
        }
    }
}
