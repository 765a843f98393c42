/*
 * Reads a cleansing settings file in INI form and turns it into a CDataProcessingInfo that holds
 * one CColumnData per created column, each with its processing steps, plus the list of output
 * columns in order. ConvertDataProcessingInfo is the only public entry. It checks that the file
 * named by SpecFilePath exists, reads the Head section into the caller's CDataCleaningInfo, reads
 * each Data### section with its numbered Data###_## step sections, and finally reads the 並び順の設定
 * section. The column count from Head sets how many Data sections are read. Each column's
 * zero-based position is passed down as a create index, which splits column numbers into earlier
 * created columns and source file columns. Numeric settings read with TryParse that fail to parse
 * are skipped and leave the new object's defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// -------------------------------------------------------------------------------
    /// <summary>
    ///     クレンジング設定ファイルを読み込み、データ加工情報に変換する機能クラス。
    /// </summary>
    /// -------------------------------------------------------------------------------
    public class CConvertCleansingFile
    {
        #region クレンジングのキー文字
        // 「クレンジングの種類」文字列
        private const string ST_EXISTINGEDIT = "クレンジング";
        /// <summary>
        /// These type names are compared with the 処理の種類NN values by a plain string switch in
        /// GetCleasingTypeInfo, so they must match the file text character for character,
        /// parentheses included.
        /// </summary>
        private const string ST_CALEQUATION = "計算式(数値計算)";
        private const string ST_DATECALCULATION = "計算式(日付計算)";
        private const string ST_TIMECALCULATION = "計算式(時間計算)";
        /// <summary>
        /// Besides choosing the split reader, this text is compared with every unmatched value in a
        /// Data### section, and a match marks the whole column as a split column for target-column
        /// mapping.
        /// </summary>
        private const string ST_ITEMDIVISION = "項目分割";
        private const string ST_ITEMCOMBINE = "項目結合";
        private const string ST_RANKSET = "ランク設定";
        private const string ST_EXTRSWORD = "補助項目設定";
        private const string ST_PERIODSET = "期間設定";
        private const string ST_DATAREPLACE = "データ置換設定";
        /// <summary>
        /// GetCleasingTypeInfo has no case for this type, so a step of this type returns false
        /// there and is not added to its column.
        /// </summary>
        private const string ST_EXISTINGCOLADD = "既存列の追加";

        // クレンジング設定ファイルのセクション名
        private const string CLE_SEC_HEAD = "Head";
        /// <summary>
        /// Also the prefix of the per-column section names: Data001 for the first column, and
        /// Data001_01, Data001_02 and so on for its processing steps.
        /// </summary>
        private const string CLE_SEC_DATA = "Data";
        /// <summary>
        /// Holds the output count and one numbered entry per output position; GetOutputInfo reads
        /// it last.
        /// </summary>
        private const string CLE_SEC_ORDER = "並び順の設定";

        // クレンジング設定ファイルのキー名 セクション：Head
        private const string CLE_KEY_INT_HEAD01 = "作成列数";
        /// <summary>
        /// Codes 0 to 5 select SHIFT_JIS, JIS, EUC, UTF8, UTF16_BE or UTF16_LE; any other number
        /// leaves EncodeType as it was.
        /// </summary>
        private const string CLE_KEY_INT_HEAD02 = "文字コード変換";
        /// <summary>
        /// Codes 0 to 2 select CRLF, LF or CR; other numbers leave NewLineCode unchanged.
        /// </summary>
        private const string CLE_KEY_INT_HEAD03 = "改行コード最適化";
        /// <summary>
        /// Codes 0 to 2 select ORDER, ADD or NONE; other numbers leave ItemHeaderType unchanged.
        /// </summary>
        private const string CLE_KEY_INT_HEAD04 = "項目名称行の取り扱い";
        /// <summary>
        /// Stored with one added as ItemHeaderRowNo, so a file value of 0 becomes 1 and 2 becomes
        /// 3.
        /// </summary>
        private const string CLE_KEY_INT_HEAD05 = "行数";

        // クレンジング設定ファイルのキー名 セクション：Data
        private const string CLE_KEY_STR_COL01 = "項目名称";
        /// <summary>
        /// Number of processing steps in the column; step keys and step sections are numbered 01 up
        /// to this count, and a value that does not parse means no steps are read.
        /// </summary>
        private const string CLE_KEY_INT_COL01 = "処理の数";
        /// <summary>
        /// The step keys actually read carry a two-digit suffix, such as 処理の種類01, and the second
        /// GetCleaningInfo builds them from its own format string.
        /// </summary>
        private const string CLE_KEY_INT_COL02 = "処理の種類";
        private const string CLE_KEY_INT_COL03 = "項目名称の長さ";

        // セクション名：クレンジングの種類
        // クレンジングの種類 キー名
        private const string CLE_KEY_INT_EXISTINGEDIT01 = "対象項目列";
        private const string CLE_KEY_INT_EXISTINGEDIT02 = "無効データの排除";
        private const string CLE_KEY_INT_EXISTINGEDIT03 = "トリミング設定";
        private const string CLE_KEY_INT_EXISTINGEDIT04 = "ひらがな/カタカナ変換";
        private const string CLE_KEY_INT_EXISTINGEDIT05 = "全角/半角変換";
        private const string CLE_KEY_INT_EXISTINGEDIT06 = "大文字/小文字変換";
        /// <summary>
        /// 0 to 21 are read as numeric date formats; any other number is kept as a combo box index
        /// for a date-type item.
        /// </summary>
        private const string CLE_KEY_INT_EXISTINGEDIT07 = "日付形式1";
        /// <summary>
        /// Cast straight to EDateType without a range check.
        /// </summary>
        private const string CLE_KEY_INT_EXISTINGEDIT08 = "日付形式2";
        private const string CLE_KEY_INT_EXISTINGEDIT09 = "区切り文字の付加";
        private const string CLE_KEY_INT_EXISTINGEDIT10 = "日付データの変換";
        private const string CLE_KEY_INT_EXISTINGEDIT11 = "桁合わせ";
        /// <summary>
        /// Stored as read, without a range check.
        /// </summary>
        private const string CLE_KEY_INT_EXISTINGEDIT12 = "桁数";
        private const string CLE_KEY_INT_EXISTINGEDIT13 = "追加する方向";
        private const string CLE_KEY_INT_EXISTINGEDIT14 = "追加する文字";
        /// <summary>
        /// Loses one pair of surrounding double quotes before it is stored.
        /// </summary>
        private const string CLE_KEY_STR_EXISTINGEDIT01 = "無効データ";
        /// <summary>
        /// Only the first character left after quote removal is used as the fill character.
        /// </summary>
        private const string CLE_KEY_STR_EXISTINGEDIT02 = "追加文字";

        // セクション名：クレンジングの種類_数値計算
        // クレンジングの種類 キー名 計算式(数値計算)
        private const string CLE_KEY_STR_CALEQUATION01 = "計算式";

        // クレンジングの種類 キー名 共通
        private const string CLE_KEY_INT_CALEQUATION01 = "計算できない時"; // CLE_KEY_INT_DATECALCULATION08,CLE_KEY_INT_TIMECALCULATION04同じキー

        // セクション名：クレンジングの種類_日付計算
        // クレンジングの種類 キー名 計算式(日付計算)
        private const string CLE_KEY_INT_DATECALCULATION01 = "項目A";
        /// <summary>
        /// 0 marks the item as a date; any other number marks it as numeric only.
        /// </summary>
        private const string CLE_KEY_INT_DATECALCULATION02 = "数値のみの形式(A)";
        /// <summary>
        /// Only 0 to 11 are accepted here, a narrower range than the 0 to 21 the cleansing and
        /// period readers allow; other numbers leave NumericType unchanged.
        /// </summary>
        private const string CLE_KEY_INT_DATECALCULATION03 = "日付形式(A)";
        private const string CLE_KEY_INT_DATECALCULATION04 = "項目B";
        private const string CLE_KEY_INT_DATECALCULATION05 = "数値のみの形式(B)";
        private const string CLE_KEY_INT_DATECALCULATION06 = "日付形式(B)";
        /// <summary>
        /// 0 selects ZERO and any other number ONE.
        /// </summary>
        private const string CLE_KEY_INT_DATECALCULATION07 = "同日の計算";
        /// <summary>
        /// Same key text as the numeric and time calculation keys; 0 selects NULL output and any
        /// other number ZERO.
        /// </summary>
        private const string CLE_KEY_INT_DATECALCULATION08 = "計算できない時";

        // セクション名：クレンジングの種類_時間計算
        // クレンジングの種類 キー名 計算式(時間計算)
        private const string CLE_KEY_INT_TIMECALCULATION01 = "項目A";
        private const string CLE_KEY_INT_TIMECALCULATION02 = "項目B";
        /// <summary>
        /// Codes 0 to 3 select hours:minutes:seconds, hours only, minutes only or seconds only;
        /// other numbers leave TimeFormat unchanged.
        /// </summary>
        private const string CLE_KEY_INT_TIMECALCULATION03 = "計算結果形式";
        private const string CLE_KEY_INT_TIMECALCULATION04 = "計算できない時";

        // セクション名：クレンジングの種類_項目結合
        // クレンジングの種類 キー名 項目結合
        private const string CLE_KEY_STR_ITEMCOMBINE01 = "結合内容";

        // セクション名：クレンジングの種類_項目分割
        // クレンジングの種類 キー名 項目分割
        private const string CLE_KEY_INT_ITEMDIVISION01 = "対象項目列";
        /// <summary>
        /// 0 splits by digit counts; any other number splits by delimiter characters.
        /// </summary>
        private const string CLE_KEY_INT_ITEMDIVISION02 = "分割の種類";
        /// <summary>
        /// 0 puts a split double-byte character in the front part, any other number in the back
        /// part.
        /// </summary>
        private const string CLE_KEY_INT_ITEMDIVISION03 = "2バイト文字を分割した場合";
        /// <summary>
        /// When the value is 1, a comma is put at the front of the delimiter list, because a comma
        /// cannot be written inside the comma-separated 区切り文字 value itself.
        /// </summary>
        private const string CLE_KEY_INT_ITEMDIVISION04 = "カンマを区切り文字にする";
        /// <summary>
        /// Stored with two added as DividString.DividCount.
        /// </summary>
        private const string CLE_KEY_INT_ITEMDIVISION05 = "分割後の列数";
        private const string CLE_KEY_INT_ITEMDIVISION06 = "分割文字の対応";
        /// <summary>
        /// 分割設定の始まりの列 and 現在の列 are subtracted to give how many outputs of the same split come
        /// before the current one; both the target mapping and the split reader use that
        /// difference.
        /// </summary>
        private const string CLE_KEY_INT_ITEMDIVISION07 = "分割設定の始まりの列";
        private const string CLE_KEY_INT_ITEMDIVISION08 = "現在の列";
        /// <summary>
        /// Comma-separated widths, such as 3,4,5, parsed with int.Parse when splitting by digits,
        /// so every entry must be an integer.
        /// </summary>
        private const string CLE_KEY_STR_ITEMDIVISION01 = "分割する桁数";
        /// <summary>
        /// Comma-separated delimiters, optionally wrapped in double quotes; empty entries are
        /// dropped before use.
        /// </summary>
        private const string CLE_KEY_STR_ITEMDIVISION02 = "区切り文字";

        // セクション名：クレンジングの種類_補助項目設定
        // クレンジングの種類 キー名 補助項目設定
        private const string CLE_KEY_INT_EXTRSWORD01 = "補助項目の種類";
        private const string CLE_KEY_STR_EXTRSWORD01 = "書き込みデータ";

        // セクション名：クレンジングの種類_期間設定
        // クレンジングの種類 キー名 期間設定
        private const string CLE_KEY_INT_PERIODSET01 = "対象項目列";
        private const string CLE_KEY_INT_PERIODSET02 = "数値のみの形式";
        /// <summary>
        /// Only 0 to 21 are accepted; other numbers leave NumericType unchanged.
        /// </summary>
        private const string CLE_KEY_INT_PERIODSET03 = "日付形式";
        /// <summary>
        /// Only 0 to 9 are accepted and cast to EPeriodType.
        /// </summary>
        private const string CLE_KEY_INT_PERIODSET04 = "期間の種類";
        /// <summary>
        /// A value of 0 is read as month 4.
        /// </summary>
        private const string CLE_KEY_INT_PERIODSET05 = "年度開始月";
        /// <summary>
        /// A value of 0 is read as CPeriod.MONTH_LAST_DAY.
        /// </summary>
        private const string CLE_KEY_INT_PERIODSET06 = "締め日";
        private const string CLE_KEY_INT_PERIODSET07 = "週形式";
        private const string CLE_KEY_INT_PERIODSET08 = "開始曜日";
        private const string CLE_KEY_INT_PERIODSET09 = "開始週";
        private const string CLE_KEY_INT_PERIODSET10 = "締め日の反映";

        // セクション名：クレンジングの種類_ランク設定
        // クレンジングの種類 キー名 ランク設定
        private const string CLE_KEY_INT_RANKSET01 = "対象項目列";
        /// <summary>
        /// 0 selects automatic ranking; any other number selects manual ranking.
        /// </summary>
        private const string CLE_KEY_INT_RANKSET02 = "ランク設定の種類";
        private const string CLE_KEY_INT_RANKSET03 = "未満の項目を加える";
        private const string CLE_KEY_INT_RANKSET04 = "以上の項目を加える";
        private const string CLE_KEY_INT_RANKSET05 = "分割数";
        /// <summary>
        /// Number of numbered rank entries to read after the key loop; each needs ランク名称NN, FromNN
        /// and ToNN.
        /// </summary>
        private const string CLE_KEY_INT_RANKSET06 = "ランク数";
        /// <summary>
        /// Parsed as double, so a decimal value is accepted.
        /// </summary>
        private const string CLE_KEY_STR_RANKSET01 = "最小値";
        private const string CLE_KEY_STR_RANKSET02 = "最大値";
        private const string CLE_KEY_STR_RANKSET03 = "ランク名称"; // CLE_KEY_STR_RANKSET03 + 2桁の数字
        /// <summary>
        /// An empty value is read as NaN; a non-empty value that is not a number drops the whole
        /// rank entry.
        /// </summary>
        private const string CLE_KEY_STR_RANKSET04 = "From"; // CLE_KEY_STR_RANKSET04 + 2桁の数字
        private const string CLE_KEY_STR_RANKSET05 = "To"; // CLE_KEY_STR_RANKSET05 + 2桁の数字

        // セクション名：クレンジングの種類_データ置換
        // クレンジングの種類_データ置換 キー名 併用する場合
        private const string CLE_KEY_INT_DATAREPLACE01 = "対象項目列";
        /// <summary>
        /// 0 selects a partial match and 1 a whole match; other numbers leave SameCondition
        /// unchanged.
        /// </summary>
        private const string CLE_KEY_INT_DATAREPLACE02 = "一致条件";
        /// <summary>
        /// 0 keeps the value, 1 replaces it with NULL, and 2 replaces it with the 特定文字 string.
        /// </summary>
        private const string CLE_KEY_INT_DATAREPLACE03 = "一致しなかった時の処理";
        /// <summary>
        /// Number of search and replace pairs, read as 検索文字01 with 置換文字01 and so on.
        /// </summary>
        private const string CLE_KEY_INT_DATAREPLACE04 = "データ置換登録数";
        private const string CLE_KEY_STR_DATAREPLACE01 = "特定文字";
        private const string CLE_KEY_STR_DATAREPLACE02 = "検索文字"; // CLE_KEY_STR_DATAREPLACE02 + 2桁の数字
        private const string CLE_KEY_STR_DATAREPLACE03 = "置換文字"; // CLE_KEY_STR_DATAREPLACE03 + 2桁の数字

        // セクション名：クレンジングの種類_既存列の追加
        // クレンジングの種類_既存列の追加 キー名
        private const string CLE_KEY_INT_EXISTINGCOLADD01 = "対象項目列";

        // セクション名：並び順の設定
        // 並び順の設定 キー名
        private const string CLE_KEY_INT_ORDER01 = "出力列数";
        private const string CLE_KEY_STR_ORDER01 = "列目";
        /// <summary>
        /// Four characters long, the same length GetOutputInfo cuts from the front of each order
        /// value before parsing the number.
        /// </summary>
        private const string CLE_KEY_STR_ORDER02 = "Data";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The class keeps no instance state, so each call to ConvertDataProcessingInfo depends
        /// only on its arguments and the file they name.
        /// </summary>
        public CConvertCleansingFile()
        {
        }
        #endregion

        /// <summary>
        /// Reads the Head section into cDataCleaningInfo and returns the created column count
        /// through nCreateColumnCount. It always returns true, so ConvertDataProcessingInfo always
        /// goes on to read the Data sections.
        /// </summary>
        private bool GetCleaningInfo(CIniFile cIniFile, ref CDataCleaningInfo cDataCleaningInfo, out int nCreateColumnCount)
        {
            // Assigned before the loop so the out value is 0 when Head has no 作成列数 or the value
            // does not parse; the column pass then reads no Data sections.
            nCreateColumnCount = 0;
            // 「Head」の値を取得
            var HeadValue = cIniFile.GetSectionValues(CLE_SEC_HEAD);

            // Keys are matched one at a time, so their order in the file does not matter and
            // unknown keys fall through to default.
            foreach (var key in HeadValue.Keys)
            {
                int nValue;

                switch (key)
                {
                    case CLE_KEY_INT_HEAD01:
                        // 作成列数
                        if(int.TryParse(HeadValue[key], out nValue))
                        {
                            nCreateColumnCount = nValue;
                        }
                        break;

                    case CLE_KEY_INT_HEAD02:
                        // 文字コード変換
                        if (!(int.TryParse(HeadValue[key], out nValue)))
                        {
                            // continue moves on to the next key; nothing follows the switch in the
                            // loop body, so this has the same effect as break.
                            continue;
                        }
                        // Numbers outside 0 to 5 match no case and leave EncodeType as it was.
                        switch (nValue)
                        {
                            case 0:
                                cDataCleaningInfo.EncodeType = SCFileDifine.EEncodeType.SHIFT_JIS;
                                break;
                            case 1:
                                cDataCleaningInfo.EncodeType = SCFileDifine.EEncodeType.JIS;
                                break;
                            case 2:
                                cDataCleaningInfo.EncodeType = SCFileDifine.EEncodeType.EUC;
                                break;
                            case 3:
                                cDataCleaningInfo.EncodeType = SCFileDifine.EEncodeType.UTF8;
                                break;
                            case 4:
                                cDataCleaningInfo.EncodeType = SCFileDifine.EEncodeType.UTF16_BE;
                                break;
                            case 5:
                                cDataCleaningInfo.EncodeType = SCFileDifine.EEncodeType.UTF16_LE;
                                break;
                        }
                        break;

                    case CLE_KEY_INT_HEAD03:
                        // 改行コード
                        if (!int.TryParse(HeadValue[key], out nValue))
                        {
                            continue;
                        }
                        // Numbers outside 0 to 2 leave NewLineCode unchanged.
                        switch (nValue)
                        {
                            case 0:
                                cDataCleaningInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;
                                break;
                            case 1:
                                cDataCleaningInfo.NewLineCode = SCFileDifine.ENewLineCode.LF;
                                break;
                            case 2:
                                cDataCleaningInfo.NewLineCode = SCFileDifine.ENewLineCode.CR;
                                break;
                        }
                        break;

                    case CLE_KEY_INT_HEAD04:
                        // 項目名称行の取り扱い
                        if (!int.TryParse(HeadValue[key], out nValue))
                        {
                            continue;
                        }
                        // Numbers outside 0 to 2 leave ItemHeaderType unchanged.
                        switch(nValue)
                        {
                            case 0:
                                cDataCleaningInfo.ItemHeaderType = SCDefine.EItemHeaderType.ORDER;
                                break;
                            case 1:
                                cDataCleaningInfo.ItemHeaderType = SCDefine.EItemHeaderType.ADD;
                                break;
                            case 2:
                                cDataCleaningInfo.ItemHeaderType = SCDefine.EItemHeaderType.NONE;
                                break;
                        }
                        break;

                    case CLE_KEY_INT_HEAD05:
                        // 行数
                        if(int.TryParse(HeadValue[key],out nValue))
                        {
                            // The file value is shifted by one: 0 becomes row number 1, and 2
                            // becomes 3.
                            cDataCleaningInfo.ItemHeaderRowNo = (uint)nValue + 1;
                        }
                        break;

                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds one CColumnData per created column, in file order, from Data001 up to the count
        /// read from Head, and adds each to cDataProcessingInfo. The zero-based position nIndex is
        /// passed to every step reader as the create index, so numbers below it refer to earlier
        /// created columns and the rest to source columns. It always returns true.
        /// </summary>
        private bool GetCleaningInfo(CIniFile cIniFile, int nCreateColumnCount, ref CDataProcessingInfo cDataProcessingInfo)
        {
            for (int nIndex = 0; nIndex < nCreateColumnCount; nIndex++)
            {
                // nIndex 0 gives section Data001 and nIndex 11 gives Data012.
                string strDataKey = string.Format("{0}{1:D3}",CLE_SEC_DATA, nIndex + 1);
                var DataValue = cIniFile.GetSectionValues(strDataKey);
                CColumnData cColumnData = new CColumnData();

                // Stays 0 when 処理の数 is absent, and a failed parse also leaves 0, so the column
                // then gets no steps.
                int nProcessCount = 0;
                bool bIsDivision = false;
                foreach (var key in DataValue.Keys)
                {
                    switch (key)
                    {
                        case CLE_KEY_STR_COL01:
                            // 項目名称
                            cColumnData.Name = DataValue[key];
                            break;

                        case CLE_KEY_INT_COL01:
                            // 処理の数
                            int.TryParse(DataValue[key], out nProcessCount);
                            break;

                        default:
                            // Any value whose key is neither 項目名称 nor 処理の数 and that equals 項目分割
                            // marks the column as split; the flag later moves the column-number
                            // threshold.
                            if (ST_ITEMDIVISION == DataValue[key])
                            {
                                bIsDivision = true;
                            }
                            break;
                    }
                }

                // Steps are added in step-number order; a missing 処理の種類NN key skips only that
                // number, and later steps are still read.
                for (int nIndex2 = 0; nIndex2 < nProcessCount; nIndex2++)
                {
                    string strProcessing = string.Format("処理の種類{0:D2}", nIndex2 + 1);
                    string strProcessType;
                    if (DataValue.TryGetValue(strProcessing, out strProcessType))
                    {
                        // Step 2 of the third column reads section Data003_02.
                        string strProcessingKey = strDataKey + string.Format("_{0:D2}",nIndex2 + 1);
                        var CleasingValue = cIniFile.GetSectionValues(strProcessingKey);
                        VCProcessing cProcessing;
                        // A step whose type string matches no reader returns false and is dropped
                        // here.
                        if (GetCleasingTypeInfo(strProcessType, CleasingValue, nIndex, out cProcessing))
                        {
                            cColumnData.AddProcessing(cProcessing);
                        }
                    }
                }

                // Only the first step section is checked for 対象項目列, so a target set on a later
                // step has no effect on the column's target.
                var DataValue2 = cIniFile.GetSectionValues(strDataKey + string.Format("_{0:D2}", 1));
                int nTargetColumnIndex;
                // 対象項目列
                if (DataValue2.ContainsKey("対象項目列") && int.TryParse(DataValue2["対象項目列"], out nTargetColumnIndex))
                {
                    int nIndexCnt = 0;
                    if (bIsDivision)
                    {
                        // For a split column the last step's section holds the start and current
                        // columns; their difference is how many outputs of the same split come
                        // before this column.
                        var DataValue3 = cIniFile.GetSectionValues(strDataKey + string.Format("_{0:D2}", nProcessCount));
                        int nStartIndex;
                        if(GetIntValueFromIniFile(DataValue3, CLE_KEY_INT_ITEMDIVISION07, out nStartIndex ))
                        {
                            int nCurrentIndex;
                            if(GetIntValueFromIniFile(DataValue3, CLE_KEY_INT_ITEMDIVISION08, out nCurrentIndex))
                            {
                                // Start 5 and current 7 give nIndexCnt 2.
                                nIndexCnt = nCurrentIndex - nStartIndex;
                            }
                        }
                    }

                    // -1 selects the row number and stores index 0.
                    if (-1 == nTargetColumnIndex)
                    {
                        // 行番号
                        cColumnData.TargetColumnType = SCDefine.EColumnType.CREATOR;
                        cColumnData.TargetColumnIndex = 0;
                    }
                    else if(nTargetColumnIndex < (nIndex - nIndexCnt))
                    {
                        // nIndex - nIndexCnt is where this split began, or nIndex itself for a
                        // column that is not split; target numbers below it are earlier created
                        // columns and are kept as they are. Example: nIndex 4, no split, target 2
                        // gives CREATOR 2.
                        cColumnData.TargetColumnType = SCDefine.EColumnType.CREATOR;
                        cColumnData.TargetColumnIndex = nTargetColumnIndex;
                    }
                    else
                    {
                        cColumnData.TargetColumnType = SCDefine.EColumnType.SOURCE;
                        // Source columns are numbered after the created ones, so the threshold is
                        // subtracted: nIndex 4, no split, target 6 gives SOURCE 2. With a split
                        // where nIndexCnt is 2, the threshold drops to 2, so target 2 gives SOURCE
                        // 0 and all outputs of that split point at the same source column.
                        cColumnData.TargetColumnIndex = nTargetColumnIndex - (nIndex - nIndexCnt);
                    }
                }
                else
                {
                    // 対象外
                    cColumnData.TargetColumnType = SCDefine.EColumnType.NONE;
                    // Used when step 01 is missing, has no 対象項目列, or its value does not parse.
                    cColumnData.TargetColumnIndex = 0;
                }

                cDataProcessingInfo.AddColumnData(cColumnData);
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the key exists and its value parses as an int; otherwise it
        /// returns false with nValue 0, because TryParse also writes 0 on failure.
        /// </summary>
        private bool GetIntValueFromIniFile(Dictionary<string, string> CleasingValue, string Key, out int nValue)
        {
            bool bRet = false;
            nValue = 0;

            if (CleasingValue.ContainsKey(Key))
            {
                if (int.TryParse(CleasingValue[Key], out nValue))
                {
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Reads the 並び順の設定 section into the output ID list. It returns false and does not call
        /// SetOutputID when 出力列数 is missing or not a number. Otherwise it returns true even if some
        /// positions are missing.
        /// </summary>
        private bool GetOutputInfo(CIniFile cIniFile, ref CDataProcessingInfo cDataProcessingInfo)
        {
            bool bRet = false;
            // 「並び順の設定」の値を取得
            var OrderValue = cIniFile.GetSectionValues(CLE_SEC_ORDER);

            string strValue;
            int nValue;
            if (OrderValue.TryGetValue(CLE_KEY_INT_ORDER01, out strValue))
            {
                if (int.TryParse(strValue, out nValue))
                {
                    List<uint> lstOuputID = new List<uint>();
                    for (int nIndex = 0; nIndex < nValue; nIndex++)
                    {
                        // nIndex 0 reads key 001列目 and nIndex 9 reads 010列目.
                        string strColumnNo = string.Format("{0:D3}列目", nIndex + 1);
                        if (OrderValue.TryGetValue(strColumnNo, out strValue))
                        {
                            int nOutputNo;
                            // Drops the first four characters and parses the rest, so a value such
                            // as Data012 gives 12; entries whose rest does not parse are skipped,
                            // and the list can then be shorter than 出力列数.
                            if (int.TryParse(strValue.Substring(4), out nOutputNo))
                            {
                                lstOuputID.Add((uint)nOutputNo);
                            }
                        }
                    }
                    // Set even when the list is empty, such as when 出力列数 is 0.
                    cDataProcessingInfo.SetOutputID(lstOuputID);
                    bRet = true;
                }
            }

            return bRet;
        }

        // クレンジングの種類の値を取得
        private bool GetCleasingTypeInfo(string CleasingType, Dictionary<string, string> CleasingValue, int nCreateIndex, out VCProcessing vCProcessing)
        {
            // Returns false only for a type with no case, and vCProcessing then stays null. Every
            // matched reader creates and returns a new object, so a true result always comes with
            // a non-null step.
            bool bValid = true;
            vCProcessing = null;

            switch (CleasingType)
            {
                case ST_EXISTINGEDIT: // クレンジング
                    vCProcessing = GetCleasingInfo(CleasingValue);
                    break;

                case ST_CALEQUATION: // 計算式(数値計算)
                    // The calculation and combine readers get the create index so that column
                    // numbers can be split into created and source columns; the other readers take
                    // no index.
                    vCProcessing = GetNumericCalculationInfo(CleasingValue, nCreateIndex);
                    break;

                case ST_DATECALCULATION: // 計算式(日付計算)
                    vCProcessing = GetDateCalculationInfo(CleasingValue, nCreateIndex);
                    break;

                case ST_TIMECALCULATION: // 計算式(時間計算)
                    vCProcessing = GetTimeCalculationInfo(CleasingValue, nCreateIndex);
                    break;

                case ST_ITEMDIVISION: // 項目分割
                    // Item division uses the CQuotation reader.
                    vCProcessing = GetQuotationInfo(CleasingValue);
                    break;

                case ST_ITEMCOMBINE: // 項目結合
                    vCProcessing = GetCombineInfo(CleasingValue, nCreateIndex);
                    break;

                case ST_RANKSET: // ランク設定
                    vCProcessing = GetRankingInfo(CleasingValue);
                    break;

                case ST_EXTRSWORD: // 補助項目設定
                    vCProcessing = GetAssistInfo(CleasingValue);
                    break;

                case ST_PERIODSET: // 期間設定
                    vCProcessing = GetPeriodInfo(CleasingValue);
                    break;

                case ST_DATAREPLACE: // データ置換
                    vCProcessing = GetReplaceInfo(CleasingValue);
                    break;

                default:
                    bValid = false;
                    break;
            }

            return bValid;
        }

        /// <summary>
        /// Builds a CReplace from a data replacement step. Match condition and no-match handling
        /// are numeric codes, and numbers outside the listed cases leave the defaults. Search and
        /// replace strings come in numbered pairs up to データ置換登録数; a pair is added, in number order,
        /// only when both of its keys exist.
        /// </summary>
        private VCProcessing GetReplaceInfo(Dictionary<string, string> CleasingValue)
        {
            CReplace cReplace = new CReplace();
            string strValue;
            int nValue;

            if (CleasingValue.TryGetValue(CLE_KEY_INT_DATAREPLACE02, out strValue)
                && int.TryParse(strValue, out nValue))
            {
                switch(nValue)
                {
                    case 0:
                        cReplace.SameCondition = SCDefine.ESameCondition.PART;   // 　部分
                        break;
                    case 1:
                        cReplace.SameCondition = SCDefine.ESameCondition.ALL;   // 　全部
                        break;
                }
            }
            if (CleasingValue.TryGetValue(CLE_KEY_INT_DATAREPLACE03, out strValue)
                && int.TryParse(strValue, out nValue))
            {
                switch (nValue)
                {
                    case 0:
                        cReplace.NotSame = SCDefine.ENotSame.NONE;   // そのまま
                        break;
                    case 1:
                        cReplace.NotSame = SCDefine.ENotSame.NULL;   // NULLに置換
                        break;
                    case 2:
                        cReplace.NotSame = SCDefine.ENotSame.SPECIFY;   // 置換
                        break;
                }
            }

            if (CleasingValue.TryGetValue(CLE_KEY_STR_DATAREPLACE01, out strValue))
            {
                // Surrounding double quotes are removed, so the file can hold an empty string as
                // two quote characters.
                cReplace.SpecifyString = RemoveDoubleQuote(strValue);
            }

            if (CleasingValue.TryGetValue(CLE_KEY_INT_DATAREPLACE04, out strValue)
                && int.TryParse(strValue, out nValue))
            {
                string strSearchString;
                string strReplaceString;

                for (int nCnt = 0; nCnt < nValue; nCnt++)
                {
                    // nCnt 0 reads 検索文字01 and 置換文字01; a count above 99 would need three-digit
                    // keys, because D2 only sets a minimum width.
                    string strSearchKey = string.Format("{0}{1:D2}",CLE_KEY_STR_DATAREPLACE02, nCnt + 1);
                    string strReplaceKey = string.Format("{0}{1:D2}", CLE_KEY_STR_DATAREPLACE03, nCnt + 1);
                    if (CleasingValue.TryGetValue(strSearchKey, out strSearchString))
                    {
                        if (CleasingValue.TryGetValue(strReplaceKey, out strReplaceString))
                        {
                            // Both strings lose one pair of surrounding double quotes before the
                            // pair is added.
                            cReplace.Add(new CReplaceString(RemoveDoubleQuote(strSearchString), RemoveDoubleQuote(strReplaceString)));
                        }
                    }
                }
            }

            return cReplace;
        }

        // クレンジング
        private VCProcessing GetCleasingInfo(Dictionary<string, string> CleasingValue)
        {
            // Fills one CCleansing from a cleansing step by walking every key, so key order does
            // not matter. Unknown keys and values that do not parse are ignored and leave the
            // defaults of the new object's AdjustExpress, InvalidData, AdjustDigit and ConvertDate
            // parts.
            CCleansing cCleansing = new CCleansing();
            int nValue;

            foreach (var key in CleasingValue.Keys)
            {
                switch (key)
                {
                    case CLE_KEY_INT_EXISTINGEDIT03: // トリミング設定
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Numbers outside 0 to 4 leave Trim unchanged.
                            switch (nValue)
                            {
                                case 0:
                                    cCleansing.AdjustExpress.Trim = SCDefine.ETrim.NONE; // 全角半角スペース
                                    break;
                                case 1:
                                    cCleansing.AdjustExpress.Trim = SCDefine.ETrim.FRONT; // 先頭のスペース
                                    break;
                                case 2:
                                    cCleansing.AdjustExpress.Trim = SCDefine.ETrim.BACK; // 最後のスペース
                                    break;
                                case 3:
                                    cCleansing.AdjustExpress.Trim = SCDefine.ETrim.FRONT_BACK; // 先頭と最後のスペース
                                    break;
                                case 4:
                                    cCleansing.AdjustExpress.Trim = SCDefine.ETrim.ALL; // すべてのスペース
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT05: // 全角/半角変換
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Numbers outside 0 to 2 leave CharConvert unchanged.
                            switch (nValue)
                            {
                                case 0:
                                    cCleansing.AdjustExpress.CharConvert = SCDefine.ECharConvert.NONE; // 変換無し
                                    break;
                                case 1:
                                    cCleansing.AdjustExpress.CharConvert = SCDefine.ECharConvert.FULL; // 全角
                                    break;
                                case 2:
                                    cCleansing.AdjustExpress.CharConvert = SCDefine.ECharConvert.HALF; // 半角
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT04: // ひらがな/カタカナ
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            switch (nValue)
                            {
                                case 0:
                                    cCleansing.AdjustExpress.AngularJapaneseConvert = SCDefine.EAngularJapaneseConvert.NONE; // 変換無し
                                    break;
                                case 1:
                                    cCleansing.AdjustExpress.AngularJapaneseConvert = SCDefine.EAngularJapaneseConvert.HIRAGANA; // ひらがな
                                    break;
                                case 2:
                                    cCleansing.AdjustExpress.AngularJapaneseConvert = SCDefine.EAngularJapaneseConvert.KATAKANA; // カタカナ
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT06: // 大文字/小文字変換
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            switch (nValue)
                            {
                                case 0:
                                    cCleansing.AdjustExpress.LetterConvert = SCDefine.ELetterConvert.NONE; // 変換無し
                                    break;
                                case 1:
                                    cCleansing.AdjustExpress.LetterConvert = SCDefine.ELetterConvert.UPPER; // 大文字
                                    break;
                                case 2:
                                    cCleansing.AdjustExpress.LetterConvert = SCDefine.ELetterConvert.LOWER; // 小文字
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT02: // 無効データの排除
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Code 2 uses the string read from 無効データ, which may come before or
                            // after this key in the section.
                            switch (nValue)
                            {
                                case 0:
                                    cCleansing.InvalidData.InvalidData = SCDefine.EInvalidData.NONE; // 排除しない
                                    break;
                                case 1:
                                    cCleansing.InvalidData.InvalidData = SCDefine.EInvalidData.NULL; // NULLデータに置換
                                    break;
                                case 2:
                                    cCleansing.InvalidData.InvalidData = SCDefine.EInvalidData.SPECIFY; // 指定したデータに置換
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_STR_EXISTINGEDIT01: // 無効データ
                        cCleansing.InvalidData.InvalidString = RemoveDoubleQuote(CleasingValue[key]);
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT11: // 桁合わせ
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 turns digit padding off; any other number, negatives included,
                            // turns it on.
                            if (0 == nValue)
                            {
                                cCleansing.AdjustDigit.AdjustDigit = false; // 桁合わせしない
                            }
                            else
                            {
                                cCleansing.AdjustDigit.AdjustDigit = true; // 桁合わせする
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT12: // 桁数
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Stored as read, without a range check.
                            cCleansing.AdjustDigit.DigitNumber = nValue; // 桁数
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT13: // 追加する方向
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 pads at the front; any other number pads at the back.
                            if (0 == nValue)
                            {
                                cCleansing.AdjustDigit.InsertPosition = SCDefine.EInsertPosition.FRONT; // 前に追加
                            }
                            else
                            {
                                cCleansing.AdjustDigit.InsertPosition = SCDefine.EInsertPosition.BACK; // 後ろに追加
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT14: // 追加する文字
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            switch (nValue)
                            {
                                case 0:
                                    cCleansing.AdjustDigit.InsertChar = SCDefine.EInsertChar.ZERO; // 0
                                    break;
                                case 1:
                                    cCleansing.AdjustDigit.InsertChar = SCDefine.EInsertChar.SPACE; // 半角スペース
                                    break;
                                case 2:
                                    cCleansing.AdjustDigit.InsertChar = SCDefine.EInsertChar.SPECIFY; // 指定する
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_STR_EXISTINGEDIT02: // 追加文字
                        // A value of "*" gives *, only the first character of a longer value is
                        // used, and an empty result leaves DigitInsert unchanged.
                        string strValue = RemoveDoubleQuote(CleasingValue[key]);
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            cCleansing.AdjustDigit.DigitInsert = strValue[0]; // 埋めつくす文字
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT07: // 日付形式1
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 to 21 are cast straight to EDateType as numeric formats; any other
                            // number, negatives included, makes the item a date type and keeps the
                            // number as ComboBoxIndex. Example: 5 gives NUMERIC with type 5, and
                            // 22 gives DATE with index 22.
                            if (0 <= nValue
                                && nValue <= 21)
                            {
                                cCleansing.ConvertDate.DateItem.DataType = CDateItem.EDataType.NUMERIC; // 数値
                                cCleansing.ConvertDate.DateItem.NumericType = (SCDefine.EDateType)nValue; // 日付形式
                            }
                            else
                            {
                                cCleansing.ConvertDate.DateItem.DataType = CDateItem.EDataType.DATE; // 日付
                                cCleansing.ConvertDate.DateItem.ComboBoxIndex = nValue; // 日付形式
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT08: // 日付形式2
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Cast without the range check used for 日付形式1.
                            cCleansing.ConvertDate.ConvertDateType = (SCDefine.EDateType)nValue; // 日付形式
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT09: // 区切り文字の付加
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            switch (nValue)
                            {
                                case 0:
                                    cCleansing.ConvertDate.AddDateSeparator = SCDefine.EAddDateSeparator.SLASH; // 「/」（スラッシュ）
                                    break;
                                case 1:
                                    cCleansing.ConvertDate.AddDateSeparator = SCDefine.EAddDateSeparator.YMD; // 「年月日」
                                    break;
                                case 2:
                                    cCleansing.ConvertDate.AddDateSeparator = SCDefine.EAddDateSeparator.NONE; // 付加しない
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_INT_EXISTINGEDIT10: // 日付データの変換
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 keeps the output in 日付形式1; any other number converts to 日付形式2.
                            if (0 == nValue)
                            {
                                cCleansing.ConvertDate.IsConvertDate = false; // 日付形式2を使用しない(使用せず日付形式1で出力)
                            }
                            else
                            {
                                cCleansing.ConvertDate.IsConvertDate = true; // 日付形式2を使用する
                            }
                        }
                        break;
                }
            }

            return cCleansing;
        }

        // ランク設定
        private VCProcessing GetRankingInfo(Dictionary<string, string> CleasingValue)
        {
            // Reads a rank step in two passes. The key loop sets the rank type and the automatic
            // rank settings and finds ランク数; the loop after it reads that many numbered rank
            // entries. The count must be known before the entries can be looked up, so the entries
            // are not handled inside the key loop.
            CRanking cRanking = new CRanking();
            int nValue;
            double nDouble;
            int nCount = 0;
            string strRankKey;

            foreach (var key in CleasingValue.Keys)
            {
                switch (key)
                {
                    case CLE_KEY_INT_RANKSET02: // ランク設定の種類
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 selects AUTO and any other number MANUAL.
                            if (0 == nValue)
                            {
                                cRanking.RankType = SCDefine.ERankType.AUTO; // 自動ランク（数値項目の場合）
                            }
                            else
                            {
                                cRanking.RankType = SCDefine.ERankType.MANUAL; // 手動ランク
                            }
                        }
                        break;

                    case CLE_KEY_STR_RANKSET01: // 最小値
                        // double.TryParse follows the current culture's number format.
                        if (double.TryParse(CleasingValue[key], out nDouble))
                        {
                            cRanking.AutoRankInfo.MinValue = nDouble;
                        }
                        break;
                    case CLE_KEY_STR_RANKSET02: // 最大値
                        if (double.TryParse(CleasingValue[key], out nDouble))
                        {
                            cRanking.AutoRankInfo.MaxValue = nDouble;
                        }
                        break;
                    case CLE_KEY_INT_RANKSET03: // 未満の項目を加える
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 turns the option off and any other number turns it on.
                            if (0 == nValue)
                            {
                                cRanking.AutoRankInfo.AddLessThan = false;
                            }
                            else
                            {
                                cRanking.AutoRankInfo.AddLessThan = true;
                            }
                        }
                        break;
                    case CLE_KEY_INT_RANKSET04: // 以上の項目を加える
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 == nValue)
                            {
                                cRanking.AutoRankInfo.AddMoreThan = false;
                            }
                            else
                            {
                                cRanking.AutoRankInfo.AddMoreThan = true;
                            }
                        }
                        break;
                    case CLE_KEY_INT_RANKSET05: // 分割数
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            cRanking.AutoRankInfo.DividCount = nValue;
                        }
                        break;
                    case CLE_KEY_INT_RANKSET06: // ランク数
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Kept in a local because the rank entries are read only after all
                            // keys are seen.
                            nCount = nValue;
                        }
                        break;
                }
            }

            // nIndex 0 reads ランク名称01, From01 and To01.
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                strRankKey = string.Format("{0:D2}",nIndex + 1);
                // An entry is added only if all three keys exist and every non-empty bound parses;
                // a failed entry is skipped without affecting later ones.
                bool bReadValue = true;

                string strRankName = string.Empty;
                double nFrom = double.NaN;
                double nTo = double.NaN;
                string strValue;
                if (!CleasingValue.TryGetValue(CLE_KEY_STR_RANKSET03 + strRankKey, out strRankName))
                {
                    bReadValue = false;
                }
                if (CleasingValue.TryGetValue(CLE_KEY_STR_RANKSET04 + strRankKey, out strValue))
                {
                    // An empty From is accepted and passed on as NaN.
                    if (string.IsNullOrEmpty(strValue))
                    {
                        nFrom = double.NaN;
                    }
                    else if (!double.TryParse(strValue, out nFrom))
                    {
                        bReadValue = false;
                    }
                }
                else
                {
                    bReadValue = false;
                }
                if (CleasingValue.TryGetValue(CLE_KEY_STR_RANKSET05 + strRankKey, out strValue))
                {
                    // An empty To is accepted and passed on as NaN.
                    if (string.IsNullOrEmpty(strValue))
                    {
                        nTo = double.NaN;
                    }
                    else if(!double.TryParse(strValue, out nTo))
                    {
                        bReadValue = false;
                    }
                }
                else
                {
                    bReadValue = false;
                }

                if (bReadValue)
                {
                    // The name loses one pair of surrounding double quotes.
                    cRanking.AddRankInfo(RemoveDoubleQuote(strRankName), nFrom, nTo);
                }
            }

            return cRanking;
        }

        // 補助項目設定
        private VCProcessing GetAssistInfo(Dictionary<string, string> CleasingValue)
        {
            // Builds a CAssist from the assist type code and the write string; codes outside 0 to
            // 2 leave AssistType unchanged.
            CAssist cAssist = new CAssist();

            if (CleasingValue.ContainsKey(CLE_KEY_INT_EXTRSWORD01))
            {
                int nValue;
                if (int.TryParse(CleasingValue[CLE_KEY_INT_EXTRSWORD01], out nValue))
                {
                    switch (nValue)
                    {
                        case 0:
                            cAssist.AssistType = SCDefine.EAssistType.BLANK; // 空白
                            break;
                        case 1:
                            cAssist.AssistType = SCDefine.EAssistType.SYSTEM_TIME; // システム日時
                            break;
                        case 2:
                            cAssist.AssistType = SCDefine.EAssistType.SPECIFY; // 指定
                            break;
                    }
                }
            }

            if (CleasingValue.ContainsKey(CLE_KEY_STR_EXTRSWORD01))
            {
                // The write string is stored for any assist type, after removing one pair of
                // surrounding quotes.
                cAssist.SpecifyString = RemoveDoubleQuote(CleasingValue[CLE_KEY_STR_EXTRSWORD01]);
            }

            return cAssist;
        }

        // 期間設定
        private VCProcessing GetPeriodInfo(Dictionary<string, string> CleasingValue)
        {
            // The date item is set to MYSELF before any key is read, and no key changes it, so the
            // period is worked out from the column's own value.
            CPeriod cPeriod = new CPeriod();
            cPeriod.DateItem.ColumunType = SCDefine.EColumnType.MYSELF;
            int nValue;

            foreach (var key in CleasingValue.Keys)
            {
                switch (key)
                {
                    case CLE_KEY_INT_PERIODSET02: // 数値のみの形式
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 marks the value as a date and any other number as numeric only.
                            if (0 == nValue)
                            {
                                cPeriod.DateItem.DataType = CDateItem.EDataType.DATE; // ×
                            }
                            else
                            {
                                cPeriod.DateItem.DataType = CDateItem.EDataType.NUMERIC; // ○
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET03: // 日付形式
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Numbers outside 0 to 21 leave NumericType unchanged.
                            if (0 <= nValue
                                && nValue <= 21)
                            {
                                cPeriod.DateItem.NumericType = (SCDefine.EDateType)nValue;
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET04: // 期間の種類
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Numbers outside 0 to 9 leave PeriodType unchanged.
                            if (0 <= nValue
                                && nValue <= 9)
                            {
                                cPeriod.PeriodType = (SCDefine.EPeriodType)nValue; // 期間の種類
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET05: // 年度開始月
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 is replaced by 4; other numbers are stored as read, without a
                            // range check.
                            cPeriod.StartMonth = nValue;
                            if (cPeriod.StartMonth == 0)
                            {
                                cPeriod.StartMonth = 4;
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET06: // 締め日
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 is replaced by CPeriod.MONTH_LAST_DAY; other numbers are stored as
                            // read.
                            cPeriod.CloseDay = nValue;
                            if (cPeriod.CloseDay == 0)
                            {
                                cPeriod.CloseDay = CPeriod.MONTH_LAST_DAY;
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET07: // 週形式
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 selects a yearly week cycle and any other number a monthly one.
                            if (0 == nValue)
                            {
                                cPeriod.WeekFormat = SCDefine.EWeekFormat.YEAR; // 年周期
                            }
                            else
                            {
                                cPeriod.WeekFormat = SCDefine.EWeekFormat.MONTH; // 月周期
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET08: // 開始曜日
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 selects Sunday and any other number Monday.
                            if (0 == nValue)
                            {
                                cPeriod.StartWeek = DayOfWeek.Sunday; // 日曜日
                            }
                            else
                            {
                                cPeriod.StartWeek = DayOfWeek.Monday; // 月曜日
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET09: // 開始週
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 selects week one and any other number the week that contains the
                            // start day.
                            if (0 == nValue)
                            {
                                cPeriod.FirstWeek = SCDefine.EFirstWeekType.ONE; // 第1週
                            }
                            else
                            {
                                cPeriod.FirstWeek = SCDefine.EFirstWeekType.START_WEEK; // 開始曜日を含む週
                            }
                        }
                        break;

                    case CLE_KEY_INT_PERIODSET10: // 締め日の反映
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 == nValue)
                            {
                                cPeriod.UseCloseDay = false; // 使用しない
                            }
                            else
                            {
                                cPeriod.UseCloseDay = true; // 使用する
                            }
                        }
                        break;
                }
            }

            return cPeriod;
        }

        // 計算式(数値計算)
        private VCProcessing GetNumericCalculationInfo(Dictionary<string, string> CleasingValue, int nCreateIndex)
        {
            // Builds a CNumericCalculation whose formula has its RC column references rewritten by
            // ConvertColumnString with the create index.
            CNumericCalculation cNumericCalculation = new CNumericCalculation();
            string strValue;
            int nValue;

            if (CleasingValue.TryGetValue(CLE_KEY_STR_CALEQUATION01, out strValue))
            {
                cNumericCalculation.CalculationFormula = ConvertColumnString(strValue, nCreateIndex);
            }
            if (CleasingValue.TryGetValue(CLE_KEY_INT_CALEQUATION01, out strValue)
                && int.TryParse(strValue, out nValue))
            {
                // 0 gives NULL when the value cannot be calculated; any other number gives ZERO.
                if(0 == nValue)
                {
                    cNumericCalculation.DisableCalculation = SCDefine.EDisableCalculation.NULL; // NULL
                }
                else
                {
                    cNumericCalculation.DisableCalculation = SCDefine.EDisableCalculation.ZERO; // ゼロ数値
                }
            }

            return cNumericCalculation;
        }

        // 計算式(日付計算)
        private VCProcessing GetDateCalculationInfo(Dictionary<string, string> CleasingValue, int nCreateIndex)
        {
            // Reads a date calculation step into a left item (A) and a right item (B), each with a
            // column, a date or numeric type and a numeric format, plus same-date and failure
            // handling.
            CDateCalculation cDateCalculation = new CDateCalculation();
            int nValue;

            foreach (var key in CleasingValue.Keys)
            {
                switch (key)
                {
                    case CLE_KEY_INT_DATECALCULATION01: // 項目A
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // With nCreateIndex 3, A=1 gives CREATOR 1 and A=5 gives SOURCE 2; for
                            // the first column, where nCreateIndex is 0, every number is a source
                            // column with its index unchanged.
                            if (nValue < nCreateIndex)
                            {
                                cDateCalculation.LeftDateItem.ColumunType = SCDefine.EColumnType.CREATOR; // 作業用テーブルの行項目
                                cDateCalculation.LeftDateItem.ItemIndex = nValue; // 項目名
                            }
                            else
                            {
                                cDateCalculation.LeftDateItem.ColumunType = SCDefine.EColumnType.SOURCE; // ソースファイルの行項目
                                cDateCalculation.LeftDateItem.ItemIndex = nValue - nCreateIndex; // 項目名
                            }
                        }

                        break;

                    case CLE_KEY_INT_DATECALCULATION02: // 数値のみの形式(A)
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 == nValue)
                            {
                                cDateCalculation.LeftDateItem.DataType = CDateItem.EDataType.DATE; // ×
                            }
                            else
                            {
                                cDateCalculation.LeftDateItem.DataType = CDateItem.EDataType.NUMERIC; // ○
                            }
                        }
                        break;

                    case CLE_KEY_INT_DATECALCULATION03: // 日付形式(A)
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Only 0 to 11 are accepted; other numbers leave NumericType
                            // unchanged.
                            if (0 <= nValue
                                && nValue <= 11)
                            {
                                cDateCalculation.LeftDateItem.NumericType = (SCDefine.EDateType)nValue;
                            }
                        }
                        break;

                    case CLE_KEY_INT_DATECALCULATION04: // 項目B
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Same mapping as 項目A: numbers below nCreateIndex stay as
                            // created-column indices, and the rest are shifted down by
                            // nCreateIndex.
                            if (nValue < nCreateIndex)
                            {
                                cDateCalculation.RightDateItem.ColumunType = SCDefine.EColumnType.CREATOR; // 作業用テーブルの行項目
                                cDateCalculation.RightDateItem.ItemIndex = nValue; // 項目名
                            }
                            else
                            {
                                cDateCalculation.RightDateItem.ColumunType = SCDefine.EColumnType.SOURCE; // ソースファイルの行項目
                                cDateCalculation.RightDateItem.ItemIndex = nValue - nCreateIndex; // 項目名
                            }
                        }
                        break;

                    case CLE_KEY_INT_DATECALCULATION05: // 数値のみの形式(B)
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 == nValue)
                            {
                                cDateCalculation.RightDateItem.DataType = CDateItem.EDataType.DATE; // ×
                            }
                            else
                            {
                                cDateCalculation.RightDateItem.DataType = CDateItem.EDataType.NUMERIC; // ○
                            }
                        }
                        break;

                    case CLE_KEY_INT_DATECALCULATION06: // 日付形式(B)
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 <= nValue
                                && nValue <= 11)
                            {
                                cDateCalculation.RightDateItem.NumericType = (SCDefine.EDateType)nValue;
                            }
                        }
                        break;

                    case CLE_KEY_INT_DATECALCULATION07: // 同日の計算
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 makes the difference for the same day zero; any other number makes
                            // it one.
                            if (0 == nValue)
                            {
                                cDateCalculation.SameDate = SCDefine.ESameDate.ZERO; // 差分はゼロ数値
                            }
                            else
                            {
                                cDateCalculation.SameDate = SCDefine.ESameDate.ONE; // 差分は1 計算結果に当日を加算する
                            }
                        }
                        break;

                    case CLE_KEY_INT_DATECALCULATION08: // 計算できない時
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 == nValue)
                            {
                                cDateCalculation.DisableCalculation = SCDefine.EDisableCalculation.NULL; // NULL
                            }
                            else
                            {
                                cDateCalculation.DisableCalculation = SCDefine.EDisableCalculation.ZERO; // ゼロ数値
                            }
                        }
                        break;
                }
            }
            return cDateCalculation;
        }

        // 計算式(時間計算)
        private VCProcessing GetTimeCalculationInfo(Dictionary<string, string> CleasingValue, int nCreateIndex)
        {
            // Reads a time calculation step into a left item and a right item, a result format,
            // and failure handling.
            CTimeCalculation cTimeCalculation = new CTimeCalculation();
            int nValue;

            foreach (var key in CleasingValue.Keys)
            {
                switch (key)
                {
                    case CLE_KEY_INT_TIMECALCULATION01: // 項目A
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // With nCreateIndex 2, A=0 gives CREATOR 0 and A=4 gives SOURCE 2.
                            if (nValue < nCreateIndex)
                            {
                                cTimeCalculation.LeftTimeItem.ColumunType = SCDefine.EColumnType.CREATOR; // 作業用テーブルの行項目
                                cTimeCalculation.LeftTimeItem.ItemIndex = nValue; // 項目名
                            }
                            else
                            {
                                cTimeCalculation.LeftTimeItem.ColumunType = SCDefine.EColumnType.SOURCE; // ソースファイルの行項目
                                cTimeCalculation.LeftTimeItem.ItemIndex = nValue - nCreateIndex; // 項目名
                            }
                        }
                        break;

                    case CLE_KEY_INT_TIMECALCULATION02: // 項目B
                        if(int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (nValue < nCreateIndex)
                            {
                                cTimeCalculation.RightTimeItem.ColumunType = SCDefine.EColumnType.CREATOR; // 作業用テーブルの行項目
                                cTimeCalculation.RightTimeItem.ItemIndex = nValue; // 項目名
                            }
                            else
                            {
                                cTimeCalculation.RightTimeItem.ColumunType = SCDefine.EColumnType.SOURCE; // ソースファイルの行項目
                                cTimeCalculation.RightTimeItem.ItemIndex = nValue - nCreateIndex; // 項目名
                            }
                        }
                        break;

                    case CLE_KEY_INT_TIMECALCULATION03: // 計算結果形式
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // Numbers outside 0 to 3 leave TimeFormat unchanged.
                            switch (nValue)
                            {
                                case 0:
                                    cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.TIME; // 時：分：秒
                                    break;
                                case 1:
                                    cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.HOUR; // 時のみ
                                    break;
                                case 2:
                                    cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.MINUTE; // 分のみ
                                    break;
                                case 3:
                                    cTimeCalculation.TimeFormat = SCDefine.ETimeFormat.SECOND; // 秒のみ
                                    break;
                            }
                        }
                        break;

                    case CLE_KEY_INT_TIMECALCULATION04: // 計算できない時
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 == nValue)
                            {
                                cTimeCalculation.DisableCalculation = SCDefine.EDisableCalculation.NULL; // NULL
                            }
                            else
                            {
                                cTimeCalculation.DisableCalculation = SCDefine.EDisableCalculation.ZERO; // ゼロ数値
                            }
                        }
                        break;
                }
            }

            return cTimeCalculation;
        }

        // 項目分割
        private VCProcessing GetQuotationInfo(Dictionary<string, string> CleasingValue)
        {
            // Reads a split step. The key loop sets the split kind and its options; after it, the
            // start and current columns give nUseIndex, this output's position within the split,
            // which picks the width or the delimiter setup. DivisionType is checked only after the
            // loop, so key order in the section does not matter.
            CQuotation cQuotation = new CQuotation();
            int nValue;
            string strValue;

            foreach (var key in CleasingValue.Keys)
            {
                switch (key)
                {
                    case CLE_KEY_INT_ITEMDIVISION02: // 分割の種類
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // 0 selects DIGIT and any other number CHARACTOR.
                            if (0 == nValue)
                            {
                                cQuotation.DivisionType = SCDefine.EDivisionType.DIGIT; // 桁数
                            }
                            else
                            {
                                cQuotation.DivisionType = SCDefine.EDivisionType.CHARACTOR; // 文字
                            }
                        }
                        break;

                    case CLE_KEY_INT_ITEMDIVISION03: // 2バイト文字を分割した場合
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            if (0 == nValue)
                            {
                                cQuotation.DividDigit.PartTearType = SCDefine.EPartTearType.FRONT; // 前に表示
                            }
                            else
                            {
                                cQuotation.DividDigit.PartTearType = SCDefine.EPartTearType.BACK; // 後ろに表示
                            }
                        }
                        break;

                    case CLE_KEY_INT_ITEMDIVISION05: // 分割後の列数
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            // A file value of 3 is stored as 5.
                            cQuotation.DividString.DividCount = nValue + 2; // 項目名称を含んだ列数
                        }
                        break;

                    case CLE_KEY_INT_ITEMDIVISION06: // 分割文字の対応
                        if (int.TryParse(CleasingValue[key], out nValue))
                        {
                            switch (nValue)
                            {
                                case 0:
                                    cQuotation.DividString.PartCharType = SCDefine.EPartCharType.NONE; // 付加しない
                                    break;
                                case 1:
                                    cQuotation.DividString.PartCharType = SCDefine.EPartCharType.FRONT; // 分割左へ含める
                                    break;
                                case 2:
                                    cQuotation.DividString.PartCharType = SCDefine.EPartCharType.BACK; // 分割右へ含める
                                    break;
                            }
                        }
                        break;
                }
            }

            int nStartIndex = 0;
            // The empty block is intended: TryParse does the work, and a missing key or bad value
            // leaves 0, because TryParse writes 0 on failure.
            if (CleasingValue.TryGetValue(CLE_KEY_INT_ITEMDIVISION07, out strValue) && int.TryParse(strValue, out nStartIndex))
            { }

            int nCurrentIndex = 0;
            if (CleasingValue.TryGetValue(CLE_KEY_INT_ITEMDIVISION08, out strValue) && int.TryParse(strValue, out nCurrentIndex))
            { }

            // With both keys missing this is 0, the first output; start 2 and current 4 give 2.
            int nUseIndex = nCurrentIndex - nStartIndex;

            if (cQuotation.DivisionType == SCDefine.EDivisionType.DIGIT)
            {
                if (CleasingValue.TryGetValue(CLE_KEY_STR_ITEMDIVISION01, out strValue))
                {
                    List<string> ArrayValue = new List<string>(strValue.Split(','));
                    int nIndexDivisionDigits = 0;
                    int nStringDivisionLength = 0;
                    // Adds the widths of the outputs before this one to get its start offset.
                    // Example: widths 3,4,5 with nUseIndex 1 give start 3 and length 4.
                    for (int nIndex = 0; nIndex < nUseIndex && nIndex < ArrayValue.Count; nIndex++)
                    {
                        nIndexDivisionDigits += int.Parse(ArrayValue[nIndex]);
                    }
                    if (0 <= nUseIndex && nUseIndex < ArrayValue.Count)
                    {
                        nStringDivisionLength = int.Parse(ArrayValue[nUseIndex]);
                    }
                    else
                    {
                        // Outside the list the output takes the rest, up to a total of 256: widths
                        // 3,4,5 with nUseIndex 3 give start 12 and length 244, and a negative
                        // nUseIndex gives start 0 and length 256.
                        nStringDivisionLength = 256 - nIndexDivisionDigits;
                    }

                    // One more part than there are widths, so 3,4,5 gives 4.
                    cQuotation.DividDigit.DividCount = ArrayValue.Count + 1;
                    cQuotation.DividDigit.StartIndex = nIndexDivisionDigits;
                    cQuotation.DividDigit.Length = nStringDivisionLength;
                }
            }
            else
            {
                if (CleasingValue.TryGetValue(CLE_KEY_STR_ITEMDIVISION02, out strValue))
                {
                    strValue = RemoveDoubleQuote(strValue);
                    List<string> ArrayValue = new List<string>(strValue.Split(','));
                    // Runs backwards so RemoveAt does not shift entries not yet checked. Example:
                    // "-,,/" loses its quotes, splits into -, an empty entry and /, and keeps -
                    // and /.
                    for (int nIndex = ArrayValue.Count - 1; 0 <= nIndex; nIndex--)
                    {
                        if (string.IsNullOrEmpty(ArrayValue[nIndex]))
                        {
                            ArrayValue.RemoveAt(nIndex);
                        }
                    }

                    if (CleasingValue.TryGetValue(CLE_KEY_INT_ITEMDIVISION04, out strValue)
                        && int.TryParse(strValue, out nValue))
                    {
                        if (1 == nValue)
                        {
                            // Only the value 1 adds the comma, placed first: the list - and /
                            // becomes comma, - and /.
                            ArrayValue.Insert(0, ','.ToString());
                        }
                    }

                    cQuotation.DividString.SetDividStringList(ArrayValue);
                    // Stored one-based, so nUseIndex 0 gives 1.
                    cQuotation.DividString.UseIndex = nUseIndex + 1;
                }
            }

            return cQuotation;
        }

        // 項目結合
        private VCProcessing GetCombineInfo(Dictionary<string, string> CleasingValue, int nCreateIndex)
        {
            // Reads 結合内容 into a CCombine. A value wrapped in double quotes is unwrapped only if
            // CCombine.MethodAnalysis accepts the inner text; otherwise the original text, quotes
            // included, is kept. In both cases the column references are then rewritten by
            // ConvertColumnString.
            CCombine cCombine = new CCombine();
            string strValue;

            if (CleasingValue.TryGetValue(CLE_KEY_STR_ITEMCOMBINE01, out strValue))
            {
                string strMethod = string.Empty;
                // A value missing either outer quote is used as written.
                if (!strValue.StartsWith(@"""") || !strValue.EndsWith(@""""))
                {
                    strMethod = strValue;
                }
                else
                {
                    strMethod = RemoveDoubleQuote(strValue);
                    List<CCombine.CItemInfo> lstItemInfo = new List<CCombine.CItemInfo>();
                    // lstItemInfo only serves this check; its contents are not used afterwards.
                    if (!CCombine.MethodAnalysis(strMethod, lstItemInfo))
                    {
                        strMethod = strValue;
                    }
                }

                cCombine.ItemCombineMethod = ConvertColumnString(strMethod,nCreateIndex);
            }

            return cCombine;
        }

        /// <summary>
        /// Copies BaseString and rewrites each RC reference by its number: numbers up to
        /// nCreateIndex become SD with the same number, and larger ones stay RC with nCreateIndex
        /// subtracted. Quoted runs found by SCProcessing.GetString are copied unchanged, so RC
        /// inside them is not rewritten. Example with nCreateIndex 3: RC02+RC05*2 becomes
        /// SD2+RC2*2, and the leading zeros are lost because the number is parsed again.
        /// </summary>
        private string ConvertColumnString(string BaseString, int nCreateIndex)
        {
            // RC01 → SD01 or RC01 スプレッドカラム番号に変換
            StringBuilder strBuilder = new StringBuilder();
            for (int nIndex = 0; nIndex < BaseString.Length; nIndex++)
            {
                if ('"' == BaseString[nIndex])
                {
                    int nEndIndex;
                    string strOutString;
                    // On success the quoted run up to nEndIndex is copied as is; the copy loop
                    // stops one past it, so the index is stepped back for the outer loop's
                    // increment. When GetString returns false, nothing is appended for this
                    // character.
                    if (SCProcessing.GetString(BaseString, nIndex, out nEndIndex, out strOutString))
                    {
                        for (; nIndex <= nEndIndex; nIndex++)
                        {
                            strBuilder.Append(BaseString[nIndex]);
                        }
                        nIndex--;
                    }
                }
                else
                {
                    // Checks for RC at nIndex with a case-sensitive comparison; on a match the
                    // index moves past the two letters to read the number.
                    if (0 == string.Compare(BaseString, nIndex, "RC", 0, 2))
                    {
                        nIndex += 2;
                        string strTemp = string.Empty;
                        for (; nIndex < BaseString.Length; nIndex++)
                        {
                            if (char.IsDigit(BaseString[nIndex]))
                            {
                                strTemp += BaseString[nIndex];
                            }
                            else if (!string.IsNullOrEmpty(strTemp))
                            {
                                // The first non-digit ends the number; the index is stepped back
                                // so the outer loop copies that character itself.
                                int nRow = int.Parse(strTemp);
                                // With nCreateIndex 3, RC3 becomes SD3 and RC4 becomes RC1.
                                if ( nRow <= nCreateIndex)
                                {
                                    strBuilder.Append("SD");
                                    strBuilder.Append(nRow);
                                }
                                else
                                {
                                    strBuilder.Append("RC");
                                    strBuilder.Append(nRow - nCreateIndex);
                                }
                                strTemp = string.Empty;
                                nIndex--;
                                break;
                            }
                            else
                            {
                                // RC followed directly by a non-digit is written back as plain RC,
                                // and the following character is left for the outer loop.
                                strBuilder.Append("RC");
                                nIndex--;
                                break;
                            }
                        }
                        // Handles a number that runs to the end of the string, where the inner
                        // loop ends without meeting a non-digit.
                        if (!string.IsNullOrEmpty(strTemp))
                        {
                            int nRow = int.Parse(strTemp);
                            if (nRow <= nCreateIndex)
                            {
                                strBuilder.Append("SD");
                                strBuilder.Append(nRow);
                            }
                            else
                            {
                                strBuilder.Append("RC");
                                strBuilder.Append(nRow - nCreateIndex);
                            }
                            strTemp = string.Empty;
                        }
                    }
                    else
                    {
                        strBuilder.Append(BaseString[nIndex]);
                    }
                }
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// Strips one double quote from each end only when both are present: "abc" gives abc, ""
        /// gives an empty string, and abc or "abc is returned unchanged. A lone quote both starts
        /// and ends with a quote but is shorter than 2, so it also gives an empty string.
        /// </summary>
        private string RemoveDoubleQuote(string BaseString)
        {
            if (string.IsNullOrEmpty(BaseString) || !BaseString.StartsWith(@"""") || !BaseString.EndsWith(@""""))
            {
                return BaseString;
            }
            else
            {
                return BaseString.Length < 2 ? string.Empty : BaseString.Substring(1, BaseString.Length - 2);
            }
        }

        /// <summary>
        /// The public entry point. It returns false with an empty CDataProcessingInfo when
        /// SpecFilePath does not name an existing file. Otherwise it reads Head into
        /// cDataCleaningInfo, then the column sections, then the output order, and returns true
        /// only when the order section has a valid 出力列数.
        /// </summary>
        public bool ConvertDataProcessingInfo(ref CDataCleaningInfo cDataCleaningInfo, out CDataProcessingInfo cDataProcessingInfo)
        {
            bool bRet = false;
            // Created before the file check so the out parameter is set on every return path.
            cDataProcessingInfo = new CDataProcessingInfo();

            if (!File.Exists(cDataCleaningInfo.SpecFilePath))
            {
                return bRet;
            }

            CIniFile cIniFile = new CIniFile(cDataCleaningInfo.SpecFilePath);

            int nCreateColumnCount;
            // Both GetCleaningInfo overloads always return true, so the result depends only on
            // GetOutputInfo.
            if (GetCleaningInfo(cIniFile, ref cDataCleaningInfo, out nCreateColumnCount))
            {
                if (GetCleaningInfo(cIniFile,nCreateColumnCount, ref cDataProcessingInfo))
                {
                    // IsReadFile records the same result that is returned.
                    bRet = GetOutputInfo(cIniFile, ref cDataProcessingInfo);
                    cDataProcessingInfo.IsReadFile = bRet;
                }
                // AdjustQuotation runs last, after the columns and output IDs are in place, and it
                // runs even when GetOutputInfo returns false.
                cDataProcessingInfo.AdjustQuotation();
            }

            return bRet;
        }
    }
}
