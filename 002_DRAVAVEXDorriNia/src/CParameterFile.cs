/*
 * Keeps parameter values as strings in a dictionary keyed by parameter ID, and loads or saves them
 * through CIniFile; SCParameterInf.GetParameterFileStructInf maps each ID to a section and key.
 * The public getter and setter pairs wrap the private string and numeric accessors. Numbers are
 * stored as decimal text and parsed again on read, and every getter returns false when its ID has
 * no entry. Read replaces the dictionary from the file, then decrypts the login password if the
 * saved version text does not sort below STR_VERSION, using a key built from the keyword constant
 * and the saved date. Write puts the version and current date into the dictionary, writes every
 * entry to a path from CFileMngr under the temporary folder, overwrites the password key with its
 * encrypted form, and then calls ReName. Read and Write share only the dictionary, so version,
 * date and any values set before Write stay in it afterwards.
 */
namespace DRAVAVEX.DorriNia
{
    using System.IO;
    using System;
    using System.Management;
    using System.Windows.Forms;
    using System.Text;
    using System.Collections.Generic;

    /// <summary>
    /// パラメータファイル読み書き
    /// </summary>
    //------------------------------------------<日本語ロジック>
    // 実際の読み書きはIniFileで行う。
    //----------------------------------------------------------
    public class CParameterFile
    {
        /// <summary>
        /// 本バージョン
        /// </summary>
        //------------------------------------------<日本語ロジック>
        // バージョン：パスワード暗号化対応
        //     パスワード情報の暗号化に伴う対応
        // 　　（パスワードを暗号化した件の対応（01.02.00））
        //----------------------------------------------------------
        private const System.String STR_VERSION = "010200";

        /// <summary>
        /// パスワード暗号化キー用文字列
        /// </summary>
        private const System.String STR_PASSWORD_KEYWORD = "<PASSWORD_KEYWORD>";

        /// <summary>
        /// パラメータ情報
        /// </summary>
        private System.Collections.Generic.Dictionary<SCParameterInf.EParameterID, string> m_ParameterDataList = new System.Collections.Generic.Dictionary<SCParameterInf.EParameterID, string>();

        /// <summary>
        /// 文字列のデータ取得
        /// </summary>
        /// <param name="eParameterID"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        //------------------------------------------<日本語ロジック>
        // データがない場合は取得せずFalseを返す。
        //----------------------------------------------------------
        private bool GetStringValue(SCParameterInf.EParameterID eParameterID, out System.String Value)
        {
            // Value is set to empty first, so a caller that ignores the false result gets an empty
            // string rather than null; the out parameter must be assigned on every path in any
            // case.
            Value = System.String.Empty;

            //------------------------------------------<日本語ロジック>
            // データがない場合
            //----------------------------------------------------------
            if (false == m_ParameterDataList.ContainsKey(eParameterID))
            {
                //------------------------------------------<日本語ロジック>
                // 何もせずその場を終わる。
                //----------------------------------------------------------
                return false;
            }

            //------------------------------------------<日本語ロジック>
            // パラメータ情報を返す。
            //----------------------------------------------------------
            Value = m_ParameterDataList[eParameterID];

            // True means only that the ID has an entry, even when the stored text is empty, so
            // callers can tell a missing value from an empty one.
            return true;
        }

        /// <summary>
        /// 文字列のデータ設定
        /// </summary>
        /// <param name="eParameterID"></param>
        /// <param name="Value"></param>
        //------------------------------------------<日本語ロジック>
        // パラメータ情報を設定します。
        //----------------------------------------------------------
        private void SetStringValue(SCParameterInf.EParameterID eParameterID, System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // パラメータ情報の値
            //----------------------------------------------------------
            if (true == m_ParameterDataList.ContainsKey(eParameterID))
            {
                // For an existing ID the value is replaced, so two calls keep only the last value
                // and the dictionary holds at most one entry per ID; a null Value is stored as it
                // is.
                m_ParameterDataList[eParameterID] = Value;
            }
            else
            {
                // Add runs only after ContainsKey returned false, so it cannot throw for a
                // duplicate key.
                m_ParameterDataList.Add(eParameterID, Value);
            }
        }

