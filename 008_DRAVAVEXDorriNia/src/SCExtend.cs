/*
 * Extension methods that translate between combo box selection indexes and the enum settings held
 * in SCDefine and DayOfWeek, and that turn a weekday or a processing object into a Japanese
 * display string. Each setting has a pair of methods: an int-to-enum method for reading a selected
 * index and a ToComboBoxIndex overload for turning a stored enum back into an index. The two
 * halves of each pair must list the same order, or a value saved from one index comes back
 * selected at another. No state is shared, so the methods can be called in any order.
 */
using System;

namespace DRAVAVEX
{
  namespace DorriNia
  {
    /// <summary>
    /// Extend
    /// </summary>
    public static class SCExtend
    {
      #region Trim

      /// <summary>
      /// Trim convert
      /// </summary>
      /// <param name="nSelectIndex"></param>
      /// <returns></returns>
      public static SCDefine.ETrim ToTrim(this int nSelectIndex)
      {

        // NONE is both the starting value and the result for index 0, so -1 (no selection) and any
        // index above 4 also come back as NONE instead of throwing.
        SCDefine.ETrim eTrim = SCDefine.ETrim.NONE;

        // The case order must match the order of items in the trim combo box, because index n is
        // read as the nth entry: for example, index 3 gives FRONT_BACK.
        switch (nSelectIndex)
        {

          case 0: eTrim = SCDefine.ETrim.NONE; break;
          case 1: eTrim = SCDefine.ETrim.FRONT; break;
          case 2: eTrim = SCDefine.ETrim.BACK; break;
          case 3: eTrim = SCDefine.ETrim.FRONT_BACK; break;
          case 4: eTrim = SCDefine.ETrim.ALL; break;
        }

        return eTrim;
      }

      /// <summary>
      /// Trim convert
      /// </summary>
      /// <param name="eTrim"></param>
      /// <returns></returns>
      public static int ToComboBoxIndex(this SCDefine.ETrim eTrim)
      {

        // An ETrim value outside the five listed cases, such as a cast integer, leaves this at 0
        // and so selects the NONE entry.
        int nSelectIndex = 0;

        switch (eTrim)
        {

          case SCDefine.ETrim.NONE: nSelectIndex = 0;break;
          case SCDefine.ETrim.FRONT: nSelectIndex = 1; break;
          case SCDefine.ETrim.BACK: nSelectIndex = 2; break;
          case SCDefine.ETrim.FRONT_BACK: nSelectIndex = 3; break;
          case SCDefine.ETrim.ALL: nSelectIndex = 4; break;
        }

        // Round trip example: 2.ToTrim() gives BACK, and BACK.ToComboBoxIndex() gives 2 again.
        return nSelectIndex;
      }
      #endregion
      #region 文字変換

      /// <summary>
      /// 文字変換
      /// </summary>
      /// <param name="nSelectIndex"></param>
      /// <returns></returns>
      public static SCDefine.ECharConvert ToCharConvert(this int nSelectIndex)
      {

        // Indexes other than 1 and 2 map to NONE, so an empty selection of -1 means no character
        // conversion.
        SCDefine.ECharConvert eCharConvert = SCDefine.ECharConvert.NONE;

        switch (nSelectIndex)
        {

          case 0: eCharConvert = SCDefine.ECharConvert.NONE; break;
          case 1: eCharConvert = SCDefine.ECharConvert.FULL; break;
          case 2: eCharConvert = SCDefine.ECharConvert.HALF; break;
        }

        return eCharConvert;
      }

      /// <summary>
      /// Name of the 文字変換 comboBox index
      /// </summary>
      /// <param name="eCharConvert"></param>
      /// <returns></returns>
      public static int ToComboBoxIndex(this SCDefine.ECharConvert eCharConvert)
      {

        // This is the inverse of ToCharConvert; FULL maps to 1 and HALF maps to 2, and any
        // unlisted value falls back to 0.
        int nSelectIndex = 0;

        switch (eCharConvert)
        {

          case SCDefine.ECharConvert.NONE: nSelectIndex = 0; break;
          case SCDefine.ECharConvert.FULL: nSelectIndex = 1; break;
          case SCDefine.ECharConvert.HALF: nSelectIndex = 2; break;
        }

        return nSelectIndex;
      }
      #endregion
      #region 日本語変換

