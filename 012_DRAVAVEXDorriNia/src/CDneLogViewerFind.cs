/*
 * Finds, in a list of list-view rows, the next or previous row whose attached log record matches
 * every search keyword. The constructor fixes the log kind and the row list. FindNext and FindBack
 * then walk that list from a start index, cast each row's Tag to the record type for that kind and
 * hand it to the matching per-kind method. Each per-kind method tests every keyword against a
 * fixed set of the record's text fields through FindDetail: a keyword may hit any field, but all
 * keywords must hit. Results come back as a row index or as a negative status code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static DRAVAVEX.DorriNia.SCDneDataMngrCommon;

namespace DRAVAVEX.DorriNia
{
    /************************************************************/
    /// <summary>
    /// CDneLogViewerFindクラス
    /// </summary>
    public class CDneLogViewerFind
    {
        #region Member Value

        /// <summary>
        /// Chooses which switch branch FindNext and FindBack take, and so which record type each
        /// row's Tag is cast to; a Tag of any other type makes that cast throw
        /// InvalidCastException.
        /// </summary>
        private CDneLogViewerFrm.ELogKind m_eLogKind;             // ログ種別

        /// <summary>
        /// Held by reference, not copied, so rows the caller adds, removes or reorders after
        /// construction are seen by the next search, and returned indexes refer to the list as it
        /// is at that moment.
        /// </summary>
        private List<ListViewItem> m_listTarget;                  // 検索対象

        #endregion

        #region Method

        /************************************************************/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eLogKind">[in] 表示対象のログ種別</param>
        /// <param name="listTarget">[in] 表示対象のログ</param>
        public CDneLogViewerFind( CDneLogViewerFrm.ELogKind eLogKind, List<ListViewItem> listTarget )
        {
            m_eLogKind  = eLogKind;
            m_listTarget = listTarget;
        }

        /************************************************************/
        /// <summary>
        /// 指定した開始位置から順方向に検索を行う
        /// </summary>
        /// <param name="stOption">[in] 検索条件</param>
        /// <param name="nStartIndex">[in] 検索開始位置</param>
        /// <returns>
        /// 検索結果
        /// 0  : Index位置
        /// -1 : 検索文字が無い場合
        /// -2 : 入力された検索文字が無い場合
        /// -3 : 該当データ無し
        /// </returns>
        public int FindNext(stFindDlgOption stOption, int nStartIndex)
        {
            // 検索文字があるかどうか
            if ( 0 >= stOption.Keyword.Count )
            {
                // An empty keyword list gives -1, kept apart from -2 for an empty first keyword so
                // the caller can tell the two cases apart.
                return -1;
            }

            // Only the first keyword is checked for emptiness. An empty keyword further down the
            // list reaches FindDetail, where the front, behind and partial modes count it as found
            // in any non-null field.
            if (String.IsNullOrEmpty( stOption.Keyword[0] )) {
                return -2;
            }

            // 検索結果格納配列の初期化
            bool[] bFindResult = new bool[stOption.Keyword.Count];

            // Each branch scans upward from nStartIndex and returns the first index whose record
            // matches. A start at or past Count skips the loop, and a kind with no branch falls
            // straight through; both end in -3. A negative start makes the list indexer throw
            // ArgumentOutOfRangeException.
            switch ( m_eLogKind )
            {
                case CDneLogViewerFrm.ELogKind.USER_ACCESS:
                    // 逐一検索
                    for ( int i = nStartIndex; i < m_listTarget.Count; i++ )
                    {
                        // nStartIndex is inclusive: after a hit at 4, passing 4 returns 4 again,
                        // so the caller passes 5 to move on. A null Tag casts to null, and the
                        // per-kind method returns false for it, so such a row is stepped over.
                        if ( FindUserAccessLog( (CUserAccessLogInfo)m_listTarget[i].Tag, stOption ) )
                        {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.SYSTEM:
                    // 逐一検索
                    for (int i = nStartIndex; i < m_listTarget.Count; i++)
                    {
                        if ( FindSystemLog( (CSystemLogInfo)m_listTarget[i].Tag, stOption ) )
                        {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.JOB:
                    // 逐一検索
                    for ( int i = nStartIndex; i < m_listTarget.Count; i++ )
                    {
                        if ( FindJobLog( (CJobLogInfo)m_listTarget[i].Tag, stOption ) )
                        {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.OPERATION:
                    // 逐一検索
                    for ( int i = nStartIndex; i < m_listTarget.Count; i++ )
                    {
                        if ( FindOperationLog( (COperationLogInfo)m_listTarget[i].Tag, stOption ) )
                        {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.FILE_ACCESS:
                    // 逐一検索
                    for ( int i = nStartIndex; i < m_listTarget.Count; i++ )
                    {
                        if ( FindFileAccessLog( (CFileAccessLogInfo)m_listTarget[i].Tag, stOption ) )
                        {
                            return i;
                        }
                    }
                    break;
                case CDneLogViewerFrm.ELogKind.WEB_ACCESS:
                    for (int i = nStartIndex; i < m_listTarget.Count; i++)
                    {
                        if (FindWebAccessLog((CWebAccessLogInfo)m_listTarget[i].Tag, stOption))
                        {
                            return i;
                        }
                    }
                    break;
                case CDneLogViewerFrm.ELogKind.EVENT:
                    // 逐一検索
                    for (int i = nStartIndex; i < m_listTarget.Count; i++)
                    {
                        if (FindDataNatureEventLog((CDataNatureEventLogInfo)m_listTarget[i].Tag, stOption))
                        {
                            return i;
                        }
                    }
                    break;
            }

            // No row from nStartIndex to the end matched, or the kind has no branch; the scan does
            // not wrap around to the start of the list.
            return -3;
        }

        /// <summary>
        /// Mirrors FindNext with the same -1, -2 and -3 codes, but walks downward from nStartIndex
        /// to 0 inclusive. The start must be below Count, since the first row read is
        /// m_listTarget[nStartIndex]. A negative start skips the loop and gives -3. After a hit at
        /// 4, the caller passes 3 to move on.
        /// </summary>
        public int FindBack(stFindDlgOption stOption, int nStartIndex) {
            // 検索文字があるかどうか
            if (0 >= stOption.Keyword.Count) {
                return -1;
            }

            if (String.IsNullOrEmpty(stOption.Keyword[0])) {
                return -2;
            }

            switch (m_eLogKind) {
                case CDneLogViewerFrm.ELogKind.USER_ACCESS:
                    // 逐一検索
                    for (int i = nStartIndex; i >= 0; i--) {
                        if (FindUserAccessLog((CUserAccessLogInfo)m_listTarget[i].Tag, stOption)) {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.SYSTEM:
                    // 逐一検索
                    for (int i = nStartIndex; i >= 0; i--) {
                        if (FindSystemLog((CSystemLogInfo)m_listTarget[i].Tag, stOption)) {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.JOB:
                    // 逐一検索
                    for (int i = nStartIndex; i >= 0; i--) {
                        if (FindJobLog((CJobLogInfo)m_listTarget[i].Tag, stOption)) {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.OPERATION:
                    // 逐一検索
                    for (int i = nStartIndex; i >= 0; i--) {
                        if (FindOperationLog((COperationLogInfo)m_listTarget[i].Tag, stOption)) {
                            return i;
                        }
                    }
                    break;

                case CDneLogViewerFrm.ELogKind.FILE_ACCESS:
                    // 逐一検索
                    for (int i = nStartIndex; i >= 0; i--) {
                        if (FindFileAccessLog((CFileAccessLogInfo)m_listTarget[i].Tag, stOption)) {
                            return i;
                        }
                    }
                    break;
                case CDneLogViewerFrm.ELogKind.WEB_ACCESS:
                    // 逐一検索
                    for (int i = nStartIndex; i >= 0; i--) {
                        if (FindWebAccessLog((CWebAccessLogInfo)m_listTarget[i].Tag, stOption)) {
                            return i;
                        }
                    }
                    break;
                case CDneLogViewerFrm.ELogKind.EVENT:
                    // 逐一検索
                    for (int i = nStartIndex; i >= 0; i--) {
                        if (FindDataNatureEventLog((CDataNatureEventLogInfo)m_listTarget[i].Tag, stOption)) {
                            return i;
                        }
                    }
                    break;
            }

            // No row from nStartIndex down to 0 matched, or the kind has no branch; there is no
            // wrap-around to the end of the list.
            return -3;
        }

        /// <summary>
        /// Returns -1 for no match and a value of 0 or more for a match, so callers test "&gt;= 0".
        /// A whole match gives 1; a partial match gives the keyword's position in the value, which
        /// can be 0. For example, "Error" in "Error at X" gives 0, which still counts as a match.
        /// A front match gives 0 and a behind match the keyword's position at the end of the value.
        /// </summary>
        public static int FindDetail(stFindDlgOption stOption, string strTargetValue, string strKeyword) {
            // Stays -1 when the value does not match.
            int rtnValue = -1;
            // An OptionOfSearch value with no case here leaves rtnValue at -1, so nothing ever
            // matches in that mode.
            switch (stOption.OptionOfSearch) {
                case EOptionOfSearch.COMPLEATE:
                    // The whole-match test uses String.Compare with the current culture, ignoring
                    // case when DistinctionUpperLowerLetters is false. Unlike the other modes, it
                    // accepts a null value, which compares equal only to a null keyword.
                    if (String.Compare(strTargetValue, strKeyword, !stOption.DistinctionUpperLowerLetters) == 0) {
                        rtnValue = 1;
                    }
                    break;
                case EOptionOfSearch.FRONT_COINCIDENCE:
                    // The front and behind tests compare ordinally, so case folding here works
                    // character by character rather than by culture rules. A null value throws
                    // NullReferenceException and a null keyword throws ArgumentNullException.
                    if (strTargetValue.StartsWith(strKeyword, stOption.DistinctionUpperLowerLetters ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)) {
                        rtnValue = 0;
                    }
                    break;
                case EOptionOfSearch.BEHIND_COINCIDENCE:
                    if (strTargetValue.EndsWith(strKeyword, stOption.DistinctionUpperLowerLetters ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase)) {
                        // For example, value "server01.log" with keyword ".log" gives 12 - 4 = 8.
                        // A value equal to the keyword gives 0, which still counts as a match.
                        rtnValue = strTargetValue.Length - strKeyword.Length;
                    }
                    break;
                case EOptionOfSearch.PARTIAL:
                    if (!stOption.DistinctionUpperLowerLetters) {
                        // The case-insensitive partial search lowers both strings with the current
                        // culture and then calls IndexOf, which is also culture-sensitive. For
                        // example, "LOGON failed" with keyword "fail" becomes "logon failed" and
                        // returns 6.
                        rtnValue = strTargetValue.ToLower().IndexOf(strKeyword.ToLower());
                    }
                    else {
                        // IndexOf returns 0 for an empty keyword here and in the lowered branch,
                        // so an empty keyword matches any value in partial mode.
                        rtnValue = strTargetValue.IndexOf(strKeyword);
                    }
                    break;
            }
            return rtnValue;
        }

        /************************************************************/
        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="cLogInfo">[in] 検索対象</param>
        /// <param name="stOption">[in] 検索条件</param>
        /// <returns></returns>

        private bool FindUserAccessLog(CUserAccessLogInfo cLogInfo, stFindDlgOption stOption) {
            // Matches with AND across keywords and OR across fields: flagList[k] becomes true when
            // keyword k is found in at least one listed field, and the record matches only when
            // every flag is set. A null record returns false before any field is read.
            string keyword = "";
            int andCount = 0;

            // 押されたフラグの作成、初期化
            bool[] flagList = new bool[stOption.Keyword.Count];
            for (int i = 0; i < flagList.Length; i++) {
                flagList[i] = false;
            }

            // ログ情報があった場合
            if (null != cLogInfo) {
                // [And]検索を行う
                for (int keyCnt = 0; keyCnt < stOption.Keyword.Count; keyCnt++) {
                    keyword = stOption.Keyword[keyCnt];
                    // The || chain stops at the first field that matches, so later fields are
                    // neither converted nor read for that keyword. A null field that is reached
                    // can still throw in FindDetail's front, behind and partial modes.
                    if (FindDetail(stOption, cLogInfo.DateTimeString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.UserAccessLogCategoryString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Status, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountWindows, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountDataNature, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.IpAddress, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.HostName, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.LogonID, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.SessionID.ToString(), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Summary, keyword) >= 0) {
                        flagList[keyCnt] = true;
                    }
                }
                // 押されていないフラグがあるかどうか
                for (int tmpCnt = 0; tmpCnt < flagList.Length; tmpCnt++) {
                    // Counts set flags from the start and stops at the first unset one, so
                    // andCount equals the keyword count only when all flags are true. Example:
                    // keywords "admin" and "fail", with "admin" found in AccountWindows and "fail"
                    // found nowhere, give flags true and false, so andCount is 1 and false is
                    // returned.
                    if (false == flagList[tmpCnt]) {
                        break;
                    }
                    andCount++;
                }

                if (andCount == stOption.Keyword.Count) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same AND-of-keywords, OR-of-fields rule as FindUserAccessLog, applied to the
        /// job record's fields.
        /// </summary>
        private bool FindJobLog(CJobLogInfo cLogInfo, stFindDlgOption stOption) {
            string keyword = "";
            int andCount = 0;

            // 押されたフラグの作成、初期化
            bool[] flagList = new bool[stOption.Keyword.Count];
            for (int i = 0; i < flagList.Length; i++) {
                flagList[i] = false;
            }

            // ログ情報があった場合
            if (null != cLogInfo) {
                // [And]検索を行う
                for (int keyCnt = 0; keyCnt < stOption.Keyword.Count; keyCnt++) {
                    keyword = stOption.Keyword[keyCnt];
                    // Start and end times are turned into text with the "yyyy/MM/dd HH:mm:ss.fff"
                    // pattern before comparison, so a whole-match keyword must equal that full
                    // text, milliseconds included. GetDetailMessage is called last, and only when
                    // no earlier field matched the current keyword.
                    if (FindDetail(stOption, cLogInfo.JobExecuteID.ToString(), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.JobID.ToString(), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.FuncKind, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.JobName, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountWindows, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountDataNature, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Parent, keyword) >= 0 ||
                        //補足情報検索
                        FindDetail(stOption, cLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.DateTimeEnd.ToString("yyyy/MM/dd HH:mm:ss.fff"), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Status, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Summary, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.LinkJobDetailedInfo, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.GetDetailMessage(), keyword) >= 0)
                    {
                        flagList[keyCnt] = true;
                    }
                }

                // 押されていないフラグがあるかどうか
                for (int tmpCnt = 0; tmpCnt < flagList.Length; tmpCnt++) {
                    if (false == flagList[tmpCnt]) {
                        break;
                    }
                    andCount++;
                }

                if (andCount == stOption.Keyword.Count) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same AND-of-keywords, OR-of-fields rule over the operation record's fields.
        /// </summary>
        private bool FindOperationLog(COperationLogInfo cLogInfo, stFindDlgOption stOption) {
            string keyword = "";
            int andCount = 0;

            // 押されたフラグの作成、初期化
            bool[] flagList = new bool[stOption.Keyword.Count];
            for (int i = 0; i < flagList.Length; i++) {
                flagList[i] = false;
            }

            // ログ情報があった場合
            if (null != cLogInfo) {
                // [And]検索を行う
                for (int keyCnt = 0; keyCnt < stOption.Keyword.Count; keyCnt++) {
                    keyword = stOption.Keyword[keyCnt];
                    // LogClientID is compared through its ToString text, so a keyword matches
                    // against that text rather than against the value itself.
                    if (FindDetail(stOption, cLogInfo.LogClientID.ToString(), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.DateTimeString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountWindows, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountDataNature, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.OpeLogCategoryString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.OperationKind, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Link, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Status, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Summary, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Detail, keyword) >= 0) {
                        flagList[keyCnt] = true;
                    }
                }

                // 押されていないフラグがあるかどうか
                for (int tmpCnt = 0; tmpCnt < flagList.Length; tmpCnt++) {
                    if (false == flagList[tmpCnt]) {
                        break;
                    }
                    andCount++;
                }

                if (andCount == stOption.Keyword.Count) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same AND-of-keywords, OR-of-fields rule over the system record's fields,
        /// including those of its ExceptionString.
        /// </summary>
        private bool FindSystemLog(CSystemLogInfo cLogInfo, stFindDlgOption stOption)
        {
            string keyword = "";
            int andCount = 0;

            // 押されたフラグの作成、初期化
            bool[] flagList = new bool[stOption.Keyword.Count];
            for (int i = 0; i < flagList.Length; i++)
            {
                flagList[i] = false;
            }

            // ログ情報があった場合
            if (null != cLogInfo)
            {
                // [And]検索を行う
                for (int keyCnt = 0; keyCnt < stOption.Keyword.Count; keyCnt++)
                {
                    keyword = stOption.Keyword[keyCnt];
                    // ExceptionString's Source, Message and StackTrace are read only when no
                    // earlier field matched the keyword. At that point ExceptionString must be
                    // non-null, or reading Source throws NullReferenceException.
                    if (FindDetail(stOption, cLogInfo.DateTimeString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Level.ToString(), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Module, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Function, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Status, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Summary, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Status, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.DetailMessage, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.ExceptionString.Source, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.ExceptionString.Message, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.ExceptionString.StackTrace, keyword) >= 0)
                    {
                        flagList[keyCnt] = true;
                    }
                }

                // 押されていないフラグがあるかどうか
                for (int tmpCnt = 0; tmpCnt < flagList.Length; tmpCnt++)
                {
                    if (false == flagList[tmpCnt])
                    {
                        break;
                    }
                    andCount++;
                }

                if (andCount == stOption.Keyword.Count)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same AND-of-keywords, OR-of-fields rule over the file access record's fields.
        /// </summary>
        private bool FindFileAccessLog(CFileAccessLogInfo cLogInfo, stFindDlgOption stOption) {
            string keyword = "";
            int andCount = 0;

            // 押されたフラグの作成、初期化
            bool[] flagList = new bool[stOption.Keyword.Count];
            for (int i = 0; i < flagList.Length; i++) {
                flagList[i] = false;
            }

            // ログ情報があった場合
            if (null != cLogInfo) {
                // [And]検索を行う
                for (int keyCnt = 0; keyCnt < stOption.Keyword.Count; keyCnt++) {
                    keyword = stOption.Keyword[keyCnt];
                    // The category is matched through FileAccessLogCategoryString, so the keyword
                    // is compared against that text form.
                    if (FindDetail(stOption, cLogInfo.DateTimeString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountWindows, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountDataNature, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.IpAddress, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.HostName, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.FileAccessLogCategoryString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Operation, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Status, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Summary, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Detail, keyword) >= 0) {
                        flagList[keyCnt] = true;
                    }
                }

                // 押されていないフラグがあるかどうか
                for (int tmpCnt = 0; tmpCnt < flagList.Length; tmpCnt++) {
                    if (false == flagList[tmpCnt]) {
                        break;
                    }
                    andCount++;
                }

                if (andCount == stOption.Keyword.Count) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same AND-of-keywords, OR-of-fields rule over the web access record's fields.
        /// </summary>
        private bool FindWebAccessLog(CWebAccessLogInfo cLogInfo, stFindDlgOption stOption) {
            string keyword = "";
            int andCount = 0;

            // 押されたフラグの作成、初期化
            bool[] flagList = new bool[stOption.Keyword.Count];
            for (int i = 0; i < flagList.Length; i++) {
                flagList[i] = false;
            }

            // ログ情報があった場合
            if (null != cLogInfo) {
                // [And]検索を行う
                for (int keyCnt = 0; keyCnt < stOption.Keyword.Count; keyCnt++) {
                    keyword = stOption.Keyword[keyCnt];
                    // This record type has no Status or Summary in the chain; the last field
                    // tested is Comment.
                    if (FindDetail(stOption, cLogInfo.DateTimeString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountWindows, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.AccountDataNature, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.IpAddress, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.HostName, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.FullName, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.FullPath, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.GroupName, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.Comment, keyword) >= 0) {
                        flagList[keyCnt] = true;
                    }
                }

                // 押されていないフラグがあるかどうか
                for (int tmpCnt = 0; tmpCnt < flagList.Length; tmpCnt++) {
                    if (false == flagList[tmpCnt]) {
                        break;
                    }
                    andCount++;
                }

                if (andCount == stOption.Keyword.Count) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same AND-of-keywords, OR-of-fields rule over the event record, partly through
        /// the properties of its EventLogEntry.
        /// </summary>
        private bool FindDataNatureEventLog(CDataNatureEventLogInfo cLogInfo, stFindDlgOption stOption)
        {
            string keyword = "";
            int andCount = 0;

            // 押されたフラグの作成、初期化
            bool[] flagList = new bool[stOption.Keyword.Count];
            for (int i = 0; i < flagList.Length; i++) {
                flagList[i] = false;
            }

            // ログ情報があった場合
            if (null != cLogInfo) {
                // [And]検索を行う
                for (int keyCnt = 0; keyCnt < stOption.Keyword.Count; keyCnt++) {
                    keyword = stOption.Keyword[keyCnt];
                    // The EventLogEntry properties are read only when the four string fields
                    // before them all failed to match, and EventLogEntry must then be non-null.
                    // TimeWritten is compared as text in the same millisecond pattern the job
                    // search uses.
                    if (FindDetail(stOption, cLogInfo.LevelString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.KeywordString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.CategoryString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.UserNameString, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.EventLogEntry.MachineName, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.EventLogEntry.Source, keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.EventLogEntry.TimeWritten.ToString("yyyy/MM/dd HH:mm:ss.fff"), keyword) >= 0 ||
                        FindDetail(stOption, cLogInfo.EventLogEntry.Message, keyword) >= 0) {
                        flagList[keyCnt] = true;
                    }
                }

                // 押されていないフラグがあるかどうか
                for (int tmpCnt = 0; tmpCnt < flagList.Length; tmpCnt++) {
                    if (false == flagList[tmpCnt]) {
                        break;
                    }
                    andCount++;
                }

                if (andCount == stOption.Keyword.Count) {
                    return true;
                }
            }
            return false;
        }

        #endregion Method
    }
}
