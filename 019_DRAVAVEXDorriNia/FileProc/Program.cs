// dnepFileProc.exe: written new (the repository lacks it). The job manager runs it as
// "dnepFileProc.exe <param file>" for the APPEND (CAppendInfo) and SUMMARY (CSummaryInfo) jobs, whose
// parameter files have the [COMMON] form. It reads the file with those classes' own readers, checks the
// files as the server manager does before a run, writes the same job in dnepFileTrans' form to a work
// file and runs it there with 015's CFileTransform (merge, join and sort; summarize; classify).
// The result goes back into the parameter file: [ERROR] ERRNO/ERRMSG/FUNC, and for a split the files
// written in [RESULT] OutputCount/OutputFileN. The exit code is 0, or the code CSummaryInfo.GetErrorInfo
// reads: the file in the high word, the cause in the low word (0x20000002: the source file does not exist).
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public static class CFileProc
    {
        // The files and causes of CSummaryInfo.GetErrorInfo.
        private const int FILE_PARAM = 0x1000;
        private const int FILE_SOURCE = 0x2000;
        private const int FILE_SUMMARY = 0x3000;
        private const int FILE_SELECTION = 0x4000;
        private const int FILE_MASTER = 0x6000;
        private const int FILE_APPEND = 0x7000;
        private const int ERR_NO_PARAMETER = 0x0001;
        private const int ERR_NOT_FOUND = 0x0002;
        private const int ERR_READ = 0x0005;
        private const int ERR_BAD_PARAMETER = 0x001E;

        public static int Main(string[] args)
        {
            if (args.Length == 0) return Code(FILE_PARAM, ERR_NO_PARAMETER);
            string strPathParam = args[0];
            if (!File.Exists(strPathParam)) return Code(FILE_PARAM, ERR_NOT_FOUND);

            int nRet = 0;
            string strErrNo = "0", strMessage = "", strFunc = "";
            string strPathWork = Path.GetTempFileName();
            CFileTransform.SCErrorInfo.Clear();
            CIniFile ini = new CIniFile(strPathParam);
            ini.DeleteSection("RESULT");
            try
            {
                CSystemInfo cSystemInfo = new CSystemInfo(null);
                CAppendInfo cAppend = new CAppendInfo(cSystemInfo);
                CSummaryInfo cSummary = new CSummaryInfo(cSystemInfo);
                // The append reader takes only TYPE_MERGE files; any other is a summary.
                bool fAppend = cAppend.ReadParamFile(strPathParam);
                if (!fAppend) cSummary.ReadParamFile(strPathParam);
                bool fSplit = !fAppend && cSummary.SummaryKind == CSummaryInfo.ESummaryKind.SPLIT;
                switch (fAppend ? cAppend.CheckValuesForExecute() : cSummary.CheckValuesForExecute())
                {
                    case CJobInfo.EErrCode_Execute.SUCCESS: break;
                    case CJobInfo.EErrCode_Execute.NOT_FOUND_SOURCE: nRet = Code(FILE_SOURCE, ERR_NOT_FOUND); strMessage = fAppend ? cAppend.PathSource_Absolute : cSummary.PathSource_Absolute; break;
                    case CJobInfo.EErrCode_Execute.NOT_FOUND_APPEND: nRet = Code(FILE_APPEND, ERR_NOT_FOUND); strMessage = cAppend.PathAppend_Absolute; break;
                    case CJobInfo.EErrCode_Execute.NOT_FOUND_MASTER: nRet = Code(FILE_MASTER, ERR_NOT_FOUND); strMessage = cAppend.PathMaster_Absolute; break;
                    default: nRet = Code(fSplit ? FILE_SELECTION : FILE_SUMMARY, ERR_NOT_FOUND); strMessage = fSplit ? cSummary.FolderExport_Absolute : (fAppend ? cAppend.PathExport_Absolute : cSummary.PathExport_Absolute); break;
                }
                if (nRet != 0)
                {
                    strErrNo = nRet.ToString();
                    strMessage = string.Format("ファイルが存在しません。{0}", strMessage);
                }
                else
                {
                    if (fAppend) WriteAppendParam(cAppend, strPathWork);
                    else WriteSummaryParam(cSummary, strPathWork);
                    CFileTransform objTransform = new CFileTransform(strPathWork);
                    objTransform.Execute(true);
                    objTransform.WriteResult(strPathParam);
                }
            }
            catch (Exception ex)
            {
                // A failure CFileTransform recorded is reported with its own code and place.
                if (CFileTransform.SCErrorInfo.ErrorCode() == 0) CFileTransform.SCErrorInfo.NotifyException(ex);
            }
            if (nRet == 0 && CFileTransform.SCErrorInfo.ErrorCode() != 0)
            {
                // Its own errors (a key item beyond the columns, an empty file) are the parameters'.
                nRet = CFileTransform.SCErrorInfo.ErrorCode() == CFileTransform.SCErrorInfo.ERROR_LOCAL ? Code(FILE_PARAM, ERR_BAD_PARAMETER) : Code(FILE_SOURCE, ERR_READ);
                strErrNo = CFileTransform.SCErrorInfo.ErrorCode().ToString();
                strMessage = CFileTransform.SCErrorInfo.ErrorMessage();
                strFunc = string.Format("{0}#{1} {2}", CFileTransform.SCErrorInfo.AtSource(), CFileTransform.SCErrorInfo.m_nAtLine, CFileTransform.SCErrorInfo.AtMethod());
            }
            File.Delete(strPathWork);

            ini.WriteValue("ERROR", "ERRNO", strErrNo);
            ini.WriteValue("ERROR", "ERRMSG", strMessage);
            ini.WriteValue("ERROR", "FUNC", strFunc);
            return nRet;
        }

        private static int Code(int nFile, int nCause)
        {
            return (nFile << 16) | nCause;
        }

        /// <summary>
        /// The APPEND job in dnepFileTrans' form: [INPUT] the source, [JOIN_APPEND] the operation with the
        /// append file, [JOIN1] the master, [OUTPUTS] the export columns (every source column without them).
        /// </summary>
        private static void WriteAppendParam(CAppendInfo c, string strPathWork)
        {
            CIniFile ini = new CIniFile(strPathWork);
            bool fSourceNames = c.ColumnExists_PathSource == CJobInfo.EColumnRecordExists.EXISTS;
            bool fMasterNames = c.ColumnExists_PathMaster == CJobInfo.EColumnRecordExists.EXISTS;
            ini.WriteValue("INPUT", "TYPE", "JOIN_APPEND");
            ini.WriteValue("INPUT", "SOURCE", c.PathSource_Absolute);
            ini.WriteValue("INPUT", "ITEMRECORD", fSourceNames ? "TRUE" : "FALSE");
            ini.WriteValue("INPUT", "DATASTART", fSourceNames ? 2 : 1);
            ini.WriteValue("JOIN_APPEND", "OPERATION", new[] { "APPEND", "JOIN", "+APPEND", "APPEND+", "JOIN+" }[(int)c.AppendKind]);
            if (c.AppendKind != CAppendInfo.EAppendKind.JOIN)
            {
                ini.WriteValue("JOIN_APPEND", "APPEND", c.PathAppend_Absolute);
                ini.WriteValue("JOIN_APPEND", "ITEMRECORD", c.StartDataRecord_Append > 1 ? "TRUE" : "FALSE");
                ini.WriteValue("JOIN_APPEND", "DATASTART", c.StartDataRecord_Append);
            }
            List<string> vSourceNames = new List<string>();
            List<string> vMasterNames = new List<string>();
            CAppendInfo.GetFieldLine(c.PathSource_Absolute, c.ColumnExists_PathSource, vSourceNames);
            List<string> vItems = new List<string>();
            if (c.AppendKind != CAppendInfo.EAppendKind.APPEND)
            {
                ini.WriteValue("JOIN_APPEND", "ORDER", new[] { "DEFAULT", "BASE", "MASTER" }[(int)c.ExportOrder]);
                ini.WriteValue("JOIN_APPEND", "MASTERS", 1);
                ini.WriteValue("JOIN1", "FILEID", 1);
                ini.WriteValue("JOIN1", "MASTER", c.PathMaster_Absolute);
                ini.WriteValue("JOIN1", "ITEMRECORD", fMasterNames ? "TRUE" : "FALSE");
                ini.WriteValue("JOIN1", "DATASTART", fMasterNames ? 2 : 1);
                ini.WriteValue("JOIN1", "MATCHING", c.MatchingKind.ToString());
                ini.WriteValue("JOIN1", "KEYITEM", string.Format("{0}-{1}", c.RelationalIndex_PathSource + 1, c.RelationalIndex_PathMaster + 1));
                CAppendInfo.GetFieldLine(c.PathMaster_Absolute, c.ColumnExists_PathMaster, vMasterNames);
                foreach (CExportColumnProperty column in c.ExportColumnProperty)
                {
                    bool fSource = column.ExportFileColumnKind == CAppendInfo.EExportFileColumnKind.SOURCE;
                    List<string> vNames = fSource ? vSourceNames : vMasterNames;
                    vItems.Add(string.Format("{0},{1},{2}", fSource ? "BF" : "M1", column.RelationalIndex + 1,
                                             column.RelationalIndex < vNames.Count ? vNames[column.RelationalIndex] : ""));
                }
            }
            if (vItems.Count == 0)
            {
                for (int i = 0; i < vSourceNames.Count; i++) vItems.Add(string.Format("BF,{0},{1}", i + 1, vSourceNames[i]));
            }
            ini.WriteValue("OUTPUTS", "OUTPUT", c.PathExport_Absolute);
            ini.WriteValue("OUTPUTS", "ITEMS", vItems.Count);
            for (int i = 0; i < vItems.Count; i++) ini.WriteValue("OUTPUTS", string.Format("ITEMINFO{0}", i + 1), vItems[i]);
        }

        /// <summary>
        /// The SUMMARY job in dnepFileTrans' form: [INPUT] the source; a summary's [SUMMARIZE] (key items,
        /// sum items, count) and output file, or a split's [CLASSIFY] (key items, file limit, base name) and
        /// output folder.
        /// </summary>
        private static void WriteSummaryParam(CSummaryInfo c, string strPathWork)
        {
            CIniFile ini = new CIniFile(strPathWork);
            bool fSplit = c.SummaryKind == CSummaryInfo.ESummaryKind.SPLIT;
            ini.WriteValue("INPUT", "TYPE", fSplit ? "CLASSIFY" : "SUMMARIZE");
            ini.WriteValue("INPUT", "SOURCE", c.PathSource_Absolute);
            ini.WriteValue("INPUT", "ITEMRECORD", c.ColumnRecordExists == CJobInfo.EColumnRecordExists.EXISTS ? "TRUE" : "FALSE");
            ini.WriteValue("INPUT", "FLDDELIMITER", c.DelimiterKind == CSummaryInfo.EDelimiterKind.TAB ? "TAB" : "COMMA");
            ini.WriteValue("INPUT", "LINEDELIMITER", c.LineFeedCodeKind.ToString());
            ini.WriteValue("INPUT", "DATASTART", c.StartRecord);
            if (fSplit)
            {
                ini.WriteValue("CLASSIFY", "TARGET", c.ProcTargetColumns);
                ini.WriteValue("CLASSIFY", "LIMIT", c.MaxExportFiles);
                ini.WriteValue("CLASSIFY", "BASENAME", c.NamingKind == CSummaryInfo.ENamingKind.CONSECUTIVE ? c.DefaultFileName : "");
                ini.WriteValue("OUTPUTS", "FOLDER", c.FolderExport_Absolute);
            }
            else
            {
                ini.WriteValue("SUMMARIZE", "TARGET", c.ProcTargetColumns);
                ini.WriteValue("SUMMARIZE", "NUMITEM", c.CalcTargetColumns);
                ini.WriteValue("SUMMARIZE", "COUNT", c.ExportSummaryCount == CSummaryInfo.EExportSummaryCount.EXPORT ? 1 : 0);
                ini.WriteValue("OUTPUTS", "OUTPUT", c.PathExport_Absolute);
            }
        }
    }
}
