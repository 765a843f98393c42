// Stands in for the native analysis engine (CImportHelper's static functions) for 007 (dnaPrintProc,
// print preview): plain stand-in that keeps what it is given (EngineStore) and answers from it.
using System;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        #region 印刷 (007)

        /// <summary>印刷対象の表示形式 (クロス集計表・リスト集計表) を選ぶ</summary>
        public static void hpmSetCurrentReportMngrHandler(EExpressKind eExpressKind)
        {
            EngineStore.Set("hpm.CurrentReportMngr", eExpressKind);
        }

        /// <summary>印刷設定を初期化する: 設定された印刷パラメータを忘れ、各 hpmGet* は既定値を返す</summary>
        public static void hpmInisialize()
        {
            object eExpressKind;
            bool fKind = EngineStore.TryGet("hpm.CurrentReportMngr", out eExpressKind);
            EngineStore.RemoveByPrefix("hpm.");
            if (fKind) EngineStore.Set("hpm.CurrentReportMngr", eExpressKind);
        }

        /// <summary>印刷用に集計表の情報を集める (どの集計表を印刷するかを保持する)</summary>
        public static void hsmCollectSumTableInfoForReport(ESumTable eSumTable)
        {
            EngineStore.Set("hsm.ReportSumTable", eSumTable);
        }

        /// <summary>ファイル作成日時 (定型文の値にはならない; 保持のみ)</summary>
        public static void hpmSetFileCreateTime(short nDayOfWeek, short nYear, short nMonth, short nDay, short nHour, short nMinute, short nSecond, short nMilliseconds)
        {
            DateTime dt;
            if (EngineTryMakeDate(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds, out dt))
            {
                EngineStore.Set("hpm.FileCreateTime", dt);
            }
        }

        /// <summary>ファイル更新日時: 定型文「ファイル更新年月日・時刻」の値になる</summary>
        public static void hpmSetFileUpdateTime(short nDayOfWeek, short nYear, short nMonth, short nDay, short nHour, short nMinute, short nSecond, short nMilliseconds)
        {
            DateTime dt;
            if (!EngineTryMakeDate(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds, out dt)) return;
            EngineStore.Set("hpm.FileUpdateTime", dt);
            hpmSetTemplateInfo(ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_DATE, dt.ToString("yyyy/MM/dd"));
            hpmSetTemplateInfo(ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_TIME, dt.ToString("HH:mm:ss"));
            hpmSetTemplateInfo(ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_UPDATE_DATETIME, dt.ToString("yyyy/MM/dd HH:mm:ss"));
        }

        private static bool EngineTryMakeDate(short nYear, short nMonth, short nDay, short nHour, short nMinute, short nSecond, short nMilliseconds, out DateTime dt)
        {
            try
            {
                dt = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilliseconds);
                return true;
            }
            catch (ArgumentOutOfRangeException)
            {
                dt = DateTime.MinValue;
                return false;
            }
        }

        #endregion
    }
}
