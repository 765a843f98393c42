using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 各要素の抽象クラス
    /// </summary>
    public abstract class VCProcessing
    {
        /// <summary>
        /// どの要素なのか
        /// </summary>
        public abstract SCDefine.EProcessType ProcessType
        {
            get;
        }
        
        /// <summary>
        /// 洗浄前の準備等に行う何か
        /// </summary>
        public abstract void Prepare(CExecuteInfo cExecuteInfo);

        /// <summary>
        /// 処理を行います
        /// </summary>
        /// <param name="Value">処理を行う文字列</param>
        /// <param name="RetValue">返却値</param>
        /// <returns>正常終了（SUCCESS）／異常終了（FAILED）</returns>
        public abstract SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue);

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="cXmlReader">読込ライター</param>
        public abstract void Read(XmlReader cXmlReader);

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="cXmlWriter">書込ライター</param>
        public abstract void Write(XmlWriter cXmlWriter);

        /// <summary>
        /// デバッグ用メソッド
        /// </summary>
        /// <param name="debugString">デバッグWindowへの出力用文字列</param>
        public abstract void Debug_TestMethod(StringBuilder debugString);

        /// <summary>
        /// スレッド処理が可能か否か
        /// </summary>
        /// <returns></returns>
        public virtual bool CanThread()
        {
            // Steps are treated as thread-capable unless a subclass overrides this.
            return true;
        }

        /// <summary>
        /// 洗浄前の準備等に行う何か
        /// </summary>
        protected void Prepare()
        {
            //（処理）洗浄対象前の作成
            m_ProcessingCashTable.Clear();
            //（処理）返却文字列の作成
            m_sbString.Length = 0;
        }
        
        /// <summary>
        /// 作成で使用しているエリアか否か
        /// </summary>
        /// <param name="UsedCreateIndexList"></param>
        /// <returns></returns>
        public virtual bool GetUsedCreateIndex(out List<int> UsedCreateIndexList)
        {
            // Default: the step uses no created columns. The list is always non-null.
            UsedCreateIndexList = new List<int>();

            return false;
        }

        /// <summary>
        /// 削除エリアの調整
        /// </summary>
        /// <param name="DeleteCreateIndexList"></param>
        public virtual void AdjustDeleteCreateColumn(List<int> DeleteCreateIndexList)
        {
        }

        /// <summary>
        /// 洗浄対象前の作成
        /// </summary>
        protected Dictionary<string, string> m_ProcessingCashTable = new Dictionary<string, string>();

        /// <summary>
        /// 返却文字列の作成
        /// </summary>
        protected StringBuilder m_sbString = new StringBuilder();
    }
}
