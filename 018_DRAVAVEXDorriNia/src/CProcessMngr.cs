/*
 * Starts an external program with a hidden window as soon as an instance is constructed, then lets
 * the caller stop it, wait for it or read its exit code. The parameterless constructor starts
 * nothing, and the other methods then act as if the process had already ended.
 */
using System.Diagnostics;

namespace DRAVAVEX.DorriNia
{
    class CProcessMngr
    {
        private string m_ExePath;
        private string m_CommondLine;
        private Process m_Process;
        private int m_nProcessID;

        public CProcessMngr(string ExePath, string CommandLine)
        {
            Initialize(ExePath, CommandLine);
        }

        public CProcessMngr(string ExePath)
        {
            Initialize(ExePath, null);
        }

        public CProcessMngr()
        {
            Initialize(null, null);
        }

        private void Initialize(string ExePath, string CommandLine)
        {
            // The server folder ends in a backslash (CCommonFile.CheckYenMark); Mono takes the folder of the
            // program from this path to look for its assemblies, so the separators are made the system's.
            m_ExePath      = ExePath != null ? ExePath.Replace('\\', System.IO.Path.DirectorySeparatorChar) : null;
            m_CommondLine  = CommandLine;
            Start();
        }

        private bool Start()
        {
            bool bRet = false;

            ProcessStartInfo psInfo;
            // With no command line the program is started from its path alone; with neither value,
            // nothing is started and m_Process stays null.
            if (m_ExePath != null && m_CommondLine != null)
            {
                psInfo = new ProcessStartInfo(m_ExePath, m_CommondLine);
            }
            else if (m_ExePath == null && m_CommondLine == null)
            {
                return bRet;
            }
            else
            {
                psInfo = new ProcessStartInfo(m_ExePath);
            }
            psInfo.WindowStyle = ProcessWindowStyle.Hidden;
            m_Process          = Process.Start(psInfo);
            m_nProcessID = m_Process.Id;

            return bRet;
        }

        /// <summary>
        /// プロセス終了処理
        /// </summary>
        public bool Exit()
        {
            bool bRet = false;
            try
            {
                // Only a running process is killed, and waiting afterwards makes sure it has ended
                // before true is returned.
                if (m_Process != null && ! HasExited())
                {
                    m_Process.Kill();
                    m_Process.WaitForExit();
                    bRet = true;
                }
            }
            catch
            {
                throw;
            }
            return bRet;
        }

        public bool HasExited()
        {
            // With no process, it is reported as already exited.
            bool bRet = true;
            if (m_Process != null)
            {
                bRet = m_Process.HasExited;
            }
            return bRet;
        }

        public void WaitForExit()
        {
            if (m_Process != null)
            {
                m_Process.WaitForExit();
            }
        }

        public bool GetExitCode(out int nExitCode)
        {
            bool bRet = false;
            // Without a process the code stays 0 and false is returned.
            nExitCode = 0;
            if (m_Process != null)
            {
                // Blocks until the process ends, since ExitCode can only be read after exit.
                m_Process.WaitForExit();
                nExitCode = m_Process.ExitCode;
                bRet = true;
            }
            return bRet;
        }
    }
}
