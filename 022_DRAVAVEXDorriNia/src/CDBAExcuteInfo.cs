/*
 * Holds the inputs and results of one extraction run. It adds an output file path, a requested
 * data count and the resulting output count to the spec path, variable manager, log client and
 * startup directory it inherits from CDBACommonInfo. Excute in SCExport writes OutputCount back
 * after a run.
 */
using System;



using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CDBAExtractに渡す情報の集まり
    /// </summary>
    public class CDBAExcuteInfo : CDBACommonInfo
    {
        #region フィールド
        /// <summary>
        /// クライアント側で出力するのか（サーバーで出力するか
        /// </summary>
        bool m_fClientSendExtract;
        #endregion フィールド

        #region プロパティ
        /// <summary>
        /// 出力ファイルのパス            　　
        /// </summary>
        public String OutPutFilePath { set; get; }
        /// <summary>
        /// データ件数
        /// </summary>
        public int nDataCount { set; get; }

        /// <summary>
        /// 出力件数
        /// </summary>
        public int OutputCount { set; get; }

        public CDBAExcuteInfo()
        {
            // The flag starts false, so a new instance reports that output is not sent from the
            // client side until a caller sets it.
            m_fClientSendExtract = false;
        }

        /// <summary>
        /// クライアント側で出力するのか（サーバーで出力するか
        /// </summary>
        public bool ClientSendExtract
        {
            get
            {
                return m_fClientSendExtract;
            }

            set
            {
                m_fClientSendExtract = value;
            }
        }
        #endregion プロパティ
    }
}
