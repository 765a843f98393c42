/*
 * Holds a legend item-count limit setting (the kind of limit, the maximum count, whether items
 * past the limit are merged, and the merged name) and turns it into a CSpecItemIntegration for
 * item integration. The constructor sets the defaults. The properties read and write the fields
 * directly, with no range or null checks.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 項目数上限設定を保持するクラス
    /// </summary>
    public class CSpecLegendIntegration
    {
        private CSpecItemIntegration.ELimitType m_limitType;
        private int m_maxLegend;
        private bool m_integrate;
        private string m_integratedName;

        /// <summary>
        /// 初期化
        /// </summary>
        public CSpecLegendIntegration()
        {
            // Defaults are to limit by LT_IDENTITEM with a maximum of 36. m_integrate stays false
            // and m_integratedName stays null until they are set.
            m_limitType = CSpecItemIntegration.ELimitType.LT_IDENTITEM;
            m_maxLegend = 36;
        }

        /// <summary>
        /// 拡張属性の上限、指標の上限のいずれかを設定します。
        /// </summary>
        public CSpecItemIntegration.ELimitType LimitType
        {
            get { return m_limitType; }
            set { m_limitType = value; }
        }

        /// <summary>
        /// 上限数を設定します。
        /// </summary>
        public int MaxLegend
        {
            get { return m_maxLegend; }
            set { m_maxLegend = value; }
        }

        /// <summary>
        /// 上限を越えた分を集約するかどうか設定します。
        /// </summary>
        public bool DoesIntegrate
        {
            get { return m_integrate; }
            set { m_integrate = value; }
        }

        /// <summary>
        /// 集約名を設定します。
        /// </summary>
        public string IntegratedName
        {
            get { return m_integratedName; }
            set { m_integratedName = value; }
        }

        /// <summary>
        /// 項目数上限設定情報を項目集約指定クラスの形式に変換して返す
        /// </summary>
        public CSpecItemIntegration ConvertToSpecItemIntegration(List<CDataUnit> all)
        {
            //項目集約に対する指示としての集約設定を結果として返す
            CSpecItemIntegration ret = new CSpecItemIntegration();
            // Each call returns a new object, and this method copies only LimitType from this
            // setting into it.
            ret.LimitType = LimitType;

            return ret;
        }
    }
}