      /// <summary>
      /// 日本語変換
      /// </summary>
      /// <param name="nSelectIndex"></param>
      /// <returns></returns>
      public static SCDefine.EAngularJapaneseConvert ToAngularJapaneseConvert(this int nSelectIndex)
      {

        // Indexes outside 1 and 2 default to NONE, so no HIRAGANA or KATAKANA conversion is
        // applied unless one is explicitly selected.
        SCDefine.EAngularJapaneseConvert eAngularJapaneseConvert = SCDefine.EAngularJapaneseConvert.NONE;

        switch (nSelectIndex)
        {

          case 0: eAngularJapaneseConvert = SCDefine.EAngularJapaneseConvert.NONE; break;
          case 1: eAngularJapaneseConvert = SCDefine.EAngularJapaneseConvert.HIRAGANA; break;
          case 2: eAngularJapaneseConvert = SCDefine.EAngularJapaneseConvert.KATAKANA; break;
        }

        return eAngularJapaneseConvert;
      }

      /// <summary>
      /// Name of the 日本語変換 comboBox index
      /// </summary>
      /// <param name="eAngularJapaneseConvert"></param>
      /// <returns></returns>
      public static int ToComboBoxIndex(this SCDefine.EAngularJapaneseConvert eAngularJapaneseConvert)
      {

        // This keeps the same order as ToAngularJapaneseConvert, so KATAKANA maps to 2 and becomes
        // KATAKANA again when read back.
        int nSelectIndex = 0;

        switch (eAngularJapaneseConvert)
        {

          case SCDefine.EAngularJapaneseConvert.NONE: nSelectIndex = 0; break;
          case SCDefine.EAngularJapaneseConvert.HIRAGANA: nSelectIndex = 1; break;
          case SCDefine.EAngularJapaneseConvert.KATAKANA: nSelectIndex = 2; break;
        }

        return nSelectIndex;
      }
      #endregion
      #region 英字変換

      /// <summary>
      /// 英字変換
      /// </summary>
      /// <param name="nSelectIndex"></param>
      /// <returns></returns>
      public static SCDefine.ELetterConvert ToLetterConvert(this int nSelectIndex)
      {

        // An unknown index becomes NONE rather than UPPER or LOWER, which leaves letter case
        // unchanged.
        SCDefine.ELetterConvert eLetterConvert = SCDefine.ELetterConvert.NONE;

        switch (nSelectIndex)
        {

          case 0: eLetterConvert = SCDefine.ELetterConvert.NONE; break;
          case 1: eLetterConvert = SCDefine.ELetterConvert.UPPER; break;
          case 2: eLetterConvert = SCDefine.ELetterConvert.LOWER; break;
        }

        return eLetterConvert;
      }

      /// <summary>
      /// Name of the 英字変換 comboBox index
      /// </summary>
      /// <param name="eLetterConvert"></param>
      /// <returns></returns>
      public static int ToComboBoxIndex(this SCDefine.ELetterConvert eLetterConvert)
      {

        // An unlisted ELetterConvert value gives 0, which is the NONE entry in the combo box.
        int nSelectIndex = 0;

        switch (eLetterConvert)
        {

          case SCDefine.ELetterConvert.NONE: nSelectIndex = 0; break;
          case SCDefine.ELetterConvert.UPPER: nSelectIndex = 1; break;
          case SCDefine.ELetterConvert.LOWER: nSelectIndex = 2; break;
        }

        return nSelectIndex;
      }
      #endregion
      #region 挿入位置

      /// <summary>
      /// 挿入位置
      /// </summary>
      /// <param name="nSelectIndex"></param>
      /// <returns></returns>
      public static SCDefine.EInsertPosition ToInsertPosition(this int nSelectIndex)
      {

        // This enum has no NONE member, so FRONT is the fallback: any index other than 1,
        // including -1, gives FRONT.
        SCDefine.EInsertPosition eInsertPosition = SCDefine.EInsertPosition.FRONT;

        switch (nSelectIndex)
        {

          case 0: eInsertPosition = SCDefine.EInsertPosition.FRONT; break;
          case 1: eInsertPosition = SCDefine.EInsertPosition.BACK; break;
        }

        return eInsertPosition;
      }

