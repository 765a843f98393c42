using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 置換情報を保持する構造体
    /// </summary>
    public class SCSearchCommon
    {
        /// <summary>
        /// 検索方向
        /// </summary>
        public enum EDirect
        {
            /// <summary>
            /// 上向き
            /// </summary>
            UP,
            /// <summary>
            /// 下向き
            /// </summary>
            DOWN
        }
        
        /// <summary>
        /// 検索性質の定数
        /// </summary>
        public enum EMatch
        {
            /// <summary>
            /// すべて
            /// </summary>
            All,
            /// <summary>
            /// 一部
            /// </summary>
            PART,

        };

        /// <summary>
        /// 大文字小文字の区別性質
        /// </summary>
        public enum EUpperLowerCase
        {
            /// <summary>
            /// Ignore means case is not compared when matching. Distinct means the search word must
            /// match case exactly.
            /// </summary>
            IGNORE,
            DISTINCT
        };

        /// <summary>
        /// 置換情報の構造体
        /// </summary>
        public struct SReplaceInfo
        {
            /// <summary>
            /// 検索ワード
            /// </summary>
            public String SearchWord;
            /// <summary>
            /// 置換ワード
            /// </summary>
            public String ReplaceWord;
            /// <summary>
            /// 検索性質
            /// </summary>
            public EMatch eMatch;
            /// <summary>
            /// 検索方向
            /// </summary>
            public EDirect eDirect;
            /// <summary>
            /// 大文字小文字の区別性質
            /// </summary>
            public EUpperLowerCase eUpperLowerCase;
            /// <summary>
            /// 置換開始点
            /// </summary>
            public int nStartPos;
        };

        /// <summary>
        /// 置換件数を示すメッセージのフォーマット
        /// </summary>
        public const String MSG_REPLACE_COUNT_FORMAT = "{0}件の置換を完了しました。";
    }
}
