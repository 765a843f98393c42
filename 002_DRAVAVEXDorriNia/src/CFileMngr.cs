/*
 * Creates a randomly named empty file in a given folder for a caller to write to. ReName then
 * copies it to the wanted file name, and Dispose deletes it. On Windows the temporary file's
 * access rules are set to inherit from its folder; under Mono that step is skipped. GetFilePath
 * stores the temporary and target names that ReName and Dispose use later, so GetFilePath must be
 * called first.
 */
using System;
using System.Security.AccessControl;
using System.IO;            //File
using System.Threading;

namespace DRAVAVEX.DorriNia
{
    // 直接ファイルパスを取得すると接続クライアント先でPermissionデニードとなるようなので
    // デニードにならないパスを取得し、そこに生成したファイルを所望のファイルにリネームすることで
    // ファイル生成をパーミッションデニードにせず、出力ファイルが生成される。
    //  利用法：using (CFileMngrte temp = new CFileMngr(folder(Temoprary)ディレクトリパス)){ temp.ReName() } 
    public class CFileMngr : IDisposable
    {
        private string m_TemporaryFolderPath;  // リネームするまで生成するファイルの所望のフォルダパス
        private string m_FileName;              // 所望のファイル名
        private string m_TemporaryFileName;     // 仮のファイル名
        private bool m_fDisposed;               // Disposed判断

        public CFileMngr(string TemporaryFolderPath)
        {
            m_TemporaryFolderPath = TemporaryFolderPath;
            // The installer makes the folder on Windows; elsewhere it is made on first use.
            if (!string.IsNullOrEmpty(TemporaryFolderPath))
            {
                System.IO.Directory.CreateDirectory(TemporaryFolderPath);
            }
        }

        ~CFileMngr()
        {
            Dispose(false);
        }

        public string GetFilePath(string FileName)
        {
            m_FileName = FileName;
            do
            {
                // Draws new random names until it finds one that does not exist in the folder.
                m_TemporaryFileName = Path.Combine(m_TemporaryFolderPath, Path.GetRandomFileName());
            }
            while (File.Exists(m_TemporaryFileName));

            // 0バイトのファイルを生成し、新規生成したファイルを所望のリネームするための利便性向上
            File.WriteAllText(m_TemporaryFileName, string.Empty);

            // Windows ACLs; Mono has none (PlatformNotSupportedException) and the file keeps its mode.
            if (null == Type.GetType("Mono.Runtime"))
            {
                FileSecurity security = File.GetAccessControl(m_TemporaryFileName);
                // Passing false lets the file inherit access rules from its parent folder; the
                // second argument matters only for protected files.
                security.SetAccessRuleProtection(false, true);
                File.SetAccessControl(m_TemporaryFileName, security);
            }

            return (m_TemporaryFileName);
        }

        // Dispose()呼び出しのみだとキャッシュファイルが残るので、その対策
        public bool ReName()
        {
            // Deletes the target first, then copies the temporary file over it; the temporary file
            // stays until Dispose. Returns false when GetFilePath was never called or the
            // temporary file is gone.
            bool rt = false;
            if ((m_TemporaryFileName != null) && File.Exists(m_TemporaryFileName))
            {
                File.Delete(m_FileName);
                File.Copy(m_TemporaryFileName, m_FileName, true);
                rt = true;
            }
            return (rt);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool fDisposing)
        {
            if (!m_fDisposed)
            {
                if (fDisposing)
                {
                    // Only the newest temporary file is known, because each GetFilePath call
                    // replaces the stored name.
                    if (m_TemporaryFileName != null)
                    {
                        // ファイルが解放されるまで少し待機する
                        Thread.Sleep(500);
                        File.Delete(m_TemporaryFileName);
                    }
                }
            }
            m_fDisposed = true;
        }
    }
}