      /// <summary>
      /// Name of the 挿入位置 comboBox index
      /// </summary>
      /// <param name="eInsertPosition"></param>
      /// <returns></returns>
      public static int ToComboBoxIndex(this SCDefine.EInsertPosition eInsertPosition)
      {

        // This is the inverse of ToInsertPosition: FRONT maps to 0, BACK maps to 1, and anything
        // else selects the first entry.
        int nSelectIndex = 0;

        switch (eInsertPosition)
        {

          case SCDefine.EInsertPosition.FRONT: nSelectIndex = 0; break;
          case SCDefine.EInsertPosition.BACK: nSelectIndex = 1; break;
        }

        return nSelectIndex;
      }
      #endregion
      #region 週開始日
      /// <summary>
      /// 週開始日選択index変換
      /// </summary>
      /// <param name="nSelectIndex"></param>
      /// <returns></returns>
      public static DayOfWeek ToStartWeek(this int nSelectIndex)
      {

        // Only Sunday and Monday can be chosen as the week start; every other index, including -1,
        // gives Sunday.
        DayOfWeek eDayOfWeek = DayOfWeek.Sunday;

        switch (nSelectIndex)
        {

          case 0: eDayOfWeek = DayOfWeek.Sunday; break;
          case 1: eDayOfWeek = DayOfWeek.Monday; break;
        }

        return eDayOfWeek;
      }

      /// <summary>
      /// 週開始日選択index変換
      /// </summary>
      /// <param name="eDayOfWeek"></param>
      /// <returns></returns>
      public static int ToComboBoxIndex(this DayOfWeek eDayOfWeek)
      {

        // Tuesday through Saturday are not in the combo box, so they map to 0 and are shown as
        // Sunday. A stored start day other than Monday therefore reads back as Sunday.
        int nSelectIndex = 0;

        switch (eDayOfWeek)
        {

          case DayOfWeek.Sunday: nSelectIndex = 0; break;
          case DayOfWeek.Monday: nSelectIndex = 1; break;
        }

        return nSelectIndex;
      }
      #endregion
      #region 日本語の曜日
      /// <summary>
      /// 日本語の曜日取得
      /// </summary>
      /// <param name="eDayOfWeek"></param>
      /// <returns></returns>
      public static string ToJapaneseDay(this DayOfWeek eDayOfWeek)
      {

        // The default stays an empty string for an integer cast to DayOfWeek outside 0 to 6.
        string strDay = string.Empty;

        switch (eDayOfWeek)
        {

          case DayOfWeek.Sunday: strDay = "日曜日"; break;
          case DayOfWeek.Monday: strDay = "月曜日"; break;
          case DayOfWeek.Tuesday: strDay = "火曜日"; break;
          case DayOfWeek.Wednesday: strDay = "水曜日"; break;
          case DayOfWeek.Thursday: strDay = "木曜日"; break;
          case DayOfWeek.Friday: strDay = "金曜日"; break;
          case DayOfWeek.Saturday: strDay = "土曜日"; break;
        }

        // Each of the seven standard DayOfWeek members maps to its own Japanese weekday name.
        return strDay;
      }
      #endregion
      #region プロセス名

      /// <summary>
      /// プロセス名取得
      /// </summary>
      /// <returns></returns>
      public static string ToProcessingName(this VCProcessing vCProcessing)
      {

        // Process types not listed below return an empty string.
        string strProcessingName = string.Empty;

        // This reads ProcessType before any cast, so a null vCProcessing throws here.
        switch (vCProcessing.ProcessType)
        {

          case SCDefine.EProcessType.CLEANSING:
            // This uses an "as" cast, so it depends on ProcessType CLEANSING being reported only
            // by CCleansing instances. Otherwise cProc is null, and reading GetProcessingName on
            // the next line throws.
            CCleansing cProc = vCProcessing as CCleansing;

            strProcessingName = "クレンジング";

            // The cleansing label is extended with the instance's own processing name, so
            // different cleansing settings get different display strings. Every other type gets a
            // fixed label.
            strProcessingName += cProc.GetProcessingName;
            break;
          
          // The three calculation types share the same prefix and differ only in the parenthesized
          // kind of calculation.
          case SCDefine.EProcessType.NUMERIC_CALCULATION: strProcessingName = "計算式(数値計算)"; break;
          case SCDefine.EProcessType.DATE_CALCULATION: strProcessingName = "計算式(日付計算)"; break;
          case SCDefine.EProcessType.TIME_CALCULATION: strProcessingName = "計算式(時間計算)"; break;
          case SCDefine.EProcessType.QUOTE: strProcessingName = "引用"; break;
          case SCDefine.EProcessType.COMBINE: strProcessingName = "項目結合"; break;
          case SCDefine.EProcessType.ASSIST: strProcessingName = "補助項目設定"; break;
          case SCDefine.EProcessType.RANK: strProcessingName = "ランク設定"; break;
          case SCDefine.EProcessType.PERIOD: strProcessingName = "期間設定"; break;
          case SCDefine.EProcessType.REPLACE: strProcessingName = "データ置換設定"; break;
        }

        // The returned label is meant for display and is not a key, because the cleansing entry
        // changes with the instance.
        return strProcessingName;
      }
      #endregion
    }
  }
}
