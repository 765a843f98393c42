/*
 * Creates and drives the input area for one filter condition. The constructor reads the template
 * part and its supplementary state at the same index, and fills the caption, parenthesis and
 * operator labels. It then creates one of four input controls according to the application method.
 * GetData collects that control's strings, checks their type, emptiness and range order, and
 * stores them at the same index in the native condition-value object. SetData and ClearData go to
 * the same control. The data type and method strings from the template are kept so GetData writes
 * them back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// フィルター条件１件分の見出しと、指定方法に応じた入力コントロール
    /// </summary>
    public partial class CNarrowCndDataSetCtrl_Base
    {
        // ひな形のデータ型・指定方法の文字列(条件値ファイルへそのまま書く)
        private string m_strDataType;
        private string m_strCndAppMethod;

        /// <summary>
        /// ひな形の ulIndex 番目の条件から見出しと入力コントロールを作成します。
        /// </summary>
        public unsafe CNarrowCndDataSetCtrl_Base(uint ulIndex, CNarrowCndTmp* pTmp, CNarrowCndSpp* pSpp)
        {
            InitializeComponent();

            // ulIndex must be valid for the template's part list, or the indexer throws here.
            List<CManagedNarrowCndTmp.SNarrowCndPart> lstPart = CNativeFilterExports.Tmp(pTmp).NarrowCndPartList;
            CManagedNarrowCndTmp.SNarrowCndPart pPart = lstPart[(int)ulIndex];
            CNarrowCndSppState pSppState = CNativeFilterExports.Spp(pSpp);
            // A missing supplementary state, or one with fewer parts, falls back to an empty part,
            // so the caption then shows no item name.
            CNarrowCndSppState.SPart pSppPart = (pSppState != null && ulIndex < pSppState.Parts.Count) ? pSppState.Parts[(int)ulIndex] : new CNarrowCndSppState.SPart();

            m_strDataType = pPart.pstrDataType;
            m_strCndAppMethod = pPart.pstrCndAppMethod;
            m_enDataType = SCFilterCom.ToEDataType(pPart.pstrDataType);
            m_enCndAppMethod = SCFilterCom.ToECndAppMethod(pPart.pstrCndAppMethod);
            m_fForbidAllData = pPart.fForbidAllData;

            // 見出し「n： 項目名 - 「指定方法」」、括弧と次の条件との演算子
            this.lblCaption.Text = string.Format("{0}： {1} - 「{2}」", ulIndex + 1, pSppPart.strItemName, pPart.pstrCndAppMethod);
            this.lblOpenParenthesis.Text = new string('(', (int)pPart.ulOpenParenthesisCnt);
            this.lblCloseParenthesis.Text = new string(')', (int)pPart.ulCloseParenthesisCnt);
            // The last condition has nothing after it, so its operator label stays empty even when
            // the template holds one. For example, with 3 parts, index 2 shows no operator.
            this.lblBool.Text = (ulIndex + 1 < lstPart.Count) ? (pPart.pstrBoolOperator ?? string.Empty) : string.Empty;

            // 入力コントロールには、この条件の選択肢だけを持つ補足情報を渡す
            CNarrowCndSpp* pPartSpp = CNativeFilterExports.NarrowCndSppPart(pSpp, ulIndex);
            try
            {
                // The free width between the two parenthesis labels sizes the item-based controls,
                // while the range controls take the index instead. Every method other than the
                // three named cases, including an unknown one, gets the item-input control.
                uint ulWidth = (uint)(this.lblCloseParenthesis.Left - this.lblOpenParenthesis.Right);
                switch (m_enCndAppMethod)
                {
                case SCFilterCom.ECndAppMethod.ECAM_RANGE_INPUT:
                    m_pDataSetCtrl = new CNarrowCndDataSetCtrl_RangeInput(ulIndex, m_enDataType, pPartSpp);
                    break;
                case SCFilterCom.ECndAppMethod.ECAM_RANGE_SELECT:
                    m_pDataSetCtrl = new CNarrowCndDataSetCtrl_RangeSelect(ulIndex, pPartSpp);
                    break;
                case SCFilterCom.ECndAppMethod.ECAM_ITEM_SELECT:
                    m_pDataSetCtrl = new CNarrowCndDataSetCtrl_ItemSelect(ulWidth, pPartSpp);
                    break;
                default:
                    m_pDataSetCtrl = new CNarrowCndDataSetCtrl_ItemInput(ulWidth, m_enDataType, pPartSpp);
                    break;
                }
            }
            finally
            {
                // The per-condition supplementary object is cleared and freed even when a control
                // constructor throws. The input controls therefore have to take what they need
                // from it while they are being constructed.
                CNativeFilterExports.ClearNarrowCndSppData(pPartSpp);
                CNativeFilterExports.FreeNativeObject(pPartSpp, 56uL);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Dispatches on the concrete control type, and treats anything that is not one of the
        /// first three types as the item-input control. GetData below ignores the returned flag and
        /// validates the collected strings itself.
        /// </summary>
        private bool GetCtrlData(List<string> lstData)
        {
            if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_RangeInput) return ((CNarrowCndDataSetCtrl_RangeInput)m_pDataSetCtrl).GetData(lstData);
            if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_RangeSelect) return ((CNarrowCndDataSetCtrl_RangeSelect)m_pDataSetCtrl).GetData(lstData);
            if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_ItemSelect) return ((CNarrowCndDataSetCtrl_ItemSelect)m_pDataSetCtrl).GetData(lstData);
            return ((CNarrowCndDataSetCtrl_ItemInput)m_pDataSetCtrl).GetData(lstData);
        }

        /// <summary>
        /// 入力内容を検査して条件値の ulIndex 番目へ格納します。
        /// </summary>
        public unsafe EMthRetOfGetData GetData(uint ulIndex, CNarrowCndData* pData)
        {
            List<string> lstData = new List<string>();
            GetCtrlData(lstData);

            // fEmpty stays true only when every collected string is null or empty, which includes
            // the case where the control returned no strings at all.
            bool fEmpty = true;
            foreach (string strData in lstData)
            {
                if (!string.IsNullOrEmpty(strData))
                {
                    fEmpty = false;
                    // 直接-選択は ", " 区切りの項目の並びなので型は問わない
                    if (m_enCndAppMethod != SCFilterCom.ECndAppMethod.ECAM_ITEM_SELECT && !CFilterEngine.IsValueOfType(m_strDataType, strData))
                    {
                        return EMthRetOfGetData.MRGD_ERR_DATATYP;
                    }
                }
            }
            // All-empty input is accepted unless the template part forbids it.
            if (fEmpty && m_fForbidAllData)
            {
                return EMthRetOfGetData.MRGD_ERR_EMPTY;
            }
            // 範囲は 以上 <= 以下 であること
            if (lstData.Count == 2 && !string.IsNullOrEmpty(lstData[0]) && !string.IsNullOrEmpty(lstData[1]) &&
                CFilterEngine.CompareValues(m_strDataType, lstData[0], lstData[1]) > 0)
            {
                return EMthRetOfGetData.MRGD_ERR_RANGE;
            }

            CManagedNarrowCndData pManagedData = CNativeFilterExports.Data(pData);
            List<CManagedNarrowCndData.SNarrowCndData> lstNarrowCndData = pManagedData.NarrowCndDataList ?? new List<CManagedNarrowCndData.SNarrowCndData>();
            // Pads the list with blank entries so the entry at ulIndex can be assigned directly.
            // For example, an empty list with index 2 gets three entries, and the first two stay
            // blank until their own conditions store data.
            while (lstNarrowCndData.Count <= ulIndex)
            {
                lstNarrowCndData.Add(new CManagedNarrowCndData.SNarrowCndData());
            }
            CManagedNarrowCndData.SNarrowCndData pNarrowCndData = new CManagedNarrowCndData.SNarrowCndData();
            pNarrowCndData.pstrDataType = m_strDataType;
            pNarrowCndData.pstrCndAppMethod = m_strCndAppMethod;
            pNarrowCndData.plstData = lstData;
            lstNarrowCndData[(int)ulIndex] = pNarrowCndData;
            // Assigning the list back also covers the case where NarrowCndDataList was null and a
            // new list was created above.
            pManagedData.NarrowCndDataList = lstNarrowCndData;
            return EMthRetOfGetData.MRGD_ERR_NONE;
        }

        /// <summary>
        /// 条件値の ulIndex 番目を入力コントロールへ表示します。
        /// </summary>
        public unsafe bool SetData(uint ulIndex, CNarrowCndData* pData)
        {
            List<CManagedNarrowCndData.SNarrowCndData> lstNarrowCndData = CNativeFilterExports.Data(pData).NarrowCndDataList;
            // Returns false without touching the control when the stored value list has no entry
            // at this index.
            if (lstNarrowCndData == null || ulIndex >= lstNarrowCndData.Count)
            {
                return false;
            }
            List<string> lstData = lstNarrowCndData[(int)ulIndex].plstData;
            if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_RangeInput) return ((CNarrowCndDataSetCtrl_RangeInput)m_pDataSetCtrl).SetData(lstData);
            if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_RangeSelect) return ((CNarrowCndDataSetCtrl_RangeSelect)m_pDataSetCtrl).SetData(lstData);
            if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_ItemSelect) return ((CNarrowCndDataSetCtrl_ItemSelect)m_pDataSetCtrl).SetData(lstData);
            return ((CNarrowCndDataSetCtrl_ItemInput)m_pDataSetCtrl).SetData(lstData);
        }

        /// <summary>
        /// Resets whichever of the four controls was created. Anything that is not one of the first
        /// three types is treated as the item-input control.
        /// </summary>
        public void ClearData()
        {
            if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_RangeInput) ((CNarrowCndDataSetCtrl_RangeInput)m_pDataSetCtrl).ClearData();
            else if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_RangeSelect) ((CNarrowCndDataSetCtrl_RangeSelect)m_pDataSetCtrl).ClearData();
            else if (m_pDataSetCtrl is CNarrowCndDataSetCtrl_ItemSelect) ((CNarrowCndDataSetCtrl_ItemSelect)m_pDataSetCtrl).ClearData();
            else ((CNarrowCndDataSetCtrl_ItemInput)m_pDataSetCtrl).ClearData();
        }
    }
}
