// Stands in for the native analysis engine: the CImportHelper static functions that 019 (dneSvrDataMngr) calls.
// Plain stand-in: what was given is answered; CreateZipFile does the real work (System.IO.Compression).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>cdshowMainSet (CCleansingDlgEditor.cs:61): the engine's cleansing settings window. None here: 1 (not accepted)</summary>
        public static int cdshowMainSet(StringBuilder sbSrcPath, StringBuilder sbPath, StringBuilder sbName, int nNameLen, StringBuilder sbInitPath, int nPathLen)
        {
            object[] v;
            if (!EngineStore.TryGet("cdshowMainSet", out v)) return 1;
            sbPath.Clear().Append((string)v[1]);
            return 0;
        }

        /// <summary>cdGetErrorMessage (CCleansingInfo.cs:748): the kept error message, 0 when there is one</summary>
        public static int cdGetErrorMessage(StringBuilder sbMessage)
        {
            object[] v;
            if (!EngineStore.TryGet("cdGetErrorMessage", out v)) return 1;
            sbMessage.Clear().Append((string)v[0]);
            return 0;
        }

        /// <summary>cdDeleteErrorMessage (CCleansingInfo.cs:754)</summary>
        public static void cdDeleteErrorMessage()
        {
            EngineStore.Set("cdGetErrorMessage", null);
        }

        /// <summary>CreateZipFile (CFileBackupSettingInfo.cs:724): zips the folder into the file (a password is not applied)</summary>
        public static bool CreateZipFile(StringBuilder sbSourceDir, StringBuilder sbZipPath, StringBuilder sbPassword)
        {
            try
            {
                if (File.Exists(sbZipPath.ToString())) File.Delete(sbZipPath.ToString());
                ZipFile.CreateFromDirectory(sbSourceDir.ToString(), sbZipPath.ToString());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>CreateHelperLeaderObject (CHtmlExportWebRepJob.cs:660)</summary>
        public static bool CreateHelperLeaderObject(uint unMaxRecord)
        {
            EngineStore.Set("HelperLeaderObject", new object[] { unMaxRecord });
            return true;
        }

        /// <summary>DestoryHelperLeaderObject (CHtmlExportWebRepJob.cs:70)</summary>
        public static void DestoryHelperLeaderObject()
        {
            EngineStore.Set("HelperLeaderObject", null);
        }

        /// <summary>GetFldCountOfSrcData (CHtmlExportWebRepJob.cs:664)</summary>
        public static uint GetFldCountOfSrcData()
        {
            object[] v;
            return EngineStore.TryGet("GetFldCountOfSrcData", out v) ? (uint)v[0] : 0u;
        }

        /// <summary>GetTeikeiName (CHtmlExportWebRepJob.cs:666)</summary>
        public static bool GetTeikeiName(uint unID, StringBuilder sbName)
        {
            object[] v;
            if (!EngineStore.TryGet("GetTeikeiName", out v, unID)) return false;
            sbName.Clear().Append((string)v[1]);
            return true;
        }

        /// <summary>ExecTeikei (CHtmlExportWebRepJob.cs:667)</summary>
        public static bool ExecTeikei(uint unID, out EStageErr eStageErr)
        {
            // a template read from the template file runs on the opened source data (CImportHelper.Engine.OutputJob.cs)
            eStageErr = EStageErr.STAGE_ErrNone;
            if (EngineExecTemplate(unID)) return true;
            object[] v;
            bool f = EngineStore.TryGet("ExecTeikei", out v, unID);
            eStageErr = f ? (EStageErr)v[1] : EStageErr.STAGE_Others;
            return f;
        }

        /// <summary>GetNameOfBtnClassGrp (CHtmlExportWebRepJob.cs:672)</summary>
        public static bool GetNameOfBtnClassGrp(uint unID, out IntPtr pName)
        {
            object[] v;
            bool f = EngineStore.TryGet("GetNameOfBtnClassGrp", out v, unID);
            pName = f ? EngineStore.NativeString(v[1]) : IntPtr.Zero;
            return f;
        }

        /// <summary>GetFLDID (CHtmlExportWebRepJob.cs:518)</summary>
        public static bool GetFLDID(uint unIndex, ref uint unFldID)
        {
            object[] v;
            if (!EngineStore.TryGet("GetFLDID", out v, unIndex)) return false;
            unFldID = (uint)v[1];
            return true;
        }

        /// <summary>GetFieldNumber (CHtmlExportWebRepJob.cs:547)</summary>
        public static bool GetFieldNumber(uint unFldID, ref uint unColumn)
        {
            object[] v;
            if (!EngineStore.TryGet("GetFieldNumber", out v, unFldID)) return false;
            unColumn = (uint)v[1];
            return true;
        }
    }
}
