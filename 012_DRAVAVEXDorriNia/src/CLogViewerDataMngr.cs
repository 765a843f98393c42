/*
 * Holds the state the viewer keeps for one log kind: a load flag, the loaded XML, cached ListView
 * rows, the log path and size, the sort direction, and a worker.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Linq;


namespace DRAVAVEX.DorriNia
{
    public class CLogViewerDataMngr
    {
        public int LevelDisplay;//表示レベル
        public bool Loaded = false; //DataTable読み込み済み
        public XDocument XmlDocLogInfo = null;
        /// <summary>
        /// Stays null until rows are built, and Find treats null as nothing to search.
        /// </summary>
        public List<ListViewItem> ListViewItemInfo = null;
        public string PathLog; //Logファイル
        public long LogSize;
        public BackgroundWorker BackgroundWorker;
        public bool Descending = false;

        //コンストラクタ
        public CLogViewerDataMngr()
        {
            // The display level starts at 60, and the worker can report progress and be cancelled.
            LevelDisplay = 60;
            //バックグラウンド処理用のBackgroundWorkerを作成する
            BackgroundWorker = new BackgroundWorker();
            //進捗状況の報告を有効にする
            BackgroundWorker.WorkerReportsProgress = true;
            //キャンセルできるようにする
            BackgroundWorker.WorkerSupportsCancellation = true;
        }
    }
}
