/*
 * Static helpers shared by the data-management dialogs. The job helpers take the JobInfo
 * dictionary keyed by managed ID and return new dictionaries, leaving the input untouched. The
 * file and folder helpers catch exceptions and report success as a bool. The path helpers derive
 * names without touching the disk unless asked to. The search option struct must be initialised
 * through Init or AddKeyword before its keyword list is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// サーバーデータ管理の共通処理（所属グループ、特別ID、フォルダー、パラメーターファイル名、仮想パス、検索オプション）
    /// </summary>
    public static class SCDneDataMngrCommon
    {
        /// <summary>
        /// Webアクセスログ(XML)のルート要素
        /// </summary>
        public const string PATH_ROOT_ELEMENT_FOR_XML_WEB_ACCESS_LOG = "DNApp/DneLogViewer";

        /// <summary>
        /// 定型（帳票形式）の種別フラグ。NONE は種別を限定していないことを表す。
        /// </summary>
        [Flags]
        public enum ETeikeiTypeFlags
        {
            /// <summary>
            /// Values are powers of two so they combine; for example CROSS | CHART is 5, and NONE,
            /// which is 0, has no bits set.
            /// </summary>
            NONE = 0,
            CROSS = 1,
            LIST = 2,
            CHART = 4,
            PDF = 8,
        }

        /// <summary>
        /// システムファイルの既定の項目に振られている特別な管理ID
        /// </summary>
        public enum ESpecialID
        {
            /// <summary>
            /// GetSpecialID casts these to the ulong managed ID, so DEFAULT_USER becomes ID 1.
            /// </summary>
            DEFAULT_USER = 1,       // 既定のユーザー
            GROUP_Users = 2,        // ユーザー共有グループ
            FUNC_BUTTON_Users = 3,  // 既定の機能ボタン
        }

        /// <summary>
        /// 検索の一致方法
        /// </summary>
        public enum EOptionOfSearch
        {
            PARTIAL,    // 部分一致
            COMPLEATE,  // 完全一致
            FRONT_COINCIDENCE,  // 前方一致
            BEHIND_COINCIDENCE, // 後方一致
        }

        /// <summary>
        /// 検索ダイアログのオプション
        /// </summary>
        public struct stFindDlgOption
        {
            /// <summary>
            /// A default-constructed struct leaves this list null until Init or AddKeyword assigns
            /// it.
            /// </summary>
            public List<string> Keyword;
            public EOptionOfSearch OptionOfSearch;
            public bool DistinctionUpperLowerLetters;
            public CJobInfo.EFuncKind FuncKind;

            /// <summary>
            /// Needed after new on this struct, because a default struct has a null keyword list.
            /// Being a value type, a copy that calls Init does not change the original.
            /// </summary>
            public void Init()
            {
                Keyword = new List<string>();
                OptionOfSearch = EOptionOfSearch.PARTIAL;
                DistinctionUpperLowerLetters = false;
                FuncKind = CJobInfo.EFuncKind.ALL;
            }

            /// <summary>
            /// 空白で区切ったキーワードを検索キーワードにする（前回の検索語は残さない）
            /// </summary>
            public void AddKeyword(string strKeywords)
            {
                Keyword = new List<string>();
                foreach (string s in (strKeywords ?? "").Split(new char[] { ' ', '　' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Keyword.Add(s);
                }
            }
        }

        public static ulong GetSpecialID(ESpecialID eSpecialID)
        {
            return (ulong)eSpecialID;
        }

        /// <summary>
        /// 指定した機能の項目（フォルダーを除く）
        /// </summary>
        public static Dictionary<ulong, CJobInfo> GetFuncItemList(CJobInfo.EFuncKind eFuncKind, Dictionary<ulong, CJobInfo> dictJobInfo)
        {
            Dictionary<ulong, CJobInfo> dict = new Dictionary<ulong, CJobInfo>();
            foreach (KeyValuePair<ulong, CJobInfo> kv in dictJobInfo)
            {
                // Keeps only ITEM entries of the given function kind, so folders and root elements
                // are left out. Keys and values are shared with the source dictionary.
                if (kv.Value.FuncKind == eFuncKind && kv.Value.ElementType == CJobInfo.EElementType.ITEM)
                {
                    dict.Add(kv.Key, kv.Value);
                }
            }
            return dict;
        }

        /// <summary>
        /// ulJobID をメンバーに持つグループ
        /// </summary>
        public static Dictionary<ulong, CJobInfo> GetBelongingGroupList(ulong ulJobID, Dictionary<ulong, CJobInfo> dictJobInfo)
        {
            Dictionary<ulong, CJobInfo> dict = new Dictionary<ulong, CJobInfo>();
            // Builds on GetFuncItemList, so only GROUP items are checked. Entries that are not
            // CGroupInfo are skipped rather than failing.
            foreach (KeyValuePair<ulong, CJobInfo> kv in GetFuncItemList(CJobInfo.EFuncKind.GROUP, dictJobInfo))
            {
                CGroupInfo group = kv.Value as CGroupInfo;
                if (group != null && group.MemberID.Contains(ulJobID))
                {
                    dict.Add(kv.Key, kv.Value);
                }
            }
            return dict;
        }

        /// <summary>
        /// フォルダーがなければ作る。あればそのまま。
        /// </summary>
        public static bool IsExistsAndCreateDirectory(string strPath)
        {
            try
            {
                // Returns false for null or empty input. An existing folder counts as success
                // without being recreated, and any exception from creating it gives false.
                if (string.IsNullOrEmpty(strPath)) return false;
                if (!Directory.Exists(strPath)) Directory.CreateDirectory(strPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DeleteFile(string strPath)
        {
            try
            {
                // A missing file or an empty path still returns true; only an exception while
                // deleting returns false.
                if (!string.IsNullOrEmpty(strPath) && File.Exists(strPath)) File.Delete(strPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// プロセスごとに重ならないパラメーターファイル名（Param_プロセスID_番号.拡張子）
        /// </summary>
        public static string GetParamFileName(int nNo, string strExtension)
        {
            // For process 1234, number 2 and extension ".xml" the result is "Param_1234_2.xml".
            // The extension must carry its own dot.
            return string.Format("Param_{0}_{1}{2}", Process.GetCurrentProcess().Id, nNo, strExtension);
        }

        /// <summary>
        /// INIファイルの値。キーがないときは false と既定値。
        /// </summary>
        public static bool GetIniString(string strPath, string strSection, string strKey, string strDefault, out string strValue)
        {
            // The default is assigned before any return, so strValue is set even when the file or
            // key is missing.
            strValue = strDefault;
            if (!File.Exists(strPath)) return false;
            Dictionary<string, string> values = new CIniFile(strPath).GetSectionValues(strSection);
            if (values == null || !values.ContainsKey(strKey)) return false;
            strValue = values[strKey];
            return true;
        }

        /// <summary>
        /// 公開フォルダーの仮想パス（グループ名\公開フォルダー内の相対パス、COpenPublicFolder.FilePath）を物理パスにする
        /// </summary>
        public static bool ConvertVirtual2PhysicalPath(string strVirtualPath, string strFolderPublic, ref string strPhysicalPath, bool fCheckExists)
        {
            // On empty input the method returns false and strPhysicalPath keeps its previous
            // value.
            if (string.IsNullOrEmpty(strVirtualPath) || string.IsNullOrEmpty(strFolderPublic)) return false;
            // Drops everything up to the first delimiter character. With a backslash delimiter,
            // "GroupA\sub\x.csv" becomes FolderPublic\sub\x.csv. With no delimiter, IndexOfAny
            // gives -1, so +1 yields 0 and the whole path is kept.
            strPhysicalPath = Path.Combine(strFolderPublic, strVirtualPath.Substring(strVirtualPath.IndexOfAny(CCommonFile.PUBLICPATH_DELIMITER) + 1));
            // When fCheckExists is false the result is true whether or not the file exists.
            return !fCheckExists || File.Exists(strPhysicalPath);
        }

        /// <summary>
        /// グラフ用パーツファイル名（拡張子の前に _Chart）
        /// </summary>
        public static string MakePartFileNameForForChart(string strFileName)
        {
            if (string.IsNullOrEmpty(strFileName)) return strFileName;
            // "report.xlsx" becomes "report_Chart.xlsx", and a name without an extension such as
            // "report" becomes "report_Chart".
            return Path.GetFileNameWithoutExtension(strFileName) + "_Chart" + Path.GetExtension(strFileName);
        }

        public static string MakePartFilePathForForChart(string strPath)
        {
            if (string.IsNullOrEmpty(strPath)) return strPath;
            // Keeps the directory and renames only the last segment through
            // MakePartFileNameForForChart.
            return Path.Combine(Path.GetDirectoryName(strPath), MakePartFileNameForForChart(Path.GetFileName(strPath)));
        }

        /// <summary>パスワード（確認入力つき）を入力させる。OKなら入力値を strPassword に返す</summary>
        public static System.Windows.Forms.DialogResult ShowPasswordConfirmDlg(ref string strPassword, bool fModal, CPasswordConfirmDlg.EPasswordConfirmDlgMode eMode)
        {
            using (CPasswordConfirmDlg dlg = new CPasswordConfirmDlg(eMode))
            {
                // Shown modally. On any result other than OK, strPassword keeps the value the
                // caller passed in.
                System.Windows.Forms.DialogResult dr = dlg.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    strPassword = dlg.GetPasswordText;
                }
                return dr;
            }
        }
    }
}
