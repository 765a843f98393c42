/*
 * Lists nine deletion targets, each a display name, folder and file pattern, with the number of
 * files each currently holds, and deletes the files of the ones checked. When a log client is
 * given, the first seven targets are not deleted here: each becomes a DELETE request for the
 * matching log kind, sent to the log daemon. The remaining targets, and all of them when the
 * client is null, are deleted file by file. SetChecked and DeleteChecked are public, so a caller
 * can check items and delete without clicking the button; DeletedCount holds the total from the
 * last DeleteChecked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ログ削除ダイアログ（メニュー「ログの削除」、管理者のみ）
    /// ログフォルダーの各ログファイル・バックアップ・ジョブ詳細ログと、ジョブ管理のデータフォルダーのファイルから
    /// チェックしたものを削除する。
    /// </summary>
    public class CDeleteLogDlg : Form
    {
        private readonly string m_strFolderLog;
        private readonly string m_strFolderJobMngr;
        private readonly CLogClient m_LogClient;
        private CheckedListBox clbTarget;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>削除対象（表示名, フォルダー, 検索パターン）</summary>
        private readonly List<string[]> m_listTarget = new List<string[]>();

        /// <summary>
        /// ログデーモンが開いているログ（削除対象の先頭から同じ順）。デーモンは各ログの内容を保持して次の書き込みで丸ごと書き戻すため、
        /// 削除はデーモンに依頼する（デーモンが削除して空のログを作り直す）。
        /// </summary>
        private static readonly CLogInfo.ELogKind[] DAEMON_LOG_KIND = { CLogInfo.ELogKind.USER_ACCESS, CLogInfo.ELogKind.SYSTEM, CLogInfo.ELogKind.JOB,
            CLogInfo.ELogKind.OPERATION, CLogInfo.ELogKind.FILE_ACCESS, CLogInfo.ELogKind.WEB_ACCESS, CLogInfo.ELogKind.JOB_DETAIL };

        /// <summary>最後の削除で消したファイル数</summary>
        public int DeletedCount { get; private set; }

        /// <summary>コンストラクタ</summary>
        /// <param name="strFolderLog">ログフォルダー</param>
        /// <param name="strFolderJobMngr">ジョブ管理プログラムのアプリケーションデータフォルダー</param>
        /// <param name="LogClient">ログデーモンのクライアント（null ならファイルを直接削除する）</param>
        public CDeleteLogDlg(string strFolderLog, string strFolderJobMngr, CLogClient LogClient)
        {
            m_strFolderLog = strFolderLog;
            m_strFolderJobMngr = strFolderJobMngr;
            m_LogClient = LogClient;

            // The order matters: the first seven entries line up index for index with
            // DAEMON_LOG_KIND, so DeleteChecked turns checked index 0 into USER_ACCESS, 1 into
            // SYSTEM and so on. Inserting a row above them would send the wrong log kind to the
            // daemon. These fixed names match at most one file each.
            m_listTarget.Add(new[] { "ユーザーアクセスログ", m_strFolderLog, "UserAccess.dnlog" });
            m_listTarget.Add(new[] { "システムログ", m_strFolderLog, "System.dnlog" });
            m_listTarget.Add(new[] { "ジョブログ", m_strFolderLog, "Job.dnlog" });
            m_listTarget.Add(new[] { "オペレーションログ", m_strFolderLog, "Operation.dnlog" });
            m_listTarget.Add(new[] { "ファイルアクセスログ", m_strFolderLog, "FileAccess.dnlog" });
            m_listTarget.Add(new[] { "Webアクセスログ", m_strFolderLog, "WebAccess.dnlog" });
            // Index 6, sent to the daemon as JOB_DETAIL. It matches every file with the log
            // extension in that subfolder.
            m_listTarget.Add(new[] { "ジョブ詳細ログ", Path.Combine(m_strFolderLog, CLogServer.FOLDER_JOBDETAILED_LOG), "*" + CLogInfo.EXT_LOG });
            // Indexes 7 and 8 are beyond DAEMON_LOG_KIND, so their files are always deleted
            // directly.
            m_listTarget.Add(new[] { "バックアップされたログ", Path.Combine(m_strFolderLog, "Backup"), "*" });
            m_listTarget.Add(new[] { "ジョブ管理の履歴", m_strFolderJobMngr, "*" });

            Text = "ログの削除";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 250);

            Label label = new Label { Text = "削除するログを選択してください。", Location = new Point(12, 10), AutoSize = true };
            clbTarget = new CheckedListBox { Location = new Point(12, 32), Size = new Size(296, 170), CheckOnClick = true };
            foreach (string[] target in m_listTarget)
            {
                // The count is taken once, while the dialog is built, and is not refreshed after a
                // deletion.
                clbTarget.Items.Add(string.Format("{0} ({1} 件)", target[0], GetFiles(target).Length));
            }
            btnOK = new Button { Text = "削除", Location = new Point(152, 216), Size = new Size(75, 23) };
            btnCancel = new Button { Text = "キャンセル", Location = new Point(233, 216), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { label, clbTarget, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        /// <summary>指定番目の項目のチェック（画面操作と同じ）</summary>
        public void SetChecked(int nIndex, bool fChecked)
        {
            clbTarget.SetItemChecked(nIndex, fChecked);
        }

        /// <summary>
        /// Returns an empty array for a null, empty or missing folder, so counting and deleting
        /// skip it without throwing. Otherwise it lists only the files directly in that folder, not
        /// in its subfolders.
        /// </summary>
        private static string[] GetFiles(string[] target)
        {
            if (string.IsNullOrEmpty(target[1]) || !Directory.Exists(target[1])) return new string[0];
            return Directory.GetFiles(target[1], target[2]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (clbTarget.CheckedIndices.Count == 0)
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("削除するログを選択してください。", Text);
                return;
            }
            if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("選択したログを削除します。よろしいですか？", Text))
            {
                return;
            }
            DeleteChecked();
            SCMessageBoxWrapper.ShowMsgBoxInformation(string.Format("{0} 件のファイルを削除しました。", DeletedCount), Text);
            // Setting DialogResult closes the dialog. The earlier returns leave it open, because
            // btnOK has no DialogResult of its own.
            DialogResult = DialogResult.OK;
        }

        /// <summary>チェックした項目のファイルを削除する</summary>
        public void DeleteChecked()
        {
            DeletedCount = 0;
            foreach (int nIndex in clbTarget.CheckedIndices)
            {
                if (m_LogClient != null && nIndex < DAEMON_LOG_KIND.Length)
                {
                    // The count is the number of files present before the request is sent. The
                    // daemon does the deletion, and the result of PutLog is not checked here.
                    DeletedCount += GetFiles(m_listTarget[nIndex]).Length;
                    m_LogClient.PutLog(new CLogInfo(DAEMON_LOG_KIND[nIndex], CLogInfo.ELogCommand.DELETE));
                    continue;
                }
                foreach (string strPath in GetFiles(m_listTarget[nIndex]))
                {
                    try
                    {
                        File.Delete(strPath);
                        DeletedCount++;
                    }
                    catch (Exception ex)
                    {
                        // A file that fails is reported and not counted, and the loop goes on with
                        // the next file.
                        SCMessageBoxWrapper.ShowMsgBoxError(string.Format("ファイルを削除できませんでした。\r\n{0}\r\n{1}", strPath, ex.Message), Text);
                    }
                }
            }
        }
    }
}
