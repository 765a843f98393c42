/*
 * Holds the shared definitions for filter conditions: enums for the input data kind, the condition
 * method, the template data type and AND/OR joining, plus helpers that turn strings from template
 * and condition-value files into these enums. Method strings are matched against each
 * ECndAppMethod display name through CCommon.GetEnumMessage. Data-type strings are matched by
 * their position in DataTypeStrings, whose order must follow the values of ECndDataType.
 * ToEDataType collapses the thirteen template types into just the NUMBER, DATE and STRING kinds.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// フィルター条件の共通定義(データ型、指定方法、データ型の選択肢、演算子)
    /// </summary>
    public static class SCFilterCom
    {
        /// <summary>
        /// 入力コントロールから見たデータ種別
        /// </summary>
        public enum EDataType
        {
            STRING,
            NUMBER,
            /// <summary>符号付きの小数</summary>
            CHG_SQity,
            DATE,
            FURIGANA
        }

        /// <summary>
        /// 条件の指定方法(表示名はひな形・条件値ファイルに書かれる文字列)
        /// </summary>
        public enum ECndAppMethod
        {
            [EnumDisplayName("")]
            ECAM_NONE = 0,
            [EnumDisplayName(CFilterEngine.STR_RANGE_INPUT)]
            ECAM_RANGE_INPUT = 1,
            [EnumDisplayName(CFilterEngine.STR_RANGE_SELECT)]
            ECAM_RANGE_SELECT = 2,
            [EnumDisplayName(CFilterEngine.STR_ITEM_INPUT)]
            ECAM_ITEM_INPUT = 3,
            [EnumDisplayName(CFilterEngine.STR_ITEM_SELECT)]
            ECAM_ITEM_SELECT = 4,
        }

        /// <summary>
        /// ひな形のデータ型(CManagedNarrowCndTmp.STR_DATATYP_* と同じ並び)
        /// </summary>
        public enum ECndDataType
        {
            /// <summary>
            /// The explicit 0 with the members numbered on from it keeps each value equal to its
            /// index in DataTypeStrings; CDT_NOT_RANGE pairs with the null entry there.
            /// </summary>
            [EnumDisplayName("-")]
            CDT_NOT_RANGE = 0,
            [EnumDisplayName("文字列")]
            CDT_STR,
            [EnumDisplayName("数値")]
            CDT_NUM,
            [EnumDisplayName("日付(YYYY/MM/DD)")]
            CDT_DATE_YYYYMMDD_SLASH,
            [EnumDisplayName("日付(YYYY-MM-DD)")]
            CDT_DATE_YYYYMMDD_HYPHEN,
            [EnumDisplayName("日付(YYYYMMDD)")]
            CDT_DATE_YYYYMMDD_NONE,
            [EnumDisplayName("日付(YYYY/MM)")]
            CDT_DATE_YYYYMM_SLASH,
            [EnumDisplayName("日付(YYYY-MM)")]
            CDT_DATE_YYYYMM_HYPHEN,
            [EnumDisplayName("日付(YYYYMM)")]
            CDT_DATE_YYYYMM_NONE,
            [EnumDisplayName("会計年度")]
            CDT_DATE_FISCAL_GRGYEAR,
            [EnumDisplayName("半期")]
            CDT_DATE_HALFTERM,
            [EnumDisplayName("四半期")]
            CDT_DATE_QUARTERTERM,
            [EnumDisplayName("年月")]
            CDT_DATE_GRGYEAR_MONTH,
        }

        /// <summary>
        /// 次の条件との結合
        /// </summary>
        public enum EBoolOperator
        {
            [EnumDisplayName("")]
            EBOPE_NONE = 0,
            [EnumDisplayName("AND")]
            EBOPE_AND,
            [EnumDisplayName("OR")]
            EBOPE_OR,
        }

        /// <summary>
        /// ひな形のデータ型の文字列(ECndDataType の順)
        /// </summary>
        public static string[] DataTypeStrings
        {
            get
            {
                // A new array is built on each call; a type added to ECndDataType must be inserted
                // at the same position here, or ToEDataType maps strings to the wrong kind.
                return new string[] {
                    null,
                    CManagedNarrowCndTmp.STR_DATATYP_STR,
                    CManagedNarrowCndTmp.STR_DATATYP_NUM,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_SLASH,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_HYPHEN,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_NONE,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_SLASH,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_HYPHEN,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_NONE,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_FISCAL_GRGYEAR,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_HALFTERM,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_QUARTERTERM,
                    CManagedNarrowCndTmp.STR_DATATYP_DATE_GRGYEAR_MONTH,
                };
            }
        }

        /// <summary>
        /// 選択条件ファイル(マスターファイル)を指定できない指定方法か(選択肢を使う「選択」の方法だけが指定できる)
        /// </summary>
        public static bool MST_PFCSFL_IsNotInputtableMasterFilePath(ECndAppMethod enCndAppMethod)
        {
            // True for ECAM_NONE, ECAM_RANGE_INPUT and ECAM_ITEM_INPUT; only the two select
            // methods return false.
            return enCndAppMethod != ECndAppMethod.ECAM_RANGE_SELECT && enCndAppMethod != ECndAppMethod.ECAM_ITEM_SELECT;
        }

        /// <summary>
        /// フリガナのデータ種別か
        /// </summary>
        public static bool IsFurigana(EDataType enDataType)
        {
            return enDataType == EDataType.FURIGANA;
        }

        /// <summary>
        /// ひな形・条件値ファイルの指定方法の文字列から指定方法を求めます(不明は ECAM_NONE)。
        /// </summary>
        public static ECndAppMethod ToECndAppMethod(string strCndAppMethod)
        {
            foreach (ECndAppMethod en in Enum.GetValues(typeof(ECndAppMethod)))
            {
                // ECAM_NONE is skipped, so it comes back only as the fallback when no display name
                // matches. For example, a string equal to the display name of ECAM_ITEM_SELECT
                // returns that member.
                if (en != ECndAppMethod.ECAM_NONE && CCommon.GetEnumMessage(en, typeof(ECndAppMethod)) == strCndAppMethod)
                {
                    return en;
                }
            }
            return ECndAppMethod.ECAM_NONE;
        }

        /// <summary>
        /// ひな形のデータ型の文字列から入力コントロールのデータ種別を求めます。
        /// </summary>
        public static EDataType ToEDataType(string strDataType)
        {
            // IndexOf gives -1 for an unknown string and 0 for null, so both fall through to
            // STRING.
            int n = Array.IndexOf(DataTypeStrings, strDataType);
            if (n == (int)ECndDataType.CDT_NUM) return EDataType.NUMBER;
            // Indexes 3 to 8, the six YYYY date formats, give DATE; e.g. the YYYY-MM string sits
            // at index 7. Fiscal year, half term, quarter term and year-month (9 to 12) still map
            // to STRING, as does CDT_STR.
            if (n >= (int)ECndDataType.CDT_DATE_YYYYMMDD_SLASH && n <= (int)ECndDataType.CDT_DATE_YYYYMM_NONE) return EDataType.DATE;
            // CHG_SQity and FURIGANA are never produced by this conversion.
            return EDataType.STRING;
        }
    }

    /// <summary>
    /// ヘルプのトピック
    /// </summary>
    public enum EDanaeHelpTopics
    {
        EDHT_NARROWCNDTMP_PROP_FL_MENU = 15,
        EDHT_NARROWCNDTMP_PROP_FL = 44,
    }

    /// <summary>
    /// アイコンの大きさ(SHGetFileInfo のフラグ)
    /// </summary>
    public enum EIconSize : uint
    {
        /// <summary>
        /// The large-icon flag of SHGetFileInfo is zero, so this value adds no bits when combined
        /// with other flags.
        /// </summary>
        EIS_LARGE = 0x0,
        EIS_SMALL = 0x1,
    }
}
