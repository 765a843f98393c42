/*
 * Holds the first error of a run in static fields, which every thread and instance shares. Later
 * notifications are only counted, so the earliest cause is the one kept. Steps report either an
 * exception or a local rule code, and the caller-information attributes fill in the caller's file,
 * member and line. WriteReport writes the kept error to an INI file's ERROR section. Clear must
 * run before a run starts, which Execute does.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace DRAVAVEX.DorriNia
{
    public partial class CFileTransform
    {
        // 共通エラー情報
        public class SCErrorInfo
        {
            public enum ELocalRule
            {
                ELOCAL_ERR_NOTHING = 0,
                ELOCAL_ERR_ILLEGAL_FILEPATH,
                ELOCAL_ERR_EMPTY_DATAFILE,
                ELOCAL_ERR_INVALID_ITEMSTART,
                ELOCAL_ERR_INVALID_DATASTART,
                ELOCAL_ERR_KEYITEM_NOTEXIST,
                ELOCAL_ERR_TOOLONG_RECORD,
                ELOCAL_ERR_BOTTOM
            }
            public const string STR_SECT_ERROR   = "ERROR";
            public const string STR_KEY_ERRNO    = "ERRNO";
            public const string STR_KEY_ERRMSG   = "ERRMSG";
            public const string STR_KEY_FUNC     = "FUNC";
            /// <summary>
            /// Stored as the error code for local rule errors in place of an exception HResult.
            /// </summary>
            public const int ERROR_LOCAL         = -1;    // 自力エラー情報統一値

            /// <summary>
            /// Counts every notification; only the one made while this is 0 is stored.
            /// </summary>
            public static int m_cnNotify     = 0;	// Notify呼出し回数
            public static int m_nErrorCode   = 0;	// エラーコード(0なら無し)
            public static string m_strMessage   = "";	// エラーメッセージ
            public static string m_strAtSource   = "";	// 発見場所-Source
            public static string m_strAtMethod   = "";	// 発見場所-Function
            /// <summary>
            /// Line of the notifying call, used in the FUNC report.
            /// </summary>
            public static int m_nAtLine      = 0;

            public static int ErrorCode() { return m_nErrorCode; }
            public static string ErrorMessage() { return m_strMessage; }
            public static string AtSource() { return m_strAtSource; }
            public static string AtMethod() { return m_strAtMethod; }
            public static void Clear() { 
                m_cnNotify = 0; 
                m_nErrorCode = 0;
                m_strMessage = "";
                m_strAtSource = ""; 
                m_strAtMethod = "";
                m_nAtLine = 0;
            }
            public static void NotifyException(Exception ex, [CallerFilePath]string strSource = "", [CallerMemberName]string strMember = "", [CallerLineNumber]int nAtLine = 0) 
            { 
                if (m_cnNotify == 0)
                {
                    m_nErrorCode = ex.HResult;
                    m_strMessage = ex.Message;
                    // Only the file name of the caller's path is kept.
                    m_strAtSource = Path.GetFileName(strSource);
                    m_strAtMethod = strMember;
                    m_nAtLine = nAtLine;
                }
                m_cnNotify++; 
            }
            public static void NotifyErrorOccured(ELocalRule nLocalError, [CallerFilePath]string strSource = "", [CallerMemberName]string strMember = "", [CallerLineNumber]int nAtLine = 0) 
            {
                if (m_cnNotify == 0) 
                {
                    m_nErrorCode = ERROR_LOCAL;
                    m_strAtSource = Path.GetFileName(strSource);
                    m_strAtMethod = strMember;
                    m_nAtLine = nAtLine;

                    // A value outside the switch leaves the message empty, just as NOTHING does.
                    m_strMessage = "";
                    switch (nLocalError)
                    {
                        case ELocalRule.ELOCAL_ERR_NOTHING: // ありえないけど
                            m_strMessage = ""; 
                            break;
                        case ELocalRule.ELOCAL_ERR_ILLEGAL_FILEPATH:
                            m_strMessage = "ファイル名の指定が正しくありません。";
                            break;
                        case ELocalRule.ELOCAL_ERR_EMPTY_DATAFILE:
                            m_strMessage = "指定ファイルのデータ件数は0件です。";
                            break;
                        case ELocalRule.ELOCAL_ERR_INVALID_ITEMSTART: // ありえないけど
                            m_strMessage = "項目レコードの位置が正しくありません。";
                            break;
                        case ELocalRule.ELOCAL_ERR_INVALID_DATASTART: // ありえないけど
                            m_strMessage = "データレコードの開始位置が正しくありません。";
                            break;
                        case ELocalRule.ELOCAL_ERR_KEYITEM_NOTEXIST: 
                            m_strMessage = "関連付けキー項目がありません。";
                            break;
                        case ELocalRule.ELOCAL_ERR_TOOLONG_RECORD: 
                            m_strMessage = "レコードデータが処理可能なサイズを超えました。";
                            break;
                    }
                }
                m_cnNotify++; 
            }
            /// <summary>
            /// ERRNO and ERRMSG are always written. FUNC gets "source#line member" when the code is
            /// nonzero and is empty otherwise. Any failure while writing the file is ignored.
            /// </summary>
            public static void WriteReport(string strIniFile)
            {
                try
                {
                    CIniFile iniFile = new CIniFile(strIniFile);
                    iniFile.WriteValue(STR_SECT_ERROR, STR_KEY_ERRNO, m_nErrorCode);
                    iniFile.WriteValue(STR_SECT_ERROR, STR_KEY_ERRMSG, m_strMessage);
                    if (m_nErrorCode != 0)
                    {
                        iniFile.WriteValue(STR_SECT_ERROR, STR_KEY_FUNC, m_strAtSource + 
                                                                         "#" + m_nAtLine.ToString() + 
                                                                         " " + m_strAtMethod);
                    }
                    else
                    {
                        iniFile.WriteValue(STR_SECT_ERROR, STR_KEY_FUNC, "");
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
