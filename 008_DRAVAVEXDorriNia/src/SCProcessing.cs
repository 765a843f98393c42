/*
 * Provides shared helpers for cleansing formulas: operator and keyword constants, element-kind and
 * operator enums, a formula element record, and routines that scan formula text. GetString reads
 * one double-quoted literal. IndexOfString and ConvertItemName both use it to step over literals,
 * so symbols inside quotes are ignored. ConvertItemName rewrites RCn and SDn column references
 * into item names. IsNeedTargetColumnSelected says which process types need a target column, and
 * Debug_GetCExecuteInfo builds a fixed sample row for the self-tests.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{

    /// <summary>クリーニング該当処理クラス</summary>
    public static class SCProcessing
    {
        #region 定義値定義

        /// <summary>定義値「0」</summary>
        public const String STR_ZERO = "0";
        /// <summary>定義値「+」</summary>
        public const String STR_PLUS = "+";
        /// <summary>定義値「-」</summary>
        public const String STR_MINUS = "-";
        /// <summary>定義値「*」</summary>
        public const String STR_TIMES = "*";
        /// <summary>定義値「/」</summary>
        public const String STR_DIVID = "/";
        /// <summary>定義値「=」</summary>
        public const String STR_EQUAL = "=";
        /// <summary>定義値「&lt;」</summary>
        public const String STR_LESS = "<";
        /// <summary>定義値「&gt;」</summary>
        public const String STR_GREATER = ">";
        /// <summary>定義値「&lt;&gt;」</summary>
        public const String STR_NOT_EQUAL = "<>";
        /// <summary>定義値「&lt;=」</summary>
        public const String STR_LESS_THAN = "<=";
        /// <summary>定義値「&gt;=」</summary>
        public const String STR_GREATER_THAN = ">=";
        /// <summary>定義値「TRUE」</summary>
        public const String STR_TRUE = "TRUE";
        /// <summary>定義値「FALSE」</summary>
        public const String STR_FALSE = "FALSE";
        /// <summary>定義値「RC」</summary>
        public const String STR_RC_SYMBOL = "RC";
        /// <summary>定義値「SD」</summary>
        public const String STR_SD_SYMBOL = "SD";
        /// <summary>定義値「IF」</summary>
        public const String STR_IF_SYMBOL = "IF";

        public enum ECalculationType
        {
            STRING = 0,
            NUMBER,
            RC,
            SD,
            OPERATOR,
            COMPARE,
            IF,
            MYSELF,
        };

        public enum EOperator
        {
            PLUS = 0,
            MINUS,
            TIMES,
            DIVID,
            EQUAL,
            LESS,
            GREATER,
            NOT_EQUAL,
            LESS_THAN,
            GREATER_THAN,
            /// <summary>番兵（どの演算子よりも後ろ）。要素に設定されることはない</summary>
            LAST,
        };

        public enum ERetValue
        {
            SUCCESS = 0,
            FAILED,
            INVALID,
            NO_NUMERIC,
        };
        #endregion

        #region クリーニング式執行エレメント定義

        public class CElementInfo
        {
            public ECalculationType CalculationType = ECalculationType.STRING;
            public double           Value           = 0.0f;
            public Int32            Index           = 0;
            public EOperator        Operator        = EOperator.PLUS;
            public String           Calculation     = String.Empty;
            public bool             Minus           = false;
        };
        #endregion

        /// <summary>
        /// 文字列の取得：「"」で括られた文字列を抜き出す
        /// </summary>
        public static bool GetString(String OriginalString, Int32 nStartIndex, out Int32 nEndIndex, out String OutString)
        {
            bool fRetValue = false;

            OutString = String.Empty; nEndIndex = 0;

            Int32 nMaxLength = OriginalString.Length;

            // Fails at once when the start index is past the end or not on a quote, leaving
            // nEndIndex at 0 and OutString empty.
            if (nMaxLength <= nStartIndex || '"' != OriginalString[nStartIndex])
            {
                return fRetValue;
            }

            StringBuilder sbOutString = new StringBuilder();

            nEndIndex = nStartIndex + 1;

            // Copies characters up to the closing quote and turns each doubled quote into one. For
            // `"a""b"x` read from index 0, the result is a"b with nEndIndex 5, the closing quote.
            for (; nEndIndex < nMaxLength; nEndIndex++)
            {
                if ('"' == OriginalString[nEndIndex])
                {
                    if (nEndIndex + 1 < nMaxLength && '"' == OriginalString[nEndIndex + 1])
                    {
                        sbOutString.Append(OriginalString[nEndIndex]);
                        nEndIndex++;
                    }
                    else
                    {
                        fRetValue = true;
                        break;
                    }
                }
                else
                {
                    sbOutString.Append(OriginalString[nEndIndex]);
                }
            }

            // An unterminated literal returns false with an empty OutString and nEndIndex equal to
            // the string length.
            if (fRetValue)
            {
                OutString = sbOutString.ToString();
            }

            return fRetValue;
        }

        /// <summary>
        /// 検索文字列がはじめて出てくる場所の位置取得：ただしString文字列にあればそれは無視する。
        ///　ただし"SD1"などは"SD" とも見なす。
        /// </summary>
        public static Int32 IndexOfString(String OriginalString, String SearchString)
        {
            Int32 nRetValue = -1;

            Int32 nOriginalLength = OriginalString.Length;

            for (Int32 nIndex = 0; nIndex < nOriginalLength; nIndex++)
            {
                // A quoted literal is skipped as a whole by jumping to its closing quote; if the
                // quote is unterminated, only that one character is skipped.
                if ('"' == OriginalString[nIndex])
                {
                    Int32 nEndIndex; String OutString;
                    if (GetString(OriginalString, nIndex, out nEndIndex, out OutString))
                    {
                        nIndex = nEndIndex;
                    }
                    continue;
                }

                // The match ignores case, and a match followed by a digit is rejected so the scan
                // resumes after it. Searching "SD" in "SD1+sd" therefore skips index 0 and returns
                // 4.
                if (String.Compare(OriginalString, nIndex, SearchString, 0, SearchString.Length, true) == 0)
                {
                    if (nIndex + SearchString.Length == OriginalString.Length || (false == Char.IsDigit(OriginalString[nIndex + SearchString.Length])))
                    {
                        nRetValue = nIndex; break;
                    }
                    nIndex += SearchString.Length;
                }
            }

            // Returns -1 when no position qualifies.
            return nRetValue;
        }

        /// <summary>
        /// Rewrites column references for display: RCn becomes the n-th source item name and SDn
        /// the n-th created item name, both counted from 1. Quoted literals and all other
        /// characters are copied as they are. Unlike in IndexOfString, the symbols are matched
        /// case-sensitively here.
        /// </summary>
        public static string ConvertItemName(string FormulaString, List<string> SourceDataItemNameArray, List<string> CreateDataItemNameArray, int nProcessCount)
        {
            StringBuilder sbConvertedString = new StringBuilder();

            for (Int32 nIndex = 0; nIndex < FormulaString.Length; nIndex++)
            {
                // 置き換え対象文字列
                bool fIsRC_SYMBOL = false;
                bool fIsSD_SYMBOL = false;

                // 文字列判定
                if ('"' == FormulaString[nIndex])
                {
                    Int32 nEndIndex; String OutString;
                    if (GetString(FormulaString, nIndex, out nEndIndex, out OutString))
                    {
                        // The literal is copied with its quotes and doubled quotes intact, so no
                        // names are substituted inside it.
                        sbConvertedString.Append(FormulaString.Substring(nIndex, nEndIndex - nIndex + 1));
                        nIndex = nEndIndex;
                    }
                    continue;
                }

                // 基ファイル値文字列かどうか？
                if (String.Compare(FormulaString, nIndex, SCProcessing.STR_RC_SYMBOL, 0, SCProcessing.STR_RC_SYMBOL.Length) == 0)
                {
                    nIndex += SCProcessing.STR_RC_SYMBOL.Length;
                    fIsRC_SYMBOL = true;
                }
                else
                if (String.Compare(FormulaString, nIndex, SCProcessing.STR_SD_SYMBOL, 0, SCProcessing.STR_SD_SYMBOL.Length) == 0)
                {
                    nIndex += SCProcessing.STR_SD_SYMBOL.Length;
                    fIsSD_SYMBOL = true;
                }
                else
                {
                    sbConvertedString.Append(FormulaString[nIndex]);
                    continue;
                }

                // Collects the digits after the symbol; nIndex then steps back one so the outer
                // loop's increment lands on the first non-digit.
                StringBuilder builder = new StringBuilder();

                // 列の取得
                for (; nIndex < FormulaString.Length; nIndex++)
                {
                    if (Char.IsDigit(FormulaString[nIndex]))
                    {
                        builder.Append(FormulaString[nIndex]);
                        continue;
                    }
                    break;
                }

                // 次の文字列を読むために一つ戻る
                nIndex--;

                // 数字がなければ置き換えない
                if (0 < builder.Length)
                {
                    Int32 nColumn = Int32.Parse(builder.ToString());

                    // 0番目の場合
                    if (nColumn == 0 && fIsSD_SYMBOL && nProcessCount != 0)
                    {
                        sbConvertedString.Append("作成中の列");
                    }
                    else
                    if (true == fIsRC_SYMBOL && 0 < nColumn && nColumn < (SourceDataItemNameArray.Count + 1))
                    {
                        sbConvertedString.Append(SourceDataItemNameArray[nColumn - 1]);
                        continue;
                    }
                    else
                    if (true == fIsSD_SYMBOL && 0 < nColumn && nColumn < (CreateDataItemNameArray.Count + 1))
                    {
                        sbConvertedString.Append(CreateDataItemNameArray[nColumn - 1]);
                    }
                    else
                    {
                        // A number outside the name list, or RC0, is written back unchanged as the
                        // symbol plus its digits; "RC9" with two source names stays "RC9".
                        if (true == fIsRC_SYMBOL)
                        {
                            sbConvertedString.Append(STR_RC_SYMBOL);
                        }
                        else if (true == fIsSD_SYMBOL)
                        {
                            sbConvertedString.Append(STR_SD_SYMBOL);
                        }
                        sbConvertedString.Append(builder);
                    }
                }
                else
                {
                    // A symbol with no digits after it, as in "RC+1", is kept as the bare symbol.
                    if (true == fIsRC_SYMBOL)
                    {
                        sbConvertedString.Append(STR_RC_SYMBOL);
                    }
                    else if (true == fIsSD_SYMBOL)
                    {
                        sbConvertedString.Append(STR_SD_SYMBOL);
                    }
                }
            }

            return sbConvertedString.ToString();
        }

        /// <summary>
        /// 引数で指定された種別の処理で対象列の指定を行うかどうか？
        /// </summary>
        /// <param name="eProcessType">処理種別</param>
        /// <returns>対象列の指定を行うかどうか？</returns>
        public static bool IsNeedTargetColumnSelected(SCDefine.EProcessType eProcessType)
        {
            // The result is true only for CLEANSING, QUOTE, RANK, PERIOD and REPLACE; COMBINE,
            // ASSIST and any other type give false.
            bool fRetValue  = false;

            switch (eProcessType)
            {
                case SCDefine.EProcessType.CLEANSING:
                case SCDefine.EProcessType.QUOTE:
                case SCDefine.EProcessType.RANK:
                case SCDefine.EProcessType.PERIOD:
                case SCDefine.EProcessType.REPLACE:
                    fRetValue = true;
                    break;

                case SCDefine.EProcessType.COMBINE:
                case SCDefine.EProcessType.ASSIST:
                    break;
            }


            return fRetValue;

        }

        public static CExecuteInfo Debug_GetCExecuteInfo()
        {
            // A list holding 1 through 10 is passed to CExecuteInfo together with default job
            // settings.
            List<uint> SortArray = new List<uint>();
            for (int nColumn = 0; nColumn < 10; nColumn++)
            {
                SortArray.Add((uint)(nColumn + 1));
            }


            CExecuteInfo cExecuteInfo = new CExecuteInfo(new CDataCleaningInfo(), SortArray);
   

            // Adds eleven sample values: index 0 is a date, and index 10 is the time "12:34:21"
            // that CTimeItem's tests convert.
            cExecuteInfo.ResouceColumn.Add("2007/04/01");
            cExecuteInfo.ResouceColumn.Add("T002");
            cExecuteInfo.ResouceColumn.Add("横浜");
            cExecuteInfo.ResouceColumn.Add("ＰＣ");
            cExecuteInfo.ResouceColumn.Add("ノートパソコン");
            cExecuteInfo.ResouceColumn.Add("Ｐ電子工業");
            cExecuteInfo.ResouceColumn.Add("PWB 4050C");
            cExecuteInfo.ResouceColumn.Add("7");
            cExecuteInfo.ResouceColumn.Add("2254000");
            cExecuteInfo.ResouceColumn.Add("294000");
            cExecuteInfo.ResouceColumn.Add("12:34:21");

            // The created-column array repeats the same eleven values, so SOURCE and CREATOR
            // lookups return matching strings.
            cExecuteInfo.CreateColumn = new String[] {"2007/04/01","T002","横浜","ＰＣ","ノートパソコン","Ｐ電子工業","PWB 4050C","7","2254000","294000","12:34:21"};

            return cExecuteInfo;
        }

    }
}
