/*
 * Holds the settings for one column of a file-append export: the kind of file column to write, an
 * index, an output name and a list of string values. OutputColumnName falls back to the inherited
 * ColumnName whenever no name of its own is stored. The copy constructor and Equals both work with
 * the inherited ColumnIndex and ColumnName together with the fields declared here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル追記出力で使用する列の設定を保持するクラスです。
    /// </summary>
    public class CExportColumnPropertyForFileAppend : VCColumnProperty
    {
        private CFileAppendInfo.EExportFileColumnKind m_eExportFileColumnKind;
        /// <summary>
        /// 出力対象とするファイル列種別を取得／設定します。
        /// </summary>
        [DefaultValue(CFileAppendInfo.EExportFileColumnKind.SOURCE)]
        public CFileAppendInfo.EExportFileColumnKind ExportFileColumnKind {
            get { return m_eExportFileColumnKind; }
            set { m_eExportFileColumnKind = value; }
        }

        private int m_nNo;
        /// <summary>
        /// 追補項目の場合のインデックスを取得／設定します。
        /// </summary>
        [DefaultValue(0)]
        public int No {
            get { return m_nNo; }
            set { m_nNo = value; }
        }

        private string m_strOutputColumnName;
        /// <summary>
        /// 出力する列名を取得／設定します。
        /// </summary>
        public string OutputColumnName {
            get {
                // A null or empty stored name yields ColumnName. For example, after setting ""
                // with ColumnName "Code", the getter returns "Code".
                if (string.IsNullOrEmpty(m_strOutputColumnName))
                    return ColumnName;
                return m_strOutputColumnName;
            }
            set { m_strOutputColumnName = value; }
        }

        private List<string> m_listData;
        /// <summary>
        /// データのリストを取得／設定します。
        /// </summary>
        public List<string> Data {
            get { return m_listData; }
            set { m_listData = value; }
        }


        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public CExportColumnPropertyForFileAppend()
            : base()
        {
            m_eExportFileColumnKind = CFileAppendInfo.EExportFileColumnKind.SOURCE;
            m_nNo = 0;
            // Starting from "" makes the output name follow ColumnName until one is set
            // explicitly.
            m_strOutputColumnName = "";
            m_listData = new List<string>();
        }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="obj">初期値となるインスタンス</param>
        public CExportColumnPropertyForFileAppend(CExportColumnPropertyForFileAppend obj)
            : base()
        {
            ColumnIndex = obj.ColumnIndex;
            ColumnName = obj.ColumnName;
            m_eExportFileColumnKind = obj.ExportFileColumnKind;
            m_nNo = obj.No;
            // This reads through the getter, so a source without its own name passes its
            // ColumnName in as a fixed name, and later ColumnName changes on the copy won't alter
            // it.
            m_strOutputColumnName = obj.OutputColumnName;
            // A new list keeps the two instances' data independent, and a null Data on the source
            // makes this throw.
            m_listData = new List<string>(obj.Data);
        }


        /// <summary>
        /// 指定オブジェクトと等価であるかを判断します。
        /// </summary>
        /// <param name="obj">比較するオブジェクト</param>
        /// <returns>等価である場合はtrue、それ以外の場合はfalse</returns>
        public override bool Equals(object obj)
        {
            // Null or any other type compares unequal.
            CExportColumnPropertyForFileAppend objSrc = obj as CExportColumnPropertyForFileAppend;
            if (objSrc == null)
                return false;
            // Names compare through the getter, so a blank name equals an explicit one matching
            // ColumnName. Data matches when both lists are the same reference or both are non-null
            // with equal elements in order.
            return ColumnIndex == objSrc.ColumnIndex && ColumnName == objSrc.ColumnName &&
                ExportFileColumnKind == objSrc.ExportFileColumnKind && m_nNo == objSrc.No &&
                OutputColumnName == objSrc.OutputColumnName &&
                (m_listData == objSrc.Data ||
                 (m_listData != null && objSrc.Data != null && m_listData.SequenceEqual(objSrc.Data)));
        }

        /// <summary>
        /// このインスタンスのハッシュ値を返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュ値</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