        /// <summary>
        /// 数値のデータ取得
        /// </summary>
        /// <param name="eParameterID"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        //------------------------------------------<日本語ロジック>
        // データがない場合は取得せずFalseを返す。
        //----------------------------------------------------------
        private bool GetNumericValue(SCParameterInf.EParameterID eParameterID, out System.Int32 Value)
        {
            // 0 is the result whenever false is returned, for both a missing entry and text that
            // is not an integer, so callers must check the return value before using 0.
            Value = 0;
            string s;
            // A missing ID returns false without any attempt to parse.
            if (false == GetStringValue(eParameterID, out s))
            {
                return false;
            }

            // Parsing uses Int32.TryParse: "15" gives 15 and true, while "15a" or "3000000000"
            // (beyond Int32) gives false with Value left at 0. Text written by SetNumericValue
            // comes from Int32.ToString, so it parses back to the same number.
            if (false == Int32.TryParse(s, out Value))
            {
                return false;
            }

            // Reached only when the lookup and the parse both succeeded.
            return true;
        }

        /// <summary>
        /// 数値のデータ設定
        /// </summary>
        /// <param name="eParameterID"></param>
        /// <param name="Value"></param>
        //------------------------------------------<日本語ロジック>
        // パラメータ情報を設定します。
        //----------------------------------------------------------
        private void SetNumericValue(SCParameterInf.EParameterID eParameterID, System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // パラメータ情報を設定します。
            //----------------------------------------------------------
            SetStringValue(eParameterID, Value.ToString());
        }

        /// <summary>
        /// 変換元ファイルパス
        /// </summary>
        /// <returns></returns>
        public bool GetSourceFilePath(out System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // 変換元ファイルパスを返す。
            //----------------------------------------------------------
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_SRCFILE, out Value);
        }

        /// <summary>
        /// 変換元ファイルパス
        /// </summary>
        /// <param name="Value"></param>
        public void SetSourceFilePath(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // 変換元ファイルパスを設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_SRCFILE, Value);
        }

