/*
 * Pairs a numeric return code with its explanation text, and lets a list of such items be searched
 * by code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// リターンコード項目クラス
    /// </summary>
    public class CReturnCodeItem : ICloneable
    {
        int m_nErrorCode;
        string m_strExplanation;

        [DefaultValue(0)]
        public int ErrorCode
        {
            get { return m_nErrorCode; }
            set { m_nErrorCode = value; }
        }
        [DefaultValue("")]
        public string Explanation
        {
            get { return m_strExplanation; }
            set { m_strExplanation = value; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public static CReturnCodeItem FindSameValue(List<CReturnCodeItem> List, int nFindCode)
        {
            // List.Find returns the first item whose ErrorCode matches, so with duplicate codes
            // the earliest one wins. It returns null when no item matches.
            return List.Find(delegate(CReturnCodeItem Item)
            {
                return Item.ErrorCode == nFindCode;
            });
        }
    }
}
