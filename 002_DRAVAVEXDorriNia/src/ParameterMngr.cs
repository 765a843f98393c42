/*
 * Collects startup settings into a hashtable keyed by SCParameterInf.EParameterID, taken either
 * from command-line arguments or from a parameter file read through CParameterFile. If the first
 * argument has the extension .xdnp, the arguments are not parsed and that file is read instead.
 * Otherwise up to two leading non-flag arguments become the spec file (.dtmx) or a recognized
 * source file. The remaining '-' flags are matched against a table built from each ID's
 * start-parameter string, and each match takes the next argument as its value. Callers then read
 * values back with GetStringValue.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// パラメータ情報格納クラス
    /// </summary>
    class CParameterInf
    {
        private SCParameterInf.EParameterID m_eParameterID; // パラメータID
        private string m_strSectionName;                    // パラメータファイル格納時のセクション名
        private string m_strKeyName;                        // パラメータファイル格納時のキー名
        private SCParameterInf.EParameterDataType m_eDataType;   // データ型
        private string m_strStartParameter;                 // 起動時の引数文字列

        /// <summary>
        /// Fills in the section, key, data type and start-parameter text for the ID from
        /// SCParameterInf, so each entry is complete as soon as it is constructed.
        /// </summary>
        public CParameterInf(SCParameterInf.EParameterID eParameterID)
        {
            m_eParameterID = eParameterID;
            SCParameterInf.GetParameterFileStructInf(m_eParameterID,
                out m_strSectionName, out m_strKeyName, out m_eDataType, out m_strStartParameter);
        }

        public SCParameterInf.EParameterID eParameterID
        {
            get { return m_eParameterID; }
            set { m_eParameterID = value; }
        }

        public string strSectionName
        {
            get { return m_strSectionName; }
            set { m_strSectionName = value; }
        }

        public string strKeyName
        {
            get{return m_strKeyName;}
            set{m_strKeyName=value;}
        }

        public SCParameterInf.EParameterDataType eDataType
        {
            get { return m_eDataType; }
            set { m_eDataType = value; }
        }

        public string strStartParameter
        {
            get { return m_strStartParameter; }
            set { m_strStartParameter = value; }
        }
    };
    
    /// <summary>
    /// パラメータデータ読み込みクラス
    /// </summary>
    public class CParameterMngr
    {
        // パラメータ情報テーブル
        private CParameterInf[] m_cParameterTable;
        // パラメータ値の格納先
        private Hashtable m_hParameterInf;

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
            StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>コンストラクタ（コマンドライン起動時向け）</summary>
        /// <remarks>コマンドラインの引数文字列に対して解析を行います</remarks>
        /// <param name="strParameters">引数文字列</param>
        public CParameterMngr(string[] strParameters)
        {
            // The hashtable is created before parsing, so GetStringValue still works when no
            // arguments are given.
            m_hParameterInf = new Hashtable();
            Analysis(strParameters);
        }

        /// <summary>コンストラクタ（パラメータファイル指定起動時向け）</summary>
        /// <remarks>指定されたファイルパスのパラメータファイルに対して解析を行います</remarks>
        /// <param name="ParameterFile">パラメータファイル</param>
        public CParameterMngr(string ParameterFile)
        {
            // If the file is missing, the hashtable stays empty, because the false result of
            // ReadParameterFile is not kept.
            m_hParameterInf = new Hashtable();
            ReadParameterFile(ParameterFile);
        }

        /// <summary>文字列による引数の解析</summary>
        /// <remarks>渡された文字列配列に基づいて解析を行います</remarks>
        /// <param name="strParameters">引数文字列</param>
        /// <returns>解析が成功したかどうか</returns>
        private bool Analysis(string[] strParameters)
        {
            bool bResult = true;

            // With no arguments, the lookup table is never built and parsing still reports
            // success.
            if (strParameters.Length == 0)
            {
                return bResult;
            }

            SCParameterInf.EParameterID[] eParameterIDs =
                (SCParameterInf.EParameterID[])Enum.GetValues(typeof(SCParameterInf.EParameterID));
            int nNumParameterIDs = eParameterIDs.Length;

            // 停止情報テーブルの作成
            m_cParameterTable = new CParameterInf[nNumParameterIDs];
            // Creates one entry for each enum value, so CheckStartParameter can compare a flag
            // against every ID.
            for (int i = 0; i < nNumParameterIDs; i++)
            {
                m_cParameterTable[i] = new CParameterInf(eParameterIDs[i]);
            }

            int nParamIndex = 0;

            // パラメータファイルが指定されていた場合は、パラメータファイルの読込みを行う
            if (0 == String.Compare(Path.GetExtension(strParameters[0]), ".xdnp"))
            {
                // パラメータファイルの場合
                ReadParameterFile(strParameters[0]);
                // String.Compare is case-sensitive here, so "x.XDNP" does not match and goes on to
                // the positional scan. When the file does match, the method returns without
                // parsing any flags that follow it.
                return bResult;
            }
            else
            {
                // ファイル名による加工仕様ファイルとソースファイルの選択
                while ((nParamIndex < 2) && (nParamIndex < strParameters.Length))
                {
                    // Only the first two arguments can be positional, and the scan stops at the
                    // first one that begins with '-'. For example, {"a.dtmx","-f","v"} records
                    // a.dtmx and leaves nParamIndex at 1, so flag parsing starts with "-f".
                    if (strParameters[nParamIndex][0] == '-')
                    {
                        // パラメータファイル以外なので以降の処理をスキップ
                        break;
                    }

                    if (0 == String.Compare(Path.GetExtension(strParameters[nParamIndex]),
                         ".dtmx"))
                    {
                        // A later match overwrites an earlier one, so if two .dtmx arguments are
                        // given, the second one is kept.
                        m_hParameterInf[SCParameterInf.EParameterID.PARAMETER_ID_SPECFILE] =
                             strParameters[nParamIndex];
                    }
                    else if (CReadSrcData.ReadSourceFileType(strParameters[nParamIndex])
                         != CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT)
                    {
                        m_hParameterInf[SCParameterInf.EParameterID.PARAMETER_ID_SRCFILE] =
                            strParameters[nParamIndex];
                    }

                    // An argument that is neither a spec file nor a recognized source file is
                    // skipped, but it still uses one of the two positional slots.
                    nParamIndex++;
                }
            }

            // 起動フラグチェック
            CheckStartParameter(strParameters, nNumParameterIDs, nParamIndex);

            // Every path through this method returns true.
            return bResult;
        }

        /// <summary>起動時パラメータのチェック</summary>
        /// <remarks>起動時引数を解析し記録します</remarks>
        /// <param name="strParameters">引数文字列</param>
        /// <param name="nParameterIDNum">解析対象引数数</param>
        /// <param name="nParameterIndex">解析開始位置</param>
        private void CheckStartParameter(string[] strParameters, int nParameterIDNum, int nParameterIndex)
        {
            // Non-flag arguments and flags that match no table entry are passed over.
            for (int nNumParameters = strParameters.Length; nParameterIndex < nNumParameters; nParameterIndex++)
            {
                if (strParameters[nParameterIndex][0] == '-')
                {
                    for (int j = 0; j < nParameterIDNum; j++)
                    {
                        // The match is exact and case-sensitive against each ID's start-parameter
                        // string.
                        if (strParameters[nParameterIndex] == m_cParameterTable[j].strStartParameter)
                        {
                            // パラメータ指定のあるコマンド
                            nParameterIndex++;
                            // A recognized flag in the last position has no value, so nothing is
                            // recorded, and the outer loop ends because the index has passed the
                            // end of the array.
                            if (nParameterIndex >= nNumParameters)
                            {
                                break;
                            }

                            // パラメータを取得する
                            if (strParameters[nParameterIndex] == null)
                            {
                                // あり得ないはず
                                break;
                            }

                            // ハッシュテーブルに値をセット
                            m_hParameterInf[m_cParameterTable[j].eParameterID] = 
                                strParameters[nParameterIndex];
                            // After the value is stored, the outer loop's increment moves past it,
                            // so a value that begins with '-' is never read as a flag. If a flag
                            // is repeated, the last value is kept: "-f","a","-f","b" leaves "b".
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>パラメータファイルの読み込み</summary>
        /// <remarks>読み込んだファイルに対して解析を行います</remarks>
        /// <param name="strParameterFilePath">パラメータファイルのフルパス</param>
        /// <returns>解析が成功したかどうか</returns>
        private bool ReadParameterFile(string strParameterFilePath)
        {
            bool bResult = false;

            // A missing file returns false and leaves any existing entries unchanged.
            if (File.Exists(strParameterFilePath))
            {
                CParameterFile cParameterFile = new CParameterFile();
                cParameterFile.Read(strParameterFilePath);
                // The shared hashtable is passed to CParameterFile by reference so it can be
                // filled from the file.
                cParameterFile.GetParameterInf(ref m_hParameterInf);
                bResult = true;
            }

            return bResult;
        }

        /// <summary>文字列データの取得</summary>
        /// <remarks>格納されている文字列データの取得を行います</remarks>
        /// <param name="eParameterID">パラメータID</param>
        /// <param name="strValue">取得した値</param>
        /// <returns>処理が完了したかどうか</returns>
        public bool GetStringValue(SCParameterInf.EParameterID eParameterID, out string strValue)
        {
            bool bResult = false;
            strValue = null;

            // If the ID was never set, the method returns false and the value is null. A stored
            // value is cast to string when it is read.
            if (m_hParameterInf.Contains(eParameterID))
            {
                strValue = (string)m_hParameterInf[eParameterID];
                bResult = true;
            }

            return bResult;
        }
    }
}
