using System;
using System.Threading;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// サービス(dneSvcV4)と転送プロセス(dneTransfer)の間の受け渡し。
    /// サービスが ipc://DneSvcV4/{Transfer|Receiver}-接続ID-メッセージID に公開し、
    /// 転送プロセスが待ち受けたポート番号を Port に書き込む。サービスは WaitForPortSetup で待つ。
    /// </summary>
    public class CRemoteObjectForTransfer : MarshalByRefObject
    {
        private readonly ManualResetEvent m_PortSetup = new ManualResetEvent(false);
        private int m_nPort;

        /// <summary>転送プロセスが待ち受けるポート番号(書き込むと WaitForPortSetup が戻る)</summary>
        public int Port
        {
            get { return m_nPort; }
            set
            {
                m_nPort = value;
                m_PortSetup.Set();
            }
        }

        /// <summary>ポート番号が書き込まれるまで最大 nTimeout ミリ秒待つ</summary>
        /// <returns>true:書き込まれた / false:時間切れ</returns>
        public bool WaitForPortSetup(int nTimeout)
        {
            return m_PortSetup.WaitOne(nTimeout);
        }

        /// <summary>Mono は期間 0 のリースを期限切れとみなすため、リースを持たない</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
