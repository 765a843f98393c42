/*
 * Holds one job's file-backup settings, stores them as attributes of a FileBackup XML element, and
 * copies that job's output files to timestamped backups before or after the job runs. Most
 * settings may hold a Default member. At run time that member is resolved by reading the same
 * setting from the instance held in DefaultFileBackupSettingInfo, so that reference must be set
 * whenever a Default value is reached. The static ExecuteFileBackup is the entry point: it checks
 * the server module against the job kind and resolves whether backup is on and which phase it
 * targets. Only then does it call the private instance method, which resolves name, folder,
 * compression and name clashes for each path from GetOutputPath and reports every step through the
 * supplied logging delegate.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.ComponentModel;   //Category属性のため

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Every public property below carries Browsable(false), which hides it from property grids
    /// that honour that attribute; how the object is shown otherwise is left to
    /// CPropertyDisplayConverter.
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CFileBackupSettingInfo
    {
        /// <summary>
        /// Name of the child element that SaveElement creates. SaveElement writes the attribute
        /// names below and LoadElement reads them back, so renaming any of them means LoadElement
        /// gets an empty string for values saved under the old name.
        /// </summary>
        public const string XML_ELE_FileBackup = "FileBackup";

        public const string XML_ATR_IsFileBackupExecute = "isFileBackupExecute";

        public const string XML_ATR_FileBackupLocation = "fileBackupLocation";

        public const string XML_ATR_FileBackupFolder = "fileBackupFolder";

        public const string XML_ATR_WhenFileBackup = "whenFileBackup";

        public const string XML_ATR_FileBackupTarget = "fileBackupTarget";

        public const string XML_ATR_StringPosition = "stringPosition";

        public const string XML_ATR_StringKind = "stringKind";

        public const string XML_ATR_StringDelimiter = "stringDelimiter";

        public const string XML_ATR_IsCompression = "isCompression";

        public const string XML_ATR_WhenSameNameFileExists = "whenSameNameFileExists";

        /// <summary>
        /// Chooses which set of initial values Init applies; Mode itself is neither written to nor
        /// read from XML.
        /// </summary>
        public enum EMode
        {
            Option,  //オプション
            Job,     //ジョブ
        }

        /// <summary>
        /// In every enum that has a Default member, Default means the setting is taken from
        /// DefaultFileBackupSettingInfo. Each resolution site in ExecuteFileBackup replaces it with
        /// that object's value before use.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EIsFileBackupExecute
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("バックアップしない")]
            None,  //バックアップしない
            [EnumDisplayName("バックアップする")]
            Execute,    //バックアップする
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFileBackupLocation
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("出力ファイルと同じ")]
            SameFolder,      //出力ファイルと同じ
            [EnumDisplayName("バックアップ先フォルダーを指定する")]
            Customize,  //バックアップ先フォルダーを指定する
        }

        /// <summary>
        /// Has a single member, JobExecute, which is also LoadElement's fallback for this
        /// attribute.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EWhenFileBackup
        {
            [EnumDisplayName("ジョブ実行時")]
            JobExecute,
        }

        /// <summary>
        /// Selects the phase whose file is backed up. ExecuteFileBackup compares the resolved value
        /// with the phase the caller passes and backs up only when they match.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFileBackupTarget
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("ジョブ実行後のファイル")]
            AfterJob,
            [EnumDisplayName("ジョブ実行前のファイル")]
            BeforeJob,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EStringPosition
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("後")]
            Suffix,  //後
            [EnumDisplayName("前")]
            Prefix,  //前
        }

        /// <summary>
        /// The member names are used verbatim as DateTime format strings in ExecuteFileBackup, so
        /// renaming a member changes the stamp it produces. yyyyMMdd gives 8 digits and
        /// yyyyMMddHHmm gives 12.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EStringKind
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("yyyyMMdd")]
            yyyyMMdd,  //yyyyMMdd
            [EnumDisplayName("yyyyMMddHHmm")]
            yyyyMMddHHmm,  //yyyyMMddHHmm
        }

        /// <summary>
        /// Only Hyphen maps to '-'; Underscore and any other resolved value map to '_'.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EStringDelimiter
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("アンダースコア")]
            Underscore,
            [EnumDisplayName("ハイフン")]
            Hyphen,
        }

        /// <summary>
        /// Zip makes the backup a .zip archive holding the copied file; any other resolved value
        /// keeps the original extension and copies the file as it is.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EIsCompression
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("しない")]
            None,
            [EnumDisplayName("Zip形式")]
            Zip,
        }

        /// <summary>
        /// Consulted only when the computed backup path already exists. Update overwrites it,
        /// Numbering keeps renaming until a free name is found, and None skips that output file.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EWhenSameNameFileExists
        {
            [EnumDisplayName("既定値")]
            Default,
            [EnumDisplayName("上書きする")]
            Update,
            [EnumDisplayName("連番を付加する")]
            Numbering,
            [EnumDisplayName("バックアップしない")]
            None,
        }

        /// <summary>
        /// Set only by Init, the copy constructor and the Mode setter; it appears in the settings
        /// summary but is not saved.
        /// </summary>
        private EMode m_eMode;

        private EIsFileBackupExecute m_eIsFileBackupExecute;

        private EFileBackupLocation m_eFileBackupLocation;

        private string m_strFileBackupFolder;

        private EWhenFileBackup m_eWhenFileBackup;

        private EFileBackupTarget m_eFileBackupTarget;

        private EStringPosition m_eStringPosition;

        private EStringKind m_eStringKind;

        private EStringDelimiter m_eStringDelimiter;

        private EIsCompression m_eIsCompression;

        private EWhenSameNameFileExists m_eWhenSameNameFileExists;

        /// <summary>
        /// Fallback source for every setting left at Default. Init and the mode constructors never
        /// set it, so it stays null until assigned, and ExecuteFileBackup dereferences it whenever
        /// it meets a Default value.
        /// </summary>
        private CFileBackupSettingInfo m_DefaultFileBackupSettingInfo;

        /// <summary>
        /// Like every property below, this reads or writes its backing field directly with no
        /// validation.
        /// </summary>
        [Browsable(false)]
        public EMode Mode
        {
            get { return m_eMode; }
            set { m_eMode = value; }
        }

        [Browsable(false)]
        public EIsFileBackupExecute IsFileBackupExecute
        {
            get { return m_eIsFileBackupExecute; }
            set { m_eIsFileBackupExecute = value; }
        }

        [Browsable(false)]
        public EFileBackupLocation FileBackupLocation
        {
            get { return m_eFileBackupLocation; }
            set { m_eFileBackupLocation = value; }
        }

        [Browsable(false)]
        public String FileBackupFolder
        {
            get { return m_strFileBackupFolder; }
            set { m_strFileBackupFolder = value; }
        }

        [Browsable(false)]
        public EWhenFileBackup WhenFileBackup
        {
            get { return m_eWhenFileBackup; }
            set { m_eWhenFileBackup = value; }
        }

        [Browsable(false)]
        public EFileBackupTarget FileBackupTarget
        {
            get { return m_eFileBackupTarget; }
            set { m_eFileBackupTarget = value; }
        }

        [Browsable(false)]
        public EStringPosition StringPosition
        {
            get { return m_eStringPosition; }
            set { m_eStringPosition = value; }
        }

        [Browsable(false)]
        public EStringKind StringKind
        {
            get { return m_eStringKind; }
            set { m_eStringKind = value; }
        }

        [Browsable(false)]
        public EStringDelimiter StringDelimiter
        {
            get { return m_eStringDelimiter; }
            set { m_eStringDelimiter = value; }
        }

        [Browsable(false)]
        public EIsCompression IsCompression
        {
            get { return m_eIsCompression; }
            set { m_eIsCompression = value; }
        }

        [Browsable(false)]
        public EWhenSameNameFileExists WhenSameNameFileExists
        {
            get { return m_eWhenSameNameFileExists; }
            set { m_eWhenSameNameFileExists = value; }
        }

        /// <summary>
        /// Setting this only stores the reference; the copy constructor, Clone and DeepCopy all
        /// share it rather than copying the object it points to.
        /// </summary>
        [Browsable(false)]
        public CFileBackupSettingInfo DefaultFileBackupSettingInfo
        {
            get { return m_DefaultFileBackupSettingInfo; }
            set { m_DefaultFileBackupSettingInfo = value; }
        }

        /// <summary>
        /// A parameterless instance starts in Job mode, so most settings are Default and need
        /// DefaultFileBackupSettingInfo before a backup runs.
        /// </summary>
        public CFileBackupSettingInfo()
        {
            Init(EMode.Job);
        }

        public CFileBackupSettingInfo(EMode eMode)
        {
            Init(eMode);
        }

        /// <summary>
        /// クローンを作る
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies the enum and string fields and shares the
            // DefaultFileBackupSettingInfo reference with the source.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 深いクローン
        /// </summary>
        /// <returns></returns>
        public virtual object DeepCopy()
        {
            // Produces the same field-by-field copy as Clone, so the defaults reference is still
            // shared; because the method is virtual, a derived class may override it.
            return (CFileBackupSettingInfo)MemberwiseClone();
        }

      

        /// <summary>
        /// Copies every field through the source's properties, including Mode and the defaults
        /// reference; a null source throws NullReferenceException on the first read.
        /// </summary>
        public CFileBackupSettingInfo(CFileBackupSettingInfo FileBackupSettingInfo)
        {
            this.m_eMode = FileBackupSettingInfo.Mode;
            this.m_eIsFileBackupExecute = FileBackupSettingInfo.IsFileBackupExecute;
            this.m_eFileBackupLocation = FileBackupSettingInfo.FileBackupLocation;
            this.m_strFileBackupFolder = FileBackupSettingInfo.FileBackupFolder;
            this.m_eWhenFileBackup = FileBackupSettingInfo.WhenFileBackup;
            this.m_eFileBackupTarget = FileBackupSettingInfo.FileBackupTarget;
            this.m_eStringPosition = FileBackupSettingInfo.StringPosition;
            this.m_eStringKind = FileBackupSettingInfo.StringKind;
            this.m_eStringDelimiter = FileBackupSettingInfo.StringDelimiter;
            this.m_eIsCompression = FileBackupSettingInfo.IsCompression;
            this.m_eWhenSameNameFileExists = FileBackupSettingInfo.WhenSameNameFileExists;
            this.m_DefaultFileBackupSettingInfo = FileBackupSettingInfo.DefaultFileBackupSettingInfo;
        }

        /// <summary>
        /// Option mode sets a concrete value for every field, so nothing in such an instance
        /// resolves further. Job mode leaves most fields at Default so they resolve through
        /// DefaultFileBackupSettingInfo at run time. In both modes backup starts as None, the
        /// folder is empty and the timing is JobExecute. The defaults reference is left untouched.
        /// </summary>
        public void Init(EMode eMode)
        {
            this.m_eMode = eMode;

            if (eMode == EMode.Job)
            {
                m_eIsFileBackupExecute = EIsFileBackupExecute.None;
                m_eFileBackupLocation = EFileBackupLocation.Default;
                m_strFileBackupFolder = "";
                m_eWhenFileBackup = EWhenFileBackup.JobExecute;
                m_eFileBackupTarget = EFileBackupTarget.Default;
                m_eStringPosition = EStringPosition.Default;
                m_eStringKind = EStringKind.Default;
                m_eStringDelimiter = EStringDelimiter.Default;
                m_eIsCompression = EIsCompression.Default;
                m_eWhenSameNameFileExists = EWhenSameNameFileExists.Default;
            }
            else
            {
                m_eIsFileBackupExecute = EIsFileBackupExecute.None;
                // With these values, a backup taken after the job goes into the output file's own
                // folder. It is named file_stamp with an 8-digit stamp, is not zipped, and
                // overwrites any file of the same name.
                m_eFileBackupLocation = EFileBackupLocation.SameFolder;
                m_strFileBackupFolder = "";
                m_eWhenFileBackup = EWhenFileBackup.JobExecute;
                m_eFileBackupTarget = EFileBackupTarget.AfterJob;
                m_eStringPosition = EStringPosition.Suffix;
                m_eStringKind = EStringKind.yyyyMMdd;
                m_eStringDelimiter = EStringDelimiter.Underscore;
                m_eIsCompression = EIsCompression.None;
                m_eWhenSameNameFileExists = EWhenSameNameFileExists.Update;
            }
        }

        /// <summary>
        /// Returns false only when the location is Customize and the folder is null, empty or not
        /// an existing directory. SameFolder and Default always return true, so a Default location
        /// is not checked against the defaults object's folder.
        /// </summary>
        public Boolean IsExistBackupFolder()
        {
            Boolean ret = true;

            //バックアップ先フォルダーを指定する場合のみチェック
            if (m_eFileBackupLocation == EFileBackupLocation.Customize)
            {
                if (!String.IsNullOrEmpty(m_strFileBackupFolder))
                {
                    if (!Directory.Exists(m_strFileBackupFolder))
                    {
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads each setting from an attribute of the given node, which must be an XmlElement. A
        /// missing attribute yields an empty string from GetAttribute, which is passed with the
        /// listed fallback to ConvertString2Enum. Mode and the defaults reference are not read. Any
        /// exception, including a failed cast for a non-element node, shows an error box and
        /// returns false; fields assigned before the failure keep their new values.
        /// </summary>
        public Boolean LoadElement(XmlNode xmlNode)
        {
            Boolean retb = true;

            try
            {
                m_eIsFileBackupExecute = (EIsFileBackupExecute)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_IsFileBackupExecute), EIsFileBackupExecute.Default);
                m_eFileBackupLocation = (EFileBackupLocation)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_FileBackupLocation), EFileBackupLocation.Default);
                // The folder is stored as read, so a missing attribute becomes an empty string
                // rather than null.
                m_strFileBackupFolder = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FileBackupFolder);
                // This one falls back to JobExecute because its enum has no Default member.
                m_eWhenFileBackup = (EWhenFileBackup)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_WhenFileBackup), EWhenFileBackup.JobExecute);
                m_eFileBackupTarget = (EFileBackupTarget)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_FileBackupTarget), EFileBackupTarget.Default);
                m_eStringPosition = (EStringPosition)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_StringPosition), EStringPosition.Default);
                m_eStringKind = (EStringKind)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_StringKind), EStringKind.Default);
                m_eStringDelimiter = (EStringDelimiter)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_StringDelimiter), EStringDelimiter.Default);
                m_eIsCompression = (EIsCompression)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_IsCompression), EIsCompression.Default);
                m_eWhenSameNameFileExists = (EWhenSameNameFileExists)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_WhenSameNameFileExists), EWhenSameNameFileExists.Default);
            }
            catch (System.Exception ex)
            {

                SCMessageBoxWrapper.ShowMsgBoxError(ex.Message);
                retb = false;
            }

            return retb;
        }

        /// <summary>
        /// Appends a new FileBackup child to xmlElement holding every setting except Mode and the
        /// defaults reference, written as enum member names that LoadElement reads back. Calling it
        /// twice on the same parent adds two children. Exceptions are caught without a message and
        /// show only as a false return.
        /// </summary>
        public Boolean SaveElement(XmlElement xmlElement, XmlDocument xmlDoc)
        {
            Boolean retb = true;

            try
            {
                XmlElement xmlE = xmlDoc.CreateElement(XML_ELE_FileBackup);
                xmlE.SetAttribute(XML_ATR_IsFileBackupExecute, m_eIsFileBackupExecute.ToString());  //バックアップ
                xmlE.SetAttribute(XML_ATR_FileBackupLocation, m_eFileBackupLocation.ToString());  //バックアップ先
                xmlE.SetAttribute(XML_ATR_FileBackupFolder, m_strFileBackupFolder);  //バックアップ先フォルダー
                xmlE.SetAttribute(XML_ATR_WhenFileBackup, m_eWhenFileBackup.ToString());  //バックアップのタイミング
                xmlE.SetAttribute(XML_ATR_FileBackupTarget, m_eFileBackupTarget.ToString());  //バックアップ対象
                xmlE.SetAttribute(XML_ATR_StringPosition, m_eStringPosition.ToString());  //付加する文字列の位置
                xmlE.SetAttribute(XML_ATR_StringKind, m_eStringKind.ToString());  //付加する文字列の種類
                xmlE.SetAttribute(XML_ATR_StringDelimiter, m_eStringDelimiter.ToString());  //付加する文字リの区切り文字
                xmlE.SetAttribute(XML_ATR_IsCompression, m_eIsCompression.ToString());  //Zip形式で出力する
                xmlE.SetAttribute(XML_ATR_WhenSameNameFileExists, m_eWhenSameNameFileExists.ToString());  //同一ファイル名が存在するときの処理
                // The child is attached only after all attributes are set, so a failure above
                // leaves the parent element unchanged.
                xmlElement.AppendChild(xmlE);
            }
            catch (System.Exception)
            {
                retb = false;
            }

            return retb;
        }

        /// <summary>
        /// Logging callback used for all progress and error output; it takes a status text, a
        /// message and a numeric level, and this class passes 30, 60 or 90.
        /// </summary>
        public delegate bool DPugLog(String strStatus, String strSummary, int nLevelExport);

        /// <summary>
        /// Entry point, called with the phase (eFileBackupTargetValue) the caller is in. It returns
        /// without logging when the job kind does not belong to this server module or when the
        /// resolved execute setting is None. Otherwise it backs up only if the resolved
        /// FileBackupTarget equals that phase. Example: a target of Default with the defaults set
        /// to AfterJob backs up when called with AfterJob and does nothing when called with
        /// BeforeJob.
        /// </summary>
        public static void ExecuteFileBackup(CLogInfo.EServerModuleName eServerModuleName, CFileBackupSettingInfo.EFileBackupTarget eFileBackupTargetValue, CJobInfo JobInfo, DPugLog dPugLog)
        {
            if (!IsExecuteModule(eServerModuleName, JobInfo))
            {
                return;
            }

            //バックアップ設定
            EIsFileBackupExecute eIsFileBackupExecute = JobInfo.FileBackupSettingInfo.IsFileBackupExecute;
            // Default reads the defaults object, which must be non-null here; if that object also
            // holds Default, the value is not None, so the backup is not stopped.
            if (EIsFileBackupExecute.Default == eIsFileBackupExecute)
            {
                eIsFileBackupExecute = JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo.IsFileBackupExecute;
            }

            // Backup that is switched off ends here without a log line, before the target
            // comparison.
            if (EIsFileBackupExecute.None == eIsFileBackupExecute)
            {
                //■バックアップしない
                return;
            }

            EFileBackupTarget eFileBackupTarget = JobInfo.FileBackupSettingInfo.FileBackupTarget;
            if (EFileBackupTarget.Default == eFileBackupTarget)
            {
                eFileBackupTarget = JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo.FileBackupTarget;
            }

            if (eFileBackupTargetValue == eFileBackupTarget)
            {
                String strDescription = "";
                // Any phase value other than AfterJob is described as the before-job backup.
                if (eFileBackupTargetValue == EFileBackupTarget.AfterJob)
                {
                    strDescription = "ジョブ実行後のファイルをバックアップする";
                }
                else
                {
                    strDescription = "ジョブ実行前のファイルをバックアップする";
                }

                dPugLog("情報", strDescription, 60);

                // Runs on the job's own settings object, so that object's fields and its defaults
                // reference decide the rest.
                JobInfo.FileBackupSettingInfo.ExecuteFileBackup(JobInfo, dPugLog);
            }
        }

        /// <summary>
        /// Decides whether the given server module backs up this job's outputs. Data-processing
        /// kinds count only under dnepDataProc and output kinds only under dnepOutput. Every other
        /// kind, including ETL, WEBREPORT, EXAPP and unlisted ones, counts under any module.
        /// Example: a CSV job checked from dnepDataProc returns false.
        /// </summary>
        public static Boolean IsExecuteModule(CLogInfo.EServerModuleName eServerModuleName, CJobInfo JobInfo)
        {
            Boolean bExecute= false;
            switch (JobInfo.FuncKind)
            {
                case CJobInfo.EFuncKind.EXTRACT:   //データ抽出
                case CJobInfo.EFuncKind.CLEANSING: //整形
                case CJobInfo.EFuncKind.DATA_MATCHING: //データ照合
                case CJobInfo.EFuncKind.SUMMARY:   //集計
                case CJobInfo.EFuncKind.FILE_APPEND:   //ファイル追加
                case CJobInfo.EFuncKind.APPEND:     //統合
                    if (DRAVAVEX.DorriNia.CLogInfo.EServerModuleName.dnepDataProc == eServerModuleName)
                    {
                        bExecute = true;
                    }
                    break;
                case CJobInfo.EFuncKind.DATANATURE:     //データネイチャ
                case CJobInfo.EFuncKind.EXCEL:     //Excel出力
                case CJobInfo.EFuncKind.CSV:     //CSV出力
                case CJobInfo.EFuncKind.PDF:    //PDF出力
                case CJobInfo.EFuncKind.HTML:    //HTML出力
                    if (DRAVAVEX.DorriNia.CLogInfo.EServerModuleName.dnepOutput == eServerModuleName)
                    {
                        bExecute = true;
                    }
                    break;
                case CJobInfo.EFuncKind.ETL:   //ETL
                case CJobInfo.EFuncKind.WEBREPORT: //Webレポート
                case CJobInfo.EFuncKind.EXAPP: //外部アプリ
                // For these kinds GetOutputPath returns an empty list, so passing this check still
                // copies nothing.
                default:
                    bExecute = true;
                    break;
            }

            return bExecute;
        }

        /// <summary>
        /// Performs the backup for each path from GetOutputPath. The timestamp and delimiter are
        /// resolved once before the loop, so every file in one run shares the same stamp; location,
        /// compression, position and clash handling are resolved per file. Each file runs in its
        /// own try block, so a failure is logged and the loop moves on to the next file.
        /// </summary>
        private void ExecuteFileBackup(CJobInfo JobInfo, DPugLog dPugLog)
        {
            dPugLog("情報", "出力ファイルのバックアップ処理を開始します。", 30);
            // Logs the stored values before Default resolution, so the log shows Default rather
            // than the value actually used.
            dPugLog("情報", GetBackupSettingString(), 60);

            //バックアップ設定
            EIsFileBackupExecute eIsFileBackupExecute = this.m_eIsFileBackupExecute;
            if (EIsFileBackupExecute.Default == eIsFileBackupExecute)
            {
                eIsFileBackupExecute = m_DefaultFileBackupSettingInfo.IsFileBackupExecute;
            }

            switch (eIsFileBackupExecute)
            {
                case EIsFileBackupExecute.None:
                    //■バックアップしない
                    dPugLog("警告", "出力ファイルのバックアップを行わない設定がされているため処理を抜けます。", 90);
                    return;

                case EIsFileBackupExecute.Execute:
                default:    //バックアップする
                    //付加する文字列の種類(yyyyMMddHHmm)から作成
                    EStringKind eStringKind = m_eStringKind;
                    String strString = "";
                    if (EStringKind.Default == eStringKind)
                    {
                        eStringKind = m_DefaultFileBackupSettingInfo.StringKind;
                    }
                    // The enum member name is used as the format string. With yyyyMMdd the stamp
                    // is 8 digits of the current local date; with yyyyMMddHHmm it is 12 digits,
                    // down to the minute.
                    strString = DateTime.Now.ToString(eStringKind.ToString());

                    //付加する文字列の区切り文字
                    EStringDelimiter eStringDelimiter = m_eStringDelimiter;
                    String strDelimiter = "";
                    if (EStringDelimiter.Default == eStringDelimiter)
                    {
                        eStringDelimiter = m_DefaultFileBackupSettingInfo.StringDelimiter;
                    }
                    if (EStringDelimiter.Underscore == eStringDelimiter)
                    {
                        strDelimiter = "_";
                    }
                    else if (EStringDelimiter.Hyphen == eStringDelimiter)
                    {
                        strDelimiter = "-";
                    }
                    else
                    {
                        strDelimiter = "_";     //アンダースコア
                    }

                    String strFilePath = "";

                    //出力ファイル分ループ
                    foreach (var strPath in this.GetOutputPath(JobInfo))
                    {
                        try
                        {
                            // Recorded first so the catch block can name the file even when a
                            // later step throws.
                            strFilePath = strPath;
                            //存在チェック
                            if (!CCommonFile.IsExistsPath(strPath))
                            {
                                dPugLog("警告", String.Format("出力ファイルが存在しません。\r\n{0}", strPath), 60);
                                continue;
                            }

                            //バックアップ先フォルダー
                            EFileBackupLocation eFileBackupLocation = m_eFileBackupLocation;
                            String strBackupFolder = "";
                            // With Default, the defaults object decides: SameFolder uses the
                            // output file's directory and Customize uses the defaults object's
                            // folder. If that value is itself Default, strBackupFolder stays empty
                            // and goes to the existence check below.
                            if (EFileBackupLocation.Default == eFileBackupLocation)
                            {
                                eFileBackupLocation = m_DefaultFileBackupSettingInfo.FileBackupLocation;
                                switch (eFileBackupLocation)
                                {
                                    case EFileBackupLocation.SameFolder:
                                        strBackupFolder = Path.GetDirectoryName(strPath);
                                        break;
                                    case EFileBackupLocation.Customize:
                                        strBackupFolder = m_DefaultFileBackupSettingInfo.FileBackupFolder;
                                        break;
                                }
                            }
                            else
                            {

                                // An explicit setting other than SameFolder is treated as
                                // Customize and uses this object's own folder.
                                if (EFileBackupLocation.SameFolder == eFileBackupLocation)
                                {
                                    strBackupFolder = Path.GetDirectoryName(strPath);
                                }
                                else
                                {
                                    strBackupFolder = m_strFileBackupFolder;
                                }
                            }

                            //存在しないとき
                            if (!CCommonFile.IsExistsPath(strBackupFolder))
                            {
                                dPugLog("警告", String.Format("バックアップフォルダーが存在しません。\r\n{0}", strBackupFolder), 60);
                                continue;
                            }

                            String strBackupFilePath = "";

                            String strDir = strBackupFolder;
                            String strFileName = Path.GetFileNameWithoutExtension(strPath);// 拡張子は含まず
                            String strExtension = "";

                            //Zip形式で出力する
                            EIsCompression eIsCompression = m_eIsCompression;
                            if (EIsCompression.Default == eIsCompression)
                            {
                                eIsCompression = m_DefaultFileBackupSettingInfo.IsCompression;
                            }
                            // Zip replaces the original extension, so report.csv becomes
                            // report_<stamp>.zip; otherwise the extension from the output path is
                            // kept, including an empty one.
                            strExtension = (EIsCompression.Zip == eIsCompression) ? ".zip" : Path.GetExtension(strPath);

                            //付加する文字列の位置
                            EStringPosition eStringPosition = m_eStringPosition;
                            if (EStringPosition.Default == eStringPosition)
                            {
                                eStringPosition = m_DefaultFileBackupSettingInfo.StringPosition;
                            }
                            // Anything other than Prefix, including Suffix and an unresolved
                            // Default, puts the stamp after the name. Example with underscore and
                            // yyyyMMdd: report.csv gives report_<8 digits>.csv, while Prefix gives
                            // <8 digits>_report.csv, both in strDir.
                            if (EStringPosition.Prefix != eStringPosition)
                            {
                                strBackupFilePath = Path.Combine(strDir, String.Format(@"{0}{1}{2}{3}", strFileName, strDelimiter, strString, strExtension));
                            }
                            else
                            {
                                strBackupFilePath = Path.Combine(strDir, String.Format(@"{0}{1}{2}{3}", strString, strDelimiter, strFileName, strExtension));
                            }

                            //同一ファイル名が存在するときの処理
                            if (CCommonFile.IsExistsPath(strBackupFilePath))
                            {
                                // Resolved only when a clash exists; if the defaults object also
                                // holds Default or Update, the code falls through to the
                                // overwriting copy below.
                                EWhenSameNameFileExists eWhenSameNameFileExists = m_eWhenSameNameFileExists;
                                if (EWhenSameNameFileExists.Default == eWhenSameNameFileExists)
                                {
                                    eWhenSameNameFileExists = m_DefaultFileBackupSettingInfo.WhenSameNameFileExists;
                                }

                                // None skips this file without logging and leaves the existing
                                // backup untouched.
                                if (EWhenSameNameFileExists.None == eWhenSameNameFileExists)
                                {
                                    //何もしない
                                    continue;
                                }
                                else if (EWhenSameNameFileExists.Numbering == eWhenSameNameFileExists)
                                {
                                    //連番を付加する
                                    do
                                    {
                                        // Applied repeatedly to its own result until the path does
                                        // not exist, so each call must produce a different name or
                                        // this loop does not end.
                                        strBackupFilePath = CCommonFile.GetNumberingFileName(strBackupFilePath);
                                    }
                                    while (CCommonFile.IsExistsPath(strBackupFilePath));
                                }
                                else
                                {
                                    //上書きするのでチェックの必要なし
                                }
                            }

                            //バックアップファイル作成
                            if (EIsCompression.Zip == eIsCompression)
                            {
                                //一時テンポラリ
                                String strZipSourceDir = CCommonFile.CheckYenMark(Path.Combine(CCommonFile.GetServerTemporaryFolder(), Path.GetRandomFileName()));
                                // The random subfolder name gives each backup its own zip source
                                // folder, which holds only the copied file, so the archive is
                                // built from that single file.
                                Directory.CreateDirectory(strZipSourceDir);

                                // Copies under the original file name, so the entry inside the
                                // archive keeps that name even though the zip itself is stamped.
                                File.Copy(strPath, Path.Combine(strZipSourceDir, Path.GetFileName(strPath)), true);

                                bool bRet = false;
                                // The source folder, the destination path and an empty third
                                // argument are passed as StringBuilder objects; a false result
                                // only logs an error.
                                bRet = CImportHelper.CreateZipFile(new StringBuilder(strZipSourceDir), new StringBuilder(strBackupFilePath), new StringBuilder(""));
                                if (!bRet)
                                {
                                    dPugLog("エラー", String.Format("バックアップファイルの圧縮に失敗しました。\r\n■出力フォルダー\r\n{0}\r\n■出力先\r\n{1}", strZipSourceDir, strBackupFilePath), 30);
                                }

                                // The temporary folder is removed whether or not zipping
                                // succeeded; a failed zip is logged, but the completion message
                                // below is still written.
                                Directory.Delete(strZipSourceDir, true);
                            }
                            else
                            {
                                // Overwrite is true, which is how Update replaces an existing
                                // backup.
                                File.Copy(strPath, strBackupFilePath, true);
                            }

                            dPugLog("情報", String.Format("ファイルバックアップが終了しました。\r\n■出力ファイル\r\n{0}\r\n■バックアップ先\r\n{1}", strPath, strBackupFilePath), 90);
                        }
                        catch (System.Exception ex)
                        {
                            // The message names the path recorded at the start of this iteration;
                            // continue moves on to the next output file.
                            dPugLog("エラー", CEventLog.MakeExceptionMessage( String.Format("出力ファイル\r\n{0}\r\nをバックアップ中に例外が発生しました。", strFilePath), ex), 60);

                            continue;
                        }
                    }

                    // Logged after the loop however many files were skipped or failed.
                    dPugLog("情報", "出力ファイルのバックアップ処理が終了しました。", 30);
                    break;
            }
        }

        /// <summary>
        /// Lists the output files a job produced, chosen by FuncKind. Each case also checks the
        /// runtime type, so a kind whose object is not the expected class yields an empty list.
        /// Summary jobs give one path for the SUMMARY kind and the OutputFile list otherwise.
        /// Excel, CSV, PDF and HTML jobs add only entries whose IsExport is true.
        /// </summary>
        public List<String> GetOutputPath(CJobInfo JobInfo)
        {
            List<String> strPathList = new List<String>();
            String strPath = "";

            strPathList.Clear();

            switch (JobInfo.FuncKind)
            {
                case CJobInfo.EFuncKind.EXTRACT: //1:データ抽出
                    if (JobInfo is CExtractInfo)
                    {
                        strPathList.Add(((CExtractInfo)JobInfo).PathExport_Absolute);
                    }
                    break;
                case CJobInfo.EFuncKind.CLEANSING: //2:整形
                    if (JobInfo is CCleansingInfo)
                    {
                        strPathList.Add(((CCleansingInfo)JobInfo).PathExport_Absolute);
                    }
                    break;
                case CJobInfo.EFuncKind.SUMMARY: //4:集計
                    if (JobInfo is CSummaryInfo)
                    {
                        if (CSummaryInfo.ESummaryKind.SUMMARY == ((CSummaryInfo)JobInfo).SummaryKind)
                        {
                            strPathList.Add(((CSummaryInfo)JobInfo).PathExport_Absolute);
                        }
                        else
                        {
                            foreach (var file in ((CSummaryInfo)JobInfo).OutputFile)
                            {
                                strPathList.Add(file);
                            }
                        }
                    }
                    break;
                case CJobInfo.EFuncKind.APPEND: //6:統合
                    if (JobInfo is CAppendInfo)
                    {
                        strPathList.Add(((CAppendInfo)JobInfo).PathExport_Absolute);
                    }
                    break;
                case CJobInfo.EFuncKind.DATA_MATCHING: //7:データ照合
                    if (JobInfo is CDataMatchingInfo)
                    {
                        strPathList.Add(((CDataMatchingInfo)JobInfo).PathExport_Absolute);
                    }
                    break;
                case CJobInfo.EFuncKind.FILE_APPEND: //8:ファイル追加
                    if (JobInfo is CFileAppendInfo)
                    {
                        strPathList.Add(((CFileAppendInfo)JobInfo).PathExport_Absolute);
                    }
                    break;
                case CJobInfo.EFuncKind.DATANATURE:
                    if (JobInfo is CExportDataNatureInfo)
                    {
                        strPathList.Add(((CExportDataNatureInfo)JobInfo).PathExport_Absolute);
                    }
                    break;
                case CJobInfo.EFuncKind.EXCEL:  //13:Excel出力
                    if (JobInfo is CExportExcelInfo)
                    {
                        // A single-book export adds the one book path, chosen as the Excel or
                        // Web-report path by ExportKind; NOT_EXPORT instead walks the detailed
                        // entries. Any other ExportBook value adds nothing.
                        if (CExportExcelBookInfo.EExportBook.Mono == ((CExportExcelInfo)JobInfo).ExportExcelBookInfo.ExportBook)
                        {
                            if (CExportExcelDetailedInfo.EExportKind.EXCEL == ((CExportExcelInfo)JobInfo).ExportExcelBookInfo.ExportKind)
                            {
                                strPathList.Add(((CExportExcelInfo)JobInfo).ExportExcelBookInfo.ExcelBook_Absolute);
                            }
                            else if (CExportExcelDetailedInfo.EExportKind.WEBREPORT == ((CExportExcelInfo)JobInfo).ExportExcelBookInfo.ExportKind)
                            {
                                strPathList.Add(((CExportExcelInfo)JobInfo).ExcelBookForWebReport);
                            }
                        }
                        else if (CExportExcelBookInfo.EExportBook.NOT_EXPORT == ((CExportExcelInfo)JobInfo).ExportExcelBookInfo.ExportBook)
                        {
                            foreach (var detailedInfo in ((CExportExcelInfo)JobInfo).ExportExcelDetailedInfo.Values)
                            {
                                if (detailedInfo.IsExport)
                                {
                                    if (CExportExcelDetailedInfo.EExportKind.EXCEL == detailedInfo.ExportKind)
                                    {
                                        strPath = detailedInfo.PathExport_Absolute;
                                        strPathList.Add(strPath);

                                    }
                                    else if (CExportExcelDetailedInfo.EExportKind.WEBREPORT == detailedInfo.ExportKind)
                                    {
                                        strPath = detailedInfo.PathExportForWebReport;
                                        strPathList.Add(strPath);

                                    }
                                }
                            }
                        }
                    }
                    break;
                case CJobInfo.EFuncKind.CSV:  //22:帳票出力(CSV出力)
                    if (JobInfo is CExportCsvInfo)
                    {
                        foreach (var detailedInfo in ((CExportCsvInfo)JobInfo).ExportCsvDetailedInfo.Values)
                        {
                            if (detailedInfo.IsExport)
                            {
                                strPath = detailedInfo.PathExport_Absolute;
                                strPathList.Add(strPath);
                            }
                        }
                    }
                    break;
                case CJobInfo.EFuncKind.PDF:  //23:帳票出力(PDF出力)
                    if (JobInfo is CExportPdfInfo)
                    {
                        foreach (var detailedInfo in ((CExportPdfInfo)JobInfo).ExportPdfDetailedInfo.Values)
                        {
                            if (detailedInfo.IsExport)
                            {
                                strPath = detailedInfo.PathExport_Absolute;
                                strPathList.Add(strPath);
                            }
                        }
                    }
                    break;
                case CJobInfo.EFuncKind.HTML:  //24:帳票出力(HTML出力)
                    if (JobInfo is CExportHtmlInfo)
                    {
                        foreach (var detailedInfo in ((CExportHtmlInfo)JobInfo).ExportHtmlDetailedInfo.Values)
                        {
                            if (detailedInfo.IsExport)
                            {
                                strPath = detailedInfo.PathExport_Absolute;
                                strPathList.Add(strPath);
                            }
                        }
                    }
                    break;
                case CJobInfo.EFuncKind.ETL:  //3:ETL
                case CJobInfo.EFuncKind.WEBREPORT: //15:Web-UI
                case CJobInfo.EFuncKind.EXAPP: //21:外部アプリ実行
                default:
                    // These kinds report no files, so ExecuteFileBackup logs its start and end
                    // messages but copies nothing.
                    strPathList.Clear();
                    break;
            }

            return strPathList;
        }

        /// <summary>
        /// Builds the multi-line settings summary that is logged when a backup starts. Values are
        /// shown through GetEnumMessage as stored, so Default entries appear as Default; the
        /// execute flag, timing and target are not included.
        /// </summary>
        public String GetBackupSettingString()
        {
            String retString;

            retString =
              String.Format("【バックアップ設定】\r\n■モード\r\n{0}\r\n■バックアップ先\r\n{1}\r\n■バックアップフォルダー\r\n{2}\r\n■付加する文字列の位置\r\n{3}\r\n■付加する文字列の種類\r\n{4}\r\n■付加する文字列の区切り文字\r\n{5}\r\n■Zip形式で出力する\r\n{6}\r\n■同一ファイル名が存在するときの処理\r\n{7}",
              CCommon.GetEnumMessage(m_eMode, typeof(EMode)),
              CCommon.GetEnumMessage(m_eFileBackupLocation, typeof(EFileBackupLocation)),
              m_strFileBackupFolder,
              CCommon.GetEnumMessage(m_eStringPosition, typeof(EStringPosition)),
              CCommon.GetEnumMessage(m_eStringKind, typeof(EStringKind)),
              CCommon.GetEnumMessage(m_eStringDelimiter, typeof(EStringDelimiter)),
              CCommon.GetEnumMessage(m_eIsCompression, typeof(EIsCompression)),
              CCommon.GetEnumMessage(m_eWhenSameNameFileExists, typeof(EWhenSameNameFileExists))
              );

            return retString;
        }
    }
}
