namespace DRAVAVEX.DorriNia {
  using System;
  using System.Runtime.Remoting.Lifetime;
  using System.Windows.Forms;

  class Program {
    /// <summary>
    /// このアプリケーションのみで利用できる EventLog のソース名
    /// </summary>
    private const string EVENT_SOURCE_NAME = "FenvivexLogd";

    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。 
    /// </summary>
    [STAThread]
    static int Main(string[] args) {
      int iRC = 0;

      // リモートオブジェクトのライフサイクルの設定
      LifetimeServices.LeaseTime = TimeSpan.Zero;
      LifetimeServices.RenewOnCallTime = TimeSpan.Zero;

      using (CFenvivexLogd FenvivexLogd = new CFenvivexLogd(args)) {
        if (FenvivexLogd.CheckParams(args)) {
          if (FenvivexLogd.StartLogging()) {
            FenvivexLogd.WriteLog(string.Format("{0} が起動しました。", Application.ExecutablePath));
            // Polls every 100 ms until the IPC server leaves RUN; the process exit code is
            // always 0.
            do {
              System.Threading.Thread.Sleep(100);
            } while (FenvivexLogd.ProcessMode == CIpcRemoteTrance.EProcessMode.RUN);
            FenvivexLogd.WriteLog(string.Format("{0} が終了しました。\r\n\r\n", Application.ExecutablePath));
            FenvivexLogd.EndLogging();
          }
        }
      }

      return iRC;
    }
  }
}
