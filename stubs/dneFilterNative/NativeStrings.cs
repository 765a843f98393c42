// Stand-in for the native string and constant tables linked into dneFilter.dll (UDNApp,
// CommonResources, CMessageInfo, CMyString, MyDef, CCommonData). The texts are not in the repo:
// each string answers with its identifier; the two numbers are the limits the callers' controls
// are built for (the value text box byte length, the record limit updown minimum).
using System;

namespace DRAVAVEX.DorriNia
{
    internal static unsafe class UDNApp
    {
        public static sbyte* str_caption_confirm = CNativeHeap.Str("str_caption_confirm");
        public static sbyte* str_CsNarrowCndTmpDefDlg_047 = CNativeHeap.Str("str_CsNarrowCndTmpDefDlg_047");
    }

    internal static unsafe class CommonResources
    {
        public static sbyte* STR_MBCAP = CNativeHeap.Str("STR_MBCAP");
        public static sbyte* STR_TARGET_REGIST_MSG = CNativeHeap.Str("STR_TARGET_REGIST_MSG");
        public static sbyte* STR_DELMSG = CNativeHeap.Str("STR_DELMSG");
        public static sbyte* STR_DELJOBMSG = CNativeHeap.Str("STR_DELJOBMSG");
        public static sbyte* STR_NODFILEMSG = CNativeHeap.Str("STR_NODFILEMSG");
    }

    internal static unsafe class CMessageInfo
    {
        public static sbyte* WORK_PRIVATE_STRINGS_TO_FILTER = CNativeHeap.Str("WORK_PRIVATE_STRINGS_TO_FILTER");
        public static sbyte* QUES_INITIALIZE_NARROW_CND_LIST = CNativeHeap.Str("QUES_INITIALIZE_NARROW_CND_LIST");
        public static sbyte* BODY_RETRY_FILTER = CNativeHeap.Str("BODY_RETRY_FILTER");
        public static sbyte* BODY_START_FILTER = CNativeHeap.Str("BODY_START_FILTER");
        public static sbyte* BODY_EXECUTE_FILTER = CNativeHeap.Str("BODY_EXECUTE_FILTER");
    }

    internal static unsafe class CMyString
    {
        public static sbyte* LSTR_ERROR_OCCURED = CNativeHeap.Str("LSTR_ERROR_OCCURED");
        public static sbyte* LSTR_EXEC_TRUNCATED = CNativeHeap.Str("LSTR_EXEC_TRUNCATED");
    }

    internal static class MyDef
    {
        /// <summary>Maximum byte length of a condition value.</summary>
        public const uint VALUE_MAX_LENGTH = 256;
    }

    internal static class CCommonData
    {
        /// <summary>Smallest record limit.</summary>
        public const uint MIN_REC_LIMIT = 1;
    }
}
