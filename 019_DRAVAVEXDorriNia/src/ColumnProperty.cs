/*
 * Describes a column by an index and a name. The abstract VCColumnProperty holds both, starting at
 * 0 and an empty string, and CTargetColumnProperty is a concrete subclass that adds nothing, so it
 * is the one that can be instantiated.
 */
using System;                                                             // for ICloneable

namespace DRAVAVEX.DorriNia
{
    // ==================================================
    // 【SMクラス】生成規則　ターゲットの各列のプロパティ
    // ==================================================
    public class CTargetColumnProperty : VCColumnProperty
    {
        // --------------------
        // コンストラクタ
        // --------------------
        public CTargetColumnProperty()
        {
        }
    }


    /// <summary>
    /// 仮想クラス　各列のプロパティ
    /// </summary>
    public abstract class VCColumnProperty : ICloneable
    {
        // --------------------
        // メンバー変数
        // --------------------
        private int m_nColumnIndex;
        private string m_strColumnName;

        // --------------------
        // プロパティ
        // --------------------
        public int ColumnIndex
        {
            set { m_nColumnIndex = value; }
            get { return m_nColumnIndex; }
        }
        public string ColumnName
        {
            set { m_strColumnName = value; }
            get { return m_strColumnName; }
        }

        // --------------------
        // コンストラクタ
        // --------------------
        public VCColumnProperty()
        {
            // Starting the name as an empty string means a new column has no null name unless one
            // is assigned.
            m_nColumnIndex = 0;
            m_strColumnName = "";
        }
        // ----------------------
        // オブジェクトのクローン
        // 戻値：ｵﾌﾞｼﾞｪｸﾄのｸﾛｰﾝ
        // ----------------------
        public object Clone()
        {
            // MemberwiseClone creates an object of the runtime type, so cloning a
            // CTargetColumnProperty yields a CTargetColumnProperty with the same index and the
            // same name string.
            return this.MemberwiseClone();
        }
    }
}