        /// <summary>
        /// 変換元ファイルＩＤ
        /// </summary>
        /// <returns></returns>
        public bool GetSourceFileID(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 変換元ファイルＩＤを返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SRC_GROUP_ID, out Value);
        }

        /// <summary>
        /// 変換元ファイルＩＤ
        /// </summary>
        /// <param name="Value"></param>
        public void SetSourceFileID(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 変換元ファイルＩＤを設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SRC_GROUP_ID, Value);
        }

        /// <summary>
        /// 変換元種別
        /// </summary>
        /// <returns></returns>
        //------------------------------------------<日本語ロジック>
        // 変換元ファイルの種類（ＩＤ）
        //----------------------------------------------------------
        public bool GetSourceFileType(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 変換元ファイル種別を返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SRC_TYPE, out Value);
        }

        /// <summary>
        /// 変換元種別
        /// </summary>
        /// <param name="Value"></param>
        //------------------------------------------<日本語ロジック>
        // 変換元ファイルの種類（ＩＤ）
        //----------------------------------------------------------
        public void SetSourceFileType(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 変換元ファイル種別を設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SRC_TYPE, Value);
        }

        /// <summary>
        /// 変換元テンプレートファイルパス
        /// </summary>
        /// <returns></returns>
        public bool GetTemplateFilePath(out System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // テンプレートファイルパスを返す。
            //----------------------------------------------------------
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_SPECFILE, out Value);
        }

        /// <summary>
        /// 変換元テンプレートファイルパス
        /// </summary>
        /// <param name="Value"></param>
        public void SetTemplateFilePath(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // テンプレートファイル登録 
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_SPECFILE, Value);
        }

        /// <summary>
        /// 変換元テンプレートファイルＩＤ
        /// </summary>
        /// <returns></returns>
        public bool GetTemplateFileID(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // テンプレートファイルＩＤを返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SPEC_GROUP_ID, out Value);
        }

        /// <summary>
        /// 変換元テンプレートファイルＩＤ
        /// </summary>
        /// <param name="Value"></param>
        public void SetTemplateFileID(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // テンプレートファイルＩＤを設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SPEC_GROUP_ID, Value);
        }

        /// <summary>
        /// 接続先
        /// </summary>
        /// <returns></returns>
        public bool GetAdoTargetName(out System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // ＡＤＯターゲットを返す。
            //----------------------------------------------------------
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_ADO_TARGET, out Value);
        }

        /// <summary>
        /// 接続先
        /// </summary>
        /// <param name="Value"></param>
        public void SetAdoTargetName(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // ＡＤＯターゲットを設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_ADO_TARGET, Value);
        }

        /// <summary>
        /// 自動実行ファイル
        /// </summary>
        /// <returns></returns>
        public bool GetAutoExeID(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 自動実行ファイルＩＤを返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_AUTOEXE, out Value);
        }

        /// <summary>
        /// 自動実行ファイル
        /// </summary>
        /// <param name="Value"></param>
        public void SetAutoExeID(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 自動実行ファイルＩＤを設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_AUTOEXE, Value);
        }

        /// <summary>
        /// 起動フォーム名
        /// </summary>
        /// <returns></returns>
        public bool GetStartForm(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 起動フォームＩＤを返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_STARTFORM, out Value);
        }

        /// <summary>
        /// 起動フォーム名
        /// </summary>
        /// <param name="Value"></param>
        public void SetStartForm(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 起動フォームＩＤを設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_STARTFORM, Value);
        }

        /// <summary>
        /// ログイン時に使用するユーザ名
        /// </summary>
        /// <returns></returns>
        public bool GetLoginUserName(out System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // ログインユーザＩＤを返す。
            //----------------------------------------------------------
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_USERNAME, out Value);
        }

        /// <summary>
        /// ログイン時に使用するユーザ名
        /// </summary>
        /// <param name="Value"></param>
        public void SetLoginUserName(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // ログインユーザＩＤを設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_USERNAME, Value);
        }

        /// <summary>
        /// ログイン時に使用するパスワード
        /// </summary>
        /// <returns></returns>
        public bool GetLoginPassword(out System.String Value)
        {
            // After Read, this gives the decrypted password if decryption ran and succeeded,
            // otherwise the text as read. Write encrypts only the copy in the file, so the
            // dictionary keeps the plain value.
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_PASSWORD, out Value);
        }

        /// <summary>
        /// ログイン時に使用するパスワード
        /// </summary>
        /// <param name="Value"></param>
        public void SetLoginPassword(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // ログインパスワードを設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_PASSWORD, Value);
        }

        /// <summary>
        /// 作成日時
        /// </summary>
        /// <returns></returns>
        private bool GetDate(out System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // 取得する。
            //----------------------------------------------------------
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_DATE, out Value);
        }

        /// <summary>
        /// 作成日時
        /// </summary>
        /// <param name="Value"></param>
        private void SetDate(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // 設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_DATE, Value);
        }

        /// <summary>
        /// バージョン
        /// </summary>
        /// <returns></returns>
        private bool GetVersion(out System.String Value)
        {
            // The version is kept as text and compared as text in Read; Write always sets it to
            // STR_VERSION before saving.
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_VERSION, out Value);
        }

        /// <summary>
        /// バージョン
        /// </summary>
        /// <param name="Value"></param>
        private void SetVersion(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // 設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_VERSION, Value);
        }

        /// <summary>
        /// 変換元ファイルメモリ読込みフラグ
        /// </summary>
        /// <returns></returns>
        public bool GetSrcOnMemFlg(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // フラグを返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SRC_ONMEM_FLG, out Value);
        }

        /// <summary>
        /// 変換元ファイルメモリ読込みフラグ
        /// </summary>
        /// <param name="Value"></param>
        public void SetSrcOnMemFlg(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // フラグを設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_SRC_ONMEM_FLG, Value);
        }

        /// <summary>
        /// プライベートフォルダパス
        /// </summary>
        /// <returns></returns>
        public bool GetPrivateFolderPath(out System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // プライベートフォルダパスを返す。
            //----------------------------------------------------------
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_PRIVATEFOLDER, out Value);
        }

        /// <summary>
        /// プライベートフォルダパス
        /// </summary>
        /// <param name="Value"></param>
        public void SetPrivateFolderPath(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // プライベートフォルダパスを設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_PRIVATEFOLDER, Value);
        }

        /// <summary>
        /// ターゲットデータフォルダパス
        /// </summary>
        /// <returns></returns>
        public bool GetDataFolderPath(out System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // データフォルダパスを返す。
            //----------------------------------------------------------
            return GetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_DATA_DIR, out Value);
        }

        /// <summary>
        /// ターゲットデータフォルダパス
        /// </summary>
        /// <param name="Value"></param>
        public void SetDataFolderPath(System.String Value)
        {
            //------------------------------------------<日本語ロジック>
            // データフォルダパスを設定する。
            //----------------------------------------------------------
            SetStringValue(SCParameterInf.EParameterID.PARAMETER_ID_DATA_DIR, Value);
        }

        /// <summary>
        /// Parses the PARAMETER_ID_ITEMSTARTROW entry; returns false and 0 when it is absent or is
        /// not an integer.
        /// </summary>
        public bool GetItemStartRow(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 項目行を返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_ITEMSTARTROW, out Value);
        }

        /// <summary>
        /// Stored as decimal text, which GetItemStartRow parses back unchanged.
        /// </summary>
        public void SetItemStartRow(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 項目行を設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_ITEMSTARTROW, Value);
        }


        /// <summary>
        /// Parses the PARAMETER_ID_DATASTARTROW entry, with the same false-and-0 result on a
        /// missing or non-numeric value.
        /// </summary>
        public bool GetDataStartRow(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // データ行を返す。
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_DATASTARTROW, out Value);
        }

        /// <summary>
        /// Stored as decimal text, which GetDataStartRow reads back.
        /// </summary>
        public void SetDataStartRow(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // データ行を設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_DATASTARTROW, Value);
        }

        /// <summary>
        /// Parses the PARAMETER_ID_EXISTITEMNAME entry as an integer; false and 0 when it is
        /// missing or not numeric.
        /// </summary>
        public bool GetExistItemName(out System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 項目名の存在チェック区分を返す
            //----------------------------------------------------------
            return GetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_EXISTITEMNAME, out Value);
        }

        /// <summary>
        /// Stored as decimal text like every other numeric parameter.
        /// </summary>
        public void SetExistItemName(System.Int32 Value)
        {
            //------------------------------------------<日本語ロジック>
            // 項目名の存在チェック区分を設定する。
            //----------------------------------------------------------
            SetNumericValue(SCParameterInf.EParameterID.PARAMETER_ID_EXISTITEMNAME, Value);
        }

        /// <summary>
        /// ファイルからパラメータファイルを読み込みます。
        /// </summary>
        /// <param name="FilePath"></param>
        public void Read(System.String FilePath)
        {
            //------------------------------------------<日本語ロジック>
            // 読み込むファイルがない場合
            //----------------------------------------------------------
            if (false == System.IO.File.Exists(FilePath))
            {
                //------------------------------------------<日本語ロジック>
                // 何もせずその場を終わる。
                //----------------------------------------------------------
                return;
            }

            //------------------------------------------<日本語ロジック>
            // パラメータ情報を初期化（クリアに）します。
            //----------------------------------------------------------
            m_ParameterDataList.Clear();

            //------------------------------------------<日本語ロジック>
            // パラメータファイルＩＮＩを作成します。
            //----------------------------------------------------------
            CIniFile objIniFile;
            // The dictionary is cleared only after the file is found. So a missing path keeps
            // earlier values, while an existing file replaces them all, and IDs the file lacks end
            // up with no entry at all.
            objIniFile = new CIniFile(FilePath);

            //------------------------------------------<日本語ロジック>
            // ＩＤごとに取得します。
            //----------------------------------------------------------
            foreach (SCParameterInf.EParameterID ParameterID in Enum.GetValues(typeof(SCParameterInf.EParameterID)))
            {
                //------------------------------------------<日本語ロジック>
                // 無効値は除外
                //----------------------------------------------------------
                if (SCParameterInf.EParameterID.PARAMETER_ID_NONE == ParameterID)
                {
                    // PARAMETER_ID_NONE has no place in the file, so it is skipped; every other
                    // enum value is looked up in the file.
                    continue;
                }

                //------------------------------------------<日本語ロジック>
                // パラメータ情報を取得します。
                // 保存していない場合は特殊な文字列が返るので、
                // その場合は登録しない。
                //----------------------------------------------------------
                string Section;
                string KeyName;
                SCParameterInf.EParameterDataType DataType;
                string ElementName;
                // Only Section and KeyName are used here. DataType and ElementName are fetched but
                // ignored, so every value is read as a string whatever its type.
                SCParameterInf.GetParameterFileStructInf(ParameterID, out Section, out KeyName, out DataType, out ElementName);
                // The default "XXX" marks a key the file does not have; an empty saved value
                // differs from it and is kept as an empty entry.
                string data = objIniFile.GetString(Section, KeyName, "XXX");
                // Both null and the marker are left out, so a value saved as exactly XXX reads
                // back as missing.
                if ((data != null) && ("XXX" != data))
                {
                    // Values are stored as raw text, numeric ones included; the numeric getters
                    // parse them later.
                    m_ParameterDataList.Add(ParameterID, data);
                }
            }

            //------------------------------------------<日本語ロジック>
            // パスワードを設定する
            //（パスワードを暗号化した件の対応（01.02.00））
            //----------------------------------------------------------
            System.String Password;
            // Decryption needs the password, date and version to be present. If any one is
            // missing, the password stays as it was read, or absent.
            if (false == GetLoginPassword(out Password))
            {
                return;
            }
            
            System.String Date;
            // The date is part of the decryption key, so without it the stored password cannot be
            // decrypted and is kept as read.
            if (false == GetDate(out Date))
            {
                return;
            }

            System.String Version;
            // A file with no version entry is handled like a file from before encryption: the
            // password is kept as read.
            if (false == GetVersion(out Version))
            {
                return;
            }

            // 暗号化未対応の場合は入力されている
            // パスワードを使用する

            if (0 > System.String.Compare(Version, STR_VERSION))
            {
                // String.Compare orders the version text. "010100" sorts before "010200" because
                // the fourth character '1' is less than '2', so the result is negative and the
                // password is taken as plain text. An equal "010200" gives 0 and goes on to
                // decryption.
                return;
            }

            // The key is STR_PASSWORD_KEYWORD followed by the date text from the same file, the
            // same form Write uses. On success the decrypted text replaces the stored entry
            // through SetLoginPassword. Any exception is caught and the read value stays, so a
            // file whose password cannot be decrypted still loads its other values.
            try
            {
                // パスワードを復号する
                SetLoginPassword(SCEncryptionencrypt.DecryptStringOfAES(Password, STR_PASSWORD_KEYWORD + Date));
            }
            catch
            {
                // 復号に失敗した場合は
                // 読み込んだ値のままとする
            }
        }

        /// <summary>
        /// Version and date go into the dictionary before anything is written, so they are saved
        /// with the other values and remain set in this object. ReName is the last call inside the
        /// using block; if an exception occurs earlier, ReName is not reached, and the using block
        /// still disposes the CFileMngr.
        /// </summary>
        public void Write(System.String FilePath, System.String TemporaryFolderPath)
        {
            //------------------------------------------<日本語ロジック>
            // 一時フォルダマネージャー
            //----------------------------------------------------------
            using (CFileMngr objTmpFile = new CFileMngr(TemporaryFolderPath))
            {
                //------------------------------------------<日本語ロジック>
                // パラメータファイル情報
                //----------------------------------------------------------
                CIniFile objIniFile = new CIniFile(objTmpFile.GetFilePath(FilePath));

                //------------------------------------------<日本語ロジック>
                // パラメータ情報のバージョン設定
                //----------------------------------------------------------
                SetVersion(STR_VERSION);

                //------------------------------------------<日本語ロジック>
                // 作成日時を設定します。
                //----------------------------------------------------------
                System.String Date = System.DateTime.Now.ToString();
                // The same Date string is saved and also used in the encryption key. Read rebuilds
                // the key from the saved text, so the culture-dependent format of
                // DateTime.Now.ToString() only has to come back unchanged from the file.
                SetDate(Date);

                //------------------------------------------<日本語ロジック>
                // ファイルへ書き込み
                //----------------------------------------------------------
                foreach (SCParameterInf.EParameterID ParameterID in m_ParameterDataList.Keys)
                {
                    //------------------------------------------<日本語ロジック>
                    // パラメータ情報を取得します。
                    //----------------------------------------------------------
                    System.String Data;
                    // Each value is written as stored, so the password is first written here in
                    // plain form and then overwritten after the loop.
                    Data = m_ParameterDataList[ParameterID];

                    //------------------------------------------<日本語ロジック>
                    // パラメータ情報を取得します。
                    // 型定義、要素名以外は未参照
                    //----------------------------------------------------------
                    string Section;
                    string KeyName;
                    SCParameterInf.EParameterDataType DataType;
                    string ElementName;
                    // Section and KeyName choose the location; DataType and ElementName are not
                    // used when writing.
                    SCParameterInf.GetParameterFileStructInf(ParameterID, out Section, out KeyName, out DataType, out ElementName);
                    // Nothing is written for IDs that have no dictionary entry, so this writer
                    // writes no key for an ID that has no value.
                    objIniFile.WriteValue(Section, KeyName, Data);
                }

                //------------------------------------------<日本語ロジック>
                // パスワードを暗号化して設定する
                //（パスワードを暗号化した件の対応（01.02.00））
                //----------------------------------------------------------
                System.String Password;
                // This runs after the loop so that the encrypted write replaces the plain password
                // already written under the same section and key. In the reverse order the file
                // would end up holding plain text. With no password entry, nothing more is
                // written.
                if (GetLoginPassword(out Password))
                {
                    string Section2;
                    string KeyName2;
                    SCParameterInf.EParameterDataType DataType2;
                    string ElementName2;
                    // The password's section and key are looked up again because the loop's
                    // variables are out of scope here.
                    SCParameterInf.GetParameterFileStructInf(SCParameterInf.EParameterID.PARAMETER_ID_PASSWORD, out Section2, out KeyName2, out DataType2, out ElementName2);
                    // The password is encrypted with the keyword plus this call's Date, the same
                    // Date saved above. The dictionary still holds the plain password, so a later
                    // Write encrypts it again from plain text and does not encrypt it twice.
                    objIniFile.WriteValue(Section2, KeyName2, SCEncryptionencrypt.EncryptStringOfAES(Password, STR_PASSWORD_KEYWORD + Date));
                }

                //------------------------------------------<日本語ロジック>
                // 作っている間に出力されているものは、カレントファイルの名前を
                // 対象ファイル名に戻す
                //----------------------------------------------------------
                objTmpFile.ReName();
            }
        }

        /// <summary>
        /// パラメータファイル情報取得
        /// </summary>
        /// <param name="hParameterInf"></param>
        public void GetParameterInf(ref System.Collections.Hashtable hParameterInf)
        {
            // Copies every entry into the caller's Hashtable, keyed by the boxed enum ID. Keys
            // already in the table for other IDs are kept, and keys for the same IDs are
            // overwritten.
            foreach (SCParameterInf.EParameterID ParameterID in m_ParameterDataList.Keys)
            {
                // Values are the stored strings: numbers as decimal text, and the password in its
                // in-memory form, which after a successful Read decryption is plain text.
                hParameterInf[ParameterID] = m_ParameterDataList[ParameterID];
            }
        }
    }
}
