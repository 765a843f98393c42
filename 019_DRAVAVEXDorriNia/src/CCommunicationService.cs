/*
 * Receives a forced-disconnect call, records the logon ID and raises ForceDisConnected with that
 * ID.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// サーバーマネージャー側の通信系クラス。サービスから呼び返される強制接続解除を受ける。
    /// （サービスがリモーティング越しに呼ぶので MarshalByRefObject）
    /// </summary>
    public class CCommunicationService : MarshalByRefObject
    {
        /// <summary>
        /// 強制接続解除を受けたときに起きるイベント（引数はログオンID）
        /// </summary>
        public event Action<int> ForceDisConnected;

        /// <summary>
        /// 最後に強制接続解除されたログオンID（なければ 0）
        /// </summary>
        public int ForceDisConnectedLogOnID { get; private set; }

        public bool OnSvrMngrForceDisConnect(int nLogOnID)
        {
            ForceDisConnectedLogOnID = nLogOnID;
            // The delegate is copied to a local before the null test so that a handler
            // unsubscribing in between cannot cause a null call.
            Action<int> handler = ForceDisConnected;
            if (handler != null) handler(nLogOnID);
            return true;
        }

        public override object InitializeLifetimeService()
        {
            // Returning null gives the object an unlimited remoting lease, so it is not
            // disconnected while idle.
            return null;
        }
    }
}
