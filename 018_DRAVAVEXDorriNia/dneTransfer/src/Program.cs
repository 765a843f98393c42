/*
 * Reads the file path, mode and IPC URL from the command line, then listens on a free TCP port on
 * every local address. It writes that port to the service's remote object at the URL, then waits
 * up to ACCEPT_TIMEOUT for a single client. Mode 0 copies the file to the socket; mode 1 copies
 * the socket into the file until the peer closes. Bad arguments return 1; a timeout or any
 * exception returns 2.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル転送プロセス (dneSvcV4 の CSocketMngr が起動する)
    ///   dneTransfer.exe "ファイル" -MODE 0 -URL ipc://DneSvcV4/Transfer-接続ID-メッセージID   … ファイルをクライアントへ送る
    ///   dneTransfer.exe "ファイル" -MODE 1 -URL ipc://DneSvcV4/Receiver-接続ID-メッセージID   … クライアントから受けてファイルに書く
    /// 空きポートで待ち受け、そのポート番号を URL の CRemoteObjectForTransfer.Port に書き込み、
    /// クライアントの接続を 1 件受けて、ファイルの中身をそのまま (接続を閉じるまで) 送る/受ける。
    /// 戻り値 0:成功 / 1:引数誤り / 2:転送失敗
    /// </summary>
    static class Program
    {
        private const int ACCEPT_TIMEOUT = 30000;      // クライアントの接続を待つ最大時間(ミリ秒)

        static int Main(string[] args)
        {
            string strFilePath = null, strMode = null, strUrl = null;
            for (int i = 0; i < args.Length; i++)
            {
                // -MODE and -URL consume the next argument. The first remaining argument, with its
                // quotes trimmed, is the file path, and any later extra argument is ignored.
                if (args[i] == "-MODE" && i + 1 < args.Length) strMode = args[++i];
                else if (args[i] == "-URL" && i + 1 < args.Length) strUrl = args[++i];
                else if (strFilePath == null) strFilePath = args[i].Trim('"');
            }
            if (string.IsNullOrEmpty(strFilePath) || (strMode != "0" && strMode != "1") || string.IsNullOrEmpty(strUrl))
            {
                Console.Error.WriteLine("usage: dneTransfer.exe \"file\" -MODE 0|1 -URL ipc://DneSvcV4/<name>");
                return 1;
            }

            // Port 0 lets the system choose a free port. The actual number can only be read from
            // LocalEndpoint after Start.
            TcpListener listener = new TcpListener(IPAddress.Any, 0);
            try
            {
                listener.Start();

                // 待ち受けポートをサービスへ知らせる
                ChannelServices.RegisterChannel(new IpcClientChannel(), false);
                // Activator.GetObject only builds a proxy. Setting Port is the remote call that
                // tells the service which port the client should connect to, so it must come after
                // Start.
                CRemoteObjectForTransfer remote = (CRemoteObjectForTransfer)Activator.GetObject(typeof(CRemoteObjectForTransfer), strUrl);
                remote.Port = ((IPEndPoint)listener.LocalEndpoint).Port;

                // Accepts with a wait handle rather than blocking, so the wait can end after 30000
                // ms. On a timeout, finally still stops the listener.
                IAsyncResult ar = listener.BeginAcceptTcpClient(null, null);
                if (!ar.AsyncWaitHandle.WaitOne(ACCEPT_TIMEOUT))
                {
                    Console.Error.WriteLine("no client connected");
                    return 2;
                }
                using (TcpClient client = listener.EndAcceptTcpClient(ar))
                using (NetworkStream stream = client.GetStream())
                {
                    if (strMode == "0")
                    {
                        using (FileStream file = File.OpenRead(strFilePath))
                        {
                            // The stream carries no length. Disposing the client after the copy
                            // closes the connection, and that close is the only end-of-file signal
                            // the client gets.
                            file.CopyTo(stream);
                        }
                    }
                    else
                    {
                        // File.Create overwrites any existing file. The copy ends only when the
                        // client closes its side.
                        using (FileStream file = File.Create(strFilePath))
                        {
                            stream.CopyTo(file);
                        }
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Remoting, socket and file errors all end here with exit code 2.
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
            finally
            {
                // Runs on every exit from the try, including the timeout and success returns.
                listener.Stop();
            }
        }
    }
}
